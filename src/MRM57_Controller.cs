/*
 * A run/reset and fixed/program control dialog for the selected controller. Reading decodes the
 * status word at 288 into fix_prog, run_rst and hold_flg. It scans digital-input assignment words
 * to set di_* flags, which lock the controls those inputs take over. It then reads the SV number
 * and, on machines with program operation, the stored pattern and the pattern count. Load turns
 * these into radio-button states and enables, and OK copies the chosen states into the *_chk
 * fields before ComExec(1, true). Writing re-reads the live status at 0x120 and writes in a set
 * order: reset first, then fixed/program settings, then run, then hold/advance.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using priroza;

namespace priroza
{
    public class MRM57_Controller : BaseSetForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_mode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdo_run;
        private System.Windows.Forms.RadioButton rdo_rst;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox group_fix;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_str_ptn;
        private System.Windows.Forms.Label fix_sv_lbl;
        private System.Windows.Forms.RadioButton rdo_prog;
        private System.Windows.Forms.RadioButton rdo_fix;
        private System.Windows.Forms.GroupBox group_prog;
        private System.Windows.Forms.RadioButton rdo_adv;
        private System.Windows.Forms.RadioButton rdo_hold_on;
        private System.Windows.Forms.RadioButton rdo_hold_off;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cmb_svno;

        /// <summary>
        /// True only when op flag bit 18 is set. When false, Load disables the program radio and
        /// the program group.
        /// </summary>
        private bool prg_op;
        /// <summary>
        /// run_rst, fix_prog and hold_flg each hold 0 or 1, decoded from single bits of the word at
        /// 288.
        /// </summary>
        private int run_rst;

        private int fix_prog;

        private short str_ptn;
        /// <summary>
        /// The highest stored pattern number. It is the upper bound for txt_str_ptn and the 1-based
        /// row selector of both address tables.
        /// </summary>
        private short ptn_cnt;

        private int hold_flg;
        private short svno;

        /// <summary>
        /// Reading only ever sets these flags to true; nothing in this class sets them back to
        /// false. Each true flag disables or skips the matching control or write.
        /// </summary>
        private bool di_str;
        private bool di_run;
        private bool di_hld;
        private bool di_adv;
        private bool di_esv;
        private bool di_prog;

        /// <summary>
        /// A snapshot of the radio buttons taken in btn_ok_Click, which Writing uses in place of
        /// the live controls.
        /// </summary>
        private bool run_chk;
        private bool prog_chk;
        private bool fix_chk;
        private bool adv_chk;

        /// <summary>
        /// rst_chk is 0 when Reset is chosen and 1 otherwise. hld_chk is 1 when Hold On is chosen.
        /// </summary>
        private short rst_chk;
        private short hld_chk;

        /// <summary>
        /// Assignment codes compared against the digital-input words. Only RUN1, RUN2, ESV2, PROG,
        /// HLD, ADV, PTN2 and PTN3 affect a flag.
        /// </summary>
        private enum DI_10AMODE : int
        {
            DI_NON = 0,
            DI_RUN1 = 1,
            DI_RUN2 = 2,
            DI_MAN = 3,
            DI_AT = 4,
            DI_ESV2 = 5,
            DI_ACT1 = 6,
            DI_ACT2 = 7,
            DI_PROG = 8,
            DI_HLD = 9,
            DI_ADV = 10,
            DI_PTN2 = 11,
            DI_PTN3 = 12,
            DI_LRS = 13,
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_Controller));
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
            // MRM57_Controller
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
            this.Name = "MRM57_Controller";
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

        public MRM57_Controller()
        {
            InitializeComponent();
        }

        public MRM57_Controller(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        //overrideしているため、このメソッドを消してはいけない
        public override void Reading()
        {
            // Ten elements; the block reads below fill at most the first three.
            short[] st_swk = new short[10];
            int i;

            //ステータス読込
            if (Read_data(288, ref st_swk[0], 0, true, false, false, 1) != 0)
            {
                // A failed status read leaves every field at its default, so Load shows Fixed,
                // Reset and Hold Off.
                return;
            }

            //固定・プログラム
            if ((st_swk[0] & 0x8000) == 0x8000)
            {
                fix_prog = 1;
            }
            else
            {
                fix_prog = 0;
            }
            //RUN・RESET
            if ((st_swk[0] & 0x0001) == 0x0001)
            {
                run_rst = 1;
            }
            else
            {
                run_rst = 0;
            }
            //HLD・ADV
            if ((st_swk[0] & 0x0002) == 0x0002)
            {
                hold_flg = 1;
            }
            else
            {
                hold_flg = 0;
            }

            //DI対応
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u << 19) == (1u << 19))
            {
                // A count argument of 2 fills st_swk[0..2], which is why the loop runs three
                // times.
                if (Read_data(0x580, ref st_swk[0], 2, false, false, false, 1) == 0)
                {	//0x580~0x582
                    for (i = 0; i < 3; i++)
                    {
                        // Each word is tested against every code, so three words can set up to
                        // three different flags. RUN1 and RUN2 both map to di_run, and PTN2 and
                        // PTN3 both map to di_str.
                        if (st_swk[i] == (int)(DI_10AMODE.DI_RUN1))
                        {
                            di_run = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_RUN2))
                        {
                            di_run = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_ESV2))
                        {
                            di_esv = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_PROG))
                        {
                            di_prog = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_HLD))
                        {
                            di_hld = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_ADV))
                        {
                            di_adv = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_PTN2))
                        {
                            di_str = true;
                        }
                        if (st_swk[i] == (int)(DI_10AMODE.DI_PTN3))
                        {
                            di_str = true;
                        }
                    }
                }

                //CMP3-MB0
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001u) == (0x00000001u))
                {
                    if (Read_data(0x583, ref st_swk[0], 2, false, false, false, 1) == 0) {	//0x583~0x585
                        for (i = 0; i < 3; i++)
                        {
                            if (st_swk[i] == (int)(DI_10AMODE.DI_RUN1))
                            {
                                di_run = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_RUN2))
                            {
                                di_run = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_ESV2))
                            {
                                di_esv = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_PROG))
                            {
                                di_prog = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_HLD))
                            {
                                di_hld = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_ADV))
                            {
                                di_adv = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_PTN2))
                            {
                                di_str = true;
                            }
                            if (st_swk[i] == (int)(DI_10AMODE.DI_PTN3))
                            {
                                di_str = true;
                            }
                        }
                    }
                }
            }

            //SV番号読込
            if (Read_data(0x106, ref svno, 0, true, false, false, 1) != 0)
            {
                // If this read fails, prg_op, str_ptn and ptn_cnt are never set.
                return;
            }
            //RMCは下のifブロックに來てはならない
            if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg
                &0xA0000000u)==0xA0000000u){
                    di_esv = true;
                    return;
            }

            //プログラム運転時ストアドパターン読込
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u << 18) == 1u << 18)
            {
                prg_op = true;
                //ストアドパターン
                if (Read_data(0x802, ref str_ptn, 0, true, false, false, 1) != 0)
                {
                    return;
                }
                //最大使用可能パターン数(1～4)
                Read_data(0x818, ref ptn_cnt, 0, true, false, false, 1);
            }
        }

        //すべてのデータを書き込む
        public override void Writing()
        {
            short[] status = new short[10];
			short rst;
			short prg;

            // The live status is read again here, not taken from Reading, so the decisions below
            // follow the controller's state at write time.
            if (Read_data(0x120, ref status[0], 0, true, false, false, 1) != 0)
            {
                return;
            }

			// prg comes from bit 15 and rst from bit 0 of the live status.
			if ((status[0] & (1<<15)) == (1<<15)){
				prg = 1;
            }else{
				prg = 0;
			}

			if ((status[0] & 0x0001) == 0x0001){
				rst = 1;
            }else{
				rst = 0;
			}

            //Run/Reset
            if (!di_run && (rst_chk == 0))
            {
                if (Write_data(0x190, rst_chk, true, false) != 0)
                {
                    return;
                }
                Thread.Sleep(500);
                rst = 0;
            }
            //Fix/Prog
            if (fix_chk)
            {
                // The SV number is written only when no digital input has the ESV2 code.
                if(!di_esv){
                    if (Write_data(0x180, svno, true, false) != 0)
                    {
                        return;
                    }
                }
                // In the fixed branch, 1 goes to 0x800 only when the live status has bit 15 set
                // and no input has the PROG code.
                if (prg == 1)
                {
                    if (di_prog == false)
                    {
                        if (Write_data(0x800, (int)(1), true, false) != 0)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                // A controller that is still running does not get the pattern write.
                if (rst == 0)
                {
                    // The stored pattern is also skipped when an input has a PTN2 or PTN3 code.
                    if (!di_str)
                    {
                        if (Write_data(0x802, str_ptn, true, false) != 0)
                        {
                            return;
                        }
                    }
                }
                // In the program branch, 0 goes to 0x800 only when the live status has bit 15
                // clear.
                if (prg == 0)
                {
                    if (!di_prog)
                    {
                        if (Write_data(0x800, (int)(0), true, false) != 0)
                        {
                            return;
                        }
                    }
                }
            }
            // Run (rst_chk 1) is written only after the mode and pattern writes, then 500 ms pass.
            // When Reset was chosen, rst_chk was already written at the top.
            if (!di_run)
            {
                if (rst_chk == 1)
                {
                    if (Write_data(0x190, rst_chk, true, false) != 0)
                    {
                        return;
                    }
                    Thread.Sleep(500);
                }
            }
            //HLD/ADV
            if (run_chk && prog_chk)
            {
                if (Read_data(0x120, ref status[0], 0, true, false, false, 1) != 0)
                {
                    return;
                }

                if ((status[0] & 0x0001) == 0x0001)
                {	//Run
                    if (!di_hld)
                    {
                        // hld_chk (1 for hold, 0 otherwise) is written, followed by a 200 ms
                        // pause.
                        if (Write_data( 0x191, hld_chk, true, false) != 0)
                        {
                            return;
                        }
                        Thread.Sleep(200);
                    }

                    if (!di_adv)	//アドバンス可能
                    {	
                        // 0x192 is written only when Advance was chosen; nothing is written for it
                        // otherwise.
                        if(adv_chk){	//アドバンスに設定
                            if (Write_data(0x192, 1, true, false) != 0)
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // Every path that reaches the end waits 300 ms; early returns on a failed access skip
            // this pause.
            Thread.Sleep(300);
        }
		
        //ストアドパターンのエンドインデックス番号からステップ1のパラメータ
        //入力エリア先頭番地（文字列配列のように使用するために使用する）を
        //返す。運転パターンの使用数により戻り値は異なる
        public short get_stp_end_index(short str_inx)
        {
            short buf=0;
            short[,] adr = new short[,]{
                {0x882, 0, 0, 0},
                {0x882, 0x982, 0, 0},
                {0x882, 0x982, 0, 0},
                {0x882, 0x902, 0x982, 0xa02}
            };

            // ptn_cnt picks the row and str_inx the column, both 1-based. Example: ptn_cnt 4 and
            // str_inx 2 give 0x902, while ptn_cnt 2 and str_inx 2 give 0x982. A 0 entry marks an
            // unused column, and ptn_cnt or str_inx outside 1..4 throws IndexOutOfRangeException.
            buf = adr[ptn_cnt-1, str_inx-1];

            return buf;
        }

        //ストアドパターンのエンドインデックス番号からステップ1時間の
        //パラメータ入力アドレスを返す。運転パターンの使用数により
        //戻り値は異なる
        public short get_stp1_tim_adr(int str_inx)
        {
            short buf = 0;
            short[,] adr = new short[,]{
                {0x8a1, 0, 0, 0},
                {0x8a1, 0x9a1, 0, 0},
                {0x8a1, 0x9a1, 0, 0},
                {0x8a1, 0x921, 0x9a1, 0xa21}
            };

            // Same indexing as get_stp_end_index. Example: ptn_cnt 4 and str_inx 3 give 0x9a1,
            // which is 0x1f above the matching end-index entry 0x982.
            buf = adr[ptn_cnt-1, str_inx-1];

            return buf;
        }

        //パラメータフォームの起動
        private void FP93_Controller_Load(object sender, EventArgs e)
        {
            // The fields used below must be filled before the controls are set.
            ComExec(0, true);

            string tmp;
            // tmp builds the mode label text: the fixed or program message, then the run or reset
            // message.
            if (fix_prog == 1)
            {
                rdo_prog.Checked = true;
                rdo_fix.Checked = false;
                tmp = priroza.Properties.Resources.MSG_PROG;
            }
            else
            {
                rdo_prog.Checked = false;
                rdo_fix.Checked = true;
                tmp = priroza.Properties.Resources.MSG_FIX;
            }

            // A PROG input locks both mode radios.
            if (di_prog)
            {
                rdo_prog.Enabled = false;
                rdo_fix.Enabled = false;
            }
            if (di_str)
            {
                txt_str_ptn.Enabled = false;
            }
            if (run_rst == 1)
            {
                rdo_run.Checked = true;
                rdo_rst.Checked = false;
                tmp += priroza.Properties.Resources.MSG__RUN;
                // The hold and advance radios are enabled only for Run with Program. An HLD input
                // only greys their text and leaves them usable, while an ADV input disables
                // Advance.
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
                tmp += priroza.Properties.Resources.MSG__RST;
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

            // Advance is never checked at load; hold_flg 0 checks Hold Off.
            if (hold_flg == 1)
            {	//HOLD
                rdo_hold_on.Checked = true;
                rdo_hold_off.Checked = false;
                rdo_adv.Checked = false;
            }
            else
            {	//ADVANCE
                rdo_hold_on.Checked = false;
                rdo_hold_off.Checked = true;
                rdo_adv.Checked = false;
            }

            if (!prg_op)
            {	//プログラム無し
                rdo_prog.Enabled = false;
                group_prog.Enabled = false;
            }

            // Three entries with numbers 1..3, so index = svno - 1.
            for (int ctr1 = 0; ctr1 < 3; ctr1++)
            {
                cmb_svno.Items.Add((string)priroza.Properties.Resources.MSG_SV + (ctr1 + 1));
            }
            // Example: svno 2 selects index 1. svno 0 gives -1, which leaves nothing selected;
            // values above 3 throw.
            cmb_svno.SelectedIndex = (int)(svno - 1);

            lbl_mode.Text = tmp;

            txt_str_ptn.Text = str_ptn.ToString();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With nothing selected, the index is -1, so svno becomes 0.
            svno = (short)(cmb_svno.SelectedIndex + 1);

            // int.Parse throws on non-numeric text. txt_str_ptn_Leave normally rewrites the text
            // first.
            str_ptn = (short)int.Parse(txt_str_ptn.Text);

            run_chk = rdo_run.Checked;
            prog_chk = rdo_prog.Checked;
            fix_chk = rdo_fix.Checked;
            adv_chk = rdo_adv.Checked;

            // Any state other than Reset, including neither radio checked, gives rst_chk 1.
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


            ComExec(1, true);
        }

        private void rdo_fix_CheckedChanged(object sender, EventArgs e)
        {
            // With an ESV2 input, the SV selector stays disabled even inside the enabled fixed
            // group.
            if (di_esv)
            {
                cmb_svno.Enabled = false;
            }
            group_fix.Enabled = true;
            group_prog.Enabled = false;
        }

        private void rdo_prog_CheckedChanged(object sender, EventArgs e)
        {
            group_fix.Enabled = false;
            group_prog.Enabled = true;
        }

        private void rdo_rst_CheckedChanged(object sender, EventArgs e)
        {
            // Reset disables all three hold/advance radios.
            rdo_adv.Enabled = false;
            rdo_hold_off.Enabled = false;
            rdo_hold_on.Enabled = false;
        }

        private void rdo_run_CheckedChanged(object sender, EventArgs e)
        {
            // Run re-enables them and then applies the same HLD and ADV rules as Load.
            rdo_adv.Enabled = true;
            rdo_hold_off.Enabled = true;
            rdo_hold_on.Enabled = true;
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
        //ストアドパターン番号
        private void txt_str_ptn_Leave(object sender, EventArgs e)
        {
            int buf;
            // Non-numeric input falls back to the stored pattern. The value is then clamped into 1..ptn_cnt.
            if (!int.TryParse(txt_str_ptn.Text, out buf))
            {
                buf = str_ptn;
            }
            parent_form.vol_check(ref buf, 1, ptn_cnt);
            // text_change is called with 0 here and with 99 in the SV dialog.
            txt_str_ptn.Text = parent_form.text_change((short)buf, 0);
            parent_form.Para_Rang_Label("");
        }
        //ストアドパターン番号
        private void txt_str_ptn_Enter(object sender, EventArgs e)
        {
            // The upper limit shown is ptn_cnt, the same limit used in Leave.
            parent_form.Para_Rang_Label("SPtn (1 - " + ptn_cnt.ToString() + ")");
        }
		
    }
}
