/*
 * Dialog that reads the device's run/reset, fixed/program, hold and advance state through
 * Read_data, shows it, and writes the user's choices back with Write_data. On Load, ComExec(0,
 * true), marked Reading, fills the shared fields: status bits, fixed SV and its limits, start
 * pattern, pattern count and the di_* lock flags. Load then sets the controls from those fields.
 * The CheckedChanged handlers enable or disable groups, and the Enter/Leave handlers check typed
 * values. OK copies the controls back into the same fields, then ComExec(1, true), marked Writing,
 * rereads the status word and sends commands in a fixed order with pauses between them.
 */
namespace priroza {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

//
// SR23,FP23 Controller
//
	public class FP23_Controller : SR23_Form
	{
		private Button btn_cancel;
		private Button btn_ok;
		private IContainer components;
		/// <summary>
		/// version_info becomes 1 and PTN_INI_MAX drops to 10 when Reading finds low byte 0x41 at
		/// 0x44; PTN_INI_MAX feeds the pattern count bound.
		/// </summary>
		public short version_info;
		private Label lbl_mode;
		private Label label1;
		public short PTN_INI_MAX = 20;
		/// <summary>
		/// Status bits decoded from word 0x120 by Reading: run_rst is bit 0, hold_flg is bit 1 and
		/// fix_prog is bit 15. Load turns them into radio states.
		/// </summary>
		private int run_rst = 0;
		private int fix_prog = 0;
		private int hold_flg = 0;
		private short fix_sv = 0;
		private short str_ptn = 0;
		private short str_stp = 0;
		private short ptn_cnt = 0;
		/// <summary>
		/// Snapshot of the dialog choices taken in btn_ok_Click for Writing. rst_chk is 0 for reset
		/// and 1 for run, and hld_chk is 1 for hold on.
		/// </summary>
		private bool run_chk;
		private bool prog_chk;
		private bool fix_chk;
		private bool adv_chk;
		private short rst_chk;
		private short hld_chk;
		/// <summary>
		/// Reading sets these true when an assignment word carries the matching function code and
		/// never clears them. They lock the matching controls in Load and make Writing skip the
		/// matching registers.
		/// </summary>
		private bool di_str = false;
		private bool di_fix = false;
		private bool di_run = false;
		private bool di_hld = false;
		private bool di_adv = false;
		private GroupBox groupBox2;
		private GroupBox group_prog;
		private RadioButton rdo_adv;
		private RadioButton rdo_hold_on;
		private RadioButton rdo_hold_off;
		private Label label3;
		private TextBox txt_str_ptn;
		private GroupBox group_fix;
		private Label fix_sv_lbl;
		private TextBox txt_fix_sv;
		private RadioButton rdo_prog;
		private RadioButton rdo_fix;
		private RadioButton rdo_rst;
		private RadioButton rdo_run;
		private GroupBox groupBox1;
		public FP23_Controller() {
			InitializeComponent();
		}

		public FP23_Controller(Priroza fm)
			: base(fm) {
			InitializeComponent();
		}

