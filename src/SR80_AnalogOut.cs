/*
 * A dialog that reads an analog-output mode and its low and high output limits from the device,
 * lets the user edit them, and writes them back. Reading fills the fields with the mode, the
 * limits, two scale limits and a tuning flag, and the load handler calls ComExec(0, true) before
 * formatting those fields into the controls. The mode picks the range and divisor: below 2 uses
 * divisor 99 and the sc_l..sc_h range, mode 2 uses -1000..1000, and higher modes use 0..1000, both
 * with divisor 1. The Leave handlers clamp the edited limit and keep the two limits unequal. OK
 * parses the boxes back into the fields and calls ComExec(1, true), and Writing skips every write
 * while the tuning flag is set.
 */
using System;

namespace priroza
{
    public class SR80_AnalogOut : BaseSetForm
    {
        private string type;        //type判別
        /// <summary>
        /// Analog-output mode value; every handler branches on it as below 2, exactly 2, or
        /// anything above 2.
        /// </summary>
        private short ao_m;
        private short ao_l;
        private short ao_h;
        /// <summary>
        /// Scale limits read from address 276; they bound both limits when the mode is below 2 and
        /// appear in the range label.
        /// </summary>
        private short sc_l;
        private short sc_h;
        /// <summary>
        /// Set when bit 0 of the status word at 260 is on; it disables the controls and suppresses
        /// Writing.
        /// </summary>
        private bool exe_flg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_aom;
        private System.Windows.Forms.TextBox txt_aol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_aoh;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;


        public SR80_AnalogOut()
        {
            InitializeComponent();
        }

        public SR80_AnalogOut(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads three blocks in order and stops at the first nonzero result, so fields after a
        /// failed read keep whatever values they already held.
        /// </summary>
        public override void Reading()
        {
            short[] ubf = new short[10];

            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;    //type判別
            // The third argument here is 2 and ubf[0] to ubf[2] are taken from the buffer; the
            // reads at 276 and 260 pass 1 and 0 and use two elements and one element.
            if (Read_data(1440, ref ubf[0], 2, true, false, false, 1) != 0)  //アナログ出力
            {
                return;
            }
            ao_m = ubf[0];
            ao_l = ubf[1];
            ao_h = ubf[2];

            if (Read_data(276, ref ubf[0], 1, true, false, false, 1) != 0)      //スケールオーバーアップ/ダウン
            {
                return;
            }
            sc_l = ubf[0];
            sc_h = ubf[1];

            if (Read_data(260, ref ubf[0], 0, true, false, false, 1) != 0)      //ステータスフラグ
            {
                return;
            }
            // Only bit 0 of the status word is tested.
            if ((ubf[0] & 0x01) != 0)    //チューニング実行
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            // Writes mode, low and high to 1440, 1441 and 1442, the same addresses the first read
            // covers, and stops at the first nonzero result so the limits are not sent after a
            // failed mode write.
            if (!exe_flg)    //一部のパラメータは設定を行わない
            {
                if (Write_data(1440, ao_m, true, false) != 0) //アナログ出力
                {
                    return;
                }
                if (Write_data(1441, ao_l, true, false) != 0) //アナログ出力
                {
                    return;
                }
                Write_data(1442, ao_h, true, false);         //アナログ出力
            }
            return;
        }

        //初期処理
        private void AnalogOut_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            parent_form.make_sr80ana_cmb(ref cmb_aom);
            // The mode is placed back into the combo by value, so the list built by
            // make_sr80ana_cmb must hold values that match ao_m.
            cmb_aom.SelectedValue = ao_m;
            // The same divisor choice (99 below mode 2, otherwise 1) is used here, in the OK
            // handler and in the Leave handlers, so the text shown and the value parsed back use
            // one scale.
            if (ao_m < 2)
            {
                txt_aol.Text = parent_form.text_change(ao_l, 99);
                txt_aoh.Text = parent_form.text_change(ao_h, 99);
            }
            else
            {
                txt_aol.Text = parent_form.text_change(ao_l, 1);
                txt_aoh.Text = parent_form.text_change(ao_h, 1);
            }
            // Disabling the controls while tuning matches Writing, which writes nothing in that
            // state.
            if (exe_flg)    //チューニング動作中
            {
                cmb_aom.Enabled = false;
                txt_aol.Enabled = false;
                txt_aoh.Enabled = false;
            }
        }

        //OKボタン押下
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The unboxing cast needs SelectedValue to hold a boxed short; any other boxed type
            // throws InvalidCastException.
            ao_m = (short)cmb_aom.SelectedValue;
            if (ao_m < 2)
            {
                ao_l = (short)parent_form.vol_change(txt_aol.Text, 99);
                ao_h = (short)parent_form.vol_change(txt_aoh.Text, 99);
            }
            else
            {
                ao_l = (short)parent_form.vol_change(txt_aol.Text, 1);
                ao_h = (short)parent_form.vol_change(txt_aoh.Text, 1);
            }
            //書き込み
            ComExec(1, true);
        }

        //アナログ出力選択
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short div;      //除数
            short min;
            short max;

