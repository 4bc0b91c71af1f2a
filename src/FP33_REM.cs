/*
 * Shows and edits a block of REM settings that are read and written as numbered words through
 * Read_data and Write_data. Reading loads the SC limits, the REM words and the RMT-R words into
 * fields. Writing sends the fields back unless the RUN/STOP word had bit 0 set. On load the fields
 * fill the controls. Each text box checks and reformats its value when focus leaves it, and OK
 * copies the controls back into the fields before calling ComExec(1, true). The rem_ fields are
 * the shared state between the transfer methods and the UI handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    public class FP33_REM : FP33_Form
    {

        /// <summary>
        /// The rem_ fields hold values in the same units as the words at 788-793 and 799-803; they
        /// are filled by Reading and by btn_ok_Click and sent by Writing.
        /// </summary>
        short rem_l;
        short rem_h;
        short rem_b;
        short rem_f;
        short rem_t;
        short rem_pid;
        short rem_rto;
        short rem_sq;
        short rem_lc;
        /// <summary>
        /// Set by Reading when bit 0 of word 260 is set; while true, Writing sends nothing and the
        /// load handler disables the whole settings group.
        /// </summary>
        bool exe_flg = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_pid;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_remb;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_remf;
        private System.Windows.Forms.TextBox txt_remh;
        private System.Windows.Forms.TextBox txt_reml;
        private System.Windows.Forms.TextBox txt_remrto;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmb_remsq;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_remlc;
        private System.Windows.Forms.GroupBox grp_rem;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_trac;

        /// <summary>
        /// Builds the controls only; the other constructor also hands fm to the base form.
        /// </summary>
        public FP33_REM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fm"></param>
        public FP33_REM(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 右側タグ数値読み込み
        /// </summary>
        public override void Reading()
        {
            // Ten entries leave room for the largest block read below, which uses indices 0
            // through 5.
            short[] get_val = new short[10];
            uint ret_val;

            //ＳＣ－Ｌ,Ｈ取得
            ret_val = Read_data(276, ref get_val[0], 1, true, false, false, 1);
            // Any nonzero status stops reading, so the later fields keep whatever values they held
            // before.
            if (ret_val != 0) { return; }
            sc_l = get_val[0];
            sc_h = get_val[1];


            //ＲＥＭ取得
            ret_val = Read_data(788, ref get_val[0], 5, true, false, false, 1);
            if (ret_val != 0) { return; }
            rem_l = get_val[0];
            rem_h = get_val[1];
            rem_b = get_val[2];
            rem_f = get_val[3];
            rem_t = get_val[4];
            rem_pid = get_val[5];

            //ＲＭＴ－Ｒ取得
            ret_val = Read_data(799, ref get_val[0], 4, true, false, false, 1);
            if (ret_val != 0) { return; }
            // Index 0 is word 799, index 3 is word 802 and index 4 is word 803, the same addresses
            // Writing uses for rem_rto, rem_sq and rem_lc; indices 1 and 2 are not kept.
            rem_rto = get_val[0];
            rem_sq = get_val[3];
            rem_lc = get_val[4];

            //RUN/STOP
            ret_val = Read_data(260, ref get_val[0], 0, true, false, false, 1);
            if (ret_val != 0) { return; }
            if ((get_val[0] & 1) != 0) { exe_flg = true; }
        }

        /// <summary>
        /// 右側タグ数値書き込み
        /// </summary>
        public override void Writing()
        {
            uint ret = 0;
            // When the RUN/STOP bit was seen, no word is written at all.
            if (!exe_flg)
            {
                //ＲＥＭ設定
                ret = Write_data(788, rem_l, true, false);
                if (ret != 0) { return; }
                ret = Write_data(789, rem_h, true, false);
                if (ret != 0) { return; }
                ret = Write_data(790, rem_b, true, false);
                if (ret != 0) { return; }
                ret = Write_data(791, rem_f, true, false);
                if (ret != 0) { return; }
                ret = Write_data(792, rem_t, true, false);
                if (ret != 0) { return; }
                ret = Write_data(793, rem_pid, true, false);
                if (ret != 0) { return; }

                //ＲＭＴ－Ｒ設定
                ret = Write_data(799, rem_rto, true, false);
                if (ret != 0) { return; }
                ret = Write_data(802, rem_sq, true, false);
                if (ret != 0) { return; }
                // The RL cut word is only sent when the sequence combo is on its second entry;
                // otherwise the value typed in its box is left unsent.
                if (rem_sq == 1) { ret = Write_data(803, rem_lc, true, false); }
            }
        }

    #region FP33_REM_Load
        private void FP33_REM_Load(object sender, EventArgs e)
        {
            // ComExec runs before any control is filled, so the controls show the field values as
            // they stand after it returns.
            ComExec(0, true);

            for (int i = 0; i < 9; i++)
            {
                cmb_pid.Items.Add((i + 1).ToString());
            }
            // cmb_trac and cmb_remsq each hold two items, so rem_t and rem_sq must be 0 or 1 here,
            // and an index past the item count makes SelectedIndex throw.
            cmb_trac.SelectedIndex = rem_t;
            // The items are "1" to "9", so rem_pid 1 selects index 0 and rem_pid 9 selects index
            // 8; a rem_pid of 0 gives -1 and leaves nothing selected.
            cmb_pid.SelectedIndex = rem_pid - 1;
            txt_remb.Text = parent_form.text_change(rem_b, 99);
            txt_remf.Text = parent_form.text_change(rem_f, 0);
            txt_reml.Text = parent_form.text_change(rem_l, 99);
            txt_remh.Text = parent_form.text_change(rem_h, 99);
            txt_remrto.Text = parent_form.text_change(rem_rto, 3);
            // Setting the index here also raises cmb_remsq_SelectedIndexChanged when it changes,
            // which sets rem_sq and the RL cut box state.
            cmb_remsq.SelectedIndex = rem_sq;
            txt_remlc.Text = parent_form.text_change(rem_lc, 1);

            if (rem_sq == 0) { txt_remlc.Enabled = false; }
            if (exe_flg) { grp_rem.Enabled = false; }
        }
    #endregion

    #region 確定ボタンクリック
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty pid selection (-1) stores rem_pid as 0.
            rem_t = (short)cmb_trac.SelectedIndex;
            rem_pid = (short)(cmb_pid.SelectedIndex + 1);
            rem_b = (short)parent_form.vol_change(txt_remb.Text, 99);
            rem_f = (short)parent_form.vol_change(txt_remf.Text, 0);
            rem_l = (short)parent_form.vol_change(txt_reml.Text, 99);
            rem_h = (short)parent_form.vol_change(txt_remh.Text, 99);
            rem_rto = (short)parent_form.vol_change(txt_remrto.Text, 3);
            rem_sq = (short)cmb_remsq.SelectedIndex;
            // RL cut is copied even while its box is disabled; Writing decides whether it is sent.
            rem_lc = (short)parent_form.vol_change(txt_remlc.Text, 1);
            ComExec(1, true);
        }
    #endregion

    #region LSPコンボ変更
        private void cmb_remsq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // rem_sq updates at once on every change, not only on OK.
            rem_sq = (short)cmb_remsq.SelectedIndex;
            if (rem_sq == 0) { txt_remlc.Enabled = false; }
            else { txt_remlc.Enabled = true; }
        }
    #endregion

    #region フォーカス移動処理
    #region REM-b range
        private void txt_remb_Leave(object sender, EventArgs e)
        {
            Int32 voltage = 0;
            //桁チェック
            voltage = parent_form.vol_change(txt_remb.Text, 99);
            //範囲チェック
            parent_form.vol_check(ref voltage, -10000, 10000);
            // The checked value is written back through the same digit setting, so the box always
            // shows the reformatted number.
            txt_remb.Text = parent_form.text_change((short)voltage, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_b (-10000 - 10000 Unit)");
        }
    #endregion

    #region REM-f range
        private void txt_remf_Leave(object sender, EventArgs e)
        {
            Int32 voltage = 0;
            //桁チェック
            voltage = parent_form.vol_change(txt_remf.Text, 0);
            //範囲チェック
            parent_form.vol_check(ref voltage, 0, 300);
            txt_remf.Text = parent_form.text_change((short)voltage, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_f (OFF, 1 - 300 S)");
        }
    #endregion

    #region REM-L range
        private void txt_reml_Leave(object sender, EventArgs e)
        {
            Int32 low_val = 0;
            Int32 high_val = 0;

            //下限値桁チェック
            low_val = parent_form.vol_change(txt_reml.Text, 99);
            //下限値範囲チェック
            parent_form.vol_check(ref low_val, sc_l, (Int16)(sc_h - 1));
            txt_reml.Text = parent_form.text_change((short)low_val, 99);
            //上限値桁チェック
            high_val = parent_form.vol_change(txt_remh.Text, 99);
            //ＲＥＭ上下限値差チェック
            if (high_val < low_val) { high_val = low_val + 1; }
            txt_remh.Text = parent_form.text_change((short)high_val, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_reml_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_L (" + sc_l + " - " + sc_h + " Unit)");
        }
    #endregion

    #region REM-H range
        private void txt_remh_Leave(object sender, EventArgs e)
        {
            Int32 low_val = 0;
            Int32 high_val = 0;
            //下限値桁チェック
            low_val = parent_form.vol_change(txt_reml.Text, 99);
            //上限値桁チェック
            high_val = parent_form.vol_change(txt_remh.Text, 99);
            //上限値範囲チェック
            parent_form.vol_check(ref high_val, (short)(low_val + 1), sc_h);
            txt_remh.Text = parent_form.text_change((short)high_val, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_H (" + sc_l + " - " + sc_h + " Unit)");
        }
    #endregion

    #region REM-R range
        private void txt_remrto_Leave(object sender, EventArgs e)
        {
            Int32 voltage = 0;
            //桁チェック
            voltage = parent_form.vol_change(txt_remrto.Text, 3);
            //範囲チェック
            parent_form.vol_check(ref voltage, 1, 30000);
            txt_remrto.Text = parent_form.text_change((short)voltage, 3);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remrto_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_R (0.001 - 30.000)");
        }
    #endregion

    #region RL cut range
        private void txt_remlc_Leave(object sender, EventArgs e)
        {
            Int32 voltage = 0;
            //桁チェック
            voltage = parent_form.vol_change(txt_remlc.Text, 1);
            //範囲チェック
            parent_form.vol_check(ref voltage, 0, 50);
            txt_remlc.Text = parent_form.text_change((short)voltage, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remlc_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RLcut (0.0 - 5.0 %)");
        }
    #endregion
    #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and takes their text and layout from the form's resources. It wires
        /// the focus, click and combo handlers above. The two combo boxes get their two items from
        /// resource strings. btn_ok carries DialogResult.OK and also runs btn_ok_Click, while
        /// btn_cancel only sets DialogResult.Cancel, so cancelling never reaches ComExec(1, true).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_REM));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_pid = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_remb = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_remf = new System.Windows.Forms.TextBox();
            this.txt_remh = new System.Windows.Forms.TextBox();
            this.txt_reml = new System.Windows.Forms.TextBox();
            this.txt_remrto = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmb_remsq = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_remlc = new System.Windows.Forms.TextBox();
            this.grp_rem = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_trac = new System.Windows.Forms.ComboBox();
            this.grp_rem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmb_pid
            // 
            this.cmb_pid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pid.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_pid, "cmb_pid");
            this.cmb_pid.Name = "cmb_pid";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txt_remb
            // 
            resources.ApplyResources(this.txt_remb, "txt_remb");
            this.txt_remb.Name = "txt_remb";
            this.txt_remb.Enter += new System.EventHandler(this.txt_remb_Enter);
            this.txt_remb.Leave += new System.EventHandler(this.txt_remb_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txt_remf
            // 
            resources.ApplyResources(this.txt_remf, "txt_remf");
            this.txt_remf.Name = "txt_remf";
            this.txt_remf.Enter += new System.EventHandler(this.txt_remf_Enter);
            this.txt_remf.Leave += new System.EventHandler(this.txt_remf_Leave);
            // 
            // txt_remh
            // 
            resources.ApplyResources(this.txt_remh, "txt_remh");
            this.txt_remh.Name = "txt_remh";
            this.txt_remh.Enter += new System.EventHandler(this.txt_remh_Enter);
            this.txt_remh.Leave += new System.EventHandler(this.txt_remh_Leave);
            // 
            // txt_reml
            // 
            resources.ApplyResources(this.txt_reml, "txt_reml");
            this.txt_reml.Name = "txt_reml";
            this.txt_reml.Enter += new System.EventHandler(this.txt_reml_Enter);
            this.txt_reml.Leave += new System.EventHandler(this.txt_reml_Leave);
            // 
            // txt_remrto
            // 
            resources.ApplyResources(this.txt_remrto, "txt_remrto");
            this.txt_remrto.Name = "txt_remrto";
            this.txt_remrto.Enter += new System.EventHandler(this.txt_remrto_Enter);
            this.txt_remrto.Leave += new System.EventHandler(this.txt_remrto_Leave);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmb_remsq
            // 
            this.cmb_remsq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_remsq.FormattingEnabled = true;
            this.cmb_remsq.Items.AddRange(new object[] {
            resources.GetString("cmb_remsq.Items"),
            resources.GetString("cmb_remsq.Items1")});
            resources.ApplyResources(this.cmb_remsq, "cmb_remsq");
            this.cmb_remsq.Name = "cmb_remsq";
            this.cmb_remsq.SelectedIndexChanged += new System.EventHandler(this.cmb_remsq_SelectedIndexChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt_remlc
            // 
            resources.ApplyResources(this.txt_remlc, "txt_remlc");
            this.txt_remlc.Name = "txt_remlc";
            this.txt_remlc.Enter += new System.EventHandler(this.txt_remlc_Enter);
            this.txt_remlc.Leave += new System.EventHandler(this.txt_remlc_Leave);
            // 
            // grp_rem
            // 
            this.grp_rem.Controls.Add(this.label8);
            this.grp_rem.Controls.Add(this.label24);
            this.grp_rem.Controls.Add(this.cmb_trac);
            this.grp_rem.Controls.Add(this.txt_remlc);
            this.grp_rem.Controls.Add(this.txt_remf);
            this.grp_rem.Controls.Add(this.label23);
            this.grp_rem.Controls.Add(this.txt_remb);
            this.grp_rem.Controls.Add(this.cmb_remsq);
            this.grp_rem.Controls.Add(this.cmb_pid);
            this.grp_rem.Controls.Add(this.label13);
            this.grp_rem.Controls.Add(this.label12);
            this.grp_rem.Controls.Add(this.label19);
            this.grp_rem.Controls.Add(this.label10);
            this.grp_rem.Controls.Add(this.label14);
            this.grp_rem.Controls.Add(this.label11);
            this.grp_rem.Controls.Add(this.txt_reml);
            this.grp_rem.Controls.Add(this.txt_remh);
            this.grp_rem.Controls.Add(this.txt_remrto);
            resources.ApplyResources(this.grp_rem, "grp_rem");
            this.grp_rem.Name = "grp_rem";
            this.grp_rem.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmb_trac
            // 
            this.cmb_trac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_trac.FormattingEnabled = true;
            this.cmb_trac.Items.AddRange(new object[] {
            resources.GetString("cmb_trac.Items"),
            resources.GetString("cmb_trac.Items1")});
            resources.ApplyResources(this.cmb_trac, "cmb_trac");
            this.cmb_trac.Name = "cmb_trac";
            // 
            // FP33_REM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_rem);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_REM";
            this.Load += new System.EventHandler(this.FP33_REM_Load);
            this.grp_rem.ResumeLayout(false);
            this.grp_rem.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
