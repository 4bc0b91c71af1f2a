/*
 * Reads a controller's control-output mode and manual output levels, lets the user switch between
 * automatic and manual and edit one or two output percentages, and writes them back. Reading fills
 * the fields from device registers: the status word, the outputs, the DI links, per-PID values and
 * the focused PID. The Load handler calls ComExec(0, true) and then builds the controls from those
 * fields. The Leave handlers snap entered values to allowed ones, and OK copies the controls back
 * into the fields before calling ComExec(1, true). Writing sends the mode and outputs unless the
 * unit is running.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    public class MRM57_OutPut : BaseSetForm
    {
        #region 定義

        /// <summary>
        /// Output levels in tenths of a percent, index 0 for output 1 and index 1 for output 2, so
        /// 1000 means 100.0 %.
        /// </summary>
        private short[] out_vol = new short[2];

        /// <summary>
        /// 0 means automatic and 1 means manual; set from status bit 0x02 in Reading and from the
        /// radio buttons on OK.
        /// </summary>
        private short out_mode;
        /// <summary>
        /// Per-PID values for output 1, indexed [pid, column]; Reading fills column 0 from register
        /// 1029 + 8 × pid.
        /// </summary>
        private short[,] out_lim1 = new short[3, 2];
        private short[,] out_lim2 = new short[3, 2];
        /// <summary>
        /// Per-PID value read from register 1024 + 8 × pid; when it is 0, the Leave handler limits
        /// output 1 to fixed values instead of a 0–1000 range.
        /// </summary>
        private short[] out_p1 = new short[3];
        private short[] out_p2 = new short[3];
        /// <summary>
        /// Machine option flags: bit 0x1 marks a second output, 0x80000 enables the DI link reads,
        /// and the two bits 0x18000000 choose which outputs are checked against out_lim values.
        /// </summary>
        private uint out_type;
        /// <summary>
        /// Zero-based after Reading decrements it, so it is a valid index into the three-entry
        /// per-PID arrays only when the register holds 1 to 3.
        /// </summary>
        private short pid_no;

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

        /// <summary>
        /// Set when any DI link entry reads 3; it locks the mode buttons and stops Writing from
        /// sending the mode.
        /// </summary>
        private bool di_man;
        /// <summary>
        /// Set when status bits 0x05 are nonzero; it disables every input and makes Writing send
        /// nothing.
        /// </summary>
        private bool exe_flg;

        #endregion
        /// <summary>
        /// リソースを解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MRM57_OutPut));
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
            // MRM57_OutPut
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
            this.Name = "MRM57_OutPut";
            this.Load += new System.EventHandler(this.SR23_OutPut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public MRM57_OutPut()
        {
            InitializeComponent();
        }

        
        public MRM57_OutPut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ読込む処理
        /// </summary>
        public override void Reading()
        {
            short data = 0;
            short[] link = new short[6];

            // The option flags of the selected machine decide which registers are read below.
            out_type = (uint)parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;

            //制御出力運転状態の取得
            if (Read_data(260, ref data, 0, true, false, false, 1) != 0)
            {
                // Any nonzero Read_data result ends Reading here, so fields read later keep their
                // earlier values.
                return;
            }

            //制御出力が手動だったら
            if ((data & 0x02) == 0x02)
            {
                // Only manual mode reads the current output, so in automatic out_vol keeps its
                // previous values.
                out_mode = 1;
                //出力の取得
                if (Read_data(258, ref out_vol[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
            }
            else
            {
                out_mode = 0;
            }

            //DI機能の読込み
            if ((out_type & 0x80000u) == 0x80000u)
            {
                // Link entries 0–2 are scanned for the value 3; entries 3–5 are read from 1411 and
                // scanned only on two-output units.
                if (Read_data(1408, ref link[0],
                        2, true, false, false, 1) != 0)
                {
                    return;
                }

                for (int i = 0; i < 3; i++)
                {
                    if (link[i] == 3)
                    {
                        di_man = true;
                    }
                }

                if ((out_type & 0x1u) == 0x1u)
                {
                    if (Read_data(1411, ref link[3],
                    2, true, false, false, 1) != 0)
                    {
                        return;
                    }

                    for (int i = 3; i < 6; i++)
                    {
                        if (link[i] == 3)
                        {
                            di_man = true;
                        }
                    }
                }
            }

            //実行中
            if (Read_data(260, ref data, 0, true, false, false, 1) != 0)
            {
                return;
            }

            // The status word is read again; bit 0x01 or 0x04 sets exe_flg, for example 0x04 &
            // 0x05 = 4.
            if ((data & 0x05) != 0)
            {
                exe_flg = true;
            }

            // Each PID's registers are 8 apart: for i = 2, the output 1 limit is at 1029 + 16 =
            // 1045 and its parameter at 1040.
            for (int i = 0; i < 3; i++)
            {
                if (Read_data((short)(1029 + 8 * i), ref out_lim1[i, 0], 1,
                    true, false, false, 1) != 0)
                {
                    return;
                }

                if (Read_data((short)(1024 + 8 * i), ref out_p1[i], 0,
                    true, false, false, 1) != 0)
                {
                    return;
                }

                if ((out_type & 0x1u) == 0x1u)
                {
                    if (Read_data((short)(1125 + 8 * i), ref out_lim2[i, 0], 1,
                        true, false, false, 1) != 0)
                    {
                        return;
                    }

                    if (Read_data((short)(1120 + 8 * i), ref out_p2[i], 0,
                        true, false, false, 1) != 0)
                    {
                        return;
                    }
                }
            }

            //フォーカスPID
            if (Read_data(263, ref pid_no, 0, true, false, false, 1) != 0)
            {
                return;
            }
            // Turns the 1-based PID number into an index, so 1 becomes 0.
            pid_no--;
        }

        /// <summary>
        /// データ書き込む処理
        /// </summary>
        public override void Writing()
        {
            // While running nothing is written; when DI controls the mode, only the mode write is
            // skipped.
            if (!exe_flg)
            {
                if (!di_man)
                {
                    if (Write_data(389, out_mode, true, false) != 0)
                    {
                        return;
                    }
                }

                // Waits 100 ms after the mode step before the output values are sent.
                Thread.Sleep(100);

                if (out_mode == 1)
                {
                    //出力量を書込む
                    if (Write_data(386, out_vol[0], true, false) != 0)
                    {
                        return;
                    }
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1u) == 0x1u)
                    {
                        // The second output's write result is not checked.
                        Write_data(387, out_vol[1], true, false);
                    }
                }
            }
        }

        private void SR23_OutPut_Load(object sender, EventArgs e)
        {
            // Code 0 runs before any control is set, because everything shown below comes from the
            // fields that Reading fills.
            ComExec(0, true);
            if (out_mode == 0)
            {
                rdo_auto.Checked = true;
                rdo_man.Checked = false;
            }
            else
            {
                rdo_auto.Checked = false;
                rdo_man.Checked = true;
            }

            // Tenths become percent, so 555 shows as 55.5.
            num_out1.Value = (decimal)(out_vol[0] * 0.1);
            num_out2.Value = (decimal)(out_vol[1] * 0.1);

            // On two-output units output 2 follows the mode; otherwise its label and box are
            // hidden.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1u) == 0x1u)
            {
                if (rdo_man.Checked)
                {
                    num_out2.Enabled = true;
                }
                else
                {
                    num_out2.Enabled = false;
                }
            }
            else
            {
                lbl_out2.Hide();
                num_out2.Hide();
            }

            //DI端子=手動
            if (di_man)
            {
                // DI control locks only the mode choice; the number boxes keep the state set
                // above.
                groupBox1.Enabled = false;
            }

            //実行中は操作不可
            if (exe_flg)
            {
                // Running locks everything, overriding the enabling done above.
                groupBox1.Enabled = false;
                num_out1.Enabled = false;
                num_out2.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            //制御出力設定モードの取得
            if (rdo_auto.Checked)
            {
                out_mode = 0;
            }
            else
            {
                out_mode = 1;
            }

            // The value is scaled back to tenths, so 55.5 × 10 gives 555.
            out_vol[0] = decimal.ToInt16(num_out1.Value * new decimal(10));
            out_vol[1] = decimal.ToInt16(num_out2.Value * new decimal(10));

            ComExec(1, true);
        }


        private void rdo_auto_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change, including unchecking, so switching to manual also fires this
            // before or after rdo_man's handler.
            num_out1.Enabled = false;
            num_out2.Enabled = false;
        }

        private void rdo_man_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes are enabled even on single-output units, where output 2 is hidden.
            num_out1.Enabled = true;
            num_out2.Enabled = true;
            num_out1.Focus();
        }

        private void num_out1_Leave(object sender, EventArgs e)
        {
            // The entered percent as tenths, so 37.5 gives 375.
            int data = decimal.ToInt32(num_out1.Value * new decimal(10));

            // A zero per-PID value restricts output 1 to discrete values; otherwise the value only
            // has to stay within 0 to 1000.
            if (out_p1[pid_no] == 0)
            {
                // The two bits give four cases: 0 and 0x08000000 allow only 0 or 1000, so 555
                // shows an error and becomes 0.
                if ((out_type & 0x18000000u) == 0 || (out_type & 0x18000000u) == 0x08000000u)
                {
                    switch (data)
                    {
                        case 0:
                        case 1000:
                        break;
                        default:
                        MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        data = 0;
                        break;
                    }
                }
                else if ((out_type & 0x18000000u) == 0x10000000u || (out_type & 0x18000000u) == 0x18000000u)
                {
                    // For 0x10000000 and 0x18000000 the value must equal one of the two out_lim1
                    // entries for this PID, otherwise it is reset to column 0.
                    if (data != out_lim1[pid_no, 0] && data != out_lim1[pid_no, 1])
                    {
                        MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        data = out_lim1[pid_no, 0];
                    }
                }
            }
            else
            {
                // The check is left to the parent form's vol_check with bounds 0 and 1000.
                parent_form.vol_check(ref data, 0, 1000);
            }
            // The result is written back to the box so it always shows the accepted value.
            num_out1.Value = (decimal)(data * 0.1);

            //パラメータの範囲表示
            parent_form.Para_Rang_Label("");
        }

        private void num_out1_Enter(object sender, EventArgs e)
        {
            // Shows the range hint while the box has focus; Leave clears it.
            parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
        }

        private void num_out2_Leave(object sender, EventArgs e)
        {
            int data = decimal.ToInt32(num_out2.Value * new decimal(10));

            if (out_p2[pid_no] == 0)
            {
                // The bit roles are swapped from output 1: here 0 and 0x10000000 allow only 0 or
                // 1000.
                if ((out_type & 0x18000000u) == 0 || (out_type & 0x18000000u) == 0x10000000u)
                {
                    switch (data)
                    {
                        case 0:
                        case 1000:
                            break;
                        default:
                            MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            data = 0;
                            break;
                    }
                }
                else if ((out_type & 0x18000000u) == 0x08000000u || (out_type & 0x18000000u) == 0x18000000u)
                {
                    // For 0x08000000 and 0x18000000 the value must match an out_lim2 entry for
                    // this PID, otherwise column 0 is used.
                    if (data != out_lim2[pid_no, 0] && data != out_lim2[pid_no, 1])
                    {
                        MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        data = out_lim2[pid_no, 0];
                    }
                }
            }
            else
            {
                // Otherwise output 2 is passed to vol_check with bounds 0 and 1000.
                parent_form.vol_check(ref data, 0, 1000);
            }
            num_out2.Value = (decimal)(data * 0.1);

            //パラメータの範囲表示
            parent_form.Para_Rang_Label("");
        }

        private void num_out2_Enter(object sender, EventArgs e)
        {
            // Shows the range hint for output 2 while the box has focus.
            parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
        }
    }
}
