/*
 * Dialog that reads a program's repeat count and five packed link words from the connected unit,
 * lets the user edit them through one repeat combo and ten pattern combos, and writes them back.
 * Reading fills the fields. The Load handler unpacks each 16-bit link word into two combos, the
 * high byte to the odd-numbered one and the low byte to the even one. The OK handler repacks them
 * before calling ComExec(1, true). When bit 0 of the value read from address 260 is set, exe_flg
 * locks every edit control and Writing sends nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// プログラム実行
    /// </summary>
    public class FP33_Exec : BaseSetForm
    {
        /// <summary>
        /// Repeat count; 0 means OFF, otherwise 1–30000 as enforced in cmb_rep_Leave.
        /// </summary>
        private Int16 rep;
        /// <summary>
        /// Each link word packs two pattern numbers: bits 8–15 for the odd-numbered combo and bits
        /// 0–7 for the even one, e.g. link1_2 = 0x0302 shows 3 in cmb_1 and 2 in cmb_2.
        /// </summary>
        private Int16 link1_2;
        private Int16 link3_4;
        private Int16 link5_6;
        private Int16 link7_8;
        private Int16 link9_10;
        /// <summary>
        /// Pattern count passed to make_fp33link_cmb when building each link combo's items.
        /// </summary>
        private Int16 ptncnt;
        /// <summary>
        /// Set only to true here and never cleared, so once the unit reports the program running,
        /// the controls stay disabled and Writing stays a no-op for this form.
        /// </summary>
        private bool exe_flg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmb_10;
        private System.Windows.Forms.ComboBox cmb_9;
        private System.Windows.Forms.ComboBox cmb_8;
        private System.Windows.Forms.ComboBox cmb_7;
        private System.Windows.Forms.ComboBox cmb_6;
        private System.Windows.Forms.ComboBox cmb_5;
        private System.Windows.Forms.ComboBox cmb_4;
        private System.Windows.Forms.ComboBox cmb_3;
        private System.Windows.Forms.ComboBox cmb_2;
        private System.Windows.Forms.ComboBox cmb_1;
        private System.Windows.Forms.ComboBox cmb_rep;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FP33_Exec()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FP33_Exec(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }


        //---< 抽象メソッド >---
        /// <summary>
        /// 本体からデータを読み込む
        /// </summary>
        public override void Reading()
        {
            // The first read fills all six slots; the later reads reuse slot 0 as scratch.
            Int16[] i16s = new Int16[6];

            // プログラム繰返し回数、及びプログラムリンクパターン読み出し
            if (0 != Read_data(2053, ref i16s[0], 5, true, false, false, 1))
                return;
            // Slots are taken in order as the repeat count and the five link words; an early
            // return above leaves all these fields unchanged.
            rep = i16s[0];          // PRep
            link1_2 = i16s[1];      // PL1_2
            link3_4 = i16s[2];      // PL3_4
            link5_6 = i16s[3];      // PL5_6
            link7_8 = i16s[4];      // PL7_8
            link9_10 = i16s[5];     // PL9_10

            // プログラムソークパターン数読み出し
            if (0 != Read_data(2072, ref ptncnt, 0, true, false, false, 1))
                return;

            // プログラム動作設定読み出し
            if (0 != Read_data(260, ref i16s[0], 0, true, false, false, 1))     // PEvに、プログラム動作設定。
                return;
            // Only bit 0 is tested, e.g. 1 or 3 marks running, while 2 leaves exe_flg as it was.
            if ((i16s[0] & 1) != 0)   //ＰＥｖProgram.、プログラム動作中
                exe_flg = true;
        }

        /// <summary>
        /// 本体へデータを書き込む
        /// </summary>
        public override void Writing()
        {
            Int16 i16 = 0;

            // While running nothing is written, not even the repeat count.
            if (!exe_flg)
            {
                if (0 != Write_data(2053, rep, true, false))    // プログラム繰返し回数。
                    return;

                // The state word at 288 is read after the repeat count is written and decides
                // whether the link words are sent.
                if (0 != Read_data(288, ref i16, 0, true, false, false, 1))     // PSvに、プログラム状態設定。
                    return;
                // 32769 is 0x8001, so the link words are written unless both bit 15 and bit 0 are
                // set, e.g. 0x8001 skips them while 0x8000 or 0x0001 writes them; any failed write
                // stops the rest.
                if ((i16 & 32769) != 32769)   // ページ番号、リピート回数が1ではない？
                {

                    // プログラムソークパターン1-2
                    if (0 != Write_data(2054, link1_2, true, false))    // プログラムリンクパターン1_2。
                        return;

                    // プログラムソークパターン3-4
                    if (0 != Write_data(2055, link3_4, true, false))    // プログラムリンクパターン3_4。
                        return;

                    // プログラムソークパターン5-6
                    if (0 != Write_data(2056, link5_6, true, false))    // プログラムリンクパターン5_6。
                        return;

                    // プログラムソークパターン7-8
                    if (0 != Write_data(2057, link7_8, true, false))    // プログラムリンクパターン7_8。
                        return;

                    // プログラムソークパターン9-10
                    if (0 != Write_data(2058, link9_10, true, false))   // プログラムリンクパターン9_10。
                        return;
                }
            }

        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void FP33_Exec_Load(object sender, EventArgs e)
        {
            //データの読み出し
            ComExec(0, true);

            // 繰り返し回数設定
            if (rep == 0)   // OFF設定なら
                cmb_rep.SelectedIndex = 0;
            else            // そうでなければ
                cmb_rep.Text = parent_form.text_change(rep, 0);

            // ソークパターンコンボボックスにデータをセットする
            parent_form.make_fp33link_cmb(ref cmb_1, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            // Shift and mask take the high byte; the cast to short lets it compare equal to the
            // combo's values, which btn_ok_Click also unboxes as Int16.
            cmb_1.SelectedValue = (short)((link1_2 >> 8) & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_2, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            // The low byte of the same word goes to the even-numbered combo.
            cmb_2.SelectedValue = (short)(link1_2 & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_3, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_3.SelectedValue = (short)((link3_4 >> 8) & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_4, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_4.SelectedValue = (short)(link3_4 & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_5, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_5.SelectedValue = (short)((link5_6 >> 8) & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_6, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_6.SelectedValue = (short)(link5_6 & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_7, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_7.SelectedValue = (short)((link7_8 >> 8) & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_8, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_8.SelectedValue = (short)(link7_8 & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_9, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_9.SelectedValue = (short)((link9_10 >> 8) & 0x00ff);

            parent_form.make_fp33link_cmb(ref cmb_10, ptncnt);      // FP33用に書き換え（ポインタ別途用意 cmb_1～cmb_10）
            cmb_10.SelectedValue = (short)(link9_10 & 0x00ff);

            // フォーム有効/無効
            if (exe_flg)
            {   // プログラム動作中は、変更不可
                // OK still calls ComExec(1, true), but Writing skips everything while exe_flg is
                // set.
                cmb_rep.Enabled = false;
                cmb_1.Enabled = false;
                cmb_2.Enabled = false;
                cmb_3.Enabled = false;
                cmb_4.Enabled = false;
                cmb_5.Enabled = false;
                cmb_6.Enabled = false;
                cmb_7.Enabled = false;
                cmb_8.Enabled = false;
                cmb_9.Enabled = false;
                cmb_10.Enabled = false;
            }
        }

        /// <summary>
        /// 終了ボタン押下時
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 値の書き戻し
            if (cmb_rep.SelectedIndex != 0)   // ＯＦＦ設定でなければ
                rep = (Int16)parent_form.vol_change(cmb_rep.Text, 0);
            else
                rep = 0;

            // Each word is cleared, then the even combo fills the low byte and the odd combo is
            // shifted into the high byte, e.g. cmb_1 = 3, cmb_2 = 2 gives 0x0302; the (Int16)
            // unbox needs SelectedValue to hold a boxed Int16.
            link1_2 = 0;
            link1_2 |= (Int16)((Int16)cmb_2.SelectedValue & 0x00ff);
            link1_2 |= (Int16)(((Int16)cmb_1.SelectedValue << 8) & 0xff00);

            link3_4 = 0;
            link3_4 |= (Int16)((Int16)cmb_4.SelectedValue & 0x00ff);
            link3_4 |= (Int16)(((Int16)cmb_3.SelectedValue << 8) & 0xff00);

            link5_6 = 0;
            link5_6 |= (Int16)((Int16)cmb_6.SelectedValue & 0x00ff);
            link5_6 |= (Int16)(((Int16)cmb_5.SelectedValue << 8) & 0xff00);

            link7_8 = 0;
            link7_8 |= (Int16)((Int16)cmb_8.SelectedValue & 0x00ff);
            link7_8 |= (Int16)(((Int16)cmb_7.SelectedValue << 8) & 0xff00);

            link9_10 = 0;
            link9_10 |= (Int16)((Int16)cmb_10.SelectedValue & 0x00ff);
            link9_10 |= (Int16)(((Int16)cmb_9.SelectedValue << 8) & 0xff00);

            // The fields must be updated first, because Writing sends the fields, not the
            // controls.
            ComExec(1, true);
        }

        /// <summary>
        /// Only when the typed text matches no list item (index -1) is it parsed: 0 selects the OFF
        /// item at index 0, and anything else is clamped to 1–30000 and reformatted, e.g. 40000
        /// becomes 30000.
        /// </summary>
        private void cmb_rep_Leave(object sender, EventArgs e)
        {
            int rst = 0;
            if (cmb_rep.SelectedIndex == -1)
            {
                rst = parent_form.vol_change(cmb_rep.Text, 0);
                if (rst == 0)    //OFFの場合
                    cmb_rep.SelectedIndex = 0;
                else
                {
                    parent_form.vol_check(ref rst, 1, 30000);
                    cmb_rep.Text = parent_form.text_change((Int16)rst, 0);
                }
            }
            // Clears the range hint set by cmb_rep_Enter.
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Shows the allowed range while the repeat combo has focus.
        /// </summary>
        private void cmb_rep_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PLREP (OFF, 1 - 30000)");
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
        /// cmb_rep keeps the default editable style so that numbers can be typed, while the ten
        /// link combos are DropDownList; btn_ok returns DialogResult.OK after its Click handler
        /// runs, and btn_cancel is the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_Exec));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cmb_10 = new System.Windows.Forms.ComboBox();
            this.cmb_9 = new System.Windows.Forms.ComboBox();
            this.cmb_rep = new System.Windows.Forms.ComboBox();
            this.cmb_8 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb_7 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmb_6 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmb_5 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmb_4 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_3 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmb_2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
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
            // cmb_10
            // 
            this.cmb_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_10, "cmb_10");
            this.cmb_10.FormattingEnabled = true;
            this.cmb_10.Name = "cmb_10";
            // 
            // cmb_9
            // 
            this.cmb_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_9, "cmb_9");
            this.cmb_9.FormattingEnabled = true;
            this.cmb_9.Name = "cmb_9";
            // 
            // cmb_rep
            // 
            this.cmb_rep.FormattingEnabled = true;
            this.cmb_rep.Items.AddRange(new object[] {
            resources.GetString("cmb_rep.Items")});
            resources.ApplyResources(this.cmb_rep, "cmb_rep");
            this.cmb_rep.Name = "cmb_rep";
            this.cmb_rep.Enter += new System.EventHandler(this.cmb_rep_Enter);
            this.cmb_rep.Leave += new System.EventHandler(this.cmb_rep_Leave);
            // 
            // cmb_8
            // 
            this.cmb_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_8, "cmb_8");
            this.cmb_8.FormattingEnabled = true;
            this.cmb_8.Name = "cmb_8";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // cmb_7
            // 
            this.cmb_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_7, "cmb_7");
            this.cmb_7.FormattingEnabled = true;
            this.cmb_7.Name = "cmb_7";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmb_6
            // 
            this.cmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_6, "cmb_6");
            this.cmb_6.FormattingEnabled = true;
            this.cmb_6.Name = "cmb_6";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmb_5
            // 
            this.cmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_5, "cmb_5");
            this.cmb_5.FormattingEnabled = true;
            this.cmb_5.Name = "cmb_5";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cmb_4
            // 
            this.cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_4, "cmb_4");
            this.cmb_4.FormattingEnabled = true;
            this.cmb_4.Name = "cmb_4";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmb_3
            // 
            this.cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_3, "cmb_3");
            this.cmb_3.FormattingEnabled = true;
            this.cmb_3.Name = "cmb_3";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmb_2
            // 
            this.cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_2, "cmb_2");
            this.cmb_2.FormattingEnabled = true;
            this.cmb_2.Name = "cmb_2";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmb_1
            // 
            this.cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_1, "cmb_1");
            this.cmb_1.FormattingEnabled = true;
            this.cmb_1.Name = "cmb_1";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // FP33_Exec
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.cmb_10);
            this.Controls.Add(this.cmb_9);
            this.Controls.Add(this.cmb_rep);
            this.Controls.Add(this.cmb_8);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmb_7);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmb_6);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.cmb_5);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cmb_4);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmb_3);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmb_2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmb_1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_Exec";
            this.Load += new System.EventHandler(this.FP33_Exec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
