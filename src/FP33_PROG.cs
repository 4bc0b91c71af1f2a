/*
 * Keeps a program and pattern setup dialog and the state behind it: program mode, pattern count,
 * start pattern, time unit, stop mode, SV number, nine fixed SVs, ten values per pattern for nine
 * patterns, and 19 values per step for 180 step slots. On load, ComExec runs with 0 and ViewInit
 * then fills the controls. OK copies the control values back and runs ComExec with 1. Reading
 * fetches option bits, ranges and, unless a run is active, every pattern and step record. It
 * selects a pattern or step number with a write, then reads the block for it. Writing reads each
 * block back and writes only the values that differ.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza {
	/// <summary>
	/// FP33_PROG の概略説明です。
	/// </summary>
	public class FP33_PROG : FP33_Form
	{
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmb_prog;
		private System.Windows.Forms.ComboBox cmb_ptncnt;
		private System.Windows.Forms.ComboBox cmb_strptn;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmb_stop;
		private System.Windows.Forms.ComboBox cmb_timeunit;

		/// <summary>
		/// Number of pattern slots that are reset, saved and restored. The pattern arrays are fixed
		/// at 9 entries to match, and read_save_data can overwrite this value.
		/// </summary>
		public short	PTN_INI_MAX = 9;
		/// <summary>
		/// Total step slots shared by all patterns. STEP_MAX is this divided by ptn_cnt, so 180
		/// slots with 4 patterns gives 45 steps per pattern.
		/// </summary>
		public short	STEP_INI_MAX = 180;

		// 基本パラメータ
		public short	STEP_MAX;
		/// <summary>
		/// Set when bit 0 of the word read at 288 is 1. While it is true, the pattern count, start
		/// pattern and time unit combos are disabled and Writing skips those writes.
		/// </summary>
		private bool	prun_flg;
		/// <summary>
		/// Set by Reading when any word scanned from the block at 1408 equals 6. It disables
		/// cmb_prog and stops Writing from sending prog_mode.
		/// </summary>
		private bool	di_fix;
		/// <summary>
		/// Set when word 4 of the block at 1408 equals 10. It disables the start-pattern combo and
		/// suppresses the str_ptn write.
		/// </summary>
		private bool	di_sptn;
		/// <summary>
		/// Set when word 4 of the block at 1408 equals 11. It disables cmb_svno and suppresses the
		/// sv_no write.
		/// </summary>
		private bool	di_svn;
		/// <summary>
		/// Set from bit 0 of the word at 260. When it is true, Reading skips the pattern and step
		/// readback, Writing sends nothing, and ViewInit disables nearly every control.
		/// </summary>
		private bool	exe_flg;
		public short	prog_mode;
		public short	ptn_cnt;
		public short	str_ptn;
		/// <summary>
		/// Reading sets this to 1 when time_mode is 0 and to 0 otherwise.
		/// </summary>
		public short	time_keta = 1;
		public short	time_unit;
		public short	stop_mode;
		public short	time_mode;
		public short	sv_no;
		/// <summary>
		/// Nine values shown in txt_sv1 to txt_sv9. Writing sends entry i to address 768 + i.
		/// </summary>
		public short[]	fix_sv = new short[9];
		/// <summary>
		/// Zero-based pattern chosen by btn_p1 to btn_p9 just before FP33_Pattern opens. That
		/// dialog receives this form, so it can read this field.
		/// </summary>
		public int		ptn_index;

		// パターンデータ
		public short[]	str_step = new short[9];
		/// <summary>
		/// Each array holds one entry per pattern, so index 0 is pattern 1 and index 8 is pattern
		/// 9.
		/// </summary>
		public short[]	end_step = new short[9];
		public short[]	exec_cnt = new short[9];
		public short[]	start_sv = new short[9];
		public short[]	gua_zone = new short[9];
		public short[]	gua_time = new short[9];
		public short[]	pv_start = new short[9];
		public short[]	rep_sstp = new short[9];
		public short[]	rep_estp = new short[9];
		public short[]	rep_scnt = new short[9];
		public short[]	ptn_ev1 = new short[9];
		public short[]	ptn_ev2 = new short[9];
		public short[]	ptn_ev3 = new short[9];
		public short[]	ptn_ev4 = new short[9];
		public short[]	ptn_do1 = new short[9];
		public short[]	ptn_do2 = new short[9];
		public short[]	ptn_do3 = new short[9];
		public short[]	ptn_do4 = new short[9];
		public short[]	ptn_do5 = new short[9];
		public short[]	ptn_do6 = new short[9];

		// ステップ情報
		public short[]	step_sv = new short[180];
		/// <summary>
		/// Step arrays are flat. Reading and Writing put pattern i's first step at i * STEP_MAX and
		/// fill end_step[i] consecutive entries from there.
		/// </summary>
		public short[]	step_tm = new short[180];
		public short[]	step_pid = new short[180];
		/// <summary>
		/// The ts arrays hold on and off times in pairs; step_info_ini sets each one to -1.
		/// </summary>
		public short[]	ts1on_tm = new short[180];
		public short[]	ts1of_tm = new short[180];
		public short[]	ts2on_tm = new short[180];
		public short[]	ts2of_tm = new short[180];
		public short[]	ts3on_tm = new short[180];
		public short[]	ts3of_tm = new short[180];
		public short[]	ts4on_tm = new short[180];
		public short[]	ts4of_tm = new short[180];
		public short[]	ts5on_tm = new short[180];
		public short[]	ts5of_tm = new short[180];
		public short[]	ts6on_tm = new short[180];
		public short[]	ts6of_tm = new short[180];
		public short[]	ts7on_tm = new short[180];
		public short[]	ts7of_tm = new short[180];
		public short[]	ts8on_tm = new short[180];
		public short[]	ts8of_tm = new short[180];

		// イベント、DO信号の記録したか記録しないか
		public short[]	ev_mode = new short[]{1,2,1,1};
		/// <summary>
		/// ev_mode and do_mode start with these initialisers. Reading overwrites only the entries
		/// whose option bits are present. ptn_info_ini passes each entry through ini_ev_data_get to
		/// get the pattern's default event and DO values.
		/// </summary>
		public short[]	do_mode = new short[]{1,1,1,1,1,1};

		// セーブ用構造体
		public FP33_Pattern_Data Save_data = new FP33_Pattern_Data();

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmb_svno;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btn_p1;
		private System.Windows.Forms.Button btn_p2;
		private System.Windows.Forms.Button btn_p3;
		private System.Windows.Forms.Button btn_p4;
		private System.Windows.Forms.Button btn_setdisp;
		private System.Windows.Forms.TextBox txt_sv1;
		private System.Windows.Forms.Button btn_p9;
		private System.Windows.Forms.Button btn_p8;
		private System.Windows.Forms.Button btn_p7;
		private System.Windows.Forms.Button btn_p6;
		private System.Windows.Forms.Button btn_p5;
		private System.Windows.Forms.TextBox txt_sv9;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txt_sv8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txt_sv7;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txt_sv6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txt_sv5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txt_sv4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txt_sv3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txt_sv2;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the controls only. The pattern and step arrays keep their field initial values,
		/// which are zeros apart from ev_mode and do_mode.
		/// </summary>
		public FP33_PROG()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Resets all 9 pattern slots and all 180 step slots before the controls exist. STEP_MAX is
		/// still 0 here because nothing has computed it yet, so end_step and rep_estp start at 0.
		/// </summary>
		public FP33_PROG(Priroza fm) : base (fm)
		{
			short	i;

			// ﾊﾟﾀｰﾝ情報初期化
			for(i=0; i<PTN_INI_MAX; i++)
				ptn_info_ini(i);
			// ｽﾃｯﾌﾟ情報初期化
			for(i=0; i<STEP_INI_MAX; i++)
				step_info_ini(i);

			InitializeComponent();
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose(), then lets the base
			// form release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_PROG));
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_setdisp = new System.Windows.Forms.Button();
			this.btn_p4 = new System.Windows.Forms.Button();
			this.btn_p3 = new System.Windows.Forms.Button();
			this.btn_p2 = new System.Windows.Forms.Button();
			this.btn_p1 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txt_sv9 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txt_sv8 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_sv7 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_sv6 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txt_sv5 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txt_sv4 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txt_sv3 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_sv2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_sv1 = new System.Windows.Forms.TextBox();
			this.cmb_svno = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmb_stop = new System.Windows.Forms.ComboBox();
			this.cmb_timeunit = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmb_strptn = new System.Windows.Forms.ComboBox();
			this.cmb_ptncnt = new System.Windows.Forms.ComboBox();
			this.cmb_prog = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_p9 = new System.Windows.Forms.Button();
			this.btn_p8 = new System.Windows.Forms.Button();
			this.btn_p7 = new System.Windows.Forms.Button();
			this.btn_p6 = new System.Windows.Forms.Button();
			this.btn_p5 = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			// btn_setdisp
			// 
			resources.ApplyResources(this.btn_setdisp, "btn_setdisp");
			this.btn_setdisp.Name = "btn_setdisp";
			this.btn_setdisp.UseVisualStyleBackColor = true;
			this.btn_setdisp.Click += new System.EventHandler(this.btn_setdisp_Click);
			// 
			// btn_p4
			// 
			resources.ApplyResources(this.btn_p4, "btn_p4");
			this.btn_p4.Name = "btn_p4";
			this.btn_p4.UseVisualStyleBackColor = true;
			this.btn_p4.Click += new System.EventHandler(this.btn_p4_Click);
			// 
			// btn_p3
			// 
			resources.ApplyResources(this.btn_p3, "btn_p3");
			this.btn_p3.Name = "btn_p3";
			this.btn_p3.UseVisualStyleBackColor = true;
			this.btn_p3.Click += new System.EventHandler(this.btn_p3_Click);
			// 
			// btn_p2
			// 
			resources.ApplyResources(this.btn_p2, "btn_p2");
			this.btn_p2.Name = "btn_p2";
			this.btn_p2.UseVisualStyleBackColor = true;
			this.btn_p2.Click += new System.EventHandler(this.btn_p2_Click);
			// 
			// btn_p1
			// 
			resources.ApplyResources(this.btn_p1, "btn_p1");
			this.btn_p1.Name = "btn_p1";
			this.btn_p1.UseVisualStyleBackColor = true;
			this.btn_p1.Click += new System.EventHandler(this.btn_p1_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txt_sv9);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.txt_sv8);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.txt_sv7);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.txt_sv6);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.txt_sv5);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txt_sv4);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.txt_sv3);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txt_sv2);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txt_sv1);
			this.groupBox2.Controls.Add(this.cmb_svno);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// txt_sv9
			// 
			resources.ApplyResources(this.txt_sv9, "txt_sv9");
			this.txt_sv9.Name = "txt_sv9";
			this.txt_sv9.Enter += new System.EventHandler(this.txt_sv9_Enter);
			this.txt_sv9.Leave += new System.EventHandler(this.txt_sv9_Leave);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// txt_sv8
			// 
			resources.ApplyResources(this.txt_sv8, "txt_sv8");
			this.txt_sv8.Name = "txt_sv8";
			this.txt_sv8.Enter += new System.EventHandler(this.txt_sv8_Enter);
			this.txt_sv8.Leave += new System.EventHandler(this.txt_sv8_Leave);
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// txt_sv7
			// 
			resources.ApplyResources(this.txt_sv7, "txt_sv7");
			this.txt_sv7.Name = "txt_sv7";
			this.txt_sv7.Enter += new System.EventHandler(this.txt_sv7_Enter);
			this.txt_sv7.Leave += new System.EventHandler(this.txt_sv7_Leave);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// txt_sv6
			// 
			resources.ApplyResources(this.txt_sv6, "txt_sv6");
			this.txt_sv6.Name = "txt_sv6";
			this.txt_sv6.Enter += new System.EventHandler(this.txt_sv6_Enter);
			this.txt_sv6.Leave += new System.EventHandler(this.txt_sv6_Leave);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// txt_sv5
			// 
			resources.ApplyResources(this.txt_sv5, "txt_sv5");
			this.txt_sv5.Name = "txt_sv5";
			this.txt_sv5.Enter += new System.EventHandler(this.txt_sv5_Enter);
			this.txt_sv5.Leave += new System.EventHandler(this.txt_sv5_Leave);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// txt_sv4
			// 
			resources.ApplyResources(this.txt_sv4, "txt_sv4");
			this.txt_sv4.Name = "txt_sv4";
			this.txt_sv4.Enter += new System.EventHandler(this.txt_sv4_Enter);
			this.txt_sv4.Leave += new System.EventHandler(this.txt_sv4_Leave);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// txt_sv3
			// 
			resources.ApplyResources(this.txt_sv3, "txt_sv3");
			this.txt_sv3.Name = "txt_sv3";
			this.txt_sv3.Enter += new System.EventHandler(this.txt_sv3_Enter);
			this.txt_sv3.Leave += new System.EventHandler(this.txt_sv3_Leave);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// txt_sv2
			// 
			resources.ApplyResources(this.txt_sv2, "txt_sv2");
			this.txt_sv2.Name = "txt_sv2";
			this.txt_sv2.Enter += new System.EventHandler(this.txt_sv2_Enter);
			this.txt_sv2.Leave += new System.EventHandler(this.txt_sv2_Leave);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txt_sv1
			// 
			resources.ApplyResources(this.txt_sv1, "txt_sv1");
			this.txt_sv1.Name = "txt_sv1";
			this.txt_sv1.Enter += new System.EventHandler(this.txt_sv1_Enter);
			this.txt_sv1.Leave += new System.EventHandler(this.txt_sv1_Leave);
			// 
			// cmb_svno
			// 
			this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_svno.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_svno, "cmb_svno");
			this.cmb_svno.Name = "cmb_svno";
			this.cmb_svno.SelectedIndexChanged += new System.EventHandler(this.cmb_pidno_SelectedIndexChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmb_stop);
			this.groupBox1.Controls.Add(this.cmb_timeunit);
			this.groupBox1.Controls.Add(this.label4);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cmb_stop
			// 
			this.cmb_stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_stop.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_stop, "cmb_stop");
			this.cmb_stop.Name = "cmb_stop";
			this.cmb_stop.SelectionChangeCommitted += new System.EventHandler(this.cmb_stop_SelectionChangeCommitted);
			// 
			// cmb_timeunit
			// 
			this.cmb_timeunit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_timeunit.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_timeunit, "cmb_timeunit");
			this.cmb_timeunit.Name = "cmb_timeunit";
			this.cmb_timeunit.SelectionChangeCommitted += new System.EventHandler(this.cmb_timeunit_SelectionChangeCommitted);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cmb_strptn
			// 
			this.cmb_strptn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_strptn.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_strptn, "cmb_strptn");
			this.cmb_strptn.Name = "cmb_strptn";
			this.cmb_strptn.SelectionChangeCommitted += new System.EventHandler(this.cmb_strptn_SelectionChangeCommitted);
			// 
			// cmb_ptncnt
			// 
			this.cmb_ptncnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ptncnt.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_ptncnt, "cmb_ptncnt");
			this.cmb_ptncnt.Name = "cmb_ptncnt";
			this.cmb_ptncnt.SelectionChangeCommitted += new System.EventHandler(this.cmb_ptncnt_SelectionChangeCommitted);
			// 
			// cmb_prog
			// 
			this.cmb_prog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_prog.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_prog, "cmb_prog");
			this.cmb_prog.Name = "cmb_prog";
			this.cmb_prog.SelectionChangeCommitted += new System.EventHandler(this.cmb_prog_SelectionChangeCommitted);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btn_p9
			// 
			resources.ApplyResources(this.btn_p9, "btn_p9");
			this.btn_p9.Name = "btn_p9";
			this.btn_p9.UseVisualStyleBackColor = true;
			this.btn_p9.Click += new System.EventHandler(this.btn_p9_Click);
			// 
			// btn_p8
			// 
			resources.ApplyResources(this.btn_p8, "btn_p8");
			this.btn_p8.Name = "btn_p8";
			this.btn_p8.UseVisualStyleBackColor = true;
			this.btn_p8.Click += new System.EventHandler(this.btn_p8_Click);
			// 
			// btn_p7
			// 
			resources.ApplyResources(this.btn_p7, "btn_p7");
			this.btn_p7.Name = "btn_p7";
			this.btn_p7.UseVisualStyleBackColor = true;
			this.btn_p7.Click += new System.EventHandler(this.btn_p7_Click);
			// 
			// btn_p6
			// 
			resources.ApplyResources(this.btn_p6, "btn_p6");
			this.btn_p6.Name = "btn_p6";
			this.btn_p6.UseVisualStyleBackColor = true;
			this.btn_p6.Click += new System.EventHandler(this.btn_p6_Click);
			// 
			// btn_p5
			// 
			resources.ApplyResources(this.btn_p5, "btn_p5");
			this.btn_p5.Name = "btn_p5";
			this.btn_p5.UseVisualStyleBackColor = true;
			this.btn_p5.Click += new System.EventHandler(this.btn_p5_Click);
			// 
			// FP33_PROG
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btn_cancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btn_p8);
			this.Controls.Add(this.btn_p7);
			this.Controls.Add(this.btn_p6);
			this.Controls.Add(this.btn_p5);
			this.Controls.Add(this.btn_p9);
			this.Controls.Add(this.btn_setdisp);
			this.Controls.Add(this.btn_p4);
			this.Controls.Add(this.btn_p3);
			this.Controls.Add(this.btn_p2);
			this.Controls.Add(this.btn_p1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmb_strptn);
			this.Controls.Add(this.cmb_ptncnt);
			this.Controls.Add(this.cmb_prog);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FP33_PROG";
			this.Load += new System.EventHandler(this.FP33_PROG_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		// セーブ用構造体作成
		public void make_save_data()
		{
			short i;

			// Copies every setting, the SC and SV limits and all arrays into Save_data. The
			// pattern and step loops are bounded by PTN_INI_MAX and STEP_INI_MAX, so the Save_data
			// arrays must be at least that long. fix_sv, ev_mode and do_mode use fixed counts of
			// 9, 4 and 6.
			Save_data.PTN_INI_MAX = PTN_INI_MAX;
			Save_data.STEP_INI_MAX = STEP_INI_MAX;
			Save_data.STEP_MAX = STEP_MAX;
			Save_data.di_fix = di_fix;
			Save_data.di_sptn = di_sptn;
			Save_data.di_svn = di_svn;
			Save_data.prog_mode = prog_mode;
			Save_data.ptn_cnt = ptn_cnt;
			Save_data.str_ptn = str_ptn;
			Save_data.time_unit = time_unit;
			Save_data.stop_mode = stop_mode;
			Save_data.time_mode = time_mode;
			Save_data.time_keta = time_keta;
			for(i=0; i<9; i++)
				Save_data.fix_sv[i] = fix_sv[i];
			Save_data.sv_no = sv_no;
			// The limits are saved too, so after a restore the clamps in ptn_info_ini,
			// step_info_ini and txt_sv_check work against the same range as before.
			Save_data.sc_l = sc_l;
			Save_data.sc_h = sc_h;
			Save_data.sv_l = sv_l;
			Save_data.sv_h = sv_h;
			for(i=0; i<4; i++)
				Save_data.ev_mode[i] = ev_mode[i];
			for(i=0; i<6; i++)
				Save_data.do_mode[i] = do_mode[i];
			for(i=0; i<PTN_INI_MAX; i++)
			{
				Save_data.str_step[i] = str_step[i];
				Save_data.end_step[i] = end_step[i];
				Save_data.exec_cnt[i] = exec_cnt[i];
				Save_data.start_sv[i] = start_sv[i];
				Save_data.gua_zone[i] = gua_zone[i];
				Save_data.gua_time[i] = gua_time[i];
				Save_data.pv_start[i] = pv_start[i];
				Save_data.rep_sstp[i] = rep_sstp[i];
				Save_data.rep_estp[i] = rep_estp[i];
				Save_data.rep_scnt[i] = rep_scnt[i];
				Save_data.ptn_ev1[i] = ptn_ev1[i];
				Save_data.ptn_ev2[i] = ptn_ev2[i];
				Save_data.ptn_ev3[i] = ptn_ev3[i];
				Save_data.ptn_ev4[i] = ptn_ev4[i];
				Save_data.ptn_do1[i] = ptn_do1[i];
				Save_data.ptn_do2[i] = ptn_do2[i];
				Save_data.ptn_do3[i] = ptn_do3[i];
				Save_data.ptn_do4[i] = ptn_do4[i];
				Save_data.ptn_do5[i] = ptn_do5[i];
				Save_data.ptn_do6[i] = ptn_do6[i];
			}
			// ｽﾃｯﾌﾟ情報保存
			for(i=0; i<STEP_INI_MAX; i++)
			{
				Save_data.step_sv[i] = step_sv[i];
				Save_data.step_tm[i] = step_tm[i];
				Save_data.step_pid[i] = step_pid[i];
				Save_data.ts1on_tm[i] = ts1on_tm[i];
				Save_data.ts1of_tm[i] = ts1of_tm[i];
				Save_data.ts2on_tm[i] = ts2on_tm[i];
				Save_data.ts2of_tm[i] = ts2of_tm[i];
				Save_data.ts3on_tm[i] = ts3on_tm[i];
				Save_data.ts3of_tm[i] = ts3of_tm[i];
				Save_data.ts4on_tm[i] = ts4on_tm[i];
				Save_data.ts4of_tm[i] = ts4of_tm[i];
				Save_data.ts5on_tm[i] = ts5on_tm[i];
				Save_data.ts5of_tm[i] = ts5of_tm[i];
				Save_data.ts6on_tm[i] = ts6on_tm[i];
				Save_data.ts6of_tm[i] = ts6of_tm[i];
				Save_data.ts7on_tm[i] = ts7on_tm[i];
				Save_data.ts7of_tm[i] = ts7of_tm[i];
				Save_data.ts8on_tm[i] = ts8on_tm[i];
				Save_data.ts8of_tm[i] = ts8of_tm[i];
			}
		}
		// セーブ用構造体からデータを読み込み
		public void read_save_data(FP33_Pattern_Data data)
		{
			short	i;

			// The counts are loaded first. The pattern and step loops below then use the loaded
			// PTN_INI_MAX and STEP_INI_MAX as their bounds.
			PTN_INI_MAX = data.PTN_INI_MAX;
			STEP_INI_MAX = data.STEP_INI_MAX;
			STEP_MAX = data.STEP_MAX;
			di_fix = data.di_fix;
			di_sptn = data.di_sptn;
			di_svn = data.di_svn;
			prog_mode = data.prog_mode;
			ptn_cnt = data.ptn_cnt;
			str_ptn = data.str_ptn;
			time_unit = data.time_unit;
			stop_mode = data.stop_mode;
			time_mode = data.time_mode;
			time_keta = data.time_keta;
			for(i=0; i<9; i++)
				fix_sv[i] = data.fix_sv[i];
			sv_no = data.sv_no;
			// The SC and SV limits come back with the data, and they drive the range hint and the
			// clamping of values typed later.
			sc_l = data.sc_l;
			sc_h = data.sc_h;
			sv_l = data.sv_l;
			sv_h = data.sv_h;
			for(i=0; i<4; i++)
				ev_mode[i] = data.ev_mode[i];
			for(i=0; i<6; i++)
				do_mode[i] = data.do_mode[i];
			for(i=0; i<PTN_INI_MAX; i++)
			{
				str_step[i] = data.str_step[i];
				end_step[i] = data.end_step[i];
				exec_cnt[i] = data.exec_cnt[i];
				start_sv[i] = data.start_sv[i];
				gua_zone[i] = data.gua_zone[i];
				gua_time[i] = data.gua_time[i];
				pv_start[i] = data.pv_start[i];
				rep_sstp[i] = data.rep_sstp[i];
				rep_estp[i] = data.rep_estp[i];
				rep_scnt[i] = data.rep_scnt[i];
				ptn_ev1[i] = data.ptn_ev1[i];
				ptn_ev2[i] = data.ptn_ev2[i];
				ptn_ev3[i] = data.ptn_ev3[i];
				ptn_ev4[i] = data.ptn_ev4[i];
				ptn_do1[i] = data.ptn_do1[i];
				ptn_do2[i] = data.ptn_do2[i];
				ptn_do3[i] = data.ptn_do3[i];
				ptn_do4[i] = data.ptn_do4[i];
				ptn_do5[i] = data.ptn_do5[i];
				ptn_do6[i] = data.ptn_do6[i];
			}
			// ｽﾃｯﾌﾟ情報保存
			for(i=0; i<STEP_INI_MAX; i++)
			{
				step_sv[i] = data.step_sv[i];
				step_tm[i] = data.step_tm[i];
				step_pid[i] = data.step_pid[i];
				ts1on_tm[i] = data.ts1on_tm[i];
				ts1of_tm[i] = data.ts1of_tm[i];
				ts2on_tm[i] = data.ts2on_tm[i];
				ts2of_tm[i] = data.ts2of_tm[i];
				ts3on_tm[i] = data.ts3on_tm[i];
				ts3of_tm[i] = data.ts3of_tm[i];
				ts4on_tm[i] = data.ts4on_tm[i];
				ts4of_tm[i] = data.ts4of_tm[i];
				ts5on_tm[i] = data.ts5on_tm[i];
				ts5of_tm[i] = data.ts5of_tm[i];
				ts6on_tm[i] = data.ts6on_tm[i];
				ts6of_tm[i] = data.ts6of_tm[i];
				ts7on_tm[i] = data.ts7on_tm[i];
				ts7of_tm[i] = data.ts7of_tm[i];
				ts8on_tm[i] = data.ts8on_tm[i];
				ts8of_tm[i] = data.ts8of_tm[i];
			}
			// Refreshes every control from the loaded fields, so the controls must already have
			// been created by InitializeComponent.
			ViewInit();
		}
		public void ptn_info_ini(short inx)
		{
			// Resets one pattern to start at step 1 and end at STEP_MAX, with one execution and a
			// repeat span over the whole range.
			str_step[inx] = 1;
			end_step[inx] = STEP_MAX;
			exec_cnt[inx] = 1;
			start_sv[inx] = 0;
			// The start SV begins at 0 and is then clamped into [sv_l, sv_h]. With sv_l 100 and
			// sv_h 500 it becomes 100; with sv_l -50 and sv_h 500 it stays 0.
			if(start_sv[inx] < sv_l)
				start_sv[inx] = sv_l;
			if(start_sv[inx] > sv_h)
				start_sv[inx] = sv_h;
			gua_zone[inx] = 0;
			gua_time[inx] = 0;
			pv_start[inx] = 0;
			rep_sstp[inx] = 1;
			rep_estp[inx] = STEP_MAX;
			rep_scnt[inx] = 1;
			// Event and DO defaults come from ini_ev_data_get for each output's mode, so their
			// values depend on ev_mode and do_mode at the time of the call.
			ptn_ev1[inx] = ini_ev_data_get(ev_mode[0]);
			ptn_ev2[inx] = ini_ev_data_get(ev_mode[1]);
			ptn_ev3[inx] = ini_ev_data_get(ev_mode[2]);
			ptn_ev4[inx] = ini_ev_data_get(ev_mode[3]);
			ptn_do1[inx] = ini_ev_data_get(do_mode[0]);
			ptn_do2[inx] = ini_ev_data_get(do_mode[1]);
			ptn_do3[inx] = ini_ev_data_get(do_mode[2]);
			ptn_do4[inx] = ini_ev_data_get(do_mode[3]);
			ptn_do5[inx] = ini_ev_data_get(do_mode[4]);
			ptn_do6[inx] = ini_ev_data_get(do_mode[5]);
		}
		public void step_info_ini(short inx)
		{
			// The step SV gets the same 0-then-clamp treatment as start_sv. The step time starts
			// at 1 and the PID number at 0.
			step_sv[inx] = 0;
			if(step_sv[inx] < sv_l)
				step_sv[inx] = sv_l;
			if(step_sv[inx] > sv_h)
				step_sv[inx] = sv_h;
			step_tm[inx] = 1;
			step_pid[inx] = 0;
			// All sixteen on and off times are reset to -1.
			ts1on_tm[inx] = -1;
			ts1of_tm[inx] = -1;
			ts2on_tm[inx] = -1;
			ts2of_tm[inx] = -1;
			ts3on_tm[inx] = -1;
			ts3of_tm[inx] = -1;
			ts4on_tm[inx] = -1;
			ts4of_tm[inx] = -1;
			ts5on_tm[inx] = -1;
			ts5of_tm[inx] = -1;
			ts6on_tm[inx] = -1;
			ts6of_tm[inx] = -1;
			ts7on_tm[inx] = -1;
			ts7of_tm[inx] = -1;
			ts8on_tm[inx] = -1;
			ts8of_tm[inx] = -1;
		}
		public void step_info_copy(short moto, short saki)
		{
			// Copies all 19 per-step values from flat index moto to flat index saki. Both indexes
			// address the 180-entry arrays directly, with no check against pattern bounds.
			step_sv[saki] = step_sv[moto];
			step_tm[saki] = step_tm[moto];
			step_pid[saki] = step_pid[moto];
			ts1on_tm[saki] = ts1on_tm[moto];
			ts1of_tm[saki] = ts1of_tm[moto];
			ts2on_tm[saki] = ts2on_tm[moto];
			ts2of_tm[saki] = ts2of_tm[moto];
			ts3on_tm[saki] = ts3on_tm[moto];
			ts3of_tm[saki] = ts3of_tm[moto];
			ts4on_tm[saki] = ts4on_tm[moto];
			ts4of_tm[saki] = ts4of_tm[moto];
			ts5on_tm[saki] = ts5on_tm[moto];
			ts5of_tm[saki] = ts5of_tm[moto];
			ts6on_tm[saki] = ts6on_tm[moto];
			ts6of_tm[saki] = ts6of_tm[moto];
			ts7on_tm[saki] = ts7on_tm[moto];
			ts7of_tm[saki] = ts7of_tm[moto];
			ts8on_tm[saki] = ts8on_tm[moto];
			ts8of_tm[saki] = ts8of_tm[moto];
		}
		//------------------------------------------------------------------------
		//   通信ルーチン
		//------------------------------------------------------------------------
		public override void Reading()
		{
			// Scratch buffer for block reads. The largest use here fills entries 0 to 9.
			uint	dt;
			short[]	data = new short[20];

			// オプションデータ読み込み
			dt = Read_data(788, ref data[0], 0, false);
			// Each of these probes adds its option bit to m_op_flg only when Read_data returns 0.
			// A non-zero result leaves the bit as it was, and none of these steps clears a bit.
			if(dt == 0)
				m_op_flg |= REMOP_ON;						// REMｵｺﾞｾﾝﾀｰ
			dt = Read_data(1120, ref data[0], 0, false);
			if(dt == 0)
				m_op_flg |= OUT2OP_ON;						// 制御出力２
			dt = Read_data(1304, ref data[0], 0, false);
			if(dt == 0)
				m_op_flg |= EVOP_ON;						// 付加出力３
			dt = Read_data(1312, ref data[0], 0, false);
			if(dt == 0)
				m_op_flg |= DO1OP_ON;						// イベント出力１
			dt = Read_data(1336, ref data[0], 0, false);
			if(dt == 0)
				m_op_flg |= DO2OP_ON;						// イベント出力２
			dt = Read_data(1410, ref data[0], 0, false);
			if(dt == 0)
				m_op_flg |= DIOP_ON;						// ＤＩ選択

			// プログラム制御実行中か？
			dt = Read_data(288, ref data[0], 0);
			// From here on, any non-zero result ends Reading early, so the fields that follow keep
			// their previous values.
			if(dt != 0)
				return;
			if((data[0] & 1) == 1)
				prun_flg = true;

			// SC範囲を読み込み
			dt = Read_data(276, ref data[0], 1, false);
			// The SC pair is read from 276 first. If that fails, it is read from 1800 instead.
			// Either way, data[0] and data[1] become sc_l and sc_h.
			if(dt != 0)
			{
				dt = Read_data(1800, ref data[0], 1);
				if(dt != 0)
					return;
			}
			sc_l = data[0];
			sc_h = data[1];

			// SV設定範囲を読み込み
			dt = Read_data(778, ref data[0], 1);
			if(dt != 0)
				return;
			// sv_l and sv_h bound every SV clamp and the range hint shown by sv_hint.
			sv_l = data[0];
			sv_h = data[1];

			// 付加出力設定
			dt = Read_data(1280, ref ev_mode[0], 0);
			// The first three event modes are always read straight into ev_mode. The fourth is
			// read only with EVOP_ON, and the DO modes are read in groups of three gated by
			// DO1OP_ON and DO2OP_ON. A group that is skipped keeps its earlier values.
			if(dt != 0)
				return;
			dt = Read_data(1288, ref ev_mode[1], 0);
			if(dt != 0)
				return;
			dt = Read_data(1296, ref ev_mode[2], 0);
			if(dt != 0)
				return;
			if((m_op_flg & EVOP_ON) == EVOP_ON)
			{
				dt = Read_data(1304, ref ev_mode[3], 0);
				if(dt != 0)
					return;
			}
			// イベント出力設定
			if((m_op_flg & DO1OP_ON) == DO1OP_ON)
			{
				dt = Read_data(1312, ref do_mode[0], 0);
				if(dt != 0)
					return;
				dt = Read_data(1320, ref do_mode[1], 0);
				if(dt != 0)
					return;
				dt = Read_data(1328, ref do_mode[2], 0);
				if(dt != 0)
					return;
			}
			if((m_op_flg & DO2OP_ON) == DO2OP_ON)
			{
				dt = Read_data(1336, ref do_mode[3], 0);
				if(dt != 0)
					return;
				dt = Read_data(1344, ref do_mode[4], 0);
				if(dt != 0)
					return;
				dt = Read_data(1352, ref do_mode[5], 0);
				if(dt != 0)
					return;
			}
			byte wk;
			// DI選択
			wk = 1;
			// wk is 1 normally and 6 when DIOP_ON is set. The loop checks data[0] to data[wk] for
			// 6, so with DIOP_ON it scans seven words.
			di_fix = di_sptn = false;
			if((m_op_flg & DIOP_ON) == DIOP_ON)
				wk += 5;
			dt = Read_data(1408, ref data[0], wk);
			if(dt != 0)
				return;
			for(int i=0; i<= wk; i++)
			{
				if(data[i] == 6)
				{
					di_fix = true;
					break;
				}
			}
			// The start-pattern and SV-number sources are decided from word 4 alone.
			if(data[4] == 11)
				di_svn = true;
			if(data[4] == 10)
				di_sptn = true;

			// 起動ﾊﾟﾀｰﾝ番号を読み込み（2048から読む）
			dt = Read_data(2048, ref data[0], 2);
			if(dt != 0)
				return;
			// Only words 0 and 2 of the block at 2048 are kept; word 1 is ignored.
			prog_mode = data[0];
			str_ptn = data[2];

			// パターン数を読み込み
			dt = Read_data(2072, ref data[0], 2);
			if(dt != 0)
				return;
			// Three consecutive words at 2072 give the pattern count, the time unit and the stop
			// mode, in that order.
			ptn_cnt = data[0];
			time_unit = data[1];
			stop_mode = data[2];

			// 時間モードを読み込み(前ｽﾃｯﾌﾟ情報読み込みに使用するのでここで読み込む)
			dt = Read_data(1458, ref time_mode, 0);
			if(dt != 0)
				return;
			// time_mode must be known before the step times are read, which is why it is read at
			// this point.
			if(time_mode == 0)
				time_keta = 1;
			else
				time_keta = 0;

			// SV保護ﾃﾞｰﾀを読み込み
			dt = Read_data(768, ref fix_sv[0], 8);
			// fix_sv is passed by its first element, the same way data is passed for the other
			// block reads.
			if(dt != 0)
				return;

			// SV No.を読み込み
			dt = Read_data(262, ref sv_no, 0);
			if(dt != 0)
				return;

			// プログラム制御実行中か？
			dt = Read_data(260, ref data[0], 0);
			if(dt != 0)
				return;
			if((data[0] & 1) != 0)
				exe_flg = true;			// FP３３Ｃ－１あたりからパターン実行と休止が同時にあるため
										// モードで判断できなくなった

			// ｽﾃｯﾌﾟ最大値を計算
			STEP_MAX = (short)(STEP_INI_MAX / ptn_cnt);

			// When no run is active, the pattern and step readback is enclosed between writing 1
			// and then 0 to 2457.
			if(!exe_flg)
			{
				// ﾊﾟﾀｰﾝ情報準備開始
				dt = Write_data(2457, 1, true);
				if(dt != 0)
					return;
				// ｽﾃｯﾌﾟ情報を読み込み
				int	sstp;
				short	i;
				int	j;

				sstp = 0;
				// Patterns are selected one-based by writing i+1 to 2304. For each one, the blocks
				// at 2306, 2316 and 2322 are read, and word 2 of the 2306 block is skipped. sstp
				// moves to the pattern's first slot, so with STEP_MAX 45, pattern 2 fills slots 45
				// and up.
				for(i=0; i<ptn_cnt; i++)
				{
					sstp = (short)(i * STEP_MAX);
					// 該当ﾊﾟﾀｰﾝ選択
					dt = Write_data(2304, (short)(i+1), true);
					if(dt != 0)
						return;

					// 該当ﾊﾟﾀｰﾝ情報読み込み
					dt = Read_data(2306, ref data[0], 9);
					if(dt != 0)
						return;
					str_step[i] = data[0];
					end_step[i] = data[1];
					exec_cnt[i] = data[3];
					start_sv[i] = data[4];
					gua_zone[i] = data[5];
					gua_time[i] = data[6];
					pv_start[i] = data[7];
					rep_sstp[i] = data[8];
					rep_estp[i] = data[9];
					dt = Read_data(2316, ref data[0], 0);
					if(dt != 0)
						return;
					rep_scnt[i] = data[0];
					dt = Read_data(2322, ref data[0], 9);
					if(dt != 0)
						return;
					ptn_ev1[i] = data[0];
					ptn_ev2[i] = data[1];
					ptn_ev3[i] = data[2];
					ptn_ev4[i] = data[3];
					ptn_do1[i] = data[4];
					ptn_do2[i] = data[5];
					ptn_do3[i] = data[6];
					ptn_do4[i] = data[7];
					ptn_do5[i] = data[8];
					ptn_do6[i] = data[9];

					// Steps are selected one-based through 2305, and end_step[i] steps are read.
					// The first block supplies ts4on_tm in word 9. The second block, at 2394,
					// starts with ts4of_tm. For example, with end_step 3 and STEP_MAX 45, pattern
					// 2 fills slots 45, 46 and 47.
					for(j=0; j<end_step[i]; j++)
					{
						// ｽﾃｯﾌﾟ番号選択
						dt = Write_data(2305, (short)(j+1), true);
						if(dt != 0)
							return;

						// ｽﾃｯﾌﾟ情報読み込み
						dt = Read_data(2384, ref data[0], 9);
						if(dt != 0)
							return;
						step_sv[sstp] = data[0];
						step_tm[sstp] = data[1];
						step_pid[sstp] = data[2];
						ts1on_tm[sstp] = data[3];
						ts1of_tm[sstp] = data[4];
						ts2on_tm[sstp] = data[5];
						ts2of_tm[sstp] = data[6];
						ts3on_tm[sstp] = data[7];
						ts3of_tm[sstp] = data[8];
						ts4on_tm[sstp] = data[9];
						dt = Read_data(2394, ref data[0], 8);
						if(dt != 0)
							return;
						ts4of_tm[sstp] = data[0];
						ts5on_tm[sstp] = data[1];
						ts5of_tm[sstp] = data[2];
						ts6on_tm[sstp] = data[3];
						ts6of_tm[sstp] = data[4];
						ts7on_tm[sstp] = data[5];
						ts7of_tm[sstp] = data[6];
						ts8on_tm[sstp] = data[7];
						ts8of_tm[sstp] = data[8];
						sstp++;
					}
				}
				// ﾊﾟﾀｰﾝ情報準備解除
				Write_data(2457, 0, true);
			}
		}
		public override void Writing()
		{
			uint	dt;
			short[]	data = new short[20];

			// Nothing is written while a run is active, so edits made during a run are not sent.
			if(!exe_flg)
			{
				// 起動ﾊﾟﾀｰﾝ番号を書き込み
				if(!di_fix)
				{
					// DIだったらﾊﾟﾀｰﾝ名は表示すれど、書き込みはしない
					dt = Write_data(2048, prog_mode, true);
					if(dt != 0)
						return;
				}
				// The start pattern is sent only when no run is active and the start pattern does
				// not come from the DI block.
				if(!prun_flg && !di_sptn)
				{
					dt = Write_data(2050, str_ptn, true);
					if(dt != 0)
						return;
				}
				// 使用するSV番号
				if(!di_svn)
				{
					dt = Write_data(384, sv_no, true);
					if(dt != 0)
						return;
				}
				// ﾊﾟﾀｰﾝ解除中であれば書き込む
				if(!prun_flg)
				{
					// パターン数を書き込み
					dt = Write_data(2072, ptn_cnt, true);
					// The pattern count, time unit and stop mode are written in this order, and
					// only while prun_flg is false.
					if(dt != 0)
						return;
					// Blocks the current thread for 2000 ms between the pattern-count write and
					// the time-unit write.
					System.Threading.Thread.Sleep(2000);
					// 時間単位を書き込み
					dt = Write_data(2073, time_unit, true);
					if(dt != 0)
						return;
					// 終了動作を書き込み
					dt = Write_data(2074, stop_mode, true);
					if(dt != 0)
						return;
				}

				// SV保護ﾃﾞｰﾀを書き込み
				dt = Read_data(768, ref data[0], 8);
				if(dt != 0)
					return;
				// Each fixed SV is compared with the value read back and written to 768 + i only
				// if it differs. For example, a changed fix_sv[3] goes to 771.
				for(int i=0; i<9; i++)
				{
					if(data[i] != fix_sv[i])
					{
						dt = Write_data((short)(768+i), fix_sv[i], true);
						if(dt != 0)
							return;
					}
				}

				// ﾊﾟﾀｰﾝ情報準備開始
				dt = Write_data(2457, 1, true);
				if(dt != 0)
					return;
				int	sstp;
				sstp = 0;
				// Uses the same selection and layout as Reading: pattern i+1 is selected through
				// 2304, and its steps are taken from i * STEP_MAX onward.
				for(int i=0; i<ptn_cnt; i++)
				{
					sstp = i * STEP_MAX;
					// 該当ﾊﾟﾀｰﾝ選択
					dt = Write_data(2304, (short)(i+1), true);
					if(dt != 0)
						return;

					// 該当ﾊﾟﾀｰﾝ情報書き込み
					dt = Read_data(2306, ref data[0], 9);
					// The 2306 block fills data[0] to data[9] and the word at 2316 goes into
					// data[10]. Each field is then compared at its offset and written to 2306 +
					// offset, so exec_cnt at data[3] goes to 2309. Word 2 is never compared.
					if(dt != 0)
						return;
					dt = Read_data(2316, ref data[10], 0);
					if(dt != 0)
						return;
					if(data[0] != str_step[i])
					{
						dt = Write_data(2306, str_step[i], true);
						if(dt != 0)
							return;
					}
					if(data[1] != end_step[i])
					{
						dt = Write_data(2307, end_step[i], true);
						if(dt != 0)
							return;
						// Pauses 200 ms after an end-step write, before the next field is handled.
						System.Threading.Thread.Sleep(200);
					}
					if(data[3] != exec_cnt[i])
					{
						dt = Write_data(2309, exec_cnt[i], true);
						if(dt != 0)
							return;
					}
					if(data[4] != start_sv[i])
					{
						dt = Write_data(2310, start_sv[i], true);
						if(dt != 0)
							return;
					}
					if(data[5] != gua_zone[i])
					{
						dt = Write_data(2311, gua_zone[i], true);
						if(dt != 0)
							return;
					}
					if(data[6] != gua_time[i])
					{
						dt = Write_data(2312, gua_time[i], true);
						if(dt != 0)
							return;
					}
					if(data[7] != pv_start[i])
					{
						dt = Write_data(2313, pv_start[i], true);
						if(dt != 0)
							return;
					}
					if(data[8] != rep_sstp[i])
					{
						dt = Write_data(2314, rep_sstp[i], true);
						if(dt != 0)
							return;
					}
					if(data[9] != rep_estp[i])
					{
						dt = Write_data(2315, rep_estp[i], true);
						if(dt != 0)
							return;
					}
					if(data[10] != rep_scnt[i])
					{
						dt = Write_data(2316, rep_scnt[i], true);
						if(dt != 0)
							return;
					}
					// The event and DO block is compared field by field. Field k is written to
					// 2322 + k.
					dt = Read_data(2322, ref data[0], 9);
					if(dt != 0)
						return;
					if(data[0] != ptn_ev1[i])
					{
						dt = Write_data(2322, ptn_ev1[i], true);
						if(dt != 0)
							return;
					}
					if(data[1] != ptn_ev2[i])
					{
						dt = Write_data(2323, ptn_ev2[i], true);
						if(dt != 0)
							return;
					}
					if(data[2] != ptn_ev3[i])
					{
						dt = Write_data(2324, ptn_ev3[i], true);
						if(dt != 0)
							return;
					}
					if(data[3] != ptn_ev4[i])
					{
						dt = Write_data(2325, ptn_ev4[i], true);
						if(dt != 0)
							return;
					}
					if(data[4] != ptn_do1[i])
					{
						dt = Write_data(2326, ptn_do1[i], true);
						if(dt != 0)
							return;
					}
					if(data[5] != ptn_do2[i])
					{
						dt = Write_data(2327, ptn_do2[i], true);
						if(dt != 0)
							return;
					}
					if(data[6] != ptn_do3[i])
					{
						dt = Write_data(2328, ptn_do3[i], true);
						if(dt != 0)
							return;
					}
					if(data[7] != ptn_do4[i])
					{
						dt = Write_data(2329, ptn_do4[i], true);
						if(dt != 0)
							return;
					}
					if(data[8] != ptn_do5[i])
					{
						dt = Write_data(2330, ptn_do5[i], true);
						if(dt != 0)
							return;
					}
					if(data[9] != ptn_do6[i])
					{
						dt = Write_data(2331, ptn_do6[i], true);
						if(dt != 0)
							return;
					}

					int	j;

					// The loop uses the local end_step[i] as its bound. The 2384 block fills
					// data[0] to data[9] and the 2394 block fills data[10] to data[18]. Field k is
					// written to 2384 + k, so ts5of_tm at data[12] goes to 2396.
					for(j=0; j<end_step[i]; j++)
					{
						// ｽﾃｯﾌﾟ番号選択
						dt = Write_data(2305, (short)(j+1), true);
						if(dt != 0)
							return;

						// ｽﾃｯﾌﾟ情報書き込み
						dt = Read_data(2384, ref data[0], 9);
						if(dt != 0)
							return;
						dt = Read_data(2394, ref data[10], 8);
						if(dt != 0)
							return;

						if(data[0] != step_sv[sstp])
						{
							dt = Write_data(2384, step_sv[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[1] != step_tm[sstp])
						{
							dt = Write_data(2385, step_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[2] != step_pid[sstp])
						{
							dt = Write_data(2386, step_pid[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[3] != ts1on_tm[sstp])
						{
							dt = Write_data(2387, ts1on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[4] != ts1of_tm[sstp])
						{
							dt = Write_data(2388, ts1of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[5] != ts2on_tm[sstp])
						{
							dt = Write_data(2389, ts2on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[6] != ts2of_tm[sstp])
						{
							dt = Write_data(2390, ts2of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[7] != ts3on_tm[sstp])
						{
							dt = Write_data(2391, ts3on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[8] != ts3of_tm[sstp])
						{
							dt = Write_data(2392, ts3of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[9] != ts4on_tm[sstp])
						{
							dt = Write_data(2393, ts4on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[10] != ts4of_tm[sstp])
						{
							dt = Write_data(2394, ts4of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[11] != ts5on_tm[sstp])
						{
							dt = Write_data(2395, ts5on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[12] != ts5of_tm[sstp])
						{
							dt = Write_data(2396, ts5of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[13] != ts6on_tm[sstp])
						{
							dt = Write_data(2397, ts6on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[14] != ts6of_tm[sstp])
						{
							dt = Write_data(2398, ts6of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[15] != ts7on_tm[sstp])
						{
							dt = Write_data(2399, ts7on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[16] != ts7of_tm[sstp])
						{
							dt = Write_data(2400, ts7of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[17] != ts8on_tm[sstp])
						{
							dt = Write_data(2401, ts8on_tm[sstp], true);
							if(dt != 0)
								return;
						}
						if(data[18] != ts8of_tm[sstp])
						{
							dt = Write_data(2402, ts8of_tm[sstp], true);
							if(dt != 0)
								return;
						}
						sstp++;
					}
				}
				// ﾊﾟﾀｰﾝ情報準備解除
				Write_data(2457, 0, true);
			}
		}
		//------------------------------------------------------------------------
		//   各ﾃﾞﾊﾞｲｽとのﾃﾞｰﾀやり取り
		//------------------------------------------------------------------------
		private void FP33_PROG_Load(object sender, System.EventArgs e)
		{
			// The communication runs before ViewInit, so the controls show the values just
			// fetched.
			ComExec(0, true);
			ViewInit();
		}
		private void ViewInit()
		{
			// プログラム
			parent_form.make_progmode_cmb(ref cmb_prog);
			// The combo values must be boxed shorts, because every selection handler casts
			// SelectedValue to short.
			cmb_prog.SelectedValue = prog_mode;
			cmb_prog.Enabled = !di_fix;

			// パターン数
			parent_form.make_FP23ch1_ptn_cmb(ref cmb_ptncnt, PTN_INI_MAX);
			// The pattern-count list is built with PTN_INI_MAX choices, and the start-pattern list
			// below depends on the current ptn_cnt.
			cmb_ptncnt.SelectedValue = ptn_cnt;
			if(!prun_flg)
				cmb_ptncnt.Enabled = true;
			else
				cmb_ptncnt.Enabled = false;

			// 起動パターン
			parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
			cmb_strptn.SelectedValue = str_ptn;
			if((!prun_flg)&&(!di_sptn))
				cmb_strptn.Enabled = true;
			else
				cmb_strptn.Enabled = false;

			// 時間単位
			parent_form.make_tunit_cmb(ref cmb_timeunit);
			cmb_timeunit.SelectedValue = time_unit;
			cmb_timeunit.Enabled = !prun_flg;

			// 終了動作
			parent_form.make_stop_cmb(ref cmb_stop);
			cmb_stop.SelectedValue = stop_mode;

			// SV設定
			txt_sv1.Text = parent_form.text_change(fix_sv[0], 99);
			// Each fixed SV is formatted by text_change with the same 99 argument that vol_change
			// uses when the text is parsed back.
			txt_sv2.Text = parent_form.text_change(fix_sv[1], 99);
			txt_sv3.Text = parent_form.text_change(fix_sv[2], 99);
			txt_sv4.Text = parent_form.text_change(fix_sv[3], 99);
			txt_sv5.Text = parent_form.text_change(fix_sv[4], 99);
			txt_sv6.Text = parent_form.text_change(fix_sv[5], 99);
			txt_sv7.Text = parent_form.text_change(fix_sv[6], 99);
			txt_sv8.Text = parent_form.text_change(fix_sv[7], 99);
			txt_sv9.Text = parent_form.text_change(fix_sv[8], 99);

			// SV No.
			cmb_svno.Items.Clear();
			// The items are "1" to "9", plus "REM" when REMOP_ON is set. The index is sv_no - 1,
			// so sv_no 10 selects "REM" when that item exists.
			for(int i=1; i<=9; i++)
				cmb_svno.Items.Add(i.ToString());
			if((m_op_flg & REMOP_ON) == REMOP_ON)
				cmb_svno.Items.Add("REM");
			cmb_svno.SelectedIndex = sv_no - 1;
			if(di_svn)
				cmb_svno.Enabled = false;

			// Button enablement is set from ptn_cnt first. The exe_flg block below then disables
			// everything, overriding it.
			btn_disp_check();

			if(exe_flg)			// ﾊﾟﾀｰﾝ実行中
			{
				cmb_prog.Enabled = false;
				cmb_ptncnt.Enabled = false;
				cmb_strptn.Enabled = false;
				groupBox1.Enabled = false;
				groupBox2.Enabled = false;
				btn_p1.Enabled = false;
				btn_p2.Enabled = false;
				btn_p3.Enabled = false;
				btn_p4.Enabled = false;
				btn_p5.Enabled = false;
				btn_p6.Enabled = false;
				btn_p7.Enabled = false;
				btn_p8.Enabled = false;
				btn_p9.Enabled = false;
				btn_setdisp.Enabled = false;
			}
		}
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			// Reads every control again, because the selection handlers fire only on user commits.
			// The SV texts are reparsed with vol_change. btn_ok carries DialogResult.OK, so the
			// dialog closes after this handler returns.
			prog_mode = (short)cmb_prog.SelectedValue;
			ptn_cnt = (short)cmb_ptncnt.SelectedValue;
			str_ptn = (short)cmb_strptn.SelectedValue;
			time_unit = (short)cmb_timeunit.SelectedValue;
			stop_mode = (short)cmb_stop.SelectedValue;
			sv_no = (short)(cmb_svno.SelectedIndex + 1);
			fix_sv[0] = (short)parent_form.vol_change(txt_sv1.Text, 99);
			fix_sv[1] = (short)parent_form.vol_change(txt_sv2.Text, 99);
			fix_sv[2] = (short)parent_form.vol_change(txt_sv3.Text, 99);
			fix_sv[3] = (short)parent_form.vol_change(txt_sv4.Text, 99);
			fix_sv[4] = (short)parent_form.vol_change(txt_sv5.Text, 99);
			fix_sv[5] = (short)parent_form.vol_change(txt_sv6.Text, 99);
			fix_sv[6] = (short)parent_form.vol_change(txt_sv7.Text, 99);
			fix_sv[7] = (short)parent_form.vol_change(txt_sv8.Text, 99);
			fix_sv[8] = (short)parent_form.vol_change(txt_sv9.Text, 99);
			ComExec(1, true);
		}
		//------------------------------------------------------------------------
		//   ｺﾝﾎﾞﾎﾞｯｸｽの選択
		//------------------------------------------------------------------------
		private void cmb_prog_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			prog_mode = (short)cmb_prog.SelectedValue;
		}
		private void cmb_ptncnt_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Changing the pattern count discards all pattern and step edits. The start pattern
			// goes back to 1, and STEP_MAX is recomputed before the reset because ptn_info_ini
			// copies it into end_step. For example, 3 patterns gives 180 / 3 = 60.
			ptn_cnt = (short)cmb_ptncnt.SelectedValue;
			str_ptn = 1;
			parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
			cmb_strptn.SelectedValue = (short)1;

			// ｽﾃｯﾌﾟ最大値を計算
			STEP_MAX = (short)(STEP_INI_MAX / ptn_cnt);

			// パターン情報初期化
			for(short i=0; i<PTN_INI_MAX; i++)
				ptn_info_ini(i);

			// ｽﾃｯﾌﾟ情報初期化
			for(short j=0; j<STEP_INI_MAX; j++)
				step_info_ini(j);
			btn_disp_check();
		}
		public void btn_disp_check()
		{
			// Enables all nine buttons, then disables each one whose number exceeds ptn_cnt. With
			// ptn_cnt 3, only btn_p1 to btn_p3 stay enabled.
			btn_p1.Enabled = btn_p2.Enabled = btn_p3.Enabled = btn_p4.Enabled = btn_p5.Enabled = true;
			btn_p6.Enabled = btn_p7.Enabled = btn_p8.Enabled = btn_p9.Enabled = true;

			if(ptn_cnt < 1)
				btn_p1.Enabled = false;
			if(ptn_cnt < 2)
				btn_p2.Enabled = false;
			if(ptn_cnt < 3)
				btn_p3.Enabled = false;
			if(ptn_cnt < 4)
				btn_p4.Enabled = false;
			if(ptn_cnt < 5)
				btn_p5.Enabled = false;
			if(ptn_cnt < 6)
				btn_p6.Enabled = false;
			if(ptn_cnt < 7)
				btn_p7.Enabled = false;
			if(ptn_cnt < 8)
				btn_p8.Enabled = false;
			if(ptn_cnt < 9)
				btn_p9.Enabled = false;
		}
		//------------------------------------------------------------------------
		//   パターン
		//------------------------------------------------------------------------
		public void pattern_set()
		{
			// Opens the pattern editor modally with this form. Any exception from ShowDialog is
			// swallowed, and the using block disposes the dialog either way.
			using(FP33_Pattern frm = new FP33_Pattern(parent_form, this))
			{
				try
				{
					frm.ShowDialog();
				}
				catch
				{}
			}
		}
		private void btn_p1_Click(object sender, System.EventArgs e)
		{
			// ptn_index must be set before pattern_set, because the dialog gets this form and not
			// an index.
			ptn_index = 0;
			pattern_set();
		}
		private void btn_p2_Click(object sender, System.EventArgs e)
		{
			ptn_index = 1;
			pattern_set();
		}
		private void btn_p3_Click(object sender, System.EventArgs e)
		{
			ptn_index = 2;
			pattern_set();
		}
		private void btn_p4_Click(object sender, System.EventArgs e)
		{
			ptn_index = 3;
			pattern_set();
		}
		private void btn_p5_Click(object sender, System.EventArgs e)
		{
			ptn_index = 4;
			pattern_set();
		}
		private void btn_p6_Click(object sender, System.EventArgs e)
		{
			ptn_index = 5;
			pattern_set();
		}
		private void btn_p7_Click(object sender, System.EventArgs e)
		{
			ptn_index = 6;
			pattern_set();
		}
		private void btn_p8_Click(object sender, System.EventArgs e)
		{
			ptn_index = 7;
			pattern_set();
		}
		private void btn_p9_Click(object sender, System.EventArgs e)
		{
			ptn_index = 8;
			pattern_set();
		}
		//------------------------------------------------------------------------
		//   時間設定（03:00をdllに送る）
		//------------------------------------------------------------------------
		public bool TimeChk(ref string str, int flg = 1, short keta = 0)
		{
			// 小数点を:にする
			if(str.Length == 3)
			{
				// A three-character string is H:M or H.M with a single-digit minute, which gets
				// padded. With keta 0, "1:5" becomes "01:5" and then "01:05". With keta 1 it
				// becomes "001:5" and then "001:05".
				if((str[1] == ':')||(str[1] == '.'))
				{
					if((str[0] < '0')||(str[0] > '9'))
						return false;
					if((str[2] < '0')||(str[2] > '9'))
						return false;
					if(keta == 0)
					{
						str = "0" + str;
						str = str.Insert(3, "0");
					}
					else
					{
						str = "00" + str;
						str = str.Insert(4, "0");
					}
				}
				else
					return false;
			}
			else if(str.Length == 4)
			{
				// One-digit hours with a two-digit minute; the minute's tens digit must be 0 to 5.
				// "1:30" becomes "01:30" with keta 0 and "001:30" with keta 1.
				if((str[1] == ':')||(str[1] == '.'))
				{
					// 1:30(0.59)
					if((str[0] < '0')||(str[0] > '9'))
						return false;
					if((str[2] < '0')||(str[2] > '5'))
						return false;
					if((str[3] < '0')||(str[3] > '9'))
						return false;
					if(keta == 0)
						str = "0" + str;
					else
						str = "00" + str;
				}
				else if((str[2] == ':')||(str[2] == '.'))
				{
					// 30:24(0.59)
					if((str[0] < '0')||(str[0] > '9'))
						return false;
					// Two-digit hours with a single minute digit. The minute is padded by
					// inserting "0" before the last character.
					if((str[1] < '0')||(str[1] > '9'))
						return false;
					if((str[3] < '0')||(str[3] > '9'))
						return false;
					// "30:5" becomes "30:05", or "030:05" with keta 1.
					if(keta == 1)
						str = "0" + str;
					str = str.Insert(str.Length - 1, "0");
				}
				else
					return false;
			}
			else if(str.Length == 5)
			{
				// A complete HH:MM only gains a leading "0" when keta is 1, so "12:34" becomes
				// "012:34".
				if((str[2] == ':')||(str[2] == '.'))
				{
					if((str[0] < '0')||(str[0] > '9'))
						return false;
					if((str[1] < '0')||(str[1] > '9'))
						return false;
					if((str[3] < '0')||(str[3] > '5'))
						return false;
					if((str[4] < '0')||(str[4] > '9'))
						return false;
					if(keta == 1)
						str = "0" + str;
				}
				else if((str[3] == ':')||(str[3] == '.'))
				{
					// 300:00
					if(keta == 0)
						return false;
					// range 299.59
					if((str[0] < '0')||(str[0] > '3'))
						return false;
					// A three-digit hour with a single minute digit is accepted only when keta is
					// not 0. A hundreds digit of 0 to 3 is allowed, and "123:4" becomes "123:04".
					if((str[1] < '0')||(str[1] > '9'))
						return false;
					if((str[2] < '0')||(str[2] > '9'))
						return false;
					if((str[4] < '0')||(str[4] > '9'))
						return false;
					str = str.Insert(4, "0");
				}
				else
					return false;
			}
			else if(str.Length == 6)
			{
				// Six characters are valid only when keta is not 0, and only as HHH:MM.
				if(keta == 0)
					return false;
				// 300:03
				if((str[3] == ':')||(str[3] == '.'))
				{
					// range 299.59
					if((str[0] < '0')||(str[0] > '3'))
						return false;
					if((str[1] < '0')||(str[1] > '9'))
						return false;
					if((str[2] < '0')||(str[2] > '9'))
						return false;
					if((str[4] < '0')||(str[4] > '5'))
						return false;
					if((str[5] < '0')||(str[5] > '9'))
						return false;
					// Any hour from 300 to 399 becomes "300:00", so "350:20" is returned as
					// "300:00".
					if(str[0] == '3')
						str = "300:00";
				}
				else
					return false;
			}
			else
				return false;

			// 0.59を0:59にするようにして、dllへは:で送る
			str = str.Replace('.', ':');

			// Every accepted form uses ':' by this point, so "1.30" with keta 0 ends as "01:30". A
			// null string throws at the first Length access.
			return true;
		}
		//------------------------------------------------------------------------
		//   パターン情報
		//------------------------------------------------------------------------
		public short txt_sv_check(TextBox txt_sv)
		{
			// TextBoxの文字を数値に変換して戻り値に返す
			int	q;
			// Parses the text, corrects it to [sv_l, sv_h] through vol_check, writes the result
			// back to the box, and clears the range hint that sv_hint showed on entry.
			q = parent_form.vol_change(txt_sv.Text, 99);
			// 範囲外を補正する
			parent_form.vol_check(ref q, sv_l, sv_h);
			// TextBoxに表示する
			txt_sv.Text = parent_form.text_change((short)q, 99);
			parent_form.Para_Rang_Label("");
			return (short)q;
		}
		private void sv_hint()
		{
			// Shows the current SV limits while a fixed-SV box has focus. txt_sv_check clears the
			// hint on leave.
			parent_form.Para_Rang_Label("SV (" + sv_l + " - " + sv_h + " Unit)");
		}
		private void txt_sv1_Leave(object sender, System.EventArgs e)
		{
			// Each Leave handler stores the corrected value, so fix_sv stays within the SV limits
			// between edits.
			fix_sv[0] = txt_sv_check(txt_sv1);
		}

		private void txt_sv2_Leave(object sender, System.EventArgs e)
		{
			fix_sv[1] = txt_sv_check(txt_sv2);
		}

		private void txt_sv3_Leave(object sender, System.EventArgs e)
		{
			fix_sv[2] = txt_sv_check(txt_sv3);
		}

		private void txt_sv4_Leave(object sender, System.EventArgs e)
		{
			fix_sv[3] = txt_sv_check(txt_sv4);
		}

		private void txt_sv5_Leave(object sender, System.EventArgs e)
		{
			fix_sv[4] = txt_sv_check(txt_sv5);
		}

		private void txt_sv6_Leave(object sender, System.EventArgs e)
		{
			fix_sv[5] = txt_sv_check(txt_sv6);
		}

		private void txt_sv7_Leave(object sender, System.EventArgs e)
		{
			fix_sv[6] = txt_sv_check(txt_sv7);
		}

		private void txt_sv8_Leave(object sender, System.EventArgs e)
		{
			fix_sv[7] = txt_sv_check(txt_sv8);
		}

		private void txt_sv9_Leave(object sender, System.EventArgs e)
		{
			fix_sv[8] = txt_sv_check(txt_sv9);
		}
		private void btn_setdisp_Click(object sender, System.EventArgs e)
		{
			// Opens the parameter dialog modally with this form. ViewInit runs again after it
			// closes so the controls match the fields. Exceptions from either call are swallowed.
			using(FP33_PatternParameters frm = new FP33_PatternParameters(parent_form, this))
			{
				try
				{
					frm.ShowDialog();
					ViewInit();
				}
				catch
				{}
			}
		}
		private void txt_sv1_Enter(object sender, System.EventArgs e)
		{
			// Every Enter handler shows the same SV range hint.
			sv_hint();
		}

		private void txt_sv2_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv3_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv4_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv5_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv6_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv7_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv8_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}

		private void txt_sv9_Enter(object sender, System.EventArgs e)
		{
			sv_hint();
		}
		private void cmb_strptn_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// SelectionChangeCommitted fires only on user choices, so the SelectedValue
			// assignments in ViewInit do not pass through these handlers.
			str_ptn = (short)cmb_strptn.SelectedValue;
		}

		private void cmb_timeunit_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			time_unit = (short)cmb_timeunit.SelectedValue;
		}

		private void cmb_stop_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			stop_mode = (short)cmb_stop.SelectedValue;
		}

		private void cmb_pidno_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires on programmatic changes, so the SelectedIndex
			// assignment in ViewInit passes back through here and sets sv_no to the index plus 1.
			sv_no = (short)(cmb_svno.SelectedIndex + 1);
		}
		public short get_step_index(int ptn_inx)
		{
			short	inx;

			// Adds up end_step for the patterns before ptn_inx. With end_step {10, 20, 15},
			// ptn_inx 2 gives 30 and ptn_inx 0 gives 0.
			inx = 0;
			for(int i=0; i<ptn_inx; i++)
				inx += end_step[i];
			return inx;
		}
		public short get_step_rest(int ptn_inx)
		{
			// 該当ﾊﾟﾀｰﾝ以外のｽﾃｯﾌﾟの数の合計を出す
			short	ttl = 0;
			// Subtracts the steps used by the other active patterns from STEP_MAX. With STEP_MAX
			// 60, ptn_cnt 3 and end_step {10, 20, 15}, ptn_inx 1 gives 60 - 25 = 35. The result
			// can go negative.
			for(int i=0; i<ptn_cnt; i++)
			{
				if(i != ptn_inx)
					ttl += end_step[i];
			}
			ttl = (short)(STEP_MAX - ttl);
			return ttl;
		}
		public void ts_time_check(ref TextBox txt)
		{
			// Normalises a time box with keta 0. "1.5" becomes "01:05". Anything TimeChk rejects,
			// such as "123:45", is replaced by "00:00".
			string	str = txt.Text;

			if(TimeChk(ref str, 1, 0))
				txt.Text = str;
			else
				txt.Text = "00:00";
		}
	}
}
