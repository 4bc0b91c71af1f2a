/*
 * Switches a connected controller between fixed and program operation and, in program operation,
 * between reset and run, with hold and advance commands while running. Reading decodes a status
 * word at 288. When the selected machine type has op flag bit 0x200000, it also reads a mode word
 * at 1408 that marks run, hold or advance as externally driven. The load handler maps these values
 * onto the combo and radio buttons, locking or greying the externally driven ones. The OK handler
 * copies the choices into fields, and Writing sends them to 2048, 400, 401 and 402, skipping each
 * write whose di_ flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace priroza
{

    public class MR13_Controller : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.RadioButton rdo_rst;
        private System.Windows.Forms.RadioButton rdo_run;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label lbl_mode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox group_prog;
        private System.Windows.Forms.RadioButton rdo_adv;
        private System.Windows.Forms.RadioButton rdo_hold_on;
        private System.Windows.Forms.RadioButton rdo_hold_off;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmb_prog;

        /// <summary>
        /// Decoded from the word at 288, each 0 or 1: bit 0 gives run_rst, bit 15 fix_prog and bit
        /// 1 hold_flg.
        /// </summary>
        int run_rst;
        int fix_prog;
        int hold_flg;
        short stp;

        /// <summary>
        /// Each is set only when the word at 1408 equals its DI_MR13MODE value, so at most one is
        /// true; they start false and Reading never clears them.
        /// </summary>
        bool di_run=false;
        bool di_hld=false;
        bool di_adv=false;

        /// <summary>
        /// Filled by btn_ok_Click for Writing: rst_chk is 1 for run and 0 for reset, hld_chk is 1
        /// for hold on, and prog_mod is the combo index.
        /// </summary>
        bool run_chk;
        bool adv_chk;
        short rst_chk;
        short hld_chk;
        short prog_mod;

        /// <summary>
        /// Values compared with the word at 1408; DI_NON and DI_FLW set no flag.
        /// </summary>
        enum DI_MR13MODE
        {
            DI_NON = 0,
            DI_FLW = 1,
            DI_RUN = 2,
            DI_HLD = 3,
            DI_ADV = 4
        };

        public MR13_Controller()
        {
            InitializeComponent();
        }

        public MR13_Controller(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] data = new short[10];
            UInt32 ret;

            ret = Read_data(288, ref data[0], 0, true, false, false, 1);
            if (ret != 0) return;

            // data[0] is a short, so bit 15 makes it negative, but sign extension keeps bit 15 set
            // for the int mask. Example: 0x8001 gives fix_prog 1, run_rst 1, hold_flg 0.
            if ((data[0] & 0x8000) == 0x8000) fix_prog = 1;
            else fix_prog = 0;

            if ((data[0] & 0x0001) == 0x0001) run_rst = 1;
            else run_rst = 0;

            if ((data[0] & 0x0002) == 0x0002) hold_flg = 1;
            else hold_flg = 0;

            ret = Read_data(2178, ref stp, 0, true, false, false, 1);
            if (ret != 0) return;

            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000) != 0)
            {
                ret = Read_data(1408, ref data[0], 0, true, false, false, 1);
                if (ret != 0) return;
                if (data[0] == (short)DI_MR13MODE.DI_RUN) di_run = true;
                if (data[0] == (short)DI_MR13MODE.DI_HLD) di_hld = true;
                if (data[0] == (short)DI_MR13MODE.DI_ADV) di_adv = true;
            }
        }

        /// <summary>
        /// Index 0 sends only a 0 to 2048 and ignores the result. Any failed write stops the rest.
        /// Example: run with advance chosen and no di_ flags writes 1 to 2048, 1 to 400, 0 to 401
        /// and then 1 to 402. hld_chk is 0 because advance and hold on share one group, so only one
        /// of them can be checked.
        /// </summary>
        public override void Writing()
        {
            UInt32 ret;

            if (prog_mod == 1)
            {
                ret = Write_data(2048, (short)1, true, false);// J02サービス指示
                if (ret != 0) return;

                if (!di_run)
                {//運転状態切り替え
                    ret = Write_data(400, (short)rst_chk, true, false);
                    if (ret != 0) return;
                    // Blocks the calling thread 500 ms before the hold write; the hold write is
                    // followed by 200 ms.
                    System.Threading.Thread.Sleep(500);
                }

                if (run_chk == true)
                {
                    if (!di_hld)
                    {//ホールド状態切り替え
                        ret = Write_data(401, (short)hld_chk, true, false);
                        if (ret != 0) return;
                        System.Threading.Thread.Sleep(200);
                    }

                    if (di_adv == false && adv_chk == true)
                    {//アドバンス指示
                        ret = Write_data(402, (short)1, true, false);
                        if (ret != 0) return;
                    }
                }
            }
            else Write_data(2048, (short)0, true, false);// J02サービス指示
        }

        /// <summary>
        /// Setting Checked below fires the radio CheckedChanged handlers; the Enabled assignments
        /// that follow each setting decide the final state.
        /// </summary>
        private void MR13_Controller_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            string lbl_data;
            if (fix_prog == 1)
            {
                lbl_data = Properties.Resources.MSG_PROG;
                cmb_prog.SelectedIndex = 1;

                if (run_rst == 1)
                {
                    rdo_run.Checked = true;
                    rdo_rst.Checked = false;

                    lbl_data += Properties.Resources.MSG__RUN;
                    rdo_hold_off.Enabled = true;
                    rdo_hold_on.Enabled = true;
                    rdo_adv.Enabled = true;

                    // An external hold only greys the hold buttons. They stay enabled and
                    // selectable, but Writing then skips address 401.
                    if (di_hld)
                    {
                        rdo_hold_off.ForeColor = SystemColors.ControlDark;
                        rdo_hold_on.ForeColor = SystemColors.ControlDark;
                    }

                    if (di_adv == true)
                    {
                        rdo_adv.Enabled = false;
                    }
                }
                else
                {
                    rdo_run.Checked = false;
                    rdo_rst.Checked = true;

                    lbl_data += Properties.Resources.MSG__RST;
                    rdo_hold_off.Enabled = false;
                    rdo_hold_on.Enabled = false;
                    rdo_adv.Enabled = false;
                }
            }
            else
            {
                rdo_run.Checked = false;
                rdo_rst.Checked = true;

                lbl_data = Properties.Resources.MSG_FIX;
                cmb_prog.SelectedIndex = 0;
                groupBox1.Enabled = false;
            }

            // With run driven externally, the run/reset choice is locked; Writing skips address
            // 400 in that case.
            if (di_run)
            {
                rdo_rst.Enabled = false;
                rdo_run.Enabled = false;
            }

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

            lbl_mode.Text = lbl_data;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            run_chk = rdo_run.Checked;
            adv_chk = rdo_adv.Checked;

            if (rdo_rst.Checked == true)
            {
                rst_chk = 0;
            }
            else
            {
                rst_chk = 1;
            }

            if (rdo_hold_on.Checked == true)
            {
                hld_chk = 1;
            }
            else
            {
                hld_chk = 0;
            }

            prog_mod = (short)cmb_prog.SelectedIndex;
            ComExec(1, true);
        }

        private void rdo_rst_CheckedChanged(object sender, EventArgs e)
        {
            rdo_adv.Enabled = false;
            rdo_hold_off.Enabled = false;
            rdo_hold_on.Enabled = false;
        }

        /// <summary>
        /// Runs on every Checked change of rdo_run, including unchecking, not only when it becomes
        /// checked. It reapplies the load handler's rules for external hold and advance.
        /// </summary>
        private void rdo_run_CheckedChanged(object sender, EventArgs e)
        {
            rdo_adv.Enabled = true;
            rdo_hold_off.Enabled = true;
            rdo_hold_on.Enabled = true;

            if (di_hld)
            {
                rdo_hold_off.ForeColor = SystemColors.ControlDark;
                rdo_hold_on.ForeColor = SystemColors.ControlDark;
            }
            if (di_adv == true)
            {
                rdo_adv.Enabled = false;
            }
        }

        /// <summary>
        /// Index 0 disables the whole run/hold group. Index 1 enables it and reapplies the external
        /// hold and advance rules, without checking whether run is selected.
        /// </summary>
        private void cmb_prog_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmb_prog.SelectedIndex == 0)
            {
                groupBox1.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
                if (di_hld)
                {
                    rdo_hold_off.ForeColor = SystemColors.ControlDark;
                    rdo_hold_on.ForeColor = SystemColors.ControlDark;
                }
                if (di_adv == true)
                {
                    rdo_adv.Enabled = false;
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR13_Controller));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.rdo_rst = new System.Windows.Forms.RadioButton();
            this.rdo_run = new System.Windows.Forms.RadioButton();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_mode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.group_prog = new System.Windows.Forms.GroupBox();
            this.rdo_adv = new System.Windows.Forms.RadioButton();
            this.rdo_hold_on = new System.Windows.Forms.RadioButton();
            this.rdo_hold_off = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmb_prog = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.group_prog.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // rdo_rst
            // 
            resources.ApplyResources(this.rdo_rst, "rdo_rst");
            this.rdo_rst.Name = "rdo_rst";
            this.rdo_rst.TabStop = true;
            this.rdo_rst.UseVisualStyleBackColor = true;
            this.rdo_rst.CheckedChanged += new System.EventHandler(this.rdo_rst_CheckedChanged);
            // 
            // rdo_run
            // 
            resources.ApplyResources(this.rdo_run, "rdo_run");
            this.rdo_run.Name = "rdo_run";
            this.rdo_run.TabStop = true;
            this.rdo_run.UseVisualStyleBackColor = true;
            this.rdo_run.CheckedChanged += new System.EventHandler(this.rdo_run_CheckedChanged);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lbl_mode
            // 
            this.lbl_mode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_mode, "lbl_mode");
            this.lbl_mode.Name = "lbl_mode";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.group_prog);
            this.groupBox1.Controls.Add(this.rdo_run);
            this.groupBox1.Controls.Add(this.rdo_rst);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // group_prog
            // 
            this.group_prog.Controls.Add(this.rdo_adv);
            this.group_prog.Controls.Add(this.rdo_hold_on);
            this.group_prog.Controls.Add(this.rdo_hold_off);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmb_prog);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmb_prog
            // 
            this.cmb_prog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_prog.FormattingEnabled = true;
            this.cmb_prog.Items.AddRange(new object[] {
            resources.GetString("cmb_prog.Items"),
            resources.GetString("cmb_prog.Items1")});
            resources.ApplyResources(this.cmb_prog, "cmb_prog");
            this.cmb_prog.Name = "cmb_prog";
            this.cmb_prog.SelectionChangeCommitted += new System.EventHandler(this.cmb_prog_SelectionChangeCommitted);
            // 
            // MR13_Controller
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_mode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR13_Controller";
            this.Load += new System.EventHandler(this.MR13_Controller_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.group_prog.ResumeLayout(false);
            this.group_prog.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
