/*
 * Presents a dialog that reads a controller's run/reset state, fixed or program mode, hold state,
 * SV number and start pattern from its registers, shows them, and writes the user's choices back.
 * Reading fills the fields from registers 288, 262, 2050 and 2072, plus optional input-assignment
 * registers. The Load handler turns those fields into control states. The OK click copies the
 * controls into the *_chk fields and calls ComExec(1, true), and Writing then sends them to
 * registers 400, 384, 2048, 2050, 401 and 402 in a fixed order with pauses. Any di_* flag that is
 * set disables or greys its matching control and suppresses its matching register write.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class SRS10A_Controller : BaseSetForm
    {
        /// <summary>
        /// Values read from the controller by Reading and turned into control states by the Load
        /// handler; prg_op stays false unless the machine type has the program-operation bit.
        /// </summary>
        private bool prg_op = false;
        private int run_rst = 0;
        private int fix_prog = 0;

        private int hold_flg = 0;
        private Int16 svno = 0;
        private Int16 str_ptn = 0;
        private Int16 ptn_cnt = 0;
        /// <summary>
        /// Set when an input-assignment code claims a function. The Load handler then disables or
        /// greys the matching control, and Writing skips the matching register write.
        /// </summary>
        private bool di_str = false;
        private bool di_run = false;
        private bool di_hld = false;
        private bool di_adv = false;
        private bool di_esv = false;
        private bool di_prog = false;

        /// <summary>
        /// Snapshot of the dialog controls taken by btn_ok_Click and consumed by Writing; rst_chk
        /// is 0 for reset and 1 for run, hld_chk is 1 for hold on.
        /// </summary>
        private bool run_chk;
        private bool prog_chk;
        private bool fix_chk;
        private bool adv_chk;
        private Int16 rst_chk;
        private Int16 hld_chk;

        /// <summary>
        /// Codes compared against words read from registers 1408 and 0x0583. DI_NON is 0, so the
        /// members run 0 to 13 in order.
        /// </summary>
        private enum DI_10AMODE
        {
            DI_NON = 0,
            DI_RUN1,
            DI_RUN2,
            DI_MAN,
            DI_AT,
            DI_ESV2,
            DI_ACT1,
            DI_ACT2,
            DI_PROG,
            DI_HLD,
            DI_ADV,
            DI_PTN2,
            DI_PTN3,
            DI_LRS
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SRS10A_Controller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fm">親フォーム</param>
        public SRS10A_Controller(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops at the first failed mandatory read (non-zero return), so later fields keep their
        /// previous values. The input-assignment reads and the pattern-count read don't stop it.
        /// </summary>
        public override void Reading()
        {
            Int16[] set_val = new Int16[10];
            //運転レジスタの直接読み込み
            if (Read_data(288, ref set_val[0], 0, true, false,false, 1) != 0) return;
            // Register 288 packs three states: bit 0x8000 into fix_prog, bit 0x0001 into run_rst
            // and bit 0x0002 into hold_flg. Example: 0x8003 gives fix_prog 1, run_rst 1 and
            // hold_flg 1.
            if ((set_val[0] & 0x8000) == 0x8000)
            {
                fix_prog =1;
            }
            else
            {
                fix_prog = 0;
            }
            if ((set_val[0] & 0x0001) == 0x0001)
            {
                run_rst = 1;
            }
            else
            {
                run_rst = 0;
            }
            if ((set_val[0] & 0x0002) == 0x0002)
            {
                hold_flg = 1;
            }
            else
            {
                hold_flg = 0;
            }
            // Bit 0x20000 of the selected machine type's m_op_flg enables the read at 1408. The
            // loop then checks the first three entries of set_val.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 131072u) == 131072u)
            {//DI情報
                if (Read_data(1408, ref set_val[0], 2, false, false, false, 1) == 0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        // RUN1/RUN2 set di_run, ESV2 sets di_esv, PROG sets di_prog, HLD sets
                        // di_hld, ADV sets di_adv, and PTN2/PTN3 set di_str. NON, MAN, AT, ACT1,
                        // ACT2 and LRS set nothing. Flags are only ever set to true in this class,
                        // never cleared.
                        switch (set_val[i])
                        {
                            case (int)DI_10AMODE.DI_RUN1:
                                di_run = true;
                                break;
                            case (int)DI_10AMODE.DI_RUN2:
                                di_run = true;
                                break;
                            case (int)DI_10AMODE.DI_ESV2:
                                di_esv = true;
                                break;
                            case (int)DI_10AMODE.DI_PROG:
                                di_prog = true;
                                break;
                            case (int)DI_10AMODE.DI_HLD:
                                di_hld = true;
                                break;
                            case (int)DI_10AMODE.DI_ADV:
                                di_adv = true;
                                break;
                            case (int)DI_10AMODE.DI_PTN2:
                                di_str = true;
                                break;
                            case (int)DI_10AMODE.DI_PTN3:
                                di_str = true;
                                break;
                        }
                    }
                }
            }
            // Bit 0x1000000 adds the single assignment word at 0x0583 (1411), decoded with the
            // same mapping. Both blocks can run, and their flags combine.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 16777216u) == 16777216u)
            {
                if (Read_data(0x0583, ref set_val[0], 0, false, false, false, 1) == 0)
                {
                    switch (set_val[0])
                    {
                        case (int)DI_10AMODE.DI_RUN1:
                            di_run = true;
                            break;
                        case (int)DI_10AMODE.DI_RUN2:
                            di_run = true;
                            break;
                        case (int)DI_10AMODE.DI_ESV2:
                            di_esv = true;
                            break;
                        case (int)DI_10AMODE.DI_PROG:
                            di_prog = true;
                            break;
                        case (int)DI_10AMODE.DI_HLD:
                            di_hld = true;
                            break;
                        case (int)DI_10AMODE.DI_ADV:
                            di_adv = true;
                            break;
                        case (int)DI_10AMODE.DI_PTN2:
                            di_str = true;
                            break;
                        case (int)DI_10AMODE.DI_PTN3:
                            di_str = true;
                            break;
                    }
                }
            }

            //SV番号の読み込み
            if (Read_data(262, ref svno, 0, true, false, false, 1) != 0) return;
            //プログラムの場合

            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 4194304u) == 4194304u)
            {
                // Bit 0x400000 marks program operation. Without it, str_ptn and ptn_cnt are not
                // read and the Load handler disables rdo_prog and group_prog. The pattern-count
                // read result isn't checked, so if it fails ptn_cnt keeps its previous value.
                prg_op = true;

                //開始パターン番号の読み込み
                if (Read_data(2050, ref str_ptn, 0, true, false, false, 1) != 0) return;
                //パターン数
                Read_data(2072, ref ptn_cnt, 0, true, false, false, 1);
            }
        }

        public override void Writing()
        {
            Int16 rstrun = 0;
            Int16 holdon = 0;
            Int16 fix_prg = 0;

            // Register 288 is read again instead of reusing Reading's fields, so decisions follow
            // the controller's current state: bit 0x8000 goes into fix_prg and bit 0x0001 into
            // holdon. Example: 0x8001 gives fix_prg 1 and holdon 1.
            if (Read_data(288, ref rstrun, 0, true, false, false, 1) != 0) return;
            if ((rstrun & 0x8000) == 0x8000)
            {
                fix_prg = 1;
            }
            else
            {
                fix_prg = 0;
            }
            //ホールド
            if ((rstrun & 0x0001) == 0x0001)
            {
                holdon = 1;
            }
            else
            {
                holdon = 0;
            }

            // Reset is written before the mode and pattern writes, and run only after them further
            // down. Clearing holdon after the reset and its 500 ms pause lets the start-pattern
            // write below go out. Both reset and run are skipped when di_run is set.
            if ((!di_run) && (rst_chk == 0))
            {
                if (Write_data(400, rst_chk, true, false) != 0) return;
                System.Threading.Thread.Sleep(500);
                holdon = 0;
            }
            // In fixed mode the SV number goes to 384 unless di_esv is set. Register 2048 gets 1
            // only when bit 0x8000 was set in the fresh read.
            if (fix_chk)
            {
                if (!di_esv)
                {
                    if (Write_data(384, svno, true, false) != 0) return;
                }
                if (fix_prg == 1)
                {
                    if (!di_prog)
                    {
                        if (Write_data(2048, 1, true, false) != 0) return;
                    }
                }

            }
            else
            {
                //プログラムパターンの変更
                if (holdon != 1)
                {
                    // The start pattern goes to 2050 only when holdon isn't 1 and no input selects
                    // patterns (di_str).
                    if ((!di_str))
                    {
                        if (Write_data(2050, str_ptn, true, false) != 0) return;
                    }
                }
                //fix_prog変更
                if (fix_prg != 1)
                {
                    if (!di_prog)
                    {
                        if (Write_data(2048, 0, true, false) != 0) return;
                    }
                }
            }
            if ((!di_run) && (rst_chk == 1))
            {
                if (Write_data(400, rst_chk, true, false) != 0) return;
                System.Threading.Thread.Sleep(500);
            }
            // Hold and advance are sent only when run and program were both chosen, and only if a
            // fresh read of 288 has bit 0x0001 set. The 200 ms pause separates the hold write from
            // the advance write, whose result isn't checked.
            if ((run_chk) && (prog_chk))
            {
                if (Read_data(288, ref rstrun, 0, true, false, false, 1) != 0) return;
                if ((rstrun & 0x0001) == 0x0001)
                {
                    if (!di_hld)
                    {
                        //ホールド値をライト
                        if (Write_data(401, hld_chk, true, false) != 0) return;
                        System.Threading.Thread.Sleep(200);
                    }
                    if ((!di_adv) && (adv_chk))
                    {
                        Write_data(402, 1, true, false);
                    }
                }
            }
        }

        private void FP93_Controller_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            string opemode = "";

            // Every state below is derived from the fields Reading fills, so they must be set
            // before this point. Program mode labels the run/reset buttons MSG_RUN/MSG_RST and
            // fixed mode labels them MSG_EXE/MSG_STBY, the same texts the CheckedChanged handlers
            // set.
            if (fix_prog == 1)
            {
                rdo_prog.Checked = true;
                rdo_fix.Checked = false;
                opemode = priroza.Properties.Resources.MSG_PROG;
                rdo_rst.Text = priroza.Properties.Resources.MSG_RST;
                rdo_run.Text = priroza.Properties.Resources.MSG_RUN;
            }
            else
            {
                rdo_prog.Checked = false;
                rdo_fix.Checked = true;
                opemode = priroza.Properties.Resources.MSG_FIX;
                rdo_rst.Text = priroza.Properties.Resources.MSG_STBY;
                rdo_run.Text = priroza.Properties.Resources.MSG_EXE;
            }

            if (di_prog)
            {
                rdo_prog.Enabled = false;
                rdo_fix.Enabled = false;
            }

            if (di_str)
            {
                txt_str_ptn.Enabled = false;
            }

            // lbl_mode is built as mode + "_" + state. Example: fix_prog 0 with run_rst 1 gives
            // MSG_FIX + "_" + MSG_EXE.
            if (run_rst == 1)
            {
                rdo_run.Checked = true;
                rdo_rst.Checked = false;
                if (fix_prog == 1)
                {
                    opemode = opemode + "_" + priroza.Properties.Resources.MSG_RUN;
                }
                else
                {
                    opemode = opemode + "_" + priroza.Properties.Resources.MSG_EXE;
                }
                // Hold and advance are enabled only when running in program mode. di_hld only
                // greys the hold texts and leaves those buttons enabled, while di_adv disables
                // advance.
                if (rdo_prog.Checked)
                {
                    rdo_hold_off.Enabled = true;
                    rdo_hold_on.Enabled = true;
                    rdo_adv.Enabled = true;
                    if (di_hld)
                    {
                        rdo_hold_off.ForeColor = SystemColors.ControlDark;
                        rdo_hold_on.ForeColor = SystemColors.ControlDark;
                    }
                    if (di_adv)
                    {
                        rdo_adv.Enabled = false;
                    }
                }
            }
            else
            {
                rdo_run.Checked = false;
                rdo_rst.Checked = true;
                if (fix_prog == 1)
                {
                    opemode = opemode + "_" + priroza.Properties.Resources.MSG_RST;
                }
                else
                {
                    opemode = opemode + "_" + priroza.Properties.Resources.MSG_STBY;
                }
                //停止の場合
                if (rdo_prog.Checked)
                {
                    rdo_hold_off.Enabled = false;
                    rdo_hold_on.Enabled = false;
                    rdo_adv.Enabled = false;
                }
            }

            if (di_run)
            {
                rdo_rst.Enabled = false;
                rdo_run.Enabled = false;
            }
            // The hold buttons mirror hold_flg. Advance always starts unchecked, so Writing sends
            // 402 only if the user picks it.
            if (hold_flg == 1)
            {
                rdo_hold_on.Checked = true;
                rdo_hold_off.Checked = false;
                rdo_adv.Checked = false;
            }
            else
            {
                rdo_hold_on.Checked = false;
                rdo_hold_off.Checked = true;
                rdo_adv.Checked = false;
            }


            if (!prg_op)
            {
                rdo_prog.Enabled = false;
                group_prog.Enabled = false;
            }

            // Adds three entries. SelectedIndex = svno - 1, so svno 2 selects the second entry and
            // svno 0 gives -1 (no selection). A value of -2 or below, or 3 or above, makes the
            // ComboBox setter throw ArgumentOutOfRangeException.
            for (int i = 0; i < 3; i++)
            {
                cmb_svno.Items.Add(priroza.Properties.Resources.MSG_SV + (i + 1).ToString());
            }
            cmb_svno.SelectedIndex = svno - 1;

            lbl_mode.Text = opemode;
            txt_str_ptn.Text = str_ptn.ToString();
        }

        /// <summary>
        /// Copies the control states into fields for Writing, then writes through ComExec(1).
        /// If the pattern box is not a whole number, the start pattern read from the controller is kept.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 (nothing selected) turns into svno 0.
            svno = (Int16)(cmb_svno.SelectedIndex + 1);
            int ptn;
            if (int.TryParse(txt_str_ptn.Text, out ptn)) str_ptn = (Int16)ptn;
            run_chk = rdo_run.Checked;
            prog_chk = rdo_prog.Checked;
            fix_chk = rdo_fix.Checked;
            adv_chk = rdo_adv.Checked;
            // Reset checked gives 0; any other state, including neither checked, gives 1 (run).
            if (rdo_rst.Checked)
            {
                rst_chk = 0;
            }
            else
            {
                rst_chk = 1;
            }

            if (rdo_hold_on.Checked)
            {
                hld_chk = 1;

            }
            else
            {
                hld_chk = 0;
            }

            // Writing reads the fields assigned above, so every assignment must come before this
            // call.
            ComExec(1, true);
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, and none of these handlers tests
        /// Checked. After a switch, whichever handler fires last sets the group enable state and
        /// the button texts.
        /// </summary>
        private void rdo_fix_CheckedChanged(object sender, EventArgs e)
        {
            // cmb_svno is only ever disabled here and is never re-enabled in this class.
            if (di_esv)
            {
                cmb_svno.Enabled = false;
            }

            group_fix.Enabled = true;
            group_prog.Enabled = false;
            rdo_rst.Text = priroza.Properties.Resources.MSG_STBY;
            rdo_run.Text = priroza.Properties.Resources.MSG_EXE;
        }

        private void rdo_prog_CheckedChanged(object sender, EventArgs e)
        {
            group_fix.Enabled = false;
            group_prog.Enabled = true;
            rdo_rst.Text = priroza.Properties.Resources.MSG_RST;
            rdo_run.Text = priroza.Properties.Resources.MSG_RUN;
        }

        /// <summary>
        /// Disables hold and advance whenever reset changes state, including when it becomes
        /// unchecked because run was picked. rdo_run's handler then enables them again.
        /// </summary>
        private void rdo_rst_CheckedChanged(object sender, EventArgs e)
        {
            rdo_adv.Enabled = false;
            rdo_hold_off.Enabled = false;
            rdo_hold_on.Enabled = false;
        }

        private void rdo_run_CheckedChanged(object sender, EventArgs e)
        {
            rdo_adv.Enabled = true;
            rdo_hold_off.Enabled = true;
            rdo_hold_on.Enabled = true;
            // Same greying and advance rule as in the Load handler, so switching to run keeps
            // di_hld and di_adv in effect.
            if (di_hld)
            {
                rdo_hold_off.ForeColor = SystemColors.ControlDark;
                rdo_hold_on.ForeColor = SystemColors.ControlDark;
            }
            if (di_adv)
            {
                rdo_adv.Enabled = false;
            }
        }

        /// <summary>
        /// Clamps the start pattern to 1..ptn_cnt through vol_check and writes it back in formatted
        /// form. A non-numeric entry falls back to the current start pattern before clamping.
        /// </summary>
        private void txt_str_ptn_Leave(object sender, EventArgs e)
        {
            int temp;
            if (!int.TryParse(txt_str_ptn.Text, out temp)) temp = str_ptn;
            parent_form.vol_check(ref temp, 1, ptn_cnt);
            txt_str_ptn.Text = parent_form.text_change((Int16)temp, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_str_ptn_Enter(object sender, EventArgs e)
        {
            // Shows the valid start-pattern range, e.g. "SPtn (1 - 8)" when ptn_cnt is 8. The
            // Leave handler clears it with an empty string.
            parent_form.Para_Rang_Label("SPtn (1 - "+ptn_cnt.ToString()+")");

        }

        /// <summary>
        /// Disposes the designer components container when it is non-null, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Controller));
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_mode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_run = new System.Windows.Forms.RadioButton();
            this.rdo_rst = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.group_prog = new System.Windows.Forms.GroupBox();
            this.rdo_adv = new System.Windows.Forms.RadioButton();
            this.rdo_hold_on = new System.Windows.Forms.RadioButton();
            this.rdo_hold_off = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_str_ptn = new System.Windows.Forms.TextBox();
            this.group_fix = new System.Windows.Forms.GroupBox();
            this.cmb_svno = new System.Windows.Forms.ComboBox();
            this.fix_sv_lbl = new System.Windows.Forms.Label();
            this.rdo_prog = new System.Windows.Forms.RadioButton();
            this.rdo_fix = new System.Windows.Forms.RadioButton();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.group_prog.SuspendLayout();
            this.group_fix.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbl_mode
            // 
            this.lbl_mode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_mode, "lbl_mode");
            this.lbl_mode.Name = "lbl_mode";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_run);
            this.groupBox1.Controls.Add(this.rdo_rst);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdo_run
            // 
            resources.ApplyResources(this.rdo_run, "rdo_run");
            this.rdo_run.Name = "rdo_run";
            this.rdo_run.TabStop = true;
            this.rdo_run.UseVisualStyleBackColor = true;
            this.rdo_run.CheckedChanged += new System.EventHandler(this.rdo_run_CheckedChanged);
            // 
            // rdo_rst
            // 
            resources.ApplyResources(this.rdo_rst, "rdo_rst");
            this.rdo_rst.Name = "rdo_rst";
            this.rdo_rst.TabStop = true;
            this.rdo_rst.UseVisualStyleBackColor = true;
            this.rdo_rst.CheckedChanged += new System.EventHandler(this.rdo_rst_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.group_prog);
            this.groupBox2.Controls.Add(this.group_fix);
            this.groupBox2.Controls.Add(this.rdo_prog);
            this.groupBox2.Controls.Add(this.rdo_fix);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // group_prog
            // 
            this.group_prog.Controls.Add(this.rdo_adv);
            this.group_prog.Controls.Add(this.rdo_hold_on);
            this.group_prog.Controls.Add(this.rdo_hold_off);
            this.group_prog.Controls.Add(this.label3);
            this.group_prog.Controls.Add(this.txt_str_ptn);
            resources.ApplyResources(this.group_prog, "group_prog");
            this.group_prog.Name = "group_prog";
            this.group_prog.TabStop = false;
            // 
            // rdo_adv
            // 
            resources.ApplyResources(this.rdo_adv, "rdo_adv");
            this.rdo_adv.Name = "rdo_adv";
            this.rdo_adv.TabStop = true;
            this.rdo_adv.UseVisualStyleBackColor = true;
            // 
            // rdo_hold_on
            // 
            resources.ApplyResources(this.rdo_hold_on, "rdo_hold_on");
            this.rdo_hold_on.Name = "rdo_hold_on";
            this.rdo_hold_on.TabStop = true;
            this.rdo_hold_on.UseVisualStyleBackColor = true;
            // 
            // rdo_hold_off
            // 
            resources.ApplyResources(this.rdo_hold_off, "rdo_hold_off");
            this.rdo_hold_off.Name = "rdo_hold_off";
            this.rdo_hold_off.TabStop = true;
            this.rdo_hold_off.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_str_ptn
            // 
            resources.ApplyResources(this.txt_str_ptn, "txt_str_ptn");
            this.txt_str_ptn.Name = "txt_str_ptn";
            this.txt_str_ptn.Enter += new System.EventHandler(this.txt_str_ptn_Enter);
            this.txt_str_ptn.Leave += new System.EventHandler(this.txt_str_ptn_Leave);
            // 
            // group_fix
            // 
            this.group_fix.Controls.Add(this.cmb_svno);
            this.group_fix.Controls.Add(this.fix_sv_lbl);
            resources.ApplyResources(this.group_fix, "group_fix");
            this.group_fix.Name = "group_fix";
            this.group_fix.TabStop = false;
            // 
            // cmb_svno
            // 
            this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_svno.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            // 
            // fix_sv_lbl
            // 
            resources.ApplyResources(this.fix_sv_lbl, "fix_sv_lbl");
            this.fix_sv_lbl.Name = "fix_sv_lbl";
            // 
            // rdo_prog
            // 
            resources.ApplyResources(this.rdo_prog, "rdo_prog");
            this.rdo_prog.Name = "rdo_prog";
            this.rdo_prog.TabStop = true;
            this.rdo_prog.UseVisualStyleBackColor = true;
            this.rdo_prog.CheckedChanged += new System.EventHandler(this.rdo_prog_CheckedChanged);
            // 
            // rdo_fix
            // 
            resources.ApplyResources(this.rdo_fix, "rdo_fix");
            this.rdo_fix.Name = "rdo_fix";
            this.rdo_fix.TabStop = true;
            this.rdo_fix.UseVisualStyleBackColor = true;
            this.rdo_fix.CheckedChanged += new System.EventHandler(this.rdo_fix_CheckedChanged);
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
            // SRS10A_Controller
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbl_mode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Controller";
            this.Load += new System.EventHandler(this.FP93_Controller_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.group_prog.ResumeLayout(false);
            this.group_prog.PerformLayout();
            this.group_fix.ResumeLayout(false);
            this.group_fix.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private IContainer components;
        private Label label1;
        private Label lbl_mode;
        private GroupBox groupBox1;
        private RadioButton rdo_run;
        private RadioButton rdo_rst;
        private GroupBox groupBox2;
        private GroupBox group_fix;
        private Label label3;
        private TextBox txt_str_ptn;
        private Label fix_sv_lbl;
        private RadioButton rdo_prog;
        private RadioButton rdo_fix;
        private GroupBox group_prog;
        private RadioButton rdo_adv;
        private RadioButton rdo_hold_on;
        private RadioButton rdo_hold_off;
        private Button btn_ok;
        private Button btn_cancel;
        private ComboBox cmb_svno;
    }
}
