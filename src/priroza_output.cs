/*
 * Two fixed dialogs that read settings from the selected instrument through Read_data, show them
 * for editing and send them back through Write_data. SR23_OutPut switches the control output
 * between auto and manual and edits one or two manual output percentages. SRS10A_CT edits two
 * channels of heater break and heater loss alarm currents, plus the output each break alarm
 * watches. In both dialogs, Reading and Writing exchange private fields with the device, Load
 * calls ComExec(0, true) before filling controls from those fields, and OK copies the controls
 * back into them before ComExec(1, true). When a status word reports that the unit is running,
 * Reading sets exe_flg, Writing then sends nothing, and Load disables the inputs.
 */
namespace priroza
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Output dialog: the radio pair picks auto (out_mode 0) or manual (out_mode 1), and
    /// num_out1/num_out2 hold manual outputs in percent, with num_out2 shown only for the parent
    /// form's two-output I/O modes.
    /// </summary>
    public class SR23_OutPut : priroza.SR23_Form
    {
        private System.ComponentModel.IContainer components = null;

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
        /// 0 means auto and 1 means manual. Reading sets it from bit value 2 of word 260, and
        /// btn_ok_Click sets it from rdo_auto.
        /// </summary>
        private short out_mode;              // 出力
        /// <summary>
        /// Manual outputs in tenths of a percent, e.g. 455 for 45.5 %; index 1 is the second
        /// output. Reading fills them only in manual mode, so in auto mode they keep whatever they
        /// held before, which is zero on a new instance.
        /// </summary>
        private short[] out_vol = new short[2];

        /// <summary>
        /// Type name of the selected machine entry; it picks the DI function code and whether the
        /// extra FP23 check runs.
        /// </summary>
        private string type;
        /// <summary>
        /// Set when some DI word with this type's code carries function 2 or m_sub - 1. Writing
        /// then skips the mode write, and Load locks the auto/manual group.
        /// </summary>
        private bool di_man;                // デジタル入力有無
        /// <summary>
        /// Set when word 260 reports running or, for FP23, when bit 0 of word 288 is clear. While
        /// set, Writing sends nothing and Load disables every input.
        /// </summary>
        private bool exe_flg;               // 通信可否

        public SR23_OutPut()
        {
            this.InitializeComponent();
        }

        public SR23_OutPut(Priroza fm)
            : base(fm)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads the I/O mode, the auto/manual flag, the manual outputs, the DI assignments and the
        /// run state, in that order. The first Read_data call that returns nonzero ends the method
        /// and leaves the later fields unchanged.
        /// </summary>
        public override void Reading()
        {
            // One scratch buffer serves every read below; ten words covers the largest DI read,
            // which fills buf[0] through buf[9].
            short[] buf = new short[10];

            // io_mode is read first because Load and Writing both compare it with IOMD_1IN2OUT and
            // IOMD_2IN2OUTS.
            if (this.Read_data(96, ref this.io_mode, 0, true, false, false) != 0)
            {
                return;
            }

            // 演算有無
            if (this.Read_data(260, ref buf[0], 0, true, false, false) != 0)
            {
                return;
            }

            // Bit value 2 means manual, and only then are the outputs fetched. The third argument
            // 1 is the same form SRS10A_CT uses to get two consecutive words, here out_vol[0] and
            // out_vol[1].
            if ((buf[0] & 2) == 2)
            {
                this.out_mode = 1;

                // 出力
                if (this.Read_data(258, ref this.out_vol[0], 1, true, false, false) != 0)
                {
                    return;
                }
            }
            else
            {
                this.out_mode = 0;
            }

            // 機種名
            this.type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // Index of the last DI word the loop checks. 3 covers buf[0]..buf[3], and option bit
            // 1024 raises it to 9, covering buf[0]..buf[9].
            byte cnt = 3;

            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1024) == 1024)
            {
                cnt += 6;               // n * 6 分追加
            }

            short code = 0;

            // Code matched against each DI word's low byte: 1 for SR23 and 6 for every other type.
            if (type == "SR23")
            {
                code = 1;
            }
            else
            {
                code = 6;
            }

            // DI入力
            if (this.Read_data(1408, ref buf[0], cnt, true, false, false) != 0)
            {
                return;
            }

            short buf_2 = 0;

            // 上位8bitにファンクション情報、下位8bitはファンクション種別
            for (int i = 0; i <= cnt; i++)
            {
                // Example: on an SR23, buf[i] = 0x0201 has low byte 1, matching the code, and high
                // byte 2, so di_man becomes true. A matching word whose high byte equals m_sub - 1
                // has the same effect.
                if ((buf[i] & 255) == code)
                {
                    buf_2 = (short)(buf[i] >> 8);

                    if (buf_2 == 2 || buf_2 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)
                    {
                        this.di_man = true;
                    }
                }
            }

            // 運転中
            if (this.Read_data(260, ref buf[0], 0, true, false, false) != 0)
            {
                return;
            }

            // The DI read overwrote buf[0], which is why word 260 is read again. Either bit value
            // 1 or bit value 4 counts as running.
            if ((buf[0] & 5) != 0)
            {
                this.exe_flg = true;
            }

            // モーション演算の有無
            if (type == "FP23")
            {
                // Only for FP23: bit 0 of word 288 being clear also blocks writing.
                if (this.Read_data(288, ref buf[0], 0, true, false, false) != 0)
                {
                    return;
                }

                if ((buf[0] & 1) == 0)
                {
                    this.exe_flg = true;
                }
            }
        }

        public override void Writing()
        {
            // Nothing is written while exe_flg is set. Otherwise the mode goes first unless DI
            // owns it, then a 100 ms pause, then the outputs, which are sent only in manual mode.
            if (!this.exe_flg)                  // 通信可能な状態であるか
            {
                // デジタル入力で操作できないようになっているか
                if (!this.di_man)
                {
                    if (this.Write_data(389, this.out_mode, true, false) != 0)
                    {
                        return;
                    }

                    // Keeps a gap between the mode write and the output writes that follow.
                    System.Threading.Thread.Sleep(100);
                }

                if (this.out_mode == 1)         // マニュアルなら書き込み
                {
                    // 2系統時には「OutPut2」が優先
                    // SR系のみ
                    if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
                    {
                        // With m_sub 2, out_vol[0] goes to 387 instead of 386. If the I/O mode
                        // also has two outputs, the later write of out_vol[1] to 387 replaces that
                        // value.
                        if (this.Write_data(387, this.out_vol[0], true, false) != 0)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (this.Write_data(386, this.out_vol[0], true, false) != 0)
                        {
                            return;
                        }
                    }

                    // OutPut2
                    if (this.io_mode == this.parent_form.IOMD_1IN2OUT || this.io_mode == this.parent_form.IOMD_2IN2OUTS)
                    {
                        // This is the final write, so its result is not checked.
                        this.Write_data(387, this.out_vol[1], true, false);
                    }
                }
            }
        }

        /// <summary>
        /// ロード時に実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SR23_OutPut_Load(object sender, EventArgs e)
        {
            // ComExec(0, ...) is the read counterpart of the ComExec(1, ...) call in btn_ok_Click,
            // so everything below works from the values just read.
            this.ComExec(0, true);

            // 自動、手動の有無
            if (out_mode == 0)
            {
                // Setting Checked raises the radio handlers, which enable or disable both numeric
                // boxes. The lines further down then override num_out2 and the running case.
                rdo_auto.Checked = true;
                rdo_man.Checked = false;
            }
            else
            {
                rdo_auto.Checked = false;
                rdo_man.Checked = true;
            }

            // 2系統なら
            if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
            {
                // On two-channel units num_out1 shows out_vol[1], e.g. 455 becomes 45.5. Assigning
                // NumericUpDown.Value throws if the number lies outside the control's Minimum to
                // Maximum range.
                num_out1.Value = (Decimal)(out_vol[1] * 0.1);
            }
            else
            {
                num_out1.Value = (Decimal)(out_vol[0] * 0.1);
            }

            num_out2.Value = (Decimal)(out_vol[1] * 0.1);

            // 1入力2出力なら2系統目を入力
            if (this.io_mode == this.parent_form.IOMD_1IN2OUT || this.io_mode == this.parent_form.IOMD_2IN2OUTS)
            {
                // 手動なら
                if (this.rdo_man.Checked)
                {
                    // num_out2 is editable only in manual mode under a two-output I/O mode. For
                    // other I/O modes, num_out2 and its label are hidden.
                    this.num_out2.Enabled = true;
                }
                else
                {
                    this.num_out2.Enabled = false;
                }
            }
            else
            {
                this.lbl_out2.Hide();
                this.num_out2.Hide();
            }

            // DI入力
            if (this.di_man)
            {
                // DI controls the mode, so only the auto/manual group is locked; the output values
                // stay editable.
                groupBox1.Enabled = false;
            }

            // 運転中
            if (exe_flg)
            {
                // Running: nothing can be changed, which matches Writing sending nothing in this
                // state.
                groupBox1.Enabled = false;
                num_out1.Enabled = false;
                num_out2.Enabled = false;
            }
        }

        /// <summary>
        /// OK ボタンを押すと実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 自動か手動か
            if (rdo_auto.Checked)
            {
                out_mode = 0;
            }
            else
            {
                out_mode = 1;
            }

            // Converts back to tenths, e.g. 45.5 becomes 455. Decimal.ToInt16 throws
            // OverflowException outside the short range.
            out_vol[0] = Decimal.ToInt16(num_out1.Value * 10);
            out_vol[1] = Decimal.ToInt16(num_out2.Value * 10);

            // In auto mode out_vol is still refreshed, but Writing does not send it.
            this.ComExec(1, true);
        }

        /// <summary>
        /// 自動で実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_auto_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of rdo_auto, whether it becomes checked or unchecked; the same
            // holds for rdo_man's handler.
            num_out1.Enabled = false;
            num_out2.Enabled = false;
        }

        /// <summary>
        /// 手動で実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_man_CheckedChanged(object sender, EventArgs e)
        {
            // This enables num_out2 even when it is hidden, and Focus places the cursor on the
            // first output.
            num_out1.Enabled = true;
            num_out2.Enabled = true;
            num_out1.Focus();
        }

        /// <summary>
        /// OUT1 からフォーカスが離れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_out1_Leave(object sender, EventArgs e)
        {
            // Works in tenths: 123.4 becomes 1234, vol_check gets bounds 0 and 1000, and the
            // result is shown again as a percentage.
            int val = Decimal.ToInt32(num_out1.Value * 10);
            parent_form.vol_check(ref val, 0, 1000);
            num_out1.Value = (Decimal)(val * 0.1);

            // Pairs with the range text set in num_out1_Enter.
            this.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// OUT1 にフォーカスがあたったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_out1_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
        }

        /// <summary>
        /// OUT2 からフォーカスが離れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_out2_Leave(object sender, EventArgs e)
        {
            // Same tenths round trip as num_out1_Leave, with bounds 0 to 1000.
            int val = Decimal.ToInt32(num_out2.Value * 10);
            parent_form.vol_check(ref val, 0, 1000);
            num_out2.Value = (Decimal)(val * 0.1);

            this.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// OUT2 にフォーカスがあたったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num_out2_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, then lets the base form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_OutPut));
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
            // SR23_OutPut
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
            this.Name = "SR23_OutPut";
            this.Load += new System.EventHandler(this.SR23_OutPut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

    /// <summary>
    /// ヒータ断線警報の設定を行います
    /// </summary>

    public class SRS10A_CT : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;

        private ComboBox cmb_hls1;
        private ComboBox cmb_hbs1;
        private Button btn_cancel;
        private Button btn_ok;
        private Label label3;
        private Label label9;
        private ComboBox cmb_hbm1;
        private Label label11;
        private ComboBox cmb_hls2;
        private ComboBox cmb_hbs2;
        private Label label1;
        private Label label2;
        private ComboBox cmb_hbm2;
        private Label label4;

        /// <summary>
        /// Reading sets this and Writing reads it again, so Writing depends on Reading having run
        /// first. Both call Substring(0, 3), which throws for names shorter than three characters.
        /// </summary>
        private string type;

        private short hb_m1;                // ヒータ断線警報設定モード1
        private short hb_s1;                // ヒータ断線警報設定値1
        private short hl_s1;                // ヒータ欠相警報設定値1
        private short hb_m2;                // ヒータ断線警報設定モード2
        private short hb_s2;                // ヒータ断線警報設定値2
        private short hl_s2;                // ヒータ欠相警報設定値2

        /// <summary>
        /// Set when bit value 1 of word 260 is on. Writing then sends nothing, and Load disables
        /// all six combo boxes.
        /// </summary>
        private bool exe_flg;               // 通信可否

        public SRS10A_CT()
        {
            this.InitializeComponent();
        }

        public SRS10A_CT(Priroza fm)
            : base(fm)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// パソコンがSR23から読み込むときに使用します
        /// </summary>
        public override void Reading()
        {
            // Ten-word scratch buffer; no read below takes more than three words.
            short[] buf = new short[10];            // 一時保存用配列

            // 機種
            this.type = this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_type_name;

            // SRS and MRM types keep break value, loss value and mode together, so third argument
            // 2 yields buf[0..2] from 1424 and from 1432. Other types get two words from each of
            // those addresses and read each mode on its own from 1431 and 1439.
            if (this.type.Substring(0, 3) == "SRS" || this.type.Substring(0, 3) == "MRM")
            {
                if (Read_data(1424, ref buf[0], 2, true, false, false) != 0)
                {
                    return;
                }

                hb_s1 = buf[0];
                hl_s1 = buf[1];
                hb_m1 = buf[2];

                if (Read_data(1432, ref buf[0], 2, true, false, false) != 0)
                {
                    return;
                }

                hb_s2 = buf[0];
                hl_s2 = buf[1];
                hb_m2 = buf[2];
            }
            else
            {
                // ヒータ断線警報設定値1
                if (Read_data(1424, ref buf[0], 1, true, false, false) != 0)
                {
                    return;
                }

                hb_s1 = buf[0];
                hl_s1 = buf[1];

                // ヒータ断線警報設定モード1
                if (Read_data(1431, ref hb_m1, 0, true, false, false) != 0)
                {
                    return;
                }

                // ヒータ断線警報設定値2
                if (Read_data(1432, ref buf[0], 1, true, false, false) != 0)
                {
                    return;
                }

                hb_s2 = buf[0];
                hl_s2 = buf[1];

                // ヒータ断線警報設定モード2
                if (Read_data(1439, ref hb_m2, 0, true, false, false) != 0)
                {
                    return;
                }
            }

            // RUN/STOP
            if (Read_data(260, ref buf[0], 0, true, false, false) != 0)
            {
                return;
            }

            // Only bit value 1 counts as running here, whereas SR23_OutPut also checks bit value
            // 4.
            if ((buf[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// SR23 にパソコンから書き込むときに使用します
        /// </summary>
        public override void Writing()
        {
            // Writes channel 1 and then channel 2 at the same addresses Reading used for this
            // type, stopping at the first nonzero Write_data result.
            if (!this.exe_flg)                  // 通信可能な状態であるか
            {
                if (this.type.Substring(0, 3) == "SRS" || this.type.Substring(0, 3) == "MRM")
                {
                    if (this.Write_data(1424, this.hb_s1, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1425, this.hl_s1, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1426, this.hb_m1, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1432, this.hb_s2, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1433, this.hl_s2, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1434, this.hb_m2, true, false) != 0)
                    {
                        return;
                    }
                }
                else
                {
                    if (this.Write_data(1424, this.hb_s1, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1425, this.hl_s1, true, false) != 0)
                    {
                        return;
                    }

                    // ヒータ断線警報設定モード1
                    if (this.Write_data(1431, this.hb_m1, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1432, this.hb_s2, true, false) != 0)
                    {
                        return;
                    }

                    if (this.Write_data(1433, this.hl_s2, true, false) != 0)
                    {
                        return;
                    }

                    // ヒータ断線警報設定モード2
                    this.Write_data(1439, this.hb_m2, true, false);
                }
            }
        }

        /// <summary>
        /// ロード時に実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SRS10A_CT_Load(object sender, EventArgs e)
        {
            this.ComExec(0, true);          // 読み込み

            // ここから表示

            // ヒータ断線警報設定
            this.cmb_hbm1.Items.Clear();
            // Mode list: index 0 is OUT1, and index 1 (OUT2) exists only when bit 0 of m_op_flg is
            // set, so the stored mode doubles as the list index.
            this.cmb_hbm1.Items.Add("OUT1");

            if (((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg >> 0) & 0x1) == 0x1)
            {
                this.cmb_hbm1.Items.Add("OUT2");
            }

            // A mode with no matching item leaves the list unselected. For example, hb_m1 = 1
            // without OUT2 shows nothing, and btn_ok_Click then keeps 1.
            if (this.hb_m1 < this.cmb_hbm1.Items.Count)
            {
                this.cmb_hbm1.SelectedIndex = (int)this.hb_m1;
            }

            // Zero selects the first resource item, which the Leave handlers treat as OFF; any
            // other value is shown through text_change.
            if (hb_s1 == 0)
            {
                this.cmb_hbs1.SelectedIndex = 0;
            }
            else
            {
                this.cmb_hbs1.Text = parent_form.text_change(hb_s1, 1);
            }

            if (hl_s1 == 0)
            {
                this.cmb_hls1.SelectedIndex = 0;
            }
            else
            {
                this.cmb_hls1.Text = parent_form.text_change(hl_s1, 1);
            }

            // Channel 2 repeats the channel 1 steps, including the same OUT2 option check.
            this.cmb_hbm2.Items.Clear();
            this.cmb_hbm2.Items.Add("OUT1");

            if (((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg >> 0) & 0x1) == 0x1)
            {
                this.cmb_hbm2.Items.Add("OUT2");
            }

            if (this.hb_m2 < this.cmb_hbm2.Items.Count)
            {
                this.cmb_hbm2.SelectedIndex = (int)this.hb_m2;
            }

            if (this.hb_s2 == 0)
            {
                this.cmb_hbs2.SelectedIndex = 0;
            }
            else
            {
                this.cmb_hbs2.Text = parent_form.text_change(this.hb_s2, 1);
            }

            if (this.hl_s2 == 0)
            {
                this.cmb_hls2.SelectedIndex = 0;
            }
            else
            {
                this.cmb_hls2.Text = parent_form.text_change(this.hl_s2, 1);
            }

            // RUN/STOP 中
            if (this.exe_flg)
            {
                // Running: all six combos are locked, which matches Writing skipping every write.
                this.cmb_hbm1.Enabled = false;
                this.cmb_hbm2.Enabled = false;
                this.cmb_hbs1.Enabled = false;
                this.cmb_hbs2.Enabled = false;
                this.cmb_hls1.Enabled = false;
                this.cmb_hls2.Enabled = false;
            }
        }

        /// <summary>
        /// OK ボタンを押すと実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // ヒータ断線警報設定モード1
            if (this.cmb_hbm1.SelectedIndex >= 0)
            {
                // A SelectedIndex of -1 keeps the mode read from the device.
                this.hb_m1 = (short)this.cmb_hbm1.SelectedIndex;
            }

            // ヒータ断線警報設定値1
            if (this.cmb_hbs1.SelectedIndex != 0)
            {
                // Index 0 alone stores 0 (OFF). A typed value leaves SelectedIndex at -1, so its
                // text is parsed by vol_change.
                this.hb_s1 = (short)this.parent_form.vol_change(this.cmb_hbs1.Text, 1);
            }
            else
            {
                this.hb_s1 = 0;
            }

            // ヒータ欠相警報設定値1
            if (this.cmb_hls1.SelectedIndex != 0)
            {
                this.hl_s1 = (short)this.parent_form.vol_change(this.cmb_hls1.Text, 1);
            }
            else
            {
                this.hl_s1 = 0;
            }

            // ヒータ断線警報設定モード2
            if (this.cmb_hbm2.SelectedIndex >= 0)
            {
                this.hb_m2 = (short)this.cmb_hbm2.SelectedIndex;
            }

            // ヒータ断線警報設定値2
            if (this.cmb_hbs2.SelectedIndex != 0)
            {
                this.hb_s2 = (short)this.parent_form.vol_change(this.cmb_hbs2.Text, 1);
            }
            else
            {
                this.hb_s2 = 0;
            }

            // ヒータ欠相警報設定値2
            if (this.cmb_hls2.SelectedIndex != 0)
            {
                this.hl_s2 = (short)this.parent_form.vol_change(this.cmb_hls2.Text, 1);
            }
            else
            {
                this.hl_s2 = 0;
            }

            // Sends all six fields; ComExec(1, ...) is the write counterpart of the read in Load.
            this.ComExec(1, true);
        }

        /// <summary>
        /// ヒータ断線警報設定値 1 がフォーカスを失ったとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hbs1_Leave(object sender, EventArgs e)
        {
            // A vol_change result of 0 snaps the combo back to the OFF item. Any other value gets
            // bounds 1 and 500, matching the 0.1 – 50.0 A hint shown on Enter, so 500 stands for
            // 50.0 A.
            int val = 0;
            val = this.parent_form.vol_change(cmb_hbs1.Text, 1);

            if (val == 0)   //OFF
            {
                this.cmb_hbs1.SelectedIndex = 0;
                this.cmb_hbs1.Text = "OFF";
            }
            else
            {
                // Setting -1 makes btn_ok_Click parse this text instead of storing OFF, even when
                // the earlier selection was index 0.
                this.cmb_hbs1.SelectedIndex = -1;
                parent_form.vol_check(ref val, 1, 500);
                this.cmb_hbs1.Text = parent_form.text_change((short)val, 1);
            }

            this.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// ヒータ断線警報設定値 1 がフォーカスを受けたとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hbs1_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("C1Hb (OFF, 0.1 - 50.0 A)");
        }

        /// <summary>
        /// ヒータ断線警報設定値 2 がフォーカスを失ったとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hbs2_Leave(object sender, EventArgs e)
        {
            // Same OFF rule and 1 to 500 bounds as cmb_hbs1_Leave, applied to channel 2.
            int val = 0;
            val = parent_form.vol_change(cmb_hbs2.Text, 1);

            if (val == 0)   //OFF
            {
                this.cmb_hbs2.SelectedIndex = 0;
                this.cmb_hbs2.Text = "OFF";
            }
            else
            {
                this.cmb_hbs2.SelectedIndex = -1;
                parent_form.vol_check(ref val, 1, 500);
                this.cmb_hbs2.Text = parent_form.text_change((short)val, 1);
            }

            this.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// ヒータ断線警報設定値 2 がフォーカスを受けたとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hbs2_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("C2Hb (OFF, 0.1 - 50.0 A)");
        }

        /// <summary>
        /// ヒータ欠相警報設定値 1 がフォーカスを失ったとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hls1_Leave(object sender, EventArgs e)
        {
            // The loss alarm follows the same OFF rule and 1 to 500 bounds as the break alarm.
            int val = 0;
            val = parent_form.vol_change(cmb_hls1.Text, 1);

            if (val == 0)   //OFF
            {
                this.cmb_hls1.SelectedIndex = 0;
                this.cmb_hls1.Text = "OFF";
            }
            else
            {
                this.cmb_hls1.SelectedIndex = -1;
                parent_form.vol_check(ref val, 1, 500);
                this.cmb_hls1.Text = parent_form.text_change((short)val, 1);
            }

            this.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// ヒータ欠相警報設定値 1 がフォーカスを受けたとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hls1_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("C1HL (OFF, 0.1 - 50.0 A)");
        }

        /// <summary>
        /// ヒータ欠相警報設定値 2 がフォーカスを失ったとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hls2_Leave(object sender, EventArgs e)
        {
            // Same as cmb_hls1_Leave, applied to channel 2.
            int val = 0;
            val = parent_form.vol_change(cmb_hls2.Text, 1);

            if (val == 0)   //OFF
            {
                this.cmb_hls2.SelectedIndex = 0;
                this.cmb_hls2.Text = "OFF";
            }
            else
            {
                this.cmb_hls2.SelectedIndex = -1;
                parent_form.vol_check(ref val, 1, 500);
                this.cmb_hls2.Text = parent_form.text_change((short)val, 1);
            }

            this.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// ヒータ欠相警報設定値 2 がフォーカスを受けたとき実行されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_hls2_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("C2HL (OFF, 0.1 - 50.0 A)");
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, then calls the base
            // form.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_CT));
            this.cmb_hls1 = new System.Windows.Forms.ComboBox();
            this.cmb_hbs1 = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_hbm1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmb_hls2 = new System.Windows.Forms.ComboBox();
            this.cmb_hbs2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_hbm2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmb_hls1
            // 
            this.cmb_hls1.FormattingEnabled = true;
            this.cmb_hls1.Items.AddRange(new object[] {
            resources.GetString("cmb_hls1.Items")});
            resources.ApplyResources(this.cmb_hls1, "cmb_hls1");
            this.cmb_hls1.Name = "cmb_hls1";
            this.cmb_hls1.Enter += new System.EventHandler(this.cmb_hls1_Enter);
            this.cmb_hls1.Leave += new System.EventHandler(this.cmb_hls1_Leave);
            // 
            // cmb_hbs1
            // 
            this.cmb_hbs1.FormattingEnabled = true;
            this.cmb_hbs1.Items.AddRange(new object[] {
            resources.GetString("cmb_hbs1.Items")});
            resources.ApplyResources(this.cmb_hbs1, "cmb_hbs1");
            this.cmb_hbs1.Name = "cmb_hbs1";
            this.cmb_hbs1.Enter += new System.EventHandler(this.cmb_hbs1_Enter);
            this.cmb_hbs1.Leave += new System.EventHandler(this.cmb_hbs1_Leave);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmb_hbm1
            // 
            this.cmb_hbm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_hbm1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_hbm1, "cmb_hbm1");
            this.cmb_hbm1.Name = "cmb_hbm1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cmb_hls2
            // 
            this.cmb_hls2.FormattingEnabled = true;
            this.cmb_hls2.Items.AddRange(new object[] {
            resources.GetString("cmb_hls2.Items")});
            resources.ApplyResources(this.cmb_hls2, "cmb_hls2");
            this.cmb_hls2.Name = "cmb_hls2";
            this.cmb_hls2.Enter += new System.EventHandler(this.cmb_hls2_Enter);
            this.cmb_hls2.Leave += new System.EventHandler(this.cmb_hls2_Leave);
            // 
            // cmb_hbs2
            // 
            this.cmb_hbs2.FormattingEnabled = true;
            this.cmb_hbs2.Items.AddRange(new object[] {
            resources.GetString("cmb_hbs2.Items")});
            resources.ApplyResources(this.cmb_hbs2, "cmb_hbs2");
            this.cmb_hbs2.Name = "cmb_hbs2";
            this.cmb_hbs2.Enter += new System.EventHandler(this.cmb_hbs2_Enter);
            this.cmb_hbs2.Leave += new System.EventHandler(this.cmb_hbs2_Leave);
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
            // cmb_hbm2
            // 
            this.cmb_hbm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_hbm2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_hbm2, "cmb_hbm2");
            this.cmb_hbm2.Name = "cmb_hbm2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // SRS10A_CT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_hls2);
            this.Controls.Add(this.cmb_hbs2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_hbm2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_hls1);
            this.Controls.Add(this.cmb_hbs1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmb_hbm1);
            this.Controls.Add(this.label11);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_CT";
            this.Load += new System.EventHandler(this.SRS10A_CT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