            // Acts only on a real mode change and then replaces both boxes with the full range of
            // the new mode, discarding the previous limits; for example, switching to mode 2 shows
            // -1000 and 1000 through divisor 1.
            if (ao_m != (short)cmb_aom.SelectedValue)
            {
                ao_m = (short)cmb_aom.SelectedValue;
                if (ao_m < 2)
                {
                    div = 99;
                    min = sc_l;
                    max = sc_h;
                }
                else
                {
                    div = 1;
                    if (ao_m == 2)
                    {
                        min = -1000;
                        max = 1000;
                    }
                    else
                    {
                        min = 0;
                        max = 1000;
                    }
                }
                txt_aol.Text = parent_form.text_change(min, div);
                txt_aoh.Text = parent_form.text_change(max, div);
            }
        }

        //出力下限（５桁以内）
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            // Clamps only the low limit with vol_check; if the high limit then equals it, high is
            // moved one step away, downward when low sits at the top of the range. Example in mode
            // 3: low 1000 and high 1000 leave high at 999.
            short div = 0;      //除数
            int min = 0;
            int max = 0;

            //アナログ出力による設定値
            if (ao_m < 2)
            {
                div = 99;
                min = parent_form.vol_change(txt_aol.Text, 99);
                parent_form.vol_check(ref min, sc_l, sc_h);
                max = parent_form.vol_change(txt_aoh.Text, 99);
                if (max == min)
                {
                    if (sc_h == min)
                    {
                        max--;
                    }
                    else
                    {
                        max++;
                    }
                }
            }
            else
            {
                div = 1;
                min = parent_form.vol_change(txt_aol.Text, 1);
                max = parent_form.vol_change(txt_aoh.Text, 1);
                if (ao_m == 2)
                {
                    parent_form.vol_check(ref min, -1000, 1000);
                    if (max == min)
                    {
                        if (1000 == min)
                        {
                            max--;
                        }
                        else
                        {
                            max++;
                        }
                    }
                }
                else
                {
                    parent_form.vol_check(ref min, 0, 1000);
                    if (max == min)
                    {
                        if (1000 == min)
                        {
                            max--;
                        }
                        else
                        {
                            max++;
                        }
                    }
                }
            }
            // Both boxes are rewritten, so a high value nudged above is shown at once.
            txt_aol.Text = parent_form.text_change((short)min, div);
            txt_aoh.Text = parent_form.text_change((short)max, div);
            // Clears the range hint that the Enter handler set.
            parent_form.Para_Rang_Label("");
        }

        //出力下限にカーソルが入る
        private void txt_aol_Enter(object sender, EventArgs e)
        {
            if (ao_m < 2)
            {
                // Below mode 2 the hint shows the raw sc_l and sc_h values; the fixed percent
                // texts in the other branches pair with the -1000..1000 and 0..1000 bounds the
                // Leave handlers apply.
                parent_form.Para_Rang_Label("Ao_L (" + sc_l + " - " + sc_h + " Unit)");
            }
            else
            {
                if (ao_m == 2)
                {
                    parent_form.Para_Rang_Label("Ao_L (-100.0 - 100.0 %)");
                }
                else
                {
                    parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
                }
            }
        }

        //出力上限（５桁以内）
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            // Mirror of the low-limit handler: clamps only the high limit, and if the low limit
            // then equals it, low moves one step, upward when it sits at the bottom of the range.
            // Example in mode 3: high 500 and low 500 leave low at 499.
            short div = 0;      //除数
            int min = 0;
            int max = 0;

            //アナログ出力による設定値
            if (ao_m < 2)
            {
                div = 99;
                max = parent_form.vol_change(txt_aoh.Text, 99);
                parent_form.vol_check(ref max, sc_l, sc_h);
                min = parent_form.vol_change(txt_aol.Text, 99);
                if (min == max)
                {
                    if (sc_l == min)
                    {
                        min++;
                    }
                    else
                    {
                        min--;
                    }
                }
            }
            else
            {
                div = 1;
                min = parent_form.vol_change(txt_aol.Text, 1);
                max = parent_form.vol_change(txt_aoh.Text, 1);
                if (ao_m == 2)
                {
                    parent_form.vol_check(ref max, -1000, 1000);
                    if (min == max)
                    {
                        if (-1000 == min)
                        {
                            min++;
                        }
                        else
                        {
                            min--;
                        }
                    }
                }
                else
                {
                    parent_form.vol_check(ref max, 0, 1000);
                    if (min == max)
                    {
                        if (min == 0)
                        {
                            min++;
                        }
                        else
                        {
                            min--;
                        }
                    }
                }
            }
            // High is written before low so both boxes reflect the clamp and any nudge made above.
            txt_aoh.Text = parent_form.text_change((short)max, div);
            txt_aol.Text = parent_form.text_change((short)min, div);
            parent_form.Para_Rang_Label("");
        }

        //出力上限にカーソルが入る
        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_H (" + sc_l + " - " + sc_h + " Unit)");
            }
            else
            {
                if (ao_m == 2)
                {
                    parent_form.Para_Rang_Label("Ao_H (-100.0 - 100.0 %)");
                }
                else
                {
                    parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
                }
            }
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_AnalogOut));
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_aom = new System.Windows.Forms.ComboBox();
            this.txt_aol = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_aoh = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_aom
            // 
            this.cmb_aom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_aom, "cmb_aom");
            this.cmb_aom.Name = "cmb_aom";
            this.cmb_aom.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom_SelectionChangeCommitted);
            // 
            // txt_aol
            // 
            resources.ApplyResources(this.txt_aol, "txt_aol");
            this.txt_aol.Name = "txt_aol";
            this.txt_aol.Enter += new System.EventHandler(this.txt_aol_Enter);
            this.txt_aol.Leave += new System.EventHandler(this.txt_aol_Leave);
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
            // txt_aoh
            // 
            resources.ApplyResources(this.txt_aoh, "txt_aoh");
            this.txt_aoh.Name = "txt_aoh";
            this.txt_aoh.Enter += new System.EventHandler(this.txt_aoh_Enter);
            this.txt_aoh.Leave += new System.EventHandler(this.txt_aoh_Leave);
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
            // SR80_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_aoh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_aol);
            this.Controls.Add(this.cmb_aom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_AnalogOut";
            this.Load += new System.EventHandler(this.AnalogOut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
