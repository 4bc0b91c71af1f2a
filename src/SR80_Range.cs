/*
 * Reads the unit, range, decimal point and scale words plus the status word at 0104h, lets the
 * user pick a range from the table passed in, and writes the changed words back. Load calls
 * ComExec with 0, builds the range and decimal point lists and calls range_change_mask to enable
 * only the inputs that suit the range; the SelectionChangeCommitted and Leave handlers keep scl,
 * sch and dp in step with the controls. OK copies the controls into the fields, calls ComExec with
 * 1 and, when writing is allowed, saves dp as the display decimal point of the selected machine
 * entry.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Input range, unit, decimal point and scaling (0704h-0709h) from one range table, picked by
    /// the caller for the unit's input (SR80) or given by MR13. Range codes of 71 and above are
    /// linear inputs with a free scale. Changes are only written in standby (bit 2 of 0104h).
    /// </summary>
    public class SR80_Range : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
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

        /// <summary>
        /// Its cmb member fills the range list, and mnmx is indexed by list position, not by range
        /// code.
        /// </summary>
        private range_set_tbl range_tbl;
        private m_infomation w_infomation;
        /// <summary>
        /// Receives 0704h to 0709h; index 2 is read but not kept, and index 0 is then reused for
        /// the status word.
        /// </summary>
        private short[] r_data = new short[6];
        private short unit;
        private short range;
        private short dp;
        private short scl;
        private short sch;
        /// <summary>
        /// List position of the range chosen at OK; Writing uses it to find the table row's decimal
        /// point.
        /// </summary>
        private short range_inx;
        /// <summary>
        /// Set when bit 2 of 0104h is clear: status 0x0004 leaves it false, status 0x0001 sets it.
        /// </summary>
        private bool exe_flg = false;

        public SR80_Range()
        {
            InitializeComponent();
        }

        public SR80_Range(Priroza fm, range_set_tbl r_tbl)
            : base(fm)
        {
            range_tbl = r_tbl;
            InitializeComponent();
        }

        public override void Reading()
        {
            // unit, range, (cold junction), dp, scale low, scale high
            if (Read_data(0x0704, ref r_data[0], 5, true, false, false, 1) != 0) return;
            unit = r_data[0];
            range = r_data[1];
            dp = r_data[3];
            scl = r_data[4];
            sch = r_data[5];
            // The range may only be changed in standby.
            if (Read_data(0x0104, ref r_data[0], 0, true, false, false, 1) != 0) return;
            if ((r_data[0] & 4) == 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (exe_flg) return;

            if (Write_data(0x0705, range, true, false) != 0) return;
            // The controller needs time to take the new range before the dependent values.
            System.Threading.Thread.Sleep(200);
            // unit holds the list position, so 0 is C and 1 is F; for linear codes
            // range_change_mask has forced position 0.
            if (Write_data(0x0704, unit, true, false) != 0) return;
            // A table row whose column 0 has dp 0 leaves 0707h unwritten; the scale words go out
            // only for linear codes.
            if (range >= 71 || range_tbl.mnmx[range_inx, 0].dp != 0)
            {
                if (Write_data(0x0707, dp, true, false) != 0) return;
            }
            if (range >= 71)
            {
                if (Write_data(0x0708, scl, true, false) != 0) return;
                Write_data(0x0709, sch, true, false);
            }
        }

        private void SR80_Range_Load(object sender, EventArgs e)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            ComExec(0, true);

            parent_form.make_cmb(ref cmb_range, range_tbl.cmb);
            cmb_range.SelectedValue = range;
            // Linear codes build the decimal point list with 3 and other codes with 1; the range
            // handler makes the same choice.
            parent_form.make_cmb_dp(ref cmb_dp, (range >= 71) ? 3 : 1);
            cmb_unit.Items.Clear();
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");
            // Any unit word other than 1 shows as C, so OK then writes 0.
            cmb_unit.SelectedIndex = (unit == 1) ? 1 : 0;
            cmb_dp.SelectedValue = dp;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
            // Runs after the fields are shown so it can override the unit and enabled state for
            // the loaded range.
            range_change_mask();

            if (exe_flg)
            {
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A code missing from the table leaves the list unselected and the range as read.
            if (cmb_range.SelectedIndex >= 0)
            {
                range = (short)cmb_range.SelectedValue;
                range_inx = (short)cmb_range.SelectedIndex;
            }
            unit = (short)cmb_unit.SelectedIndex;
            // The scale text is parsed with the dp chosen here, so dp has to be taken first.
            dp = (short)cmb_dp.SelectedValue;
            scl = (short)parent_form.vol_change(txt_scl.Text, dp);
            sch = (short)parent_form.vol_change(txt_sch.Text, dp);
            ComExec(1, true);

            // 表示用小数点位置を保存
            if (!exe_flg)
            {
                // Skipped when exe_flg is set because Writing sent nothing; the changed entry is
                // stored back at the same index before IniTypeWrite is called.
                w_infomation.m_disp_dp = dp;
                parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                parent_form.IniTypeWrite();
            }
        }

        /// <summary>
        /// Linear ranges (71 and above) take unit C and a free scale and decimal point; the others
        /// take the unit and allow a decimal point only where the table row has one.
        /// </summary>
        private void range_change_mask()
        {
            if (cmb_range.SelectedIndex < 0) return;

            if ((short)cmb_range.SelectedValue >= 71)
            {
                cmb_unit.SelectedIndex = 0;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = true;
                txt_scl.Enabled = true;
                txt_sch.Enabled = true;
            }
            else
            {
                cmb_unit.Enabled = true;
                cmb_dp.Enabled = (range_tbl.mnmx[cmb_range.SelectedIndex, 0].dp > 0);
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
            }
        }

        /// <summary>
        /// Column 0 of the table row holds the limits with the row's decimal point, column 1 the
        /// same limits without one.
        /// </summary>
        private void set_scale(int col)
        {
            // Uses the current list position, so the range list must have a selection before this
            // runs.
            scl = range_tbl.mnmx[cmb_range.SelectedIndex, col].min;
            sch = range_tbl.mnmx[cmb_range.SelectedIndex, col].max;
            dp = range_tbl.mnmx[cmb_range.SelectedIndex, col].dp;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
        }

        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking a range replaces the scale and decimal point with column 0 of its row,
            // discarding any scale entered before.
            range = (short)cmb_range.SelectedValue;
            range_change_mask();
            // The list is rebuilt before dp is selected below, so the selection is made in the
            // list that matches the new range.
            parent_form.make_cmb_dp(ref cmb_dp, (range >= 71) ? 3 : 1);
            set_scale(0);
            cmb_dp.SelectedValue = dp;
        }

        private void cmb_dp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dp = (short)cmb_dp.SelectedValue;
            // For table ranges, dp 0 loads column 1 and any other dp loads column 0, and set_scale
            // then takes dp from that row; linear ranges keep the raw scale words and only
            // reformat them with the new dp.
            if (range < 71)
            {
                set_scale((dp == 0) ? 1 : 0);
            }
            else
            {
                txt_scl.Text = parent_form.text_change(scl, dp);
                txt_sch.Text = parent_form.text_change(sch, dp);
            }
        }

        private void txt_scl_Leave(object sender, EventArgs e)
        {
            short w_dp = (short)cmb_dp.SelectedValue;
            int vol_l = parent_form.vol_change(txt_scl.Text, w_dp);
            int vol_h = parent_form.vol_change(txt_sch.Text, w_dp);

            // Sc_L stays below Sc_H; Sc_H is pushed up when needed.
            parent_form.vol_check(ref vol_l, -1999, 9998);
            // For example Sc_L 500 with Sc_H 300 becomes Sc_L 500 with Sc_H 501; the upper bound
            // of 9998 for Sc_L leaves room for Sc_H up to 9999.
            if (vol_h <= vol_l)
            {
                vol_h = vol_l + 1;
            }
            scl = (short)vol_l;
            sch = (short)vol_h;
            txt_scl.Text = parent_form.text_change(scl, w_dp);
            txt_sch.Text = parent_form.text_change(sch, w_dp);
            parent_form.Para_Rang_Label("");
        }

        private void txt_scl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Sc_L (-1999 - 9998 Unit)");
        }

        private void txt_sch_Leave(object sender, EventArgs e)
        {
            short w_dp = (short)cmb_dp.SelectedValue;
            int vol_l = parent_form.vol_change(txt_scl.Text, w_dp);
            int vol_h = parent_form.vol_change(txt_sch.Text, w_dp);

            // Only Sc_H is bounded and stored here, with its lower bound taken from the Sc_L text:
            // Sc_L 500 gives a lower bound of 501.
            parent_form.vol_check(ref vol_h, (short)(vol_l + 1), 9999);
            sch = (short)vol_h;
            txt_sch.Text = parent_form.text_change(sch, w_dp);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sch_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Sc_H (Sc_L+1 - 9999 Unit)");
        }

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
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.cmb_range = new ComboBox();
            this.cmb_unit = new ComboBox();
            this.cmb_dp = new ComboBox();
            this.txt_scl = new TextBox();
            this.txt_sch = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Input range";
            this.label1.Name = "label1";
            // 
            // cmb_range
            // 
            this.cmb_range.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_range.Location = new System.Drawing.Point(130, 15);
            this.cmb_range.Size = new System.Drawing.Size(190, 20);
            this.cmb_range.Name = "cmb_range";
            this.cmb_range.SelectionChangeCommitted += new EventHandler(this.cmb_range_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "Unit";
            this.label2.Name = "label2";
            // 
            // cmb_unit
            // 
            this.cmb_unit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_unit.Location = new System.Drawing.Point(130, 45);
            this.cmb_unit.Size = new System.Drawing.Size(80, 20);
            this.cmb_unit.Name = "cmb_unit";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Decimal point";
            this.label3.Name = "label3";
            // 
            // cmb_dp
            // 
            this.cmb_dp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_dp.Location = new System.Drawing.Point(130, 75);
            this.cmb_dp.Size = new System.Drawing.Size(80, 20);
            this.cmb_dp.Name = "cmb_dp";
            this.cmb_dp.SelectionChangeCommitted += new EventHandler(this.cmb_dp_SelectionChangeCommitted);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Scale low (Sc_L)";
            this.label4.Name = "label4";
            // 
            // txt_scl
            // 
            this.txt_scl.Location = new System.Drawing.Point(130, 105);
            this.txt_scl.Size = new System.Drawing.Size(80, 20);
            this.txt_scl.Name = "txt_scl";
            this.txt_scl.Enter += new EventHandler(this.txt_scl_Enter);
            this.txt_scl.Leave += new EventHandler(this.txt_scl_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 138);
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "Scale high (Sc_H)";
            this.label5.Name = "label5";
            // 
            // txt_sch
            // 
            this.txt_sch.Location = new System.Drawing.Point(130, 135);
            this.txt_sch.Size = new System.Drawing.Size(80, 20);
            this.txt_sch.Name = "txt_sch";
            this.txt_sch.Enter += new EventHandler(this.txt_sch_Enter);
            this.txt_sch.Leave += new EventHandler(this.txt_sch_Leave);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(164, 175);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(245, 175);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // SR80_Range
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(334, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_range);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_unit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_dp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_scl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_sch);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SR80_Range";
            this.Text = "Range setting";
            this.Load += new EventHandler(this.SR80_Range_Load);
            this.ResumeLayout(false);
        }
    }
}
