/*
 * Shows and edits the output mode (auto or manual) and the manual output values of the selected
 * device. Reading pulls flag words, manual values, per-entry limit pairs and the current entry
 * index from numbered addresses into the fields. The Load handler turns those fields into radio
 * and spin-box states, showing values held in tenths (1000 shows as 100.0). Leaving a spin box
 * checks the typed value against the output type bits and the current entry's limits. OK copies
 * the controls back into the fields, and Writing sends mode and values unless the run flag was
 * seen on read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using priroza;

namespace priroza
{
    /// <summary>
    /// Dialog built on BaseSetForm whose Reading and Writing overrides carry the device traffic.
    /// </summary>
    public class FP33_OutPut : BaseSetForm
    {
        /// <summary>
        /// Manual output values in tenths of a percent, index 0 for output 1 and index 1 for output
        /// 2, so 1000 means 100.0.
        /// </summary>
        short[] out_vol = new short[2];
        /// <summary>
        /// Per-entry pair of limit values for output 1, indexed by pid_no; for some output types
        /// only [n,0] or [n,1] is accepted.
        /// </summary>
        short[,] out_lim1 = new short[9, 2];         //2バイト整数
        short[,] out_lim2 = new short[9, 2];         //2バイト整数

        /// <summary>
        /// Per-entry values read at 1024 + 8 * i; zero selects the type-based check in
        /// num_out1_Leave, and nonzero selects the vol_check path.
        /// </summary>
        short[] out_p1 = new short[9];         //2バイト整数
        short[] out_p2 = new short[9];         //2バイト整数
        /// <summary>
        /// 0 for auto, 1 for manual; written to 389.
        /// </summary>
        short out_mode;         //2バイト整数
        /// <summary>
        /// Copy of the machine type flags taken in Reading, tested by the Leave handlers.
        /// </summary>
        uint out_type;
        /// <summary>
        /// Zero-based entry index into the nine-entry arrays.
        /// </summary>
        short pid_no;        //2バイト整数
        /// <summary>
        /// Set when a checked control entry reads 7; it stops the mode from being written and
        /// disables the mode group.
        /// </summary>
        bool di_man;
        /// <summary>
        /// Set from flag bits 0x005; it stops Writing entirely and locks all inputs.
        /// </summary>
        bool exe_flg;
        private IContainer components;
        private GroupBox groupBox1;
        private RadioButton rdo_man;
        private RadioButton rdo_auto;
        private Label label2;
        private Button btn_cancel;
        private Button btn_ok;
        private Label lbl_out2;
        private NumericUpDown num_out1;
        private NumericUpDown num_out2;


        public FP33_OutPut()
        {
            InitializeComponent();
        }

        public FP33_OutPut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short data = 0;
            out_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;

            //****************************
            //コマンド送信
            //****************************
            //制御装置フラグの読み込み
            if (Read_data(260, ref data, 0, true, false, false, 1) != 0u)
            {
                // Any failed read ends Reading at once, and fields not yet read keep their earlier
                // values, for example zero on a fresh form.
                return;
            }
            // Bit 0x002 of the word at 260 marks manual output; only then are the manual values
            // read from 258 into out_vol.
            if ((data & 0x002) == 0x002)
            {
                out_mode = 1;//ON
                if (Read_data(258, ref out_vol[0], 1, true, false, false, 1) != 0u)
                {
                    return;
                }
            }
            else
            {
                out_mode = 0;//OFF
            }
            //通常出力の制御行状態をチェック
            short[] man = new short[7];
            // The loop below checks man[0] and man[1] after this read.
            if (Read_data(1408, ref man[0], 1, true, false, false, 1) != 0u)
            {
                return;
            }
            for (int i = 0; i < 2; i++)
            {
                // A 7 in any checked entry sets di_man; nothing in Reading resets it to false.
                if (man[i] == 7)
                {
                    di_man = true;
                }
            }
            // Type bit 0x01000000 adds the entries read from 1410 into man[2], which are checked
            // through man[6].
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01000000) == 0x01000000)
            {
                //加算出力の制御行状態をチェック
                if (Read_data(1410, ref man[2], 4, true, false, false, 1) != 0u)
                {
                    return;
                }
                for (int i = 2; i < 7; i++)
                {
                    if (man[i] == 7)
                    {
                        di_man = true;
                    }
                }
            }

            // The flag word is read again: bit 0x001 or 0x004 sets exe_flg.
            if (Read_data(260, ref data, 0, true, false, false, 1) != 0u)
            {
                return;
            }
            if ((data & 0x005) != 0)
            {
                exe_flg = true;
            }

            // Nine entries with a stride of 8 addresses; for i = 2, the limits come from 1045 and
            // out_p1 from 1040. The output 2 set at 1125 and 1120 is read only with type bit 0x01;
            // otherwise out_lim2 and out_p2 keep their earlier values.
            for (int i = 0; i < 9; i++)
            {
                if (Read_data((short)(1029 + 8 * i), ref out_lim1[i, 0], 1, true, false, false, 1) != 0u)
                {
                    return;						//2005.04.25 修正
                }
                if (Read_data((short)(1024 + 8 * i), ref out_p1[i], 0, true, false, false, 1) != 0u)
                {
                    return;						//2005.04.25 修正
                }
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01) == 0x01)
                {
                    if (Read_data((short)(1125 + 8 * i), ref out_lim2[i, 0], 1, true, false, false, 1) != 0u)
                    {
                        return;					//2005.04.25 修正
                    }
                    if (Read_data((short)(1120 + 8 * i), ref out_p2[i], 0, true, false, false, 1) != 0u)
                    {
                        return;					//2005.04.25 修正
                    }
                }
            }
            if (Read_data(262, ref pid_no, 0, true, false, false, 1) != 0u)
            {
                return;
            }
            // The number from 262 becomes a zero-based index, so 3 becomes 2; a result of 9 or
            // more is replaced by the number at 793, also reduced by one.
            pid_no--;
            if (pid_no >= 9)
            {
                if (Read_data(793, ref pid_no, 0, true, false, false, 1) != 0u)
                {
                    return;
                }
                pid_no--;
            }
        }

        /// <summary>
        /// Does nothing when Reading set exe_flg.
        /// </summary>
        public override void Writing()
        {
            //****************************
            //コマンド送信
            //****************************
            if (!exe_flg)
            {
                // With di_man set, the mode is skipped, but manual values below are still sent if
                // out_mode is 1.
                if (!di_man)
                {
                    //出力方式の書き込み
                    if (Write_data(389, out_mode, true, false) != 0u)
                    {
                        return;						//2005.04.25 修正
                    }
                }

                //出力方式がマニュアルだった場合、出力値を書き込み
                if (out_mode == 1)
                {
                    // Values go out in tenths as stored by the OK handler; 387 gets the second
                    // value only with type bit 0x01.
                    if (Write_data(386, out_vol[0], true, false) != 0u)
                    {
                        return;						//2005.04.25 修正
                    }
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01) == 0x01)
                    {					//2004.08.02 加算出力追加
                        Write_data(387, out_vol[1], true, false);
                    }
                }
            }
        }

        private void SR90_OutPut_Load(object sender, EventArgs e)
        {
            // The controls are filled from the fields after ComExec(0, true).
            ComExec(0, true);
            if (out_mode == 0)
            {
                // Setting Checked can raise the CheckedChanged handlers below, which change the
                // spin boxes' Enabled state.
                rdo_auto.Checked = true;
                rdo_man.Checked = false;
            }
            else
            {
                rdo_auto.Checked = false;
                rdo_man.Checked = true;
            }
            // Stored tenths become percent, so 523 shows as 52.3.
            num_out1.Value = (decimal)(out_vol[0] * 0.1);					//2005.04.25 修正
            num_out2.Value = (decimal)(out_vol[1] * 0.1);					//2005.04.25 修正

            // The second output is shown only with type bit 0x01 and is editable only in manual
            // mode; otherwise its label and box are hidden.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01) == 0x01)
            {
                num_out2.Enabled = true;
                if (rdo_man.Checked == true)
                    num_out2.Enabled = true;
                else
                    num_out2.Enabled = false;
            }
            else
            {
                lbl_out2.Hide();//出力（2）        //2004.08.02 加算出力追加
                num_out2.Hide();
            }
            // These locks come last, so they override any enabling done above or by the radio
            // handlers.
            if (di_man) { groupBox1.Enabled = false; }
            if (exe_flg)
            {
                groupBox1.Enabled = false;
                num_out1.Enabled = false;
                num_out2.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            //入力値をデータに格納
            if (rdo_auto.Checked == true)
            {
                // Auto maps to mode 0 and manual to mode 1, and the spin values go back to tenths,
                // so 52.3 becomes 523, before ComExec(1, true).
                out_mode = 0;//通常			
            }
            else
            {
                out_mode = 1;//マニュアル
            }
            out_vol[0] = (Int16)(num_out1.Value * 10);				//2005.04.25 修正
            out_vol[1] = (Int16)(num_out2.Value * 10);              	//2005.04.25 修正
            ComExec(1, true);
        }

        private void rdo_auto_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever rdo_auto's Checked changes, in either direction, and always disables
            // both spin boxes; only the label follows type bit 0x01.
            num_out1.Enabled = false;
            num_out2.Enabled = false;
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01) == 0x01)
            {
                lbl_out2.Enabled = true;
            }
            else
            {
                lbl_out2.Enabled = false;
            }
        }

        private void rdo_man_CheckedChanged(object sender, EventArgs e)
        {
            // Enables num_out1 and, with type bit 0x01, num_out2; this handler never disables
            // them.
            num_out1.Enabled = true;
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01) == 0x01)
            {
                lbl_out2.Enabled = true;
                num_out2.Enabled = true;
            }
            num_out1.Focus();
        }

        private void num_out1_Leave(object sender, EventArgs e)
        {
            // The typed value is checked in tenths against entry pid_no.
            Int32 temp = (Int32)(num_out1.Value * 10);                   //2005.04.25 修正
            // When out_p1 for the entry is zero, the value must suit the output type in the top
            // two bits of out_type, and the two branches cover all four settings of those bits.
            if (out_p1[pid_no] == 0)
            {
                if (((out_type & 0xC0000000) == 0x00000000) ||
                    ((out_type & 0xC0000000) == 0x80000000))
                {
                    // Types 0x00000000 and 0x80000000 accept only 0 or 1000; for example, 50.0
                    // gives 500, shows the error and becomes 0.0.
                    switch (temp)
                    {
                        case 0:
                        case 1000:
                            break;
                        default:
                            MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR,
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            temp = 0;
                            break;
                    }
                }
                else if (((out_type & 0xC0000000) == 0x40000000) ||
                         ((out_type & 0xC0000000) == 0xC0000000))
                {
                    // Types 0x40000000 and 0xC0000000 accept only one of the entry's two limit
                    // values, and anything else falls back to the first.
                    if ((temp != out_lim1[pid_no, 0]) &&
                        (temp != out_lim1[pid_no, 1]))
                    {
                        MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        temp = out_lim1[pid_no, 0];
                    }
                }
            }
            else
            {										//出力リミッタ
                // With a nonzero out_p1, the value goes through vol_check with bounds 0 and 1000.
                parent_form.vol_check(ref temp,	0,	1000);
            }
            // The possibly changed value is shown again, and the range hint set on Enter is
            // cleared.
            num_out1.Value = (decimal)(temp * 0.1);                     //2005.04.25 修正
            parent_form.Para_Rang_Label("");
        }

        private void num_out1_Enter(object sender, EventArgs e)
        {
            // This hint stays while the box has focus; Leave clears it.
            parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
        }

        private void num_out2_Leave(object sender, EventArgs e)
        {
            // Same scheme as output 1, but it uses out_p2, out_lim2 and the three bits under
            // 0x38000000.
            Int32 temp = (Int32)(num_out2.Value * 10);              //2005.04.25 修正
            if (out_p2[pid_no] == 0)
            {
                // 0x08000000 and 0x18000000 allow only 0 or 1000, with a reset to 0 otherwise.
                if (((out_type & 0x38000000) == 0x08000000) ||
                    ((out_type & 0x38000000) == 0x18000000))
                {
                    switch (temp)
                    {
                        case 0:
                        case 1000:
                            break;
                        default:
                            MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR,
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            temp = 0;
                            break;
                    }
                }
                else if (((out_type & 0x38000000) == 0x10000000) ||
                         ((out_type & 0x38000000) == 0x20000000))
                {
                    // 0x10000000 and 0x20000000 require one of the two limits. Other settings,
                    // such as 0x00000000 or 0x28000000, pass with no check.
                    if ((temp != out_lim2[pid_no, 0]) &&
                        (temp != out_lim2[pid_no, 1]))
                    {
                        MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        temp = out_lim2[pid_no, 0];
                    }
                }
            }
            else
            {			//出力リミッタ
                parent_form.vol_check(ref temp, 0, 1000);
            }
            num_out2.Value = (decimal)(temp * 0.1);                 //2005.04.25 修正
            parent_form.Para_Rang_Label("");
        }

        private void num_out2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_OutPut));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_out2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_man = new System.Windows.Forms.RadioButton();
            this.rdo_auto = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.num_out1 = new System.Windows.Forms.NumericUpDown();
            this.num_out2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).BeginInit();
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
            // lbl_out2
            // 
            resources.ApplyResources(this.lbl_out2, "lbl_out2");
            this.lbl_out2.Name = "lbl_out2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_man);
            this.groupBox1.Controls.Add(this.rdo_auto);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdo_man
            // 
            resources.ApplyResources(this.rdo_man, "rdo_man");
            this.rdo_man.Name = "rdo_man";
            this.rdo_man.TabStop = true;
            this.rdo_man.UseVisualStyleBackColor = true;
            this.rdo_man.CheckedChanged += new System.EventHandler(this.rdo_man_CheckedChanged);
            // 
            // rdo_auto
            // 
            resources.ApplyResources(this.rdo_auto, "rdo_auto");
            this.rdo_auto.Name = "rdo_auto";
            this.rdo_auto.TabStop = true;
            this.rdo_auto.UseVisualStyleBackColor = true;
            this.rdo_auto.CheckedChanged += new System.EventHandler(this.rdo_auto_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // num_out1
            // 
            this.num_out1.DecimalPlaces = 1;
            this.num_out1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_out1, "num_out1");
            this.num_out1.Name = "num_out1";
            this.num_out1.Enter += new System.EventHandler(this.num_out1_Enter);
            this.num_out1.Leave += new System.EventHandler(this.num_out1_Leave);
            // 
            // num_out2
            // 
            this.num_out2.DecimalPlaces = 1;
            this.num_out2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_out2, "num_out2");
            this.num_out2.Name = "num_out2";
            this.num_out2.Enter += new System.EventHandler(this.num_out2_Enter);
            this.num_out2.Leave += new System.EventHandler(this.num_out2_Leave);
            // 
            // FP33_OutPut
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.num_out2);
            this.Controls.Add(this.num_out1);
            this.Controls.Add(this.lbl_out2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_OutPut";
            this.Load += new System.EventHandler(this.SR90_OutPut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
