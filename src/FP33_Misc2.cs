/*
 * Dialog for two bar-graph settings, a moving-average coefficient and the low/high scaling values,
 * read from and written to the unit. Reading loads the bar modes and sub-values, the input scale
 * (scl, sch) and the event word at 260. Only when that word allows editing does it also read the
 * averaging and scaling values, bracketing those reads with writes of 1 and then 0 to address
 * 2457; Writing uses the same bracket. Load pushes the fields into the controls, and the focus
 * handlers clamp typed values to ranges derived from scl and sch. OK copies the controls back into
 * the fields before calling ComExec(1, true).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// 補助機能2
    /// </summary>
    public class FP33_Misc2 : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmb_smp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_b1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_bs1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_b2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_bs2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_sol;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_soh;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Bar 1 mode and sub-value; the sub-value is written, and editable, only when the mode is
        /// 2.
        /// </summary>
        private Int16 v1_m;
        private Int16 v1_s;
        private Int16 v2_m;
        private Int16 v2_s;
        /// <summary>
        /// Moving-average coefficient, used directly as cmb_smp's index, so it must lie within that
        /// combo's four items (0–3).
        /// </summary>
        private Int16 sum;
        /// <summary>
        /// SoP_L and SoP_H values, shown and parsed with text_change/vol_change code 99.
        /// </summary>
        private Int16 sco_l;
        private Int16 sco_h;
        /// <summary>
        /// Input scale limits, used only to derive the allowed ranges for sco_l and sco_h.
        /// </summary>
        private Int16 scl;
        private Int16 sch;
        /// <summary>
        /// Set when the word at 260 forbids editing; then sum, sco_l and sco_h are never read, so
        /// they keep their previous values (0 on a fresh form), and Writing sends nothing.
        /// </summary>
        private bool exe_flg;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FP33_Misc2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FP33_Misc2(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 本体からデータを読み込む
        /// </summary>
        public override void Reading()
        {
            // Each read fills a pair: mode then sub-value, or low then high scale.
            Int16[] i16s = new Int16[2];

            // バーグラフパラメータ1
            if (0 != Read_data(1248, ref i16s[0], 1, true, false, false, 1))   // Pba_1M、及びPba_1S読み出し。
                return;
            v1_m = i16s[0];
            v1_s = i16s[1];

            // バーグラフパラメータ2
            if (0 != Read_data(1252, ref i16s[0], 1, true, false, false, 1))   // Pba_2M、及びPba_2S読み出し。
                return;
            v2_m = i16s[0];
            v2_s = i16s[1];

            // 入力スケール
            if (0 != Read_data(276, ref i16s[0], 1, true, false, false, 1))   // ISclL、及びISclH読み出し。
                return;
            scl = i16s[0];
            sch = i16s[1];

            // プログラム動作設定(リンク限)
            if (0 != Read_data(260, ref i16s[0], 0, true, false, false, 1))   // PEv読み出し。
                return;
            // Editing needs bit 2 set and bit 0 clear: 4 or 6 keep exe_flg false, while 0, 1 or 5
            // set it.
            if ((i16s[0] & 5) != 4)     // ＰＥｖParam.
                exe_flg = true;

            if (!exe_flg)
            {
                // 移動平均処理係数
                if (0 != Write_data(2457, 1, true, false))      // ダミーWR
                    return;
                // Once 1 has been written to 2457, every path out of this block writes 0 back,
                // including failed reads.
                if (0 != Read_data(1810, ref sum, 0, true, false, false, 1))   // SMPread
                {
                    Write_data(2457, 0, true, false);
                    return;
                }

                // スケーリングパラメーター
                if (0 != Read_data(1818, ref i16s[0], 1, true, false, false, 1))   // ScoLhread
                {
                    Write_data(2457, 0, true, false);
                    return;
                }
                sco_l = i16s[0];                                // ScoL
                sco_h = i16s[1];                                // ScoH
                Write_data(2457, 0, true, false);
            }
        }

        /// <summary>
        /// 本体へデータを書き込む
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                // バーグラフパラメータ1
                if (0 != Write_data(1248, v1_m, true, false))   // Pba_1Mwrite。
                    return;
                // Because && short-circuits, 1249 is written only when the mode is 2; a failed
                // mode write stops everything after it.
                if ((v1_m == 2) && (0 != Write_data(1249, v1_s, true, false)))   // Pba_1Swrite。
                    return;

                // バーグラフパラメータ2
                if (0 != Write_data(1252, v2_m, true, false))   // Pba_2Mwrite。
                    return;
                if ((v2_m == 2) && (0 != Write_data(1253, v2_s, true, false)))   // Pba_2Swrite。
                    return;

                // 移動平均処理係数
                if (0 != Write_data(2457, 1, true, false))      // ダミーWR
                    return;
                // Mirrors Reading's bracket: 1 goes to 2457 before the averaging and scaling
                // writes, and 0 goes there on every path out; low is written before high.
                if (0 != Write_data(1810, sum, true, false))    // SMPwrite
                {
                    Write_data(2457, 0, true, false);
                    return;
                }

                // スケーリングパラメーター
                if (0 != Write_data(1818, sco_l, true, false))  // ScoLwrite
                {
                    Write_data(2457, 0, true, false);
                    return;
                }
                if (0 != Write_data(1819, sco_h, true, false))  // ScoHwrite
                {
                    Write_data(2457, 0, true, false);
                    return;
                }
                Write_data(2457, 0, true, false);
            }

        }

        /// <summary>
        /// ロード時
        /// </summary>
        private void FP33_Misc_Load(object sender, EventArgs e)
        {
            //データの読み出し
            ComExec(0, true);

            // バーコンボセット
            parent_form.make_fp33bar_cmb(ref cmb_b1);
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the stored
            // sub-value text is kept rather than reset to 0.0 or 0.1; the sub-value box is enabled
            // only for mode 2.
            cmb_b1.SelectedValue = v1_m;
            txt_bs1.Text = parent_form.text_change(v1_s, 1);
            if ((Int16)cmb_b1.SelectedValue != 2)
                txt_bs1.Enabled = false;
            else
                txt_bs1.Enabled = true;

            // バー2コンボセット
            parent_form.make_fp33bar_cmb(ref cmb_b2);
            cmb_b2.SelectedValue = v2_m;
            txt_bs2.Text = parent_form.text_change(v2_s, 1);
            if ((Int16)cmb_b2.SelectedValue != 2)
                txt_bs2.Enabled = false;
            else
                txt_bs2.Enabled = true;

            // 移動平均処理係数
            cmb_smp.SelectedIndex = sum;

            // スケーリングパラメーター
            txt_sol.Text = parent_form.text_change(sco_l, 99);
            txt_soh.Text = parent_form.text_change(sco_h, 99);
            // フォーム有効/無効
            if (exe_flg)
            {   // リンク設定は、変更不可
                cmb_b1.Enabled = false;
                txt_bs1.Enabled = false;
                cmb_b2.Enabled = false;
                txt_bs2.Enabled = false;
                cmb_smp.Enabled = false;
                txt_sol.Enabled = false;
                txt_soh.Enabled = false;
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 値の書き戻し
            v1_m = (Int16)cmb_b1.SelectedValue;
            // Text is parsed with the same codes used for display, 1 for the bar sub-values and 99
            // for scaling; sum takes the averaging combo's index directly.
            v1_s = (Int16)parent_form.vol_change(txt_bs1.Text, 1);
            v2_m = (Int16)cmb_b2.SelectedValue;
            v2_s = (Int16)parent_form.vol_change(txt_bs2.Text, 1);
            sum = (Int16)cmb_smp.SelectedIndex;
            sco_l = (Int16)parent_form.vol_change(txt_sol.Text, 99);
            sco_h = (Int16)parent_form.vol_change(txt_soh.Text, 99);

            // The fields are set first because Writing sends the fields.
            ComExec(1, true);
        }

        /// <summary>
        /// Parses the text, clamps it to 1–1000 (shown as 0.1–100.0 % by txt_bs1_Enter), and writes
        /// it back in display form.
        /// </summary>
        private void txt_bs1_Leave(object sender, EventArgs e)
        {
            int rst = 0;
            rst = parent_form.vol_change(txt_bs1.Text, 1);
            parent_form.vol_check(ref rst, 1, 1000);
            txt_bs1.Text = parent_form.text_change((Int16)rst, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_bs1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("bAr_1S (0.1 - 100.0 %)");
        }

        /// <summary>
        /// Same clamping for bar 2.
        /// </summary>
        private void txt_bs2_Leave(object sender, EventArgs e)
        {
            int rst = 0;
            rst = parent_form.vol_change(txt_bs2.Text, 1);
            parent_form.vol_check(ref rst, 1, 1000);
            txt_bs2.Text = parent_form.text_change((Int16)rst, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_bs2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("bAr_2S (0.1 - 100.0 %)");
        }

        /// <summary>
        /// Widens the input scale by a tenth of its span on each side, then clips to -19999..32700;
        /// e.g. scl = 0, sch = 1000 gives hani 100 and a range of -100..1100. Integer division
        /// truncates, so a span of 95 widens by 9, and the int math cannot overflow before the
        /// clip.
        /// </summary>
        private void txt_sol_Leave(object sender, EventArgs e)
        {
            int min, max, hani, rst = 0;
            hani = (sch - scl) / 10;        //scl:下限スケール値　sch:上限スケール値
            min = scl - hani;               //実質下限スケール値
            max = sch + hani;               //実質上限スケール値
            if (min <= -19999)              //表示可能下限
                min = -19999;
            if (max >= 32700)               //表示可能上限
                max = 32700;

            rst = parent_form.vol_change(txt_sol.Text, 99);
            parent_form.vol_check(ref rst, (Int16)min, (Int16)max);
            txt_sol.Text = parent_form.text_change((Int16)rst, 99);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Recomputes txt_sol_Leave's range for the hint; the two must stay in step.
        /// </summary>
        private void txt_sol_Enter(object sender, EventArgs e)
        {
            int min, max, hani;
            hani = (sch - scl) / 10;        //scl:下限スケール値　sch:上限スケール値
            min = scl - hani;               //実質下限スケール値
            max = sch + hani;               //実質上限スケール値
            if (min <= -19999)              //表示可能下限
                min = -19999;
            if (max >= 32700)               //表示可能上限
                max = 32700;

            parent_form.Para_Rang_Label("SoP_L (" + min.ToString() + " - " + max.ToString() + " Unit)");
        }

        /// <summary>
        /// SoP_H's lower bound is the current SoP_L text plus 1, which keeps high above low, and
        /// only the upper side is widened and clipped; e.g. SoP_L 200 with scl 0 and sch 1000
        /// allows 201..1100.
        /// </summary>
        private void txt_soh_Leave(object sender, EventArgs e)
        {
            int min, max, hani, rst = 0;
            min = parent_form.vol_change(txt_sol.Text, 99) + 1;
            hani = (sch - scl) / 10;
            max = sch + hani;
            if (max >= 32700)
                max = 32700;
            rst = parent_form.vol_change(txt_soh.Text, 99);
            parent_form.vol_check(ref rst, (Int16)min, (Int16)max);
            txt_soh.Text = parent_form.text_change((Int16)rst, 99);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Mirrors txt_soh_Leave's range for the hint.
        /// </summary>
        private void txt_soh_Enter(object sender, EventArgs e)
        {
            int min, max, hani;
            min = parent_form.vol_change(txt_sol.Text, 99) + 1;
            hani = (sch - scl) / 10;
            max = sch + hani;
            if (max >= 32700)
                max = 32700;

            parent_form.Para_Rang_Label("SoP_H (" + min.ToString() + " - " + max.ToString() + " Unit)");
        }

        /// <summary>
        /// Fires only on a user selection: leaving mode 2 disables the box and sets 0.0, and
        /// entering mode 2 starts at 0.1, the lowest value txt_bs1_Leave allows.
        /// </summary>
        private void cmb_b1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((Int16)cmb_b1.SelectedValue != 2)
            {
                txt_bs1.Enabled = false;
                txt_bs1.Text = "0.0";
            }
            else
            {
                txt_bs1.Text = "0.1";
                txt_bs1.Enabled = true;
            }
        }

        /// <summary>
        /// Same handling for bar 2.
        /// </summary>
        private void cmb_b2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((Int16)cmb_b2.SelectedValue != 2)
            {
                txt_bs2.Enabled = false;
                txt_bs2.Text = "0.0";
            }
            else
            {
                txt_bs2.Text = "0.1";
                txt_bs2.Enabled = true;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bar and averaging combos are DropDownList with four resource items each; the text
        /// boxes wire Enter and Leave for range hints and clamping, and the bar combos wire
        /// SelectionChangeCommitted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_Misc2));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.txt_soh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_sol = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_b2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_bs2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_smp = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_b1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_bs1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // txt_soh
            // 
            resources.ApplyResources(this.txt_soh, "txt_soh");
            this.txt_soh.Name = "txt_soh";
            this.txt_soh.Enter += new System.EventHandler(this.txt_soh_Enter);
            this.txt_soh.Leave += new System.EventHandler(this.txt_soh_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txt_sol
            // 
            resources.ApplyResources(this.txt_sol, "txt_sol");
            this.txt_sol.Name = "txt_sol";
            this.txt_sol.Enter += new System.EventHandler(this.txt_sol_Enter);
            this.txt_sol.Leave += new System.EventHandler(this.txt_sol_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_b2
            // 
            this.cmb_b2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_b2.FormattingEnabled = true;
            this.cmb_b2.Items.AddRange(new object[] {
            resources.GetString("cmb_b2.Items"),
            resources.GetString("cmb_b2.Items1"),
            resources.GetString("cmb_b2.Items2"),
            resources.GetString("cmb_b2.Items3")});
            resources.ApplyResources(this.cmb_b2, "cmb_b2");
            this.cmb_b2.Name = "cmb_b2";
            this.cmb_b2.SelectionChangeCommitted += new System.EventHandler(this.cmb_b2_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_bs2
            // 
            resources.ApplyResources(this.txt_bs2, "txt_bs2");
            this.txt_bs2.Name = "txt_bs2";
            this.txt_bs2.Enter += new System.EventHandler(this.txt_bs2_Enter);
            this.txt_bs2.Leave += new System.EventHandler(this.txt_bs2_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_smp
            // 
            this.cmb_smp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_smp.FormattingEnabled = true;
            this.cmb_smp.Items.AddRange(new object[] {
            resources.GetString("cmb_smp.Items"),
            resources.GetString("cmb_smp.Items1"),
            resources.GetString("cmb_smp.Items2"),
            resources.GetString("cmb_smp.Items3")});
            resources.ApplyResources(this.cmb_smp, "cmb_smp");
            this.cmb_smp.Name = "cmb_smp";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_b1
            // 
            this.cmb_b1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_b1.FormattingEnabled = true;
            this.cmb_b1.Items.AddRange(new object[] {
            resources.GetString("cmb_b1.Items"),
            resources.GetString("cmb_b1.Items1"),
            resources.GetString("cmb_b1.Items2"),
            resources.GetString("cmb_b1.Items3")});
            resources.ApplyResources(this.cmb_b1, "cmb_b1");
            this.cmb_b1.Name = "cmb_b1";
            this.cmb_b1.SelectionChangeCommitted += new System.EventHandler(this.cmb_b1_SelectionChangeCommitted);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_bs1
            // 
            resources.ApplyResources(this.txt_bs1, "txt_bs1");
            this.txt_bs1.Name = "txt_bs1";
            this.txt_bs1.Enter += new System.EventHandler(this.txt_bs1_Enter);
            this.txt_bs1.Leave += new System.EventHandler(this.txt_bs1_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FP33_Misc2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.txt_soh);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_sol);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_b2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_bs2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_smp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_b1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_bs1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_Misc2";
            this.Load += new System.EventHandler(this.FP33_Misc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