		public override void Reading() {
			// Ten slots serve every multi-word read below; the largest, at 0x580, uses indices 0
			// through 9.
			var arr = new Int16[10];
			// Each failed Read_data returns at once, leaving the fields read after it at their
			// previous values.
			if (Read_data(0x44, ref arr[0] , 0) != 0) return;
			if ((arr[0] & 0xff) == 0x41)
			{
				version_info = 1;
				PTN_INI_MAX = 10;
			}
			else
			{
				version_info = 0;
			}
			if (Read_data(0x60, ref io_mode) != 0) return;
			// Last index of the assignment table read from 0x580: 3 normally, or 9 when op flag
			// 0x400 is set. The loop runs 0..el_cnt inclusive, so it covers 4 or 10 entries.
			byte el_cnt = 3;
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x400) == 0x400)
			{
				el_cnt += 6;
			}
			if (Read_data(0x580, ref arr[0], el_cnt) != 0) {
				return;
			}
			Int16 io_tmp = 0;
			for (int i = 0; i <= el_cnt; i++)
			{
				// The low byte is the function code tested here, and the high byte is compared
				// with 2 and with m_sub - 1; either match sets the flag. Example: 0x0205 has code
				// 0x05 and high byte 2, so di_fix becomes true.
				if (((arr[i] & 0xff) == 0x08) ||
					((arr[i] & 0xff) == 0x09) ||
					((arr[i] & 0xff) == 0x0a) ||
					((arr[i] & 0xff) == 0x0b))
				{
					io_tmp = (Int16)(arr[i] >> 8);
					if (io_tmp == 2)
					{
						di_str = true;
					}
					if (io_tmp == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
					{
						di_str = true;
					}
				}
				if ((arr[i] & 0xff) == 0x05)
				{
					io_tmp = (Int16)(arr[i] >> 8);
					if (io_tmp == 2)
					{
						di_fix = true;
					}
					if (io_tmp == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
					{
						di_fix = true;
					}
				}
				if ((arr[i] & 0xff) == 0x01)		// RUN0
				{
					io_tmp = (Int16)(arr[i] >> 8);
					if (io_tmp == 2)
					{
						di_run = true;
					}
					if (io_tmp == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
					{
						di_run = true;
					}
				}
				if ((arr[i] & 0xff) == 0x03)		// HLD0
				{
					io_tmp = (Int16)(arr[i] >> 8);
					if (io_tmp == 2)
					{
						di_hld = true;
					}
					if (io_tmp == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
					{
						di_hld = true;
					}
				}
				if ((arr[i] & 0xff) == 0x04)		// ADV0
				{
					io_tmp = (Int16)(arr[i] >> 8);
					if (io_tmp == 2)
					{
						di_adv = true;
					}
					if (io_tmp == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
					{
						di_adv = true;
					}
				}
			}
			// Writing rereads this same status word live rather than trusting these copies.
			if (Read_data(0x120, ref arr[0]) != 0) return;
			if ((arr[0] & 0x8000) == 0x8000)
			{
				fix_prog = 1;
			}
			else
			{
				fix_prog = 0;
			}
			if ((arr[0] & 0x0001) == 0x0001)
			{
				run_rst = 1;
			}
			else
			{
				run_rst = 0;
			}
			if ((arr[0] & 0x0002) == 0x0002)
			{
				hold_flg = 1;
			}
			else
			{
				hold_flg = 0;
			}
			if (Read_data(0x300, ref fix_sv) != 0) return;
			// Count 1 fills arr[0] and arr[1], which become the lower and upper limits used when
			// the fix SV text box is checked.
			if (Read_data(0x30A, ref arr[0] , 1) != 0) return;
			sv_l = arr[0];
			sv_h = arr[1];
			if (Read_data(0x802, ref str_ptn) != 0) return;
			if (Read_data(0x813, ref ptn_cnt) != 0) return;
			// ptn_cnt becomes the upper bound for the start pattern. At or above IOMD_2IN1OUTD
			// with m_sub 2, it is PTN_INI_MAX minus the value read (20 - 5 = 15). With any other
			// m_sub it stays as read. Below that mode it is PTN_INI_MAX.
			if (io_mode >= parent_form.IOMD_2IN1OUTD)
			{
				if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
				{
					ptn_cnt = (short)(PTN_INI_MAX - ptn_cnt);
					return;
				}
			}
			else
			{
				ptn_cnt = PTN_INI_MAX;
			}
		}

		/// <summary>
		/// Works from the fields set in btn_ok_Click and from the live status word. Every failed
		/// write except the last one stops the writes that follow it.
		/// </summary>
		public override void Writing() {
			Int16 str_data = 0;
			Int16 rst_data = 0;
			Int16 fix_data = 0;
			if (Read_data(0x120, ref str_data) != 0)
			{
				return;
			}
			// fix_data 1 means the device reports program mode (bit 15), and rst_data 1 means run
			// (bit 0).
			if ((str_data & 0x8000) == 0x8000)
			{
				fix_data = 1;
			}
			else
			{
				fix_data = 0;
			}
			if ((str_data & 0x0001) == 0x0001)
			{
				rst_data = 1;
			}
			else
			{
				rst_data = 0;
			}
			// Reset chosen: write 0 to 0x190, wait 500 ms, then treat the device as reset so the
			// start pattern may be written below.
			if (rst_chk == 0)
			{
				if (Write_data(0x190, rst_chk) != 0)
				{
					return;
				}
				System.Threading.Thread.Sleep(500);
				rst_data = 0;
			}
			// Fixed mode chosen: send the SV, and write 1 to 0x800 only if the device was in
			// program mode.
			if (fix_chk)
			{
				if (Write_data(0x300, fix_sv) != 0)
				{
					return;
				}
				if (fix_data == 1)
				{
					if (Write_data(0x800, 1) != 0)
					{
						return;
					}
				}
			}
			else
			{
				// Program mode chosen: the start pattern goes out only while reset and not locked
				// by di_str. Leaving fixed mode writes 0 to 0x190, waits, then writes 0 to 0x800,
				// unless di_fix locks it.
				if (rst_data == 0)
				{
					if (!di_str)
					{
						if (Write_data(0x802, str_ptn) != 0)
						{
							return;
						}
					}
				}
				if (fix_data == 0)
				{
					if (!di_fix)
					{
						if (Write_data(0x190, 0) != 0)
						{
							return;
						}
						System.Threading.Thread.Sleep(500);
						if (Write_data(0x800, 0) != 0)
						{
							return;
						}
					}
				}
			}
			// Run chosen: write the text box pattern to 0x900, read 0x902 into str_stp, and write
			// 1 to 0x190 only when str_stp is at least 1.
			if (rst_chk == 1)
			{
				int str_ptn_i = parent_form.vol_change(txt_str_ptn.Text, 0);
				if (Write_data(0x900, (Int16)str_ptn_i) != 0)
				{
					return;
				}
				if (Read_data(0x902 , ref str_stp) != 0)
				{
					return;
				}
				if (str_stp >= 1)
				{
					if (Write_data(0x190, rst_chk) != 0)
					{
						return;
					}
					System.Threading.Thread.Sleep(500);
				}
			}
			// Hold and advance are sent only for run plus program. The result of the advance write
			// is not checked.
			if (run_chk && prog_chk)
			{
				if (!di_hld)
				{
					if (Write_data(0x191, hld_chk) != 0)
					{
						return;
					}
					System.Threading.Thread.Sleep(200);
				}
				if (!di_adv)
				{
					if (adv_chk)
					{
						Write_data(0x192, 1);
					}
				}
			}
		}

		/// <summary>
		/// Setting Checked raises the CheckedChanged handlers, which ignore the new state and only
		/// toggle Enabled. The Enabled lines here run after those handlers, so they take effect.
		/// </summary>
		private void FP23_Controller_Load(object sender, EventArgs e)
		{
			string lbl_txt;
			ComExec(0, true);	// Reading
			if (fix_prog == 1)
			{
				rdo_prog.Checked = true;
				rdo_fix.Checked = false;
				lbl_txt = Properties.Resources.MSG_PROG;
			}
			else
			{
				rdo_prog.Checked = false;
				rdo_fix.Checked = true;
				lbl_txt = Properties.Resources.MSG_FIX;
			}
			if (di_fix)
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
				lbl_txt += Properties.Resources.MSG__RUN;
				if (rdo_prog.Checked)
				{
					rdo_hold_off.Enabled = true;
					rdo_hold_on.Enabled = true;
					rdo_adv.Enabled = true;
					// With di_hld set, the hold buttons stay enabled but are drawn dimmed; Writing
					// skips 0x191 in that case.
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
				lbl_txt += Properties.Resources.MSG__RST;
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
			lbl_mode.Text = lbl_txt;
			// The value is shown with m_disp_dp decimals; for example, 2 gives format F2.
			txt_fix_sv.Text = parent_form.vol_dp_change(parent_form.m_sel_index, fix_sv, 99).ToString("F"+ parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
			txt_str_ptn.Text = str_ptn.ToString();
		}

		/// <summary>
		/// Int32.Parse throws on text that is not an integer, and the Int16 cast truncates larger
		/// values. All radio states are copied before ComExec(1, true) runs.
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			fix_sv = (Int16)(Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_fix_sv.Text, 99)));
			str_ptn = (Int16)(Int32.Parse(txt_str_ptn.Text));
			run_chk = rdo_run.Checked;
			prog_chk = rdo_prog.Checked;
			fix_chk = rdo_fix.Checked;
			adv_chk = rdo_adv.Checked;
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
			ComExec(1, true);	// Writing
		}

		/// <summary>
		/// Fixed and program each enable only their own group.
		/// </summary>
		private void rdo_fix_CheckedChanged(object sender, EventArgs e)
		{
			group_fix.Enabled = true;
			group_prog.Enabled = false;
		}

		private void rdo_prog_CheckedChanged(object sender, EventArgs e)
		{
			group_fix.Enabled = false;
			group_prog.Enabled = true;
		}

		/// <summary>
		/// Reset disables hold and advance. Run re-enables them, then applies the same di_hld
		/// dimming and di_adv lock as Load.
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
		/// Parses with setting 99, then checks the value against sv_l..sv_h from 0x30A through
		/// vol_check, which can change sv_i by ref. It rewrites the text and clears the range hint
		/// shown on Enter.
		/// </summary>
		private void txt_fix_sv_Leave(object sender, EventArgs e)
		{
			int sv_i = parent_form.vol_change(txt_fix_sv.Text, 99);
			parent_form.vol_check(ref sv_i, sv_l, sv_h);
			txt_fix_sv.Text = parent_form.text_change((Int16)sv_i, 99);
			parent_form.Para_Rang_Label("");
		}

		private void txt_fix_sv_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("SV (" + sv_l.ToString() + " - " + sv_h.ToString() + " Unit)");
		}

		/// <summary>
		/// Same steps with the range 1..ptn_cnt, which matches the hint shown on Enter.
		/// </summary>
		private void txt_str_ptn_Leave(object sender, EventArgs e)
		{
			int str_ptn_i = parent_form.vol_change(txt_str_ptn.Text, 0);
			parent_form.vol_check(ref str_ptn_i, 1, ptn_cnt);
			txt_str_ptn.Text = parent_form.text_change((Int16)str_ptn_i, 0);
			parent_form.Para_Rang_Label("");
		}

		private void txt_str_ptn_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("SPtn (1 - " + ptn_cnt.ToString() + ")");
		}

		/// <summary>
		/// Frees the designer components container before the base form is disposed.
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
		/// Builds the controls, applies localized layout and text from the form's resources, and
		/// wires the event handlers. btn_cancel is the CancelButton, and btn_ok carries
		/// DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_Controller));
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.lbl_mode = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.group_prog = new System.Windows.Forms.GroupBox();
			this.rdo_adv = new System.Windows.Forms.RadioButton();
			this.rdo_hold_on = new System.Windows.Forms.RadioButton();
			this.rdo_hold_off = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_str_ptn = new System.Windows.Forms.TextBox();
			this.group_fix = new System.Windows.Forms.GroupBox();
			this.fix_sv_lbl = new System.Windows.Forms.Label();
			this.txt_fix_sv = new System.Windows.Forms.TextBox();
			this.rdo_prog = new System.Windows.Forms.RadioButton();
			this.rdo_fix = new System.Windows.Forms.RadioButton();
			this.rdo_rst = new System.Windows.Forms.RadioButton();
			this.rdo_run = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			this.group_prog.SuspendLayout();
			this.group_fix.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.group_fix.Controls.Add(this.fix_sv_lbl);
			this.group_fix.Controls.Add(this.txt_fix_sv);
			resources.ApplyResources(this.group_fix, "group_fix");
			this.group_fix.Name = "group_fix";
			this.group_fix.TabStop = false;
			// 
			// fix_sv_lbl
			// 
			resources.ApplyResources(this.fix_sv_lbl, "fix_sv_lbl");
			this.fix_sv_lbl.Name = "fix_sv_lbl";
			// 
			// txt_fix_sv
			// 
			resources.ApplyResources(this.txt_fix_sv, "txt_fix_sv");
			this.txt_fix_sv.Name = "txt_fix_sv";
			this.txt_fix_sv.Enter += new System.EventHandler(this.txt_fix_sv_Enter);
			this.txt_fix_sv.Leave += new System.EventHandler(this.txt_fix_sv_Leave);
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdo_run);
			this.groupBox1.Controls.Add(this.rdo_rst);
			this.groupBox1.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// FP23_Controller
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
			this.Name = "FP23_Controller";
			this.Load += new System.EventHandler(this.FP23_Controller_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.group_prog.ResumeLayout(false);
			this.group_prog.PerformLayout();
			this.group_fix.ResumeLayout(false);
			this.group_fix.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
