/*
 * Edits one of four device events, chosen by ev_inx (0 to 3), in a fixed dialog. Reading fills the
 * short fields from device words, and the Load handler copies them into the controls. The OK click
 * copies the controls back into the same fields and calls ComExec(1, true), and Writing sends the
 * fields to the addresses picked by ev_inx. These fields are the only state the I/O methods and
 * the UI handlers share. When bit 0 of the word at 260 is set, exe_flg disables every input and
 * Writing sends nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
    public class MRM57_Event : BaseSetForm
    {
        /// <summary>
        /// Passed to parent_form's conversion helpers as the format selector for every level and
        /// difference value in this dialog.
        /// </summary>
        const int F_ALL = 99;

        public short ev_inx = 0;
        /// <summary>
        /// Scale limits read from address 1800. They bound the level for modes 5 and above, and
        /// give the default level for modes 5 and 6.
        /// </summary>
        short sc_l;
        short sc_h;
        short ev_md;
        short ev_lvl;
        short ev_df;
        short ev_wt;
        short ev_lch;
        short ev_act;
        /// <summary>
        /// Set by Reading from bit 0 of the status word at 260; nothing in this class sets it back
        /// to false.
        /// </summary>
        Boolean exe_flg = false;
        uint op;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_evmd;
        private System.Windows.Forms.TextBox txt_evlvl;
        private System.Windows.Forms.TextBox txt_evdf;
        private System.Windows.Forms.ComboBox cmb_wait;
        private System.Windows.Forms.ComboBox cmb_lch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_act;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Each event owns a block of eight addresses: event 1 starts at 0x0500, event 2 at 0x0508,
        /// and so on. Within a block, mode, level, difference and wait sit at offsets 0 to 3 and
        /// the latch/action word at offset 5, so ev_inx 2 uses 0x0510 to 0x0513 and 0x0515.
        /// </summary>
        private short[] mod_adr = new short[4] { 0x0500, 0x0508, 0x0510, 0x0518 };
        private short[] lvl_adr = new short[4] { 0x0501, 0x0509, 0x0511, 0x0519 };
        private short[] def_adr = new short[4] { 0x0502, 0x050A, 0x0512, 0x051A };
        private short[] sty_adr = new short[4] { 0x0503, 0x050B, 0x0513, 0x051B };
        private short[] act_adr = new short[4] { 0x0505, 0x050D, 0x0515, 0x051D };

        public MRM57_Event()
        {
            InitializeComponent();
        }

        /// <summary>
        /// evinx selects the address block from the arrays and the number shown in the title and
        /// range hints, so it must stay within 0 to 3.
        /// </summary>
        public MRM57_Event(Priroza fm, short evinx = 0)
            : base(fm)
        {
            ev_inx = evinx;
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] rd_code = new short[4];

            if (Read_data(1800, ref rd_code[0], 1, true, false, false, 1) != 0) return;
            sc_l = rd_code[0];
            sc_h = rd_code[1];

            //EVENT1～4 Read
            if (Read_data(mod_adr[ev_inx], ref rd_code[0], 3, true, false, false, 1) != 0) return;
            // One block read starting at the mode address yields mode, level, difference and wait
            // in that order; these are the same addresses that Writing stores one word at a time.
            ev_md = rd_code[0];
            ev_lvl = rd_code[1];
            ev_df = rd_code[2];
            ev_wt = rd_code[3];
            if (Read_data(act_adr[ev_inx], ref rd_code[0], 0, true, false, false, 1) != 0) return;
            // The latch selection is the high byte and the action the low byte of one word, so
            // 0x0101 gives ev_lch 1 and ev_act 1.
            ev_lch = (short)(rd_code[0] >> 8);
            ev_act = (short)(rd_code[0] & 0xff);

            //STS2 (0104h) ﾘｾｯﾄ
            if (Read_data(260, ref rd_code[0], 0, true, false, false, 1) != 0) return;
            if ((rd_code[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// The first write that returns nonzero ends the method, leaving the event's later words
        /// unwritten.
        /// </summary>
        public override void Writing()
        {
            if (exe_flg != true)
            {
                //EVENT1～4 Write
                if (Write_data(mod_adr[ev_inx], ev_md, true, false) != 0) return;
                if (Write_data(lvl_adr[ev_inx], ev_lvl, true, false) != 0) return;
                if (Write_data(def_adr[ev_inx], ev_df, true, false) != 0) return;
                if (Write_data(sty_adr[ev_inx], ev_wt, true, false) != 0) return;
                // Rebuilds the word that Reading split, for example ev_lch 1 and ev_act 0 give
                // 0x0100.
                short wdt = (short)((ev_lch << 8) | ev_act);
                if (Write_data(act_adr[ev_inx], wdt, true, false) != 0) return;
            }
        }

        private void FP93_Event_Load(object sender, EventArgs e)
        {
            op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            this.Text = Resources.MSG_EVENT + (ev_inx + 1).ToString() + Resources.MSG_SET;
            parent_form.make_MRM57ev_cmb(ref cmb_evmd, 0);
            // The controls below are filled from fields that Reading assigns, so the ComExec(0,
            // true) call comes before any of them is set.
            ComExec(0, true);
            //State割り付け
            cmb_evmd.SelectedValue = ev_md;
            // The mode handler sets which controls are enabled but also writes default level and
            // difference text. The next two lines replace those defaults with the values read from
            // the device, so this call must stay before them.
            cmb_evmd_SelectionChangeCommitted(sender, e);
            txt_evlvl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ev_lvl, F_ALL).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
            //dv
            txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ev_df, F_ALL).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            //遅延時間
            cmb_wait.Items.Clear();
            // The items are OFF, 1, 2 and 3, so ev_wt serves directly as the index: 0 selects OFF
            // and 3 selects 3.
            cmb_wait.Items.Add("OFF");
            for (int i = 1; i < 4; i++)
            {
                cmb_wait.Items.Add(i.ToString());
            }
            cmb_wait.SelectedIndex = ev_wt;
            cmb_lch.SelectedIndex = ev_lch;
            cmb_act.SelectedIndex = ev_act;
            if (exe_flg==true)
            {
              cmb_evmd.Enabled = false;
              txt_evlvl.Enabled = false;
              txt_evdf.Enabled = false;
              cmb_wait.Enabled = false;
              cmb_lch.Enabled = false;
              cmb_act.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The cast unboxes SelectedValue, so the mode combo's values must be boxed shorts.
            // Level and difference text passes through dpdel and int.Parse before it is narrowed
            // to short.
            ev_md=(short)cmb_evmd.SelectedValue;
            ev_lvl=(short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_evlvl.Text, F_ALL));
            ev_df=(short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_evdf.Text, F_ALL));
            ev_wt=(short)cmb_wait.SelectedIndex;
            ev_lch = (short)cmb_lch.SelectedIndex;
            ev_act = (short)cmb_act.SelectedIndex;
            ComExec(1, true);
        }

        private void cmb_evmd_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmb_evmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short def = 0;
            ev_md=(short)cmb_evmd.SelectedValue;
            // Default level: for modes up to 4, mode 2 takes column 0 of its lvl_mrm57mnmx row and
            // the other modes take column 1. Mode 5 takes sc_h, mode 6 takes sc_l, and any other
            // mode takes 0. The difference always resets to 20 before conversion.
            if ((short)cmb_evmd.SelectedValue <= 4)
            {
                if ((short)cmb_evmd.SelectedValue == 2)
                {
                    def = parent_form.lvl_mrm57mnmx[(short)cmb_evmd.SelectedValue, 0];
                }
                else
                {
                    def = parent_form.lvl_mrm57mnmx[(short)cmb_evmd.SelectedValue, 1];
                }
            }
            else if ((short)cmb_evmd.SelectedValue == 5)
            {
                def = sc_h;
            }
            else if ((short)cmb_evmd.SelectedValue == 6)
            {
                def = sc_l;
            }
            else
            {
                def = 0;
            }
            txt_evlvl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, def, F_ALL).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, 20, F_ALL).ToString(parent_form.sp_form_make(parent_form.m_sel_index));

            // Modes 1 to 6 enable every field. Other modes leave only the action usable, and mode
            // 9 disables the action as well.
            if ((short)cmb_evmd.SelectedValue >= 1 && (short)cmb_evmd.SelectedValue <= 6)
            {
                txt_evlvl.Enabled = true;
                txt_evdf.Enabled = true;
                cmb_wait.Enabled = true;
                cmb_lch.Enabled = true;
                cmb_act.Enabled = true;
            }
            else
            {
                txt_evlvl.Enabled = false;
                txt_evdf.Enabled = false;
                cmb_wait.Enabled = false;
                cmb_lch.Enabled = false;
                cmb_act.Enabled = true;
                if ((short)cmb_evmd.SelectedValue == 9)
                {
                    cmb_act.Enabled = false;
                }
            }
        }

        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            int lvl = 0;
            
            lvl=(int)parent_form.vol_change(txt_evlvl.Text, F_ALL);
            // ev_md follows the last committed mode. Modes below 5 clamp to that mode's
            // lvl_mrm57mnmx row, and every other mode, including 7 and up, clamps to sc_l..sc_h,
            // matching the hint shown on Enter.
            if (ev_md < 5)
            {
                parent_form.vol_check(ref lvl, parent_form.lvl_mrm57mnmx[(short)cmb_evmd.SelectedValue, 0], parent_form.lvl_mrm57mnmx[(short)cmb_evmd.SelectedValue, 1]);
            }
            else
            {
                parent_form.vol_check(ref lvl, sc_l, sc_h);
            }
            txt_evlvl.Text=parent_form.text_change((short)lvl, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_evlvl_Enter(object sender, EventArgs e)
        {
            if (ev_md < 5)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text + " (" + parent_form.lvl_mrm57mnmx[(short)cmb_evmd.SelectedValue, 0] + " - " + parent_form.lvl_mrm57mnmx[(short)cmb_evmd.SelectedValue, 1] + " Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text + " (" + sc_l+ " - " + sc_h + " Unit)");
            }
        }

        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            int lvl = 0;
            lvl=(int)parent_form.vol_change(txt_evdf.Text, F_ALL);
            // The difference is clamped to 1..1000 whatever the mode.
            parent_form.vol_check(ref lvl, 1, 1000);
            txt_evdf.Text=parent_form.text_change((short)lvl, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_evdf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E" + (ev_inx + 1) + "_d (1 - 1000 Unit)");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_Event));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_evmd = new System.Windows.Forms.ComboBox();
            this.txt_evlvl = new System.Windows.Forms.TextBox();
            this.txt_evdf = new System.Windows.Forms.TextBox();
            this.cmb_wait = new System.Windows.Forms.ComboBox();
            this.cmb_lch = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_act = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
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
            // cmb_evmd
            // 
            resources.ApplyResources(this.cmb_evmd, "cmb_evmd");
            this.cmb_evmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd.FormattingEnabled = true;
            this.cmb_evmd.Name = "cmb_evmd";
            this.cmb_evmd.SelectedIndexChanged += new System.EventHandler(this.cmb_evmd_SelectedIndexChanged);
            this.cmb_evmd.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd_SelectionChangeCommitted);
            // 
            // txt_evlvl
            // 
            resources.ApplyResources(this.txt_evlvl, "txt_evlvl");
            this.txt_evlvl.Name = "txt_evlvl";
            this.txt_evlvl.Enter += new System.EventHandler(this.txt_evlvl_Enter);
            this.txt_evlvl.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // txt_evdf
            // 
            resources.ApplyResources(this.txt_evdf, "txt_evdf");
            this.txt_evdf.Name = "txt_evdf";
            this.txt_evdf.Enter += new System.EventHandler(this.txt_evdf_Enter);
            this.txt_evdf.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // cmb_wait
            // 
            resources.ApplyResources(this.cmb_wait, "cmb_wait");
            this.cmb_wait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait.FormattingEnabled = true;
            this.cmb_wait.Name = "cmb_wait";
            // 
            // cmb_lch
            // 
            resources.ApplyResources(this.cmb_lch, "cmb_lch");
            this.cmb_lch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch.FormattingEnabled = true;
            this.cmb_lch.Items.AddRange(new object[] {
            resources.GetString("cmb_lch.Items"),
            resources.GetString("cmb_lch.Items1")});
            this.cmb_lch.Name = "cmb_lch";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_act
            // 
            resources.ApplyResources(this.cmb_act, "cmb_act");
            this.cmb_act.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act.FormattingEnabled = true;
            this.cmb_act.Items.AddRange(new object[] {
            resources.GetString("cmb_act.Items"),
            resources.GetString("cmb_act.Items1")});
            this.cmb_act.Name = "cmb_act";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // MRM57_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_act);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_lch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_wait);
            this.Controls.Add(this.txt_evdf);
            this.Controls.Add(this.txt_evlvl);
            this.Controls.Add(this.cmb_evmd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_Event";
            this.Load += new System.EventHandler(this.FP93_Event_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
