/*
 * Dialog that shows and changes one controller's mode: fix or program, run or reset, hold,
 * advance, set value number and start pattern. Reading decodes device registers into the state
 * fields, and the Load handler, after ComExec(0, true), turns those fields into control states.
 * The OK handler copies the controls back into the fields before ComExec(1, true), and Writing
 * sends them in a fixed order. A flag set by Reading locks the matching control and makes Writing
 * skip that register.
 */
namespace priroza
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using priroza.Properties;

    public class FP33_Controller : BaseSetForm
    {
        private string type;
        /// <summary>
        /// These three hold 0 or 1, taken from bits 1, 2 and 0x8000 of register 0x120 in Reading.
        /// </summary>
        private int run_rst;
        private int fix_prog;
        private int hold_flg;
        /// <summary>
        /// Kept 1-based here; the combo box works with svno - 1.
        /// </summary>
        private short svno;
        private short str_ptn;
        private short ptn_cnt;
        /// <summary>
        /// Set by Reading when a code listed at register 0x580 matches; once set, each one disables
        /// its control in Load and skips its write in Writing.
        /// </summary>
        private bool di_str;
        private bool di_svno;
        private bool di_fix;
        private bool di_run;
        private bool di_hld;
        private bool di_adv;
        /// <summary>
        /// Snapshot of the controls taken in btn_ok_Click, which is read by Writing.
        /// </summary>
        private bool run_chk;
        private bool prog_chk;
        private bool fix_chk;
        private bool adv_chk;
        /// <summary>
        /// 0 when reset is chosen and 1 for run; it is written as the value to register 400.
        /// </summary>
        private short rst_chk;
        private short hld_chk;
        private IContainer components = null;
        private System.Windows.Forms.Label label1;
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

        public FP33_Controller()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The machine type name at the parent's selected index becomes the window title in the
        /// Load handler.
        /// </summary>
        public FP33_Controller(Priroza fm) : base(fm)
        {
            this.type = base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_type_name;
            this.InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Converts the combo's 0-based value back to 1-based, so a SelectedValue of 0 gives
            // svno 1. The text box has normally already been normalised by txt_str_ptn_Leave
            // before int.Parse runs here.
            this.svno = (short) (((short) this.cmb_svno.SelectedValue) + 1);
            this.str_ptn = (short) int.Parse(this.txt_str_ptn.Text);
            this.run_chk = this.rdo_run.Checked;
            this.prog_chk = this.rdo_prog.Checked;
            this.fix_chk = this.rdo_fix.Checked;
            this.adv_chk = this.rdo_adv.Checked;
            if (this.rdo_rst.Checked)
            {
                this.rst_chk = 0;
            }
            else
            {
                this.rst_chk = 1;
            }
            if (this.rdo_hold_on.Checked)
            {
                this.hld_chk = 1;
            }
            else
            {
                this.hld_chk = 0;
            }
            base.ComExec(1, true);
        }

        private void FP33_Controller_Load(object sender, EventArgs e)
        {
            string strTemp;
            // The fields tested below must already be set when this returns, since every control
            // state is derived from them.
            base.ComExec(0, true);
            if (this.fix_prog == 1)
            {
                this.rdo_prog.Checked = true;
                this.rdo_fix.Checked = false;
                // The mode label is built in parts, a fix or program text followed by a run or
                // reset text.
                strTemp = Resources.MSG_PROG;
            }
            else
            {
                this.rdo_prog.Checked = false;
                this.rdo_fix.Checked = true;
                strTemp = Resources.MSG_FIX;
            }
            if (this.di_fix)
            {
                this.rdo_prog.Enabled = false;
                this.rdo_fix.Enabled = false;
            }
            if (this.di_svno)
            {
                this.cmb_svno.Enabled = false;
            }
            if (this.di_str)
            {
                this.txt_str_ptn.Enabled = false;
            }
            // Setting Checked also fires the CheckedChanged handlers, which change which groups
            // are enabled; the branches below repeat that work so the result holds whichever
            // handler runs.
            if (this.run_rst == 1)
            {
                this.rdo_run.Checked = true;
                this.rdo_rst.Checked = false;
                strTemp = strTemp + Resources.MSG__RUN;
                if (this.rdo_prog.Checked)
                {
                    this.rdo_hold_off.Enabled = true;
                    this.rdo_hold_on.Enabled = true;
                    this.rdo_adv.Enabled = true;
                    // di_hld only greys the text of the hold buttons and leaves them clickable;
                    // Writing then skips the hold register.
                    if (this.di_hld)
                    {
                        this.rdo_hold_off.ForeColor = SystemColors.ControlDark;
                        this.rdo_hold_on.ForeColor = SystemColors.ControlDark;
                    }
                    if (this.di_adv)
                    {
                        this.rdo_adv.Enabled = false;
                    }
                }
            }
            else
            {
                this.rdo_run.Checked = false;
                this.rdo_rst.Checked = true;
                strTemp = strTemp + Resources.MSG__RST;
                if (this.rdo_prog.Checked)
                {
                    this.rdo_hold_off.Enabled = false;
                    this.rdo_hold_on.Enabled = false;
                    this.rdo_adv.Enabled = false;
                }
            }
            if (this.di_run)
            {
                this.rdo_rst.Enabled = false;
                this.rdo_run.Enabled = false;
            }
            if (this.hold_flg == 1)
            {
                this.rdo_hold_on.Checked = true;
                this.rdo_hold_off.Checked = false;
                this.rdo_adv.Checked = false;
            }
            else
            {
                this.rdo_hold_on.Checked = false;
                this.rdo_hold_off.Checked = true;
                this.rdo_adv.Checked = false;
            }
            // The combo must be filled before SelectedValue is set, or the 0-based value svno - 1
            // would match no item.
            base.parent_form.make_fp33svno_cmb(ref this.cmb_svno);
            this.cmb_svno.SelectedValue = (short) (this.svno - 1);
            this.lbl_mode.Text = strTemp;
            this.txt_str_ptn.Text = this.str_ptn.ToString();
            this.Text = this.type + "_Controller";
        }

        /// <summary>
        /// Besides layout from resources, this wires the CheckedChanged handlers of the four mode
        /// buttons, Enter and Leave on txt_str_ptn, and the Load handler. btn_ok carries
        /// DialogResult.OK, so the dialog closes after btn_ok_Click runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FP33_Controller));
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
            base.SuspendLayout();
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.lbl_mode.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_mode, "lbl_mode");
            this.lbl_mode.Name = "lbl_mode";
            this.groupBox1.Controls.Add(this.rdo_run);
            this.groupBox1.Controls.Add(this.rdo_rst);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.rdo_run, "rdo_run");
            this.rdo_run.Name = "rdo_run";
            this.rdo_run.TabStop = true;
            this.rdo_run.UseVisualStyleBackColor = true;
            this.rdo_run.CheckedChanged += new EventHandler(this.rdo_run_CheckedChanged);
            resources.ApplyResources(this.rdo_rst, "rdo_rst");
            this.rdo_rst.Name = "rdo_rst";
            this.rdo_rst.TabStop = true;
            this.rdo_rst.UseVisualStyleBackColor = true;
            this.rdo_rst.CheckedChanged += new EventHandler(this.rdo_rst_CheckedChanged);
            this.groupBox2.Controls.Add(this.group_prog);
            this.groupBox2.Controls.Add(this.group_fix);
            this.groupBox2.Controls.Add(this.rdo_prog);
            this.groupBox2.Controls.Add(this.rdo_fix);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.group_prog.Controls.Add(this.rdo_adv);
            this.group_prog.Controls.Add(this.rdo_hold_on);
            this.group_prog.Controls.Add(this.rdo_hold_off);
            this.group_prog.Controls.Add(this.label3);
            this.group_prog.Controls.Add(this.txt_str_ptn);
            resources.ApplyResources(this.group_prog, "group_prog");
            this.group_prog.Name = "group_prog";
            this.group_prog.TabStop = false;
            resources.ApplyResources(this.rdo_adv, "rdo_adv");
            this.rdo_adv.Name = "rdo_adv";
            this.rdo_adv.TabStop = true;
            this.rdo_adv.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rdo_hold_on, "rdo_hold_on");
            this.rdo_hold_on.Name = "rdo_hold_on";
            this.rdo_hold_on.TabStop = true;
            this.rdo_hold_on.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rdo_hold_off, "rdo_hold_off");
            this.rdo_hold_off.Name = "rdo_hold_off";
            this.rdo_hold_off.TabStop = true;
            this.rdo_hold_off.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.txt_str_ptn, "txt_str_ptn");
            this.txt_str_ptn.Name = "txt_str_ptn";
            this.txt_str_ptn.Enter += new EventHandler(this.txt_str_ptn_Enter);
            this.txt_str_ptn.Leave += new EventHandler(this.txt_str_ptn_Leave);
            this.group_fix.Controls.Add(this.cmb_svno);
            this.group_fix.Controls.Add(this.fix_sv_lbl);
            resources.ApplyResources(this.group_fix, "group_fix");
            this.group_fix.Name = "group_fix";
            this.group_fix.TabStop = false;
            this.cmb_svno.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_svno.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            resources.ApplyResources(this.fix_sv_lbl, "fix_sv_lbl");
            this.fix_sv_lbl.Name = "fix_sv_lbl";
            resources.ApplyResources(this.rdo_prog, "rdo_prog");
            this.rdo_prog.Name = "rdo_prog";
            this.rdo_prog.TabStop = true;
            this.rdo_prog.UseVisualStyleBackColor = true;
            this.rdo_prog.CheckedChanged += new EventHandler(this.rdo_prog_CheckedChanged);
            resources.ApplyResources(this.rdo_fix, "rdo_fix");
            this.rdo_fix.Name = "rdo_fix";
            this.rdo_fix.TabStop = true;
            this.rdo_fix.UseVisualStyleBackColor = true;
            this.rdo_fix.CheckedChanged += new EventHandler(this.rdo_fix_CheckedChanged);
            this.btn_ok.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.lbl_mode);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FP33_Controller";
            base.Load += new EventHandler(this.FP33_Controller_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.group_prog.ResumeLayout(false);
            this.group_prog.PerformLayout();
            this.group_fix.ResumeLayout(false);
            this.group_fix.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs whenever rdo_fix's state changes, checked or not, and always makes the fix group
        /// active and the program group inactive; rdo_prog_CheckedChanged does the reverse.
        /// </summary>
        private void rdo_fix_CheckedChanged(object sender, EventArgs e)
        {
            this.group_fix.Enabled = true;
            this.group_prog.Enabled = false;
        }

        private void rdo_prog_CheckedChanged(object sender, EventArgs e)
        {
            this.group_fix.Enabled = false;
            this.group_prog.Enabled = true;
        }

        /// <summary>
        /// Reset mode leaves hold and advance unusable, while rdo_run_CheckedChanged turns them
        /// back on unless their flags lock them.
        /// </summary>
        private void rdo_rst_CheckedChanged(object sender, EventArgs e)
        {
            this.rdo_adv.Enabled = false;
            this.rdo_hold_off.Enabled = false;
            this.rdo_hold_on.Enabled = false;
        }

        private void rdo_run_CheckedChanged(object sender, EventArgs e)
        {
            this.rdo_adv.Enabled = true;
            this.rdo_hold_off.Enabled = true;
            this.rdo_hold_on.Enabled = true;
            if (this.di_hld)
            {
                this.rdo_hold_off.ForeColor = SystemColors.ControlDark;
                this.rdo_hold_on.ForeColor = SystemColors.ControlDark;
            }
            if (this.di_adv)
            {
                this.rdo_adv.Enabled = false;
            }
        }

        private void txt_str_ptn_Enter(object sender, EventArgs e)
        {
            // Shows the allowed pattern range from ptn_cnt, for example "Ptn (1 -8)" when ptn_cnt
            // is 8.
            base.parent_form.Para_Rang_Label("Ptn (1 -" + this.ptn_cnt.ToString() + ")");
        }

        private void txt_str_ptn_Leave(object sender, EventArgs e)
        {
            // The typed text is converted to an int, then passed by ref to vol_check with bounds 1
            // and ptn_cnt, so it may be adjusted before being shown again and stored in str_ptn.
            int vol = base.parent_form.vol_change(this.txt_str_ptn.Text, 0);
            base.parent_form.vol_check(ref vol, 1, this.ptn_cnt);
            this.txt_str_ptn.Text = base.parent_form.text_change((short) vol, 0);
            this.str_ptn = (short) vol;
            base.parent_form.Para_Rang_Label("");
        }

        public override void Reading()
        {
            // Ten entries leave room for the second read, which inspects up to buf[6].
            short[] buf = new short[10];
            if (base.Read_data(0x120, ref buf[0], 0, true, false, false, 1) == 0)
            {
                // Bit 0x8000 gives fix_prog, where 1 shows as program in Load, bit 0 gives
                // run_rst, and bit 1 gives hold_flg.
                if ((buf[0] & 0x8000) == 0x8000)
                {
                    this.fix_prog = 1;
                }
                else
                {
                    this.fix_prog = 0;
                }
                if ((buf[0] & 1) == 1)
                {
                    this.run_rst = 1;
                }
                else
                {
                    this.run_rst = 0;
                }
                if ((buf[0] & 2) == 2)
                {
                    this.hold_flg = 1;
                }
                else
                {
                    this.hold_flg = 0;
                }
                byte num = 1;
                // When this option bit of the selected machine type is set, num becomes 6 and the
                // loop below checks buf[0] to buf[6]; otherwise it checks buf[0] and buf[1].
                if ((base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_op_flg & 0x2000000) == 0x2000000)
                {
                    num = (byte) (num + 5);
                }
                if (base.Read_data(0x580, ref buf[0], num, true, false, false, 1) == 0)
                {
                    for (int i = 0; i <= num; i++)
                    {
                        // The literals match DI_33MODE ordinals: 1 and 2 are DI_RUN1 and DI_RUN2,
                        // 4 is DI_HLD, 5 is DI_ADV, 6 is DI_FIX, 10 is DI_PTN3 and 11 is DI_SVN.
                        if (buf[i] == 6)
                        {
                            this.di_fix = true;
                        }
                        if (buf[i] == 11)
                        {
                            this.di_svno = true;
                        }
                        if (buf[i] == 10)
                        {
                            this.di_str = true;
                        }
                        if (buf[i] == 1)
                        {
                            this.di_run = true;
                        }
                        if (buf[i] == 2)
                        {
                            this.di_run = true;
                        }
                        if (buf[i] == 4)
                        {
                            this.di_hld = true;
                        }
                        if (buf[i] == 5)
                        {
                            this.di_adv = true;
                        }
                    }
                    // Each read runs only if the previous one returned 0, so one failure leaves
                    // the later fields with their earlier values.
                    if (base.Read_data(0x106, ref this.svno, 0, true, false, false, 1) == 0)
                    {
                        if (base.Read_data(0x802, ref this.str_ptn, 0, true, false, false, 1) == 0)
                        {
                            base.Read_data(0x818, ref this.ptn_cnt, 0, true, false, false, 1);
                        }
                    }
                }
            }
        }

        public override void Writing()
        {
            short buf = 0;
            short num2 = 0;
            short num3 = 0;
            // The current state is read again so that each write depends on what the device
            // reports now; num3 holds bit 0x8000 and num2 the run bit.
            if (base.Read_data(0x120, ref buf, 0, true, false, false, 1) == 0)
            {
                if ((buf & 0x8000) == 0x8000)
                {
                    num3 = 1;
                }
                else
                {
                    num3 = 0;
                }
                if ((buf & 1) == 1)
                {
                    num2 = 1;
                }
                else
                {
                    num2 = 0;
                }
                // Reset goes first, then mode settings, then run. For example, if the device is
                // running in program mode and reset plus a new pattern is chosen, 0 is written to
                // register 400, num2 becomes 0, and the pattern can then be written to 0x802.
                if (!this.di_run && (this.rst_chk == 0))
                {
                    // Any write that returns nonzero ends Writing at once, so no later register is
                    // touched.
                    if (base.Write_data(400, this.rst_chk, true, false) != 0)
                    {
                        return;
                    }
                    Thread.Sleep(500);
                    num2 = 0;
                }
                if (this.fix_chk)
                {
                    if (!this.di_svno && (base.Write_data(0x180, this.svno, true, false) != 0))
                    {
                        return;
                    }
                    // A 1 goes to 0x800 only when bit 0x8000 was set, the state that Load shows as
                    // program.
                    if ((num3 == 1) && (!this.di_fix && (base.Write_data(0x800, 1, true, false) != 0)))
                    {
                        return;
                    }
                }
                else
                {
                    // The start pattern is written only while the run bit reads clear, either as
                    // read above or after the reset write.
                    if ((num2 == 0) && (!this.di_str && (base.Write_data(0x802, this.str_ptn, true, false) != 0)))
                    {
                        return;
                    }
                    if ((num3 == 0) && (!this.di_fix && (base.Write_data(0x800, 0, true, false) != 0)))
                    {
                        return;
                    }
                }
                // Register 400 is decimal (0x190), beside 0x191 and 0x192 below; run is sent only
                // after the mode and set values have been written.
                if (!this.di_run && (this.rst_chk == 1))
                {
                    if (base.Write_data(400, this.rst_chk, true, false) != 0)
                    {
                        return;
                    }
                    Thread.Sleep(500);
                }
                if (this.run_chk && this.prog_chk)
                {
                    // The run bit is read again after the run write and its 500 ms pause, and hold
                    // and advance are sent only if it is set.
                    if (base.Read_data(0x120, ref buf, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if ((buf & 1) == 1)
                    {
                        if (!this.di_hld)
                        {
                            if (base.Write_data(0x191, this.hld_chk, true, false) != 0)
                            {
                                return;
                            }
                            Thread.Sleep(200);
                        }
                        if (!this.di_adv && this.adv_chk)
                        {
                            base.Write_data(0x192, 1, true, false);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Values start at 0 with DI_NON, so the codes compared in Reading match these ordinals,
        /// such as DI_FIX = 6 and DI_SVN = 11.
        /// </summary>
        private enum DI_33MODE
        {
            DI_NON,
            DI_RUN1,
            DI_RUN2,
            DI_RST,
            DI_HLD,
            DI_ADV,
            DI_FIX,
            DI_MAN,
            DI_LRS,
            DI_KLK,
            DI_PTN3,
            DI_SVN,
            DI_ACT1,
            DI_ACT2,
            DI_REM
        }
    }
}
