/*
 * A settings dialog that reads an input block (unit, range, decimal point, input scale) and a
 * cascade block (mode, scale limits, deviation, filter) through the base form's Read_data. It
 * shows the values, checks each edit as focus leaves a field, and sends only the cascade block
 * back with Write_data. The load handler calls ComExec(0, true) before filling controls from the
 * fields, and the OK handler copies the controls into the c_ fields before calling ComExec(1,
 * true). A status bit read at 260 sets exe_flg, which locks the cascade controls and makes Writing
 * skip every write. Each Enter handler posts a range hint through Para_Rang_Label, and the
 * matching Leave handler clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    public class MRM57_Cascade : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_m;
        private System.Windows.Forms.TextBox txt_scl;
        private System.Windows.Forms.TextBox txt_sch;
        private System.Windows.Forms.TextBox txt_dev;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_cf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmb_range;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_unit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_insch;
        private System.Windows.Forms.TextBox txt_inscl;
        private System.Windows.Forms.ComboBox cmb_dp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// The in_ fields hold the block read at 608, the c_ fields the block read at 808, and
        /// slsc_l/slsc_h the two words read at 1800 that bound the cascade scale.
        /// </summary>
        private short range_inx, in_range, in_unit, in_dp;
        private short in_scl, in_sch, c_m, c_scl, c_sch, c_dev, c_f;
        private short slsc_l, slsc_h;
        /// <summary>
        /// Indexed by the unit combo position. Each entry supplies the range combo items and mnmx
        /// rows of min, max and dp, indexed by range-combo position and by column 0 or 1.
        /// </summary>
        private range_set_tbl[] range_tbl;
        /// <summary>
        /// Only Reading sets this, and nothing sets it back to false, so once locked the form stays
        /// locked.
        /// </summary>
        private bool exe_flg = false;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_Cascade));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_m = new System.Windows.Forms.ComboBox();
            this.txt_scl = new System.Windows.Forms.TextBox();
            this.txt_sch = new System.Windows.Forms.TextBox();
            this.txt_dev = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_cf = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_insch = new System.Windows.Forms.TextBox();
            this.txt_inscl = new System.Windows.Forms.TextBox();
            this.cmb_dp = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_unit = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_range = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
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
            // cmb_m
            // 
            this.cmb_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_m.FormattingEnabled = true;
            this.cmb_m.Items.AddRange(new object[] {
            resources.GetString("cmb_m.Items"),
            resources.GetString("cmb_m.Items1"),
            resources.GetString("cmb_m.Items2")});
            resources.ApplyResources(this.cmb_m, "cmb_m");
            this.cmb_m.Name = "cmb_m";
            this.cmb_m.SelectionChangeCommitted += new System.EventHandler(this.cmb_m_SelectionChangeCommitted);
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
            // txt_dev
            // 
            resources.ApplyResources(this.txt_dev, "txt_dev");
            this.txt_dev.Name = "txt_dev";
            this.txt_dev.Enter += new System.EventHandler(this.txt_dev_Enter);
            this.txt_dev.Leave += new System.EventHandler(this.txt_dev_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_cf
            // 
            this.cmb_cf.FormattingEnabled = true;
            this.cmb_cf.Items.AddRange(new object[] {
            resources.GetString("cmb_cf.Items")});
            resources.ApplyResources(this.cmb_cf, "cmb_cf");
            this.cmb_cf.Name = "cmb_cf";
            this.cmb_cf.Enter += new System.EventHandler(this.cmb_cf_Enter);
            this.cmb_cf.Leave += new System.EventHandler(this.cmb_cf_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_insch);
            this.groupBox1.Controls.Add(this.txt_inscl);
            this.groupBox1.Controls.Add(this.cmb_dp);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmb_unit);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_range);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_insch
            // 
            resources.ApplyResources(this.txt_insch, "txt_insch");
            this.txt_insch.Name = "txt_insch";
            this.txt_insch.Enter += new System.EventHandler(this.txt_insch_Enter);
            this.txt_insch.Leave += new System.EventHandler(this.txt_insch_Leave);
            // 
            // txt_inscl
            // 
            resources.ApplyResources(this.txt_inscl, "txt_inscl");
            this.txt_inscl.Name = "txt_inscl";
            this.txt_inscl.Enter += new System.EventHandler(this.textBox2_Enter);
            this.txt_inscl.Leave += new System.EventHandler(this.textBox2_Leave);
            // 
            // cmb_dp
            // 
            this.cmb_dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_dp, "cmb_dp");
            this.cmb_dp.FormattingEnabled = true;
            this.cmb_dp.Name = "cmb_dp";
            this.cmb_dp.SelectionChangeCommitted += new System.EventHandler(this.cmb_dp_SelectionChangeCommitted);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmb_unit
            // 
            this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_unit, "cmb_unit");
            this.cmb_unit.FormattingEnabled = true;
            this.cmb_unit.Items.AddRange(new object[] {
            resources.GetString("cmb_unit.Items"),
            resources.GetString("cmb_unit.Items1"),
            resources.GetString("cmb_unit.Items2"),
            resources.GetString("cmb_unit.Items3"),
            resources.GetString("cmb_unit.Items4")});
            this.cmb_unit.Name = "cmb_unit";
            this.cmb_unit.SelectionChangeCommitted += new System.EventHandler(this.cmb_unit_SelectionChangeCommitted);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_range
            // 
            this.cmb_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_range, "cmb_range");
            this.cmb_range.FormattingEnabled = true;
            this.cmb_range.Name = "cmb_range";
            this.cmb_range.SelectionChangeCommitted += new System.EventHandler(this.cmb_range_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // MRM57_Cascade
            // 
            this.CancelButton = this.btn_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmb_cf);
            this.Controls.Add(this.cmb_m);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txt_sch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_scl);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_dev);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_Cascade";
            this.Load += new System.EventHandler(this.SD16A_Range_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Leaves range_tbl null, so the load handler's range_tbl lookups need the two-argument
        /// constructor.
        /// </summary>
        public MRM57_Cascade()
        {
            InitializeComponent();
        }

        public MRM57_Cascade(Priroza fm, range_set_tbl[] r_tbl)
            : base(fm)
        {
            range_tbl = r_tbl;
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] w_r = new short[5];

            // The third argument is one less than the number of words used afterwards (4 for five
            // words here, 1 and 0 below). A nonzero result returns at once, leaving this block and
            // all later fields at their previous values.
            if (Read_data(608, ref w_r[0], 4, true, false, false, 1) != 0) return;
            in_unit = w_r[0];
            in_range = w_r[1];
            in_dp = w_r[2];
            in_scl = w_r[3];
            in_sch = w_r[4];

            // Mode, scale low, scale high, deviation and filter, in the same order Writing sends
            // them to 808 through 812.
            if (Read_data(808, ref w_r[0], 4, true, false, false, 1) != 0) return;
            c_m = w_r[0];
            c_scl = w_r[1];
            c_sch = w_r[2];
            c_dev = w_r[3];
            c_f = w_r[4];

            if (Read_data(1800, ref w_r[0], 1, true, false, false, 1) != 0) return;
            slsc_l = w_r[0];
            slsc_h = w_r[1];

            if (Read_data(260, ref w_r[0], 0, true, false, false, 1) != 0) return;
            // A word of 0x0003 has bit 0x0004 clear and sets exe_flg, while 0x0004 does not. If
            // any earlier read fails, this check never runs.
            if ((w_r[0] & 0x0004) == 0) exe_flg = true;
        }

        public override void Writing()
        {
            // Each write stops the sequence on a nonzero result. For example, a failure at 810
            // leaves 810 through 812 unwritten, while 808 and 809 already hold the new values.
            if (exe_flg == false)
            {
                if (Write_data(808, c_m, true, false) != 0) return;

                if (Write_data(809, c_scl, true, false) != 0) return;

                if (Write_data(810, c_sch, true, false) != 0) return;

                if (Write_data(811, c_dev, true, false) != 0) return;

                if (Write_data(812, c_f, true, false) != 0) return;
            }
        }

        // フォーム初期化
        private void SD16A_Range_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            // The unit combo is refilled below with just C and F, so a unit of 2 is shown as index
            // 0 and looks up range_tbl[0].
            if (in_unit == 2) in_unit = 0;
            parent_form.make_cmb(ref cmb_range, range_tbl[in_unit].cmb);

            // Ranges 71 and above build the dp list with argument 3 and all others with 1; the
            // range handler repeats the same split.
            if (in_range >= 71) parent_form.make_cmb_dp(ref cmb_dp, 3);
            else parent_form.make_cmb_dp(ref cmb_dp, 1);

            cmb_unit.Items.Clear();
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");

            cmb_range.SelectedValue = in_range;
            cmb_unit.SelectedIndex = in_unit;
            cmb_dp.SelectedValue = in_dp;

            txt_inscl.Text = parent_form.text_change(in_scl, in_dp);
            txt_insch.Text = parent_form.text_change(in_sch, in_dp);

            // レンジ依存制御
            range_change_mask(in_range);

            // 演算方式 
            cmb_m.SelectedIndex = c_m;
            // OS設定値 
            txt_dev.Text = parent_form.text_change(c_dev, 99);
            // スケール下限値 
            txt_scl.Text = parent_form.text_change(c_scl, 99);
            // スケール上限値 
            txt_sch.Text = parent_form.text_change(c_sch, 99);
            // フィルタ定数
            if (c_f == 0)
            {
                cmb_cf.SelectedIndex = 0;
            }
            else
            {
                // A nonzero filter is shown as free text with no decimals, while index 0 stands
                // for off.
                cmb_cf.Text = parent_form.text_change(c_f, 0);
            }

            // Mode index 0 uses the scale and filter fields and disables deviation; any other mode
            // does the reverse, as cmb_m_SelectionChangeCommitted does on later changes.
            if (c_m == 0) { txt_dev.Enabled = false; }
            else { txt_scl.Enabled = false; txt_sch.Enabled = false; cmb_cf.Enabled = false; }

            // Comes after the mode split, so a locked form disables all five cascade controls
            // whatever the mode.
            if (exe_flg == true)
            {
                cmb_m.Enabled = false;
                txt_dev.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                cmb_cf.Enabled = false;
            }

        }

        /// <summary>
        /// Runs as the dialog closes with OK. The deviation and scale texts are parsed with the
        /// same 99 argument used to show them, and the in_ fields keep whatever the handlers last
        /// set.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 演算方式 
            c_m = (short)cmb_m.SelectedIndex;

            // OS設定値 
            c_dev = (short)parent_form.vol_change(txt_dev.Text, 99);

            // スケール下限値 
            c_scl = (short)parent_form.vol_change(txt_scl.Text, 99);

            // スケール上限値 
            c_sch = (short)parent_form.vol_change(txt_sch.Text, 99);

            // フィルタ定数 
            if (cmb_cf.SelectedIndex == 0)
            {
                c_f = 0;
            }
            else
            {
                c_f = (short)parent_form.vol_change(cmb_cf.Text, 0);
            }

            ComExec(1, true);
        }

        // レンジ依存制御
        private void range_change_mask(short range)
        {
            // Reads the combo's current value, not its argument, and forces the unit to index 0
            // (C) for a value of 71 or more. SelectionChangeCommitted fires only for user changes,
            // so this assignment does not run the unit handler.
            if ((short)cmb_range.SelectedValue >= 71) cmb_unit.SelectedIndex = 0;
        }

        // Combo
        // 演算方式 
        private void cmb_m_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cmb_m.SelectedIndex == 0)
            {
                txt_dev.Enabled = false;
                txt_scl.Enabled = true;
                txt_sch.Enabled = true;
                cmb_cf.Enabled = true;
            }
            else
            {
                txt_dev.Enabled = true;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                cmb_cf.Enabled = false;
            }
        }

        // スケール下限値 
        private void txt_scl_Leave(object sender, System.EventArgs e)
        {
            // The lower value is checked first against the current upper value, then the upper
            // against the new lower. With slsc_l -100, slsc_h 500 and upper 400, the lower's
            // bounds are -100 to 399, and the upper's are then lower+1 to 500.
            short low, hi;
            int tmp_scl = parent_form.vol_change(txt_scl.Text, 99);
            int tmp_sch = parent_form.vol_change(txt_sch.Text, 99);

            low = slsc_l;
            hi = slsc_h;
            parent_form.vol_check(ref tmp_scl, low, (short)(tmp_sch - 1));
            txt_scl.Text = parent_form.text_change((short)tmp_scl, 99);

            parent_form.vol_check(ref tmp_sch, (short)(tmp_scl + 1), hi);
            txt_sch.Text = parent_form.text_change((short)tmp_sch, 99);

            // 補足情報未設定
            parent_form.Para_Rang_Label("");
        }
        private void txt_scl_Enter(object sender, System.EventArgs e)
        {
            int hh = parent_form.vol_change(txt_sch.Text, 99) - 1;
            // 補足情報設定
            parent_form.Para_Rang_Label("Sc_L (" + slsc_l.ToString() + " - " + hh.ToString() + " Unit)");
        }

        // スケール上限値 
        private void txt_sch_Leave(object sender, System.EventArgs e)
        {
            short low_sch;
            int tmp_scl = parent_form.vol_change(txt_scl.Text, 99);
            int tmp_sch = parent_form.vol_change(txt_sch.Text, 99);

            // Only the upper value is checked and rewritten here, from one above the current lower
            // value up to slsc_h.
            low_sch = slsc_h;
            parent_form.vol_check(ref tmp_sch, (short)(tmp_scl + 1), low_sch);
            txt_sch.Text = parent_form.text_change((short)tmp_sch, 99);

            // 補足情報未設定
            parent_form.Para_Rang_Label("");
        }
        private void txt_sch_Enter(object sender, System.EventArgs e)
        {
            int ll = parent_form.vol_change(txt_scl.Text, 99) + 1;
            // 補足情報設定
            parent_form.Para_Rang_Label("Sc_H (" + ll.ToString() + " - " + slsc_h.ToString() + " Unit)");
        }

        // OS設定値 
        private void txt_dev_Leave(object sender, System.EventArgs e)
        {
            int tmp_dev = 0;

            tmp_dev = parent_form.vol_change(txt_dev.Text, 99);
            parent_form.vol_check(ref tmp_dev, -2000, 2000);
            txt_dev.Text = parent_form.text_change((short)tmp_dev, 99);

            // 補足情報未設定
            parent_form.Para_Rang_Label("");
        }
        private void txt_dev_Enter(object sender, System.EventArgs e)
        {
            // 補足情報設定
            parent_form.Para_Rang_Label("c_d (-2000 - 2000 Unit)");
        }

        // フィルタ定数
        private void cmb_cf_Leave(object sender, System.EventArgs e)
        {
            int tmp_cf = 0;

            tmp_cf = parent_form.vol_change(cmb_cf.Text, 0);
            // Zero selects the off entry and forces the text to OFF. Any other value clears the
            // selection so btn_ok_Click parses it as a number, then is bounded to 1 through 100.
            if (tmp_cf == 0)
            {
                cmb_cf.SelectedIndex = 0;
                cmb_cf.Text = "OFF";
            }
            else
            {
                cmb_cf.SelectedIndex = -1;
                parent_form.vol_check(ref tmp_cf, 1, 100);
                cmb_cf.Text = parent_form.text_change((short)tmp_cf, 0);
            }

            // 補足情報未設定
            parent_form.Para_Rang_Label("");
        }
        private void cmb_cf_Enter(object sender, System.EventArgs e)
        {
            // 補足情報設定
            parent_form.Para_Rang_Label("c_F (Off, 1 - 100 S)");
        }

        // 入力種別
        private void cmb_range_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The stored range is the combo's value, but the range_tbl rows below are looked up by
            // its position.
            in_range = (short)cmb_range.SelectedValue;

            // レンジ依存制御
            range_change_mask((short)cmb_range.SelectedValue);

            // 入力スケール変更
            in_scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            // Column 0 of mnmx supplies fresh defaults, replacing any input scale typed earlier.
            in_sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            in_dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;

            // 入力スケール表示変更
            txt_inscl.Text = parent_form.text_change(in_scl, in_dp);
            txt_insch.Text = parent_form.text_change(in_sch, in_dp);

            // 入力小数点桁位置変更
            if (in_range >= 71) parent_form.make_cmb_dp(ref cmb_dp, 3);
            else parent_form.make_cmb_dp(ref cmb_dp, 1);
            cmb_dp.SelectedIndex = in_dp;

        }

        // 入力単位
        private void cmb_unit_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // レンジ変更
            in_unit = (short)cmb_unit.SelectedIndex;
            // Rebuilds the range list for the new unit and reselects the same range value; unlike
            // the range handler, the dp list is only reselected, not rebuilt.
            parent_form.make_cmb(ref cmb_range, range_tbl[in_unit].cmb);
            cmb_range.SelectedValue = in_range;

            // レンジ依存制御
            range_change_mask((short)cmb_range.SelectedValue);

            // 入力スケール変更
            in_scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            in_sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            in_dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;

            // 入力スケール表示変更
            txt_inscl.Text = parent_form.text_change(in_scl, in_dp);
            txt_insch.Text = parent_form.text_change(in_sch, in_dp);

            cmb_dp.SelectedIndex = in_dp;

        }

        // 入力小数点桁位置変更
        private void cmb_dp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            in_dp = (short)cmb_dp.SelectedIndex;
            // Below 71, decimal index 0 reads mnmx column 1 and any other index reads column 0,
            // and in_dp is replaced by that row's dp. At 71 and above, the choice only changes how
            // the existing scale values are shown.
            if (in_range < 71)
            {
                short ii = 0;
                if (in_dp == 0) ii = 1;
                in_scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, ii].min;
                in_sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, ii].max;
                in_dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, ii].dp;
            }
            txt_inscl.Text = parent_form.text_change(in_scl, in_dp);
            txt_insch.Text = parent_form.text_change(in_sch, in_dp);


        }

        // 入力下限値 
        private void textBox2_Leave(object sender, System.EventArgs e)
        {
            short low, hi;
            // Both texts are parsed with the dp combo's current value as the digit setting, not
            // with in_dp.
            int tmp_inscl = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue);
            int tmp_insch = parent_form.vol_change(txt_insch.Text, (short)cmb_dp.SelectedValue);

            low = -2000;
            hi = 9990;
            parent_form.vol_check(ref tmp_inscl, low, hi);
            txt_inscl.Text = parent_form.text_change((short)tmp_inscl, (short)cmb_dp.SelectedValue);

            // Keeps at least 10 units between the limits. For example, a lower of 9990 with an
            // upper of 5000 raises the upper to 10000, which is also the upper field's own
            // maximum.
            if (tmp_inscl >= tmp_insch - 10) tmp_insch = tmp_inscl + 10;
            txt_insch.Text = parent_form.text_change((short)tmp_insch, (short)cmb_dp.SelectedValue);

            // 補足情報現状設定
            parent_form.Para_Rang_Label("");
        }
        private void textBox2_Enter(object sender, System.EventArgs e)
        {
            // 補足情報設定
            parent_form.Para_Rang_Label("Sc_L (-2000 - 9990 Unit)");
        }

        // 入力上限値 
        private void txt_insch_Leave(object sender, System.EventArgs e)
        {
            short low, hi;
            int tmp_inscl = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue);
            int tmp_insch = parent_form.vol_change(txt_insch.Text, (short)cmb_dp.SelectedValue);


            // The upper's bounds run from lower+10 to 10000, the same gap textBox2_Leave enforces
            // from the lower side.
            low = (short)(tmp_inscl + 10);
            hi = 10000;
            parent_form.vol_check(ref tmp_insch, low, hi);
            txt_insch.Text = parent_form.text_change((short)tmp_insch, (short)cmb_dp.SelectedValue);

            // 補足情報現状設定
            parent_form.Para_Rang_Label("");
        }
        private void txt_insch_Enter(object sender, System.EventArgs e)
        {
            int ll = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue) + 10;

            // 補足情報設定
            parent_form.Para_Rang_Label("Sc_H (" + ll.ToString() + " - 10000 Unit)");
        }


    }
}
