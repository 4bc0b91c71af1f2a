/*
 * A dialog that shows a device's input range settings and lets the user change one value, the
 * selection held in cmb_cj. Reading fills the unit, range, cj, decimal point, scale limits and the
 * dp_yn flag from device addresses, and sets exe_flg from a status word. Load calls ComExec(0,
 * true), then fills the combo boxes from range_tbl and these fields. It disables every control
 * except cmb_cj, and disables that one too for range codes of 71 and up or when exe_flg is set. OK
 * saves dp into the machine entry, reads the controls back into the fields and calls ComExec(1,
 * true). Writing then sends cj only under the same conditions that left cmb_cj enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;



namespace priroza
{
    public class SR23_Range : BaseSetForm
    {
        private IContainer components = null;
        private Button btn_ok;
        private Button btn_Cancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cmb_range;
        private ComboBox cmb_unit;
        private ComboBox cmb_dp;
        private TextBox txt_scl;
        private TextBox txt_sch;
        private ComboBox cmb_dpyn;
        private Label label6;
        private ComboBox cmb_cj;
        private Label label7;
        
        /// <summary>
        /// A working copy of the selected machine entry. It is taken in Load and stored back into
        /// m_machine_type in OK.
        /// </summary>
        m_infomation w_infomation;

        /// <summary>
        /// A read buffer. Reading uses elements 0 to 5 for the range block, then reuses element 0
        /// for the status word.
        /// </summary>
        short[] r_data = new short[7];

        string type;

        short range;
        short unit;
        short dp;
        short scl;
        short sch;
        short dp_yn;
        short cj;
        short range_inx;

        /// <summary>
        /// One entry per unit index. Each entry's cmb feeds cmb_range, and mnmx[rangeIndex, column]
        /// gives min, max and dp. Column 0 is used when dp_yn is 0; column 1 is used otherwise, and
        /// by cmb_dp when dp is 0.
        /// </summary>
        range_set_tbl[] range_tbl;

        /// <summary>
        /// Only ever set to true, in Reading. Once set, Load locks every control and Writing sends
        /// nothing.
        /// </summary>
        bool exe_flg = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SR23_Range));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_range = new System.Windows.Forms.ComboBox();
            this.cmb_unit = new System.Windows.Forms.ComboBox();
            this.cmb_dp = new System.Windows.Forms.ComboBox();
            this.txt_scl = new System.Windows.Forms.TextBox();
            this.txt_sch = new System.Windows.Forms.TextBox();
            this.cmb_dpyn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_cj = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_range
            // 
            this.cmb_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_range.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_range, "cmb_range");
            this.cmb_range.Name = "cmb_range";
            this.cmb_range.SelectionChangeCommitted += new System.EventHandler(this.cmb_range_SelectionChangeCommitted);
            // 
            // cmb_unit
            // 
            this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_unit.FormattingEnabled = true;
            this.cmb_unit.Items.AddRange(new object[] {
            resources.GetString("cmb_unit.Items"),
            resources.GetString("cmb_unit.Items1"),
            resources.GetString("cmb_unit.Items2"),
            resources.GetString("cmb_unit.Items3"),
            resources.GetString("cmb_unit.Items4")});
            resources.ApplyResources(this.cmb_unit, "cmb_unit");
            this.cmb_unit.Name = "cmb_unit";
            this.cmb_unit.SelectedIndexChanged += new System.EventHandler(this.cmb_unit_SelectedIndexChanged);
            this.cmb_unit.SelectionChangeCommitted += new System.EventHandler(this.cmb_unit_SelectionChangeCommitted);
            // 
            // cmb_dp
            // 
            this.cmb_dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_dp.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_dp, "cmb_dp");
            this.cmb_dp.Name = "cmb_dp";
            this.cmb_dp.SelectedIndexChanged += new System.EventHandler(this.cmb_dp_SelectedIndexChanged);
            this.cmb_dp.SelectionChangeCommitted += new System.EventHandler(this.cmb_dp_SelectionChangeCommitted);
            // 
            // txt_scl
            // 
            resources.ApplyResources(this.txt_scl, "txt_scl");
            this.txt_scl.Name = "txt_scl";
            this.txt_scl.Enter += new System.EventHandler(this.txt_scl_Enter);
            this.txt_scl.Leave += new System.EventHandler(this.txt_scl_Leave);
            // 
            // txt_sch
            // 
            resources.ApplyResources(this.txt_sch, "txt_sch");
            this.txt_sch.Name = "txt_sch";
            this.txt_sch.Enter += new System.EventHandler(this.txt_sch_Enter);
            this.txt_sch.Leave += new System.EventHandler(this.txt_sch_Leave);
            // 
            // cmb_dpyn
            // 
            this.cmb_dpyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_dpyn.FormattingEnabled = true;
            this.cmb_dpyn.Items.AddRange(new object[] {
            resources.GetString("cmb_dpyn.Items"),
            resources.GetString("cmb_dpyn.Items1")});
            resources.ApplyResources(this.cmb_dpyn, "cmb_dpyn");
            this.cmb_dpyn.Name = "cmb_dpyn";
            this.cmb_dpyn.SelectedIndexChanged += new System.EventHandler(this.cmb_dpyn_SelectedIndexChanged);
            this.cmb_dpyn.SelectionChangeCommitted += new System.EventHandler(this.cmb_dpyn_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_cj
            // 
            this.cmb_cj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_cj.FormattingEnabled = true;
            this.cmb_cj.Items.AddRange(new object[] {
            resources.GetString("cmb_cj.Items"),
            resources.GetString("cmb_cj.Items1")});
            resources.ApplyResources(this.cmb_cj, "cmb_cj");
            this.cmb_cj.Name = "cmb_cj";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // SR23_Range
            // 
            this.CancelButton = this.btn_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmb_cj);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_dpyn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_sch);
            this.Controls.Add(this.txt_scl);
            this.Controls.Add(this.cmb_dp);
            this.Controls.Add(this.cmb_unit);
            this.Controls.Add(this.cmb_range);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_Range";
            this.Load += new System.EventHandler(this.SD16A_Range_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SR23_Range()
        {
            InitializeComponent();
        }
        /// <summary>
        /// range_tbl must be set before Load, which indexes it by unit.
        /// </summary>
        public SR23_Range(Priroza fm,range_set_tbl[] r_tbl):base(fm)
        {
            range_tbl = r_tbl;
            InitializeComponent();
        }

        /// <summary>
        /// Any nonzero return stops reading, so later fields keep their earlier values.
        /// </summary>
        public override void Reading()
        {
            uint ret;

            type = w_infomation.m_type_name;

            // Elements 0 to 5 of r_data are mapped in order to unit, range, cj, dp, scl and sch.
            ret = Read_data(272, ref r_data[0], 5, true, false, false, 1);
            if (ret != 0)
            {
                return;
            }
            unit = r_data[0];
            range = r_data[1];
            cj = r_data[2];
            dp = r_data[3];
            scl = r_data[4];
            sch = r_data[5];

            ret = Read_data(278, ref dp_yn, 0, true, false, false, 1);
            if (ret != 0)
            {
                return;
            }

            // The status address and bit test depend on the type. For "SR23", exe_flg is set when
            // bit 2 of address 260 is clear; for other types, it is set when bit 0 of address 288
            // is set.
            if (type == "SR23")
            {
                ret = Read_data(260, ref r_data[0], 0, true, false, false, 1);
                if (ret != 0)
                {
                    return;
                }
               
                if ((r_data[0] & 4) != 4)
                {
                    exe_flg = true;
                }
            }
            else
            {
                ret = Read_data(288, ref r_data[0], 0, true, false, false, 1);
                if (ret != 0)
                {
                    return;
                }
               
                if ((r_data[0] & 1) == 1)
                {
                    exe_flg = true;
                }
            }
        }
              
        /// <summary>
        /// Only cj is written, to address 1798, and only when exe_flg is false and range is below
        /// 71, the same case in which Load leaves cmb_cj enabled. Both branches send the same
        /// write.
        /// </summary>
        public override void Writing()
        {
            uint ret;

            if (type == "SR23")
            {
                if (!exe_flg)
                {
                    if (range < 71)
                    {
                        ret = Write_data(1798, cj, true, false);
                        if (ret != 0)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                if (!exe_flg)
                {
                    if (range < 71)
                    {
                        Write_data(1798, cj, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// w_infomation must be taken before ComExec, because Reading reads its m_type_name.
        /// </summary>
        private void SD16A_Range_Load(object sender, EventArgs e)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

            ComExec(0,true);

            cmb_unit.Items.Clear();

            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");
            cmb_unit.Items.Add("%");
            cmb_unit.Items.Add("K");
            cmb_unit.Items.Add("NONE");

            // The unit combo shows all five units, but range lists exist only for indexes 0 and 1.
            // So units 2 and above fall back to table 0 when building cmb_range. For example, unit
            // 3 shows "K" but lists ranges from range_tbl[0].
            cmb_unit.SelectedIndex = unit;

            if (unit >= 2)
                unit = 0;

            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);

            parent_form.make_cmb_dp(ref cmb_dp, 3);

            cmb_range.SelectedValue = range;

            cmb_dpyn.SelectedIndex = dp_yn;
            cmb_dp.SelectedValue = dp;

            cmb_cj.SelectedIndex = cj;
            // A range code of 71 or more disables cj. This keeps the UI in step with Writing,
            // which skips cj for those ranges.
            if (range >= 71)
            {
                cmb_cj.Enabled = false;
            }


            txt_scl.Text = parent_form.text_change(scl,dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
                      
            // Every range control is locked here regardless of range, so the only control the user
            // can change is cmb_cj.
            cmb_range.Enabled = false;
            cmb_unit.Enabled = false;
            cmb_dp.Enabled = false;
            cmb_dpyn.Enabled = false;
            txt_scl.Enabled = false;
            txt_sch.Enabled = false;

            if (exe_flg)
            {
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                cmb_dpyn.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                cmb_cj.Enabled = false;
            }
                     
        }

        

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // m_disp_dp takes dp before the control values are read back below. The machine entry
            // is then written to the parent form and saved through IniTypeWrite before the device
            // is written.
            w_infomation.m_disp_dp = dp;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;

            parent_form.IniTypeWrite();

            // The fields are refreshed from the controls so that Writing, run by ComExec(1, true),
            // sees the user's choices. SelectedValue is cast straight to short, so make_cmb must
            // bind short values.
            range = (short)cmb_range.SelectedValue;
            unit = (short)(cmb_unit.SelectedIndex);
            cj = (short)(cmb_cj.SelectedIndex);
            dp = (short)cmb_dp.SelectedValue;
            scl = (short)parent_form.vol_change(txt_scl.Text, 99);
            sch = (short)parent_form.vol_change(txt_sch.Text, 99);
            dp_yn = (short)(cmb_dpyn.SelectedIndex);
            range_inx = (short)cmb_range.SelectedIndex;

            ComExec(1,true);

           
           
        }


        /// <summary>
        /// Range codes of 71 and up force unit index 0 and open the decimal point and scale boxes.
        /// Lower codes lock scaling. They enable cmb_dpyn only when the table's column 0 for this
        /// range has a dp above 0. The range argument is not read; the combo value is used.
        /// </summary>
        private void range_change_mask(short range)
        {
            if ((short)cmb_range.SelectedValue >= 71)
            {
                cmb_unit.SelectedIndex = 0;
                cmb_unit.Enabled = false;
                cmb_dpyn.Enabled = false;
                cmb_dp.Enabled = true;
                txt_scl.Enabled = true;
                txt_sch.Enabled = true;
            }
            else
            {
                cmb_unit.Enabled = true;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;

                short dp = 0;
                dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;

                if (dp > 0)
                {
                    cmb_dpyn.Enabled = true;
                }
                else
                {
                    cmb_dpyn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Picking a range resets dp_yn to 0 and loads the default limits from column 0. For
        /// example, if column 0 holds min 0, max 400 and dp 0, the scale boxes show 0 and 400, and
        /// cmb_dp moves to index 0.
        /// </summary>
        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            range = (short)cmb_range.SelectedValue;
            range_change_mask((short)cmb_range.SelectedValue);
            dp_yn = 0;
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].min;
            sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].dp;
            cmb_dpyn.SelectedIndex = dp_yn;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

            cmb_dp.SelectedIndex = dp;


        }

        private void cmb_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Rebuilding cmb_range for the new unit and reselecting the old range value keeps the same
        /// range code when the new list contains it. The limits are then reloaded using the current
        /// dp_yn column.
        /// </summary>
        private void cmb_unit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            unit = (short)cmb_unit.SelectedIndex;

            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);

            cmb_range.SelectedValue = range;
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].min;
            sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].dp;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

            cmb_dp.SelectedIndex = dp;
        }

        private void cmb_dpyn_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Switching dp_yn swaps the limits to the matching table column. It uses the field unit
        /// rather than the combo's index.
        /// </summary>
        private void cmb_dpyn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dp_yn = (short)cmb_dpyn.SelectedIndex;

            scl = range_tbl[unit].mnmx[cmb_range.SelectedIndex, dp_yn].min;
            sch = range_tbl[unit].mnmx[cmb_range.SelectedIndex, dp_yn].max;
            dp = range_tbl[unit].mnmx[cmb_range.SelectedIndex, dp_yn].dp;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

            cmb_dp.SelectedIndex = dp;
        }

        private void cmb_dp_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For range codes below 71, a dp of 0 reads column 1 and any other dp reads column 0. dp
        /// is then replaced by that column's value, so the boxes show the table's precision. For 71
        /// and up, the chosen dp only reformats the existing limits.
        /// </summary>
        private void cmb_dp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dp = (short)cmb_dp.SelectedIndex;

            if(range < 71)
            {
                short dps = 0;
                if (dp == 0)
                    dps = 1;
                scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dps].min;
                sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dps].max;
                dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dps].dp;
            }            
           
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
        }

        /// <summary>
        /// Bounds depend on the type name's first three characters, so type must be at least three
        /// characters long. Types starting with "SD2" use -9999 to 30000; others use -1999 to 9999.
        /// </summary>
        private void txt_scl_Leave(object sender, EventArgs e)
        {
            short lvl_l, lvl_h;

            int vol = 0;
            int vol_h = 0;

            vol = parent_form.vol_change(txt_scl.Text, 99);
            vol_h = parent_form.vol_change(txt_sch.Text, 99);

            if (type.Substring(0, 3) == "SD2")
            {
                lvl_l = -9999;
                lvl_h = 30000;
            }
            else
            {
                lvl_l = -1999;
                lvl_h = 9999;
            }
            // The low value is checked against the high value minus 1 first. The high value is
            // then checked against the new low value plus 1, which keeps scl strictly below sch.
            // For example, a non-SD2 type with sch 100 limits scl to -1999 to 99.
            parent_form.vol_check(ref vol, lvl_l, (short)(vol_h - 1));
            txt_scl.Text = parent_form.text_change((short)vol, 99);

            parent_form.vol_check(ref vol_h, (short)(vol + 1), lvl_h);
            txt_sch.Text = parent_form.text_change((short)vol_h, 99);


            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// The hint's upper bound is the current high value minus 1, matching the check done on
        /// Leave.
        /// </summary>
        private void txt_scl_Enter(object sender, EventArgs e)
        {
            int w_sc = parent_form.vol_change(txt_sch.Text, 99) - 1;

            if (type.Substring(0, 3) == "SD2")
            {
                parent_form.Para_Rang_Label("Sc_L (-9999 - " + w_sc.ToString() + " Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Sc_L (-1999 - " + w_sc.ToString() + " Unit)");
            }

        }

        /// <summary>
        /// The high value must stay at least one above the current low value and within the type's
        /// upper bound.
        /// </summary>
        private void txt_sch_Leave(object sender, EventArgs e)
        {
            short lvl_h;

            int vol = 0;
            int vol_l = 0;

            vol_l = parent_form.vol_change(txt_scl.Text, 99);
            vol = parent_form.vol_change(txt_sch.Text, 99);

            if (type.Substring(0, 3) == "SD2")
            {
                lvl_h = 30000;
            }
            else
            {
                lvl_h = 9999;
            }

            parent_form.vol_check(ref vol, (short)(vol_l + 1), lvl_h);
            txt_sch.Text = parent_form.text_change(((short)vol), 99);

            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// The hint shows the current low value plus 1 up to the type's upper bound, matching the
        /// check on Leave.
        /// </summary>
        private void txt_sch_Enter(object sender, EventArgs e)
        {
            int w_sc = parent_form.vol_change(txt_scl.Text, 99) + 1;

            if (type.Substring(0, 3) == "SD2")
            {
                parent_form.Para_Rang_Label("Sc_L (" + w_sc.ToString() + " - 30000 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Sc_L (" + w_sc.ToString() + " - 9999 Unit)");
            }
        }
    }

    
}
