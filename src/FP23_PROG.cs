/*
 * Implements a dialog for a controller's program settings: basic parameters, per-pattern data,
 * step data and time signals. Reading fetches values from device addresses into the public fields,
 * and ViewInit then shows them in the controls. The OK handler collects values back into the
 * fields before calling ComExec(1, true), and Writing sends them, writing only pattern and step
 * words that differ from the device. The constructor builds block tables that alias the field
 * arrays, so blk_read and blk_write fill and send those arrays by address order. make_save_data
 * and read_save_data move the same fields to and from an FP23_Pattern_Data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// FP23 プログラム設定
	/// </summary>
	public class FP23_PROG : SR23_Form
	{
		/// <summary>
		/// Reading sets these to 10/150 or 20/400 from the memory area; the arrays below are sized
		/// for the larger layout.
		/// </summary>
		public short	PTN_INI_MAX = 20;
		public short	STEP_INI_MAX = 400;

		// 基本パラメータ
		public short	STEP_MAX = 20;
		/// <summary>
		/// 1 selects per-step time signals (stpts_blk, FP23_Pattern_Seven); 0 selects per-pattern
		/// time signals (ts_blk).
		/// </summary>
		public short	version_info;
		/// <summary>
		/// Bit 0 of address 288, read per channel; index 0 is CH1 and index 1 is CH2.
		/// </summary>
		public bool[]	prun_flg = new bool[2];
		/// <summary>
		/// Set when any DI assigned to this channel or to channel code 2 is in fixed mode;
		/// prog_mode is then neither editable nor written.
		/// </summary>
		public bool		di_fix;
		/// <summary>
		/// Set when such a DI is in a pattern-select mode; the start pattern is then neither
		/// editable nor written.
		/// </summary>
		public bool		di_sptn;
		/// <summary>
		/// Bit 0 of address 260; when set, Reading skips pattern data and Writing returns at once.
		/// </summary>
		public bool		exe_flg;
		public short	prog_mode;
		public short	ch1_ptn;
		public short	ptn_cnt;
		public short	str_ptn;
		public short	time_unit;
		public short	stop_mode;
		public short	so_mode;
		public short	prog_wait;
		public short	adv_mode;
		public short	adv_time;
		public short	fix_sv;
		public short	pid_no;
		public short	fix_move;
		/// <summary>
		/// Zero-based pattern number taken from the clicked button's Tag before the pattern dialog
		/// opens with this form.
		/// </summary>
		public int		ptn_index;

		// パターンデータ
		public short[]	str_step = new short[20];
		/// <summary>
		/// Each pattern array is indexed by pattern number minus one.
		/// </summary>
		public short[]	end_step = new short[20];
		public short[]	exec_cnt = new short[20];
		public short[]	start_sv = new short[20];
		public short[]	gua_zone = new short[20];
		public short[]	gua_time = new short[20];
		public short[]	pv_start = new short[20];
		public short[]	rep_sstp = new short[20];
		public short[]	rep_estp = new short[20];
		public short[]	rep_scnt = new short[20];

		// タイムシグナル(_st:パターン毎のステップ、_tm:パターン毎またはステップ毎の時間)
		public short[]	ts1on_st = new short[20];
		/// <summary>
		/// The _tm arrays hold 150 entries because stpts_blk reuses them as per-step arrays in the
		/// 10 x 15 layout, indexed through get_step_index.
		/// </summary>
		public short[]	ts1on_tm = new short[150];
		public short[]	ts1of_st = new short[20];
		public short[]	ts1of_tm = new short[150];
		public short[]	ts2on_st = new short[20];
		public short[]	ts2on_tm = new short[150];
		public short[]	ts2of_st = new short[20];
		public short[]	ts2of_tm = new short[150];
		public short[]	ts3on_st = new short[20];
		public short[]	ts3on_tm = new short[150];
		public short[]	ts3of_st = new short[20];
		public short[]	ts3of_tm = new short[150];
		public short[]	ts4on_st = new short[20];
		public short[]	ts4on_tm = new short[150];
		public short[]	ts4of_st = new short[20];
		public short[]	ts4of_tm = new short[150];
		public short[]	ts5on_st = new short[20];
		public short[]	ts5on_tm = new short[150];
		public short[]	ts5of_st = new short[20];
		public short[]	ts5of_tm = new short[150];
		public short[]	ts6on_st = new short[20];
		public short[]	ts6on_tm = new short[150];
		public short[]	ts6of_st = new short[20];
		public short[]	ts6of_tm = new short[150];
		public short[]	ts7on_st = new short[20];
		public short[]	ts7on_tm = new short[150];
		public short[]	ts7of_st = new short[20];
		public short[]	ts7of_tm = new short[150];
		public short[]	ts8on_st = new short[20];
		public short[]	ts8on_tm = new short[150];
		public short[]	ts8of_st = new short[20];
		public short[]	ts8of_tm = new short[150];

		// イベント、DOレベル
		public short[]	ptn_ev1 = new short[20];
		public short[]	ptn_ev2 = new short[20];
		public short[]	ptn_ev3 = new short[20];
		public short[]	ptn_do1 = new short[20];
		public short[]	ptn_do2 = new short[20];
		public short[]	ptn_do3 = new short[20];
		public short[]	ptn_do4 = new short[20];
		public short[]	ptn_do5 = new short[20];
		public short[]	ptn_do6 = new short[20];
		public short[]	ptn_do7 = new short[20];
		public short[]	ptn_do8 = new short[20];
		public short[]	ptn_do9 = new short[20];
		public short[]	ptn_do10 = new short[20];
		public short[]	ptn_do11 = new short[20];
		public short[]	ptn_do12 = new short[20];
		public short[]	ptn_do13 = new short[20];

		// ステップ情報
		public short[]	step_sv = new short[400];
		public short[]	step_tm = new short[400];
		public short[]	step_pid = new short[400];

		// イベント、DOの動作(ch:上位8bit, md:下位8bit)
		public short[]	ev_mode = new short[3];
		public short[]	do_mode = new short[13];

		// セーブ用構造体
		public FP23_Pattern_Data Save_data = new FP23_Pattern_Data();

		// 通信ブロック(アドレス順、nullは読み飛ばし)
		private short[][] ptn_blk;		// 2306- 開始ｽﾃｯﾌﾟ～ｽﾃｯﾌﾟﾘﾋﾟｰﾄ回数
		private short[][] evdo_blk;		// 2322- EV1-3, DO1-13 レベル
		private short[][] ts_blk;		// 2338- TS1-8 ON/OFFｽﾃｯﾌﾟ、時間(パターン毎)
		private short[][] stp_blk;		// 2384- SV, 時間, PID
		private short[][] stpts_blk;	// 2387- TS1-8 ON/OFF時間(ステップ毎)

		private Button btn_ok;
		private Button btn_cancel;
		private Button btn_setdisp;
		private Button[] btn_p = new Button[20];
		private GroupBox grp_prog;
		private GroupBox grp_fix;
		private GroupBox grp_ptn;
		private ComboBox cmb_prog;
		private ComboBox cmb_ptncnt;
		private ComboBox cmb_strptn;
		private ComboBox cmb_timeunit;
		private ComboBox cmb_stop;
		private ComboBox cmb_somode;
		private TextBox txt_wait;
		private TextBox txt_advmd;
		private TextBox txt_advtm;
		private TextBox txt_fixsv;
		private TextBox txt_pidno;
		private TextBox txt_fixmv;

		/// <summary>
		/// Block tables stay unassigned here; only the Priroza constructor builds them.
		/// </summary>
		public FP23_PROG()
		{
			InitializeComponent();
		}

		public FP23_PROG(Priroza fm) : base(fm)
		{
			// Entry k maps address 2306 + k; the null at position 2 means 2308 is read but neither
			// stored nor written.
			ptn_blk = new short[][] { str_step, end_step, null, exec_cnt, start_sv, gua_zone, gua_time, pv_start,
				rep_sstp, rep_estp, rep_scnt };
			// Sixteen entries, but evdo_cnt() limits how many are transferred (8, 12 or 16).
			evdo_blk = new short[][] { ptn_ev1, ptn_ev2, ptn_ev3, ptn_do1, ptn_do2, ptn_do3, ptn_do4, ptn_do5,
				ptn_do6, ptn_do7, ptn_do8, ptn_do9, ptn_do10, ptn_do11, ptn_do12, ptn_do13 };
			// Thirty-two entries, so blk_read and blk_write transfer them as two 16-word chunks,
			// at 2338 and 2354.
			ts_blk = new short[][] {
				ts1on_st, ts1on_tm, ts1of_st, ts1of_tm, ts2on_st, ts2on_tm, ts2of_st, ts2of_tm,
				ts3on_st, ts3on_tm, ts3of_st, ts3of_tm, ts4on_st, ts4on_tm, ts4of_st, ts4of_tm,
				ts5on_st, ts5on_tm, ts5of_st, ts5of_tm, ts6on_st, ts6on_tm, ts6of_st, ts6of_tm,
				ts7on_st, ts7on_tm, ts7of_st, ts7of_tm, ts8on_st, ts8on_tm, ts8of_st, ts8of_tm };
			stp_blk = new short[][] { step_sv, step_tm, step_pid };
			// Shares the _tm arrays with ts_blk, so the same storage holds per-pattern times
			// (version 0) or per-step times (version 1).
			stpts_blk = new short[][] { ts1on_tm, ts1of_tm, ts2on_tm, ts2of_tm, ts3on_tm, ts3of_tm, ts4on_tm, ts4of_tm,
				ts5on_tm, ts5of_tm, ts6on_tm, ts6of_tm, ts7on_tm, ts7of_tm, ts8on_tm, ts8of_tm };

			InitializeComponent();
		}

		//------------------------------------------------------------------------
		//   セーブ用構造体
		//------------------------------------------------------------------------
		public void make_save_data()
		{
			// Scalars are copied one by one here; data_copy copies only array fields, so a new
			// scalar must also be added in both this method and read_save_data.
			Save_data.PTN_INI_MAX = PTN_INI_MAX;
			Save_data.STEP_INI_MAX = STEP_INI_MAX;
			Save_data.STEP_MAX = STEP_MAX;
			Save_data.di_fix = di_fix;
			Save_data.di_sptn = di_sptn;
			Save_data.version_info = version_info;
			Save_data.prog_mode = prog_mode;
			Save_data.ch1_ptn = ch1_ptn;
			Save_data.ptn_cnt = ptn_cnt;
			Save_data.str_ptn = str_ptn;
			Save_data.time_unit = time_unit;
			Save_data.stop_mode = stop_mode;
			Save_data.so_mode = so_mode;
			Save_data.prog_wait = prog_wait;
			Save_data.adv_mode = adv_mode;
			Save_data.adv_time = adv_time;
			Save_data.fix_sv = fix_sv;
			Save_data.pid_no = pid_no;
			Save_data.fix_move = fix_move;
			Save_data.sc_l = sc_l;
			Save_data.sc_h = sc_h;
			Save_data.sv_l = sv_l;
			Save_data.sv_h = sv_h;
			data_copy(this, Save_data);
		}

		/// <summary>
		/// Mirror of make_save_data; data_copy fills the existing arrays instead of replacing them,
		/// so the block tables still point at the live data.
		/// </summary>
		public void read_save_data(FP23_Pattern_Data data)
		{
			PTN_INI_MAX = data.PTN_INI_MAX;
			STEP_INI_MAX = data.STEP_INI_MAX;
			STEP_MAX = data.STEP_MAX;
			di_fix = data.di_fix;
			di_sptn = data.di_sptn;
			version_info = data.version_info;
			prog_mode = data.prog_mode;
			ch1_ptn = data.ch1_ptn;
			ptn_cnt = data.ptn_cnt;
			str_ptn = data.str_ptn;
			time_unit = data.time_unit;
			stop_mode = data.stop_mode;
			so_mode = data.so_mode;
			prog_wait = data.prog_wait;
			adv_mode = data.adv_mode;
			adv_time = data.adv_time;
			fix_sv = data.fix_sv;
			pid_no = data.pid_no;
			fix_move = data.fix_move;
			sc_l = data.sc_l;
			sc_h = data.sc_h;
			sv_l = data.sv_l;
			sv_h = data.sv_h;
			data_copy(data, this);
		}

		// 配列を同名のフィールドへコピーする(FP23_Pattern_Data と同じ名前、同じ長さ)
		private static void data_copy(object src, object dst)
		{
			// Walks the public fields of FP23_Pattern_Data, skips non-arrays, and finds the
			// same-named field on the form side with GetField; a missing name there makes GetField
			// return null and the copy throw.
			foreach (System.Reflection.FieldInfo fi in typeof(FP23_Pattern_Data).GetFields())
			{
				object from;
				object to;
				System.Reflection.FieldInfo dfi;
				if (!fi.FieldType.IsArray)
					continue;
				from = (src is FP23_Pattern_Data) ? fi.GetValue(src) : src.GetType().GetField(fi.Name).GetValue(src);
				dfi = (dst is FP23_Pattern_Data) ? fi : dst.GetType().GetField(fi.Name);
				to = dfi.GetValue(dst);
				// Copies the destination's length, so the source must be at least that long or
				// Array.Copy throws.
				Array.Copy((Array)from, (Array)to, ((Array)to).Length);
			}
		}

		/// <summary>
		/// Example: with STEP_MAX 20, pattern index 2, step j = 3 gives slot 40 + 3 = 43; with
		/// STEP_MAX 15 it gives 33.
		/// </summary>
		public short get_step_index(int ptn_inx)
		{
			// パターン毎に STEP_MAX ステップの領域
			return (short)(ptn_inx * STEP_MAX);
		}

		//------------------------------------------------------------------------
		//   時間入力チェック(00:00 - 99:59)
		//------------------------------------------------------------------------
		public void ts_time_check(ref TextBox txt)
		{
			// Accepts "h:mm" or "hh:mm" with '.' as an alternative separator. For example, "9.05"
			// becomes "09:05", while "1:5" fails the two-minute-digit test.
			string str = txt.Text.Trim().Replace('.', ':');
			int p = str.IndexOf(':');
			int hh = 0;
			int mm = 0;
			// The separator must sit at position 1 or 2, so hours run 0-99; minutes must be
			// exactly two digits in the range 0-59.
			bool ok = (p > 0) && (p <= 2) && (str.Length - p - 1 == 2)
				&& int.TryParse(str.Substring(0, p), out hh) && int.TryParse(str.Substring(p + 1), out mm)
				&& (hh >= 0) && (mm >= 0) && (mm <= 59);
			if (!ok)
			{
				// On any failure the message is shown and the field is reset to 00:00 rather than
				// kept.
				MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				hh = mm = 0;
			}
			txt.Text = hh.ToString("D2") + ":" + mm.ToString("D2");
		}

		//------------------------------------------------------------------------
		//   通信ルーチン
		//------------------------------------------------------------------------
		// tblの順に連続アドレスを読む(16ワードずつ)
		private uint blk_read(short adr, short[][] tbl, int inx, int cnt)
		{
			// Reads cnt consecutive words from adr in chunks of at most 16 and stores word k in
			// tbl[k][inx]. For example, cnt 11 is one read whose count argument is 10. Returns the
			// first nonzero result, leaving earlier chunks already stored.
			short[] data = new short[16];
			uint dt;
			for (int k = 0; k < cnt; k += 16)
			{
				int n = Math.Min(16, cnt - k);
				dt = Read_data((short)(adr + k), ref data[0], (byte)(n - 1));
				if (dt != 0)
					return dt;
				for (int m = 0; m < n; m++)
				{
					if (tbl[k + m] != null)
						tbl[k + m][inx] = data[m];
				}
			}
			return 0;
		}

		// 読み出して変わったものだけ書き込む
		private uint blk_write(short adr, short[][] tbl, int inx, int cnt)
		{
			// Reads each chunk first, then writes only words whose value differs, one address at a
			// time; the first nonzero result stops the method.
			short[] data = new short[16];
			uint dt;
			for (int k = 0; k < cnt; k += 16)
			{
				int n = Math.Min(16, cnt - k);
				dt = Read_data((short)(adr + k), ref data[0], (byte)(n - 1));
				if (dt != 0)
					return dt;
				for (int m = 0; m < n; m++)
				{
					if ((tbl[k + m] != null) && (data[m] != tbl[k + m][inx]))
					{
						dt = Write_data((short)(adr + k + m), tbl[k + m][inx], true);
						if (dt != 0)
							return dt;
						// ｽﾃｯﾌﾟ数変更後は待つ
						if (tbl[k + m] == end_step)
							System.Threading.Thread.Sleep(200);
					}
				}
			}
			return 0;
		}

		// EV/DO の数(DO6-9:OP_DIO、DO10-13:OP_DO)
		private int evdo_cnt()
		{
			// OP_DO is tested first, so it gives 16 even with OP_DIO set. The counts include the 3
			// EVs: 8 covers DO1-5, 12 covers DO1-9, and 16 covers DO1-13.
			if ((m_op_flg & OP_DO) == OP_DO)
				return 16;
			if ((m_op_flg & OP_DIO) == OP_DIO)
				return 12;
			return 8;
		}

		public override void Reading()
		{
			uint dt;
			short[] data = new short[16];
			// Zero-based channel of the selected machine, from m_sub.
			int ch = parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1;

			// オプション、入出力形態
			dt = Read_data(95, ref data[0], 0);
			if (dt != 0)
				return;
			m_op_flg = (ushort)data[0];
			dt = Read_data(96, ref io_mode, 0);
			if (dt != 0)
				return;

			// メモリエリア(0x41:RAM 10パターン x 15ステップ、ステップ毎のタイムシグナル)
			dt = Read_data(68, ref data[0], 0);
			if (dt != 0)
				return;
			// The memory area's low byte picks the layout; STEP_MAX becomes 150/10 = 15 or 400/20
			// = 20.
			if ((data[0] & 0xff) == 0x41)
			{
				version_info = 1;
				PTN_INI_MAX = 10;
				STEP_INI_MAX = 150;
			}
			else
			{
				version_info = 0;
				PTN_INI_MAX = 20;
				STEP_INI_MAX = 400;
			}
			STEP_MAX = (short)(STEP_INI_MAX / PTN_INI_MAX);

			// SC範囲、SV範囲
			dt = Read_data(276, ref data[0], 1, false);
			// If the first SC range read fails, address 1800 is tried; only a failure there
			// aborts.
			if (dt != 0)
			{
				dt = Read_data(1800, ref data[0], 1);
				if (dt != 0)
					return;
			}
			sc_l = data[0];
			sc_h = data[1];
			dt = Read_data(778, ref data[0], 1);
			if (dt != 0)
				return;
			sv_l = data[0];
			sv_h = data[1];

			// イベント、DO動作
			for (int i = 0; i < 3; i++)
			{
				dt = Read_data((short)(1280 + i * 8), ref ev_mode[i], 0);
				if (dt != 0)
					return;
			}
			// Loops 5, 9 or 13 times. Without OP_DIO, DO6-9 (i = 5..8) are skipped even when OP_DO
			// gives 16, so those do_mode entries keep earlier values.
			for (int i = 0; i < evdo_cnt() - 3; i++)
			{
				if ((i >= 5) && (i < 9) && ((m_op_flg & OP_DIO) != OP_DIO))
					continue;
				dt = Read_data((short)(1304 + i * 8), ref do_mode[i], 0);
				if (dt != 0)
					return;
			}

			// DI選択(固定値、パターン選択がこのchのDIにあれば設定不可)
			byte wk = 3;
			if ((m_op_flg & OP_DIO) == OP_DIO)
				wk += 6;
			dt = Read_data(1408, ref data[0], wk);
			if (dt != 0)
				return;
			di_fix = di_sptn = false;
			for (int i = 0; i <= wk; i++)
			{
				// The high byte is the channel and the low byte the mode; channel code 2 is
				// accepted for either channel.
				short di_ch = (short)(data[i] >> 8);
				short di_md = (short)(data[i] & 0xff);
				if ((di_ch != 2) && (di_ch != ch))
					continue;
				if (di_md == DI_FPMODE.DIMD_FIX)
					di_fix = true;
				if ((di_md >= DI_FPMODE.DIMD_PTN2) && (di_md <= DI_FPMODE.DIMD_PTN5))
					di_sptn = true;
			}

			// プログラム運転中か？(chごと)
			prun_flg[0] = prun_flg[1] = false;
			// Two channels are checked only when io_mode is at least IOMD_2IN1OUTD, so prun_flg[1]
			// otherwise stays false.
			for (short i = 0; i < ((io_mode >= parent_form.IOMD_2IN1OUTD) ? 2 : 1); i++)
			{
				dt = Read_data(288, ref data[0], 0, true, false, true, (short)(i + 1));
				if (dt != 0)
					return;
				if ((data[0] & 1) == 1)
					prun_flg[i] = true;
			}
			// 実行中は設定不可
			dt = Read_data(260, ref data[0], 0);
			if (dt != 0)
				return;
			exe_flg = ((data[0] & 1) != 0);

			// 基本パラメータ
			dt = Read_data(2048, ref data[0], 2);
			if (dt != 0)
				return;
			prog_mode = data[0];
			str_ptn = data[2];
			dt = Read_data(2064, ref data[0], 3);
			if (dt != 0)
				return;
			time_unit = data[0];
			stop_mode = data[1];
			so_mode = data[2];
			ch1_ptn = data[3];
			dt = Read_data(2073, ref data[0], 2);
			if (dt != 0)
				return;
			prog_wait = data[0];
			adv_mode = data[1];
			adv_time = data[2];
			dt = Read_data(2080, ref data[0], 1);
			if (dt != 0)
				return;
			pid_no = data[0];
			fix_move = data[1];
			dt = Read_data(768, ref fix_sv, 0);
			if (dt != 0)
				return;
			// Must follow the ch1_ptn read from 2067, since ptn_cnt is derived from it.
			ptn_cnt_set();

			// While executing, only basic parameters are refreshed; pattern and step arrays keep
			// their previous contents.
			if (exe_flg)
				return;

			// パターン情報、ステップ情報
			for (int i = 0; i < ptn_cnt; i++)
			{
				// The 1-based pattern number goes to 2304 before its blocks are read, and each
				// 1-based step number goes to 2305 before that step's block.
				dt = Write_data(2304, (short)(i + 1), true);
				if (dt != 0)
					return;
				if (blk_read(2306, ptn_blk, i, ptn_blk.Length) != 0)
					return;
				if (blk_read(2322, evdo_blk, i, evdo_cnt()) != 0)
					return;
				if (version_info == 0)
				{
					if (blk_read(2338, ts_blk, i, ts_blk.Length) != 0)
						return;
				}
				// Clamps the device's step count so steps never spill into the next pattern's
				// slot; for example, 25 with STEP_MAX 20 becomes 20.
				if (end_step[i] > STEP_MAX)
					end_step[i] = STEP_MAX;
				for (int j = 0; j < end_step[i]; j++)
				{
					dt = Write_data(2305, (short)(j + 1), true);
					if (dt != 0)
						return;
					if (blk_read(2384, stp_blk, get_step_index(i) + j, stp_blk.Length) != 0)
						return;
					if (version_info == 1)
					{
						if (blk_read(2387, stpts_blk, get_step_index(i) + j, stpts_blk.Length) != 0)
							return;
					}
				}
			}
		}

		// このchのパターン数(2ch機種はCH1のパターン数、CH2は残り)
		private void ptn_cnt_set()
		{
			// A 2-channel machine splits the patterns: CH1 gets ch1_ptn and CH2 the rest. For
			// example, 20 and 12 give CH2 8 patterns; the result is clamped to 0..PTN_INI_MAX.
			if (io_mode < parent_form.IOMD_2IN1OUTD)
				ptn_cnt = PTN_INI_MAX;
			else if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
				ptn_cnt = (short)(PTN_INI_MAX - ch1_ptn);
			else
				ptn_cnt = ch1_ptn;
			if (ptn_cnt < 0)
				ptn_cnt = 0;
			if (ptn_cnt > PTN_INI_MAX)
				ptn_cnt = PTN_INI_MAX;
		}

		public override void Writing()
		{
			uint dt;
			// prun_flg[ch] below uses this zero-based channel, matching the flags Reading set.
			int ch = parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1;

			// The guards below mirror the Enabled rules in ViewInit, so values the user could not
			// edit are not written.
			if (exe_flg)
				return;

			// DIで選択している時は書き込まない
			if (!di_fix)
			{
				dt = Write_data(2048, prog_mode, true);
				if (dt != 0)
					return;
			}
			if (!prun_flg[ch] && !di_sptn)
			{
				dt = Write_data(2050, str_ptn, true);
				if (dt != 0)
					return;
			}
			// パターン数、時間単位はどちらのchも運転していない時のみ
			if (!prun_flg[0] && !prun_flg[1])
			{
				if (io_mode >= parent_form.IOMD_2IN1OUTD)
				{
					dt = Write_data(2067, ch1_ptn, true);
					if (dt != 0)
						return;
				}
				dt = Write_data(2064, time_unit, true);
				if (dt != 0)
					return;
			}
			// Parallel arrays: adr[i] receives val[i], and these are written on every call
			// regardless of run state.
			short[] adr = { 2065, 2066, 2073, 2074, 2075, 2080, 2081, 768 };
			short[] val = { stop_mode, so_mode, prog_wait, adv_mode, adv_time, pid_no, fix_move, fix_sv };
			for (int i = 0; i < adr.Length; i++)
			{
				dt = Write_data(adr[i], val[i], true);
				if (dt != 0)
					return;
			}

			// ptn_blk, which includes end_step, is written before the step loop, so the device
			// step count is updated before the step blocks are sent.
			for (int i = 0; i < ptn_cnt; i++)
			{
				dt = Write_data(2304, (short)(i + 1), true);
				if (dt != 0)
					return;
				if (blk_write(2306, ptn_blk, i, ptn_blk.Length) != 0)
					return;
				if (blk_write(2322, evdo_blk, i, evdo_cnt()) != 0)
					return;
				if (version_info == 0)
				{
					if (blk_write(2338, ts_blk, i, ts_blk.Length) != 0)
						return;
				}
				for (int j = 0; j < end_step[i]; j++)
				{
					dt = Write_data(2305, (short)(j + 1), true);
					if (dt != 0)
						return;
					if (blk_write(2384, stp_blk, get_step_index(i) + j, stp_blk.Length) != 0)
						return;
					if (version_info == 1)
					{
						if (blk_write(2387, stpts_blk, get_step_index(i) + j, stpts_blk.Length) != 0)
							return;
					}
				}
			}
		}

		//------------------------------------------------------------------------
		//   画面
		//------------------------------------------------------------------------
		private void FP23_PROG_Load(object sender, EventArgs e)
		{
			// ComExec(0, true) runs before ViewInit, which fills the controls from the fields.
			ComExec(0, true);
			ViewInit();
		}

		/// <summary>
		/// Item values are the positions 0..n-1 in argument order; for example, cmb_somode gets 0,
		/// 1 and 2.
		/// </summary>
		private void make_list(ComboBox cmb, params string[] str)
		{
			struct_cmbbox[] tbl = new struct_cmbbox[str.Length];
			for (int i = 0; i < str.Length; i++)
				tbl[i] = new struct_cmbbox(i, str[i]);
			parent_form.make_cmb(ref cmb, tbl);
		}

		// リストに無い値は先頭を選ぶ
		private void set_value(ComboBox cmb, short val)
		{
			cmb.SelectedValue = val;
			if ((cmb.SelectedIndex < 0) && (cmb.Items.Count > 0))
				cmb.SelectedIndex = 0;
		}

		private short get_value(ComboBox cmb, short val)
		{
			// Returns the passed value unchanged when nothing is selected.
			return (cmb.SelectedValue == null) ? val : (short)cmb.SelectedValue;
		}

		/// <summary>
		/// Rebuilds every list, so calling it again refreshes the whole screen; the Enabled rules
		/// follow the same run and DI conditions that Writing checks.
		/// </summary>
		private void ViewInit()
		{
			int ch = parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1;
			bool prun = prun_flg[0] || prun_flg[1];

			make_list(cmb_prog, Properties.Resources.MSG_PRG, Properties.Resources.MSG_FIX);
			set_value(cmb_prog, prog_mode);
			cmb_prog.Enabled = !di_fix;

			parent_form.make_FP23ch1_ptn_cmb(ref cmb_ptncnt, PTN_INI_MAX);
			set_value(cmb_ptncnt, ch1_ptn);
			cmb_ptncnt.Enabled = (io_mode >= parent_form.IOMD_2IN1OUTD) && !prun;

			parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
			set_value(cmb_strptn, str_ptn);
			cmb_strptn.Enabled = !prun_flg[ch] && !di_sptn;

			make_list(cmb_timeunit, Properties.Resources.MSG_TIME_HM, Properties.Resources.MSG_TIME_MS);
			set_value(cmb_timeunit, time_unit);
			cmb_timeunit.Enabled = !prun;

			make_list(cmb_stop, Properties.Resources.MSG_OFF, Properties.Resources.MSG_ON);
			set_value(cmb_stop, stop_mode);
			make_list(cmb_somode, Properties.Resources.MSG_HLD, Properties.Resources.MSG__RUN, Properties.Resources.MSG__RST);
			set_value(cmb_somode, so_mode);

			txt_wait.Text = parent_form.time_change(prog_wait, 1, 0, 0);
			txt_advmd.Text = parent_form.time_change(adv_mode, 1, 0, 0);
			txt_advtm.Text = parent_form.time_change(adv_time, 1, 0, 0);
			txt_fixsv.Text = parent_form.text_change(fix_sv, 99);
			txt_pidno.Text = parent_form.text_change(pid_no, 0);
			txt_fixmv.Text = parent_form.text_change(fix_move, 0);

			btn_disp_check();

			// 実行中は全て設定不可
			if (exe_flg)
			{
				grp_prog.Enabled = false;
				grp_fix.Enabled = false;
				grp_ptn.Enabled = false;
				btn_setdisp.Enabled = false;
			}
		}

		/// <summary>
		/// For example, ptn_cnt 8 enables P1-P8 and disables P9-P20.
		/// </summary>
		public void btn_disp_check()
		{
			for (int i = 0; i < btn_p.Length; i++)
				btn_p[i].Enabled = (i < ptn_cnt);
		}

		private short txt_vol(TextBox txt, short dp, short min, short max)
		{
			// Converts the text with the given dp, clamps it to min..max, rewrites the text in
			// normalized form, and returns the stored value.
			int q = parent_form.vol_change(txt.Text, dp);
			parent_form.vol_check(ref q, min, max);
			txt.Text = parent_form.text_change((short)q, dp);
			return (short)q;
		}

		private short txt_time(TextBox txt)
		{
			// The text is normalized first, so the conversion always sees "hh:mm".
			ts_time_check(ref txt);
			return parent_form.vol_time_change(txt.Text, 1);
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			prog_mode = get_value(cmb_prog, prog_mode);
			// ch1_ptn is taken only when the combo is enabled, so a disabled combo cannot change
			// the split between channels.
			if (cmb_ptncnt.Enabled)
				ch1_ptn = get_value(cmb_ptncnt, ch1_ptn);
			str_ptn = get_value(cmb_strptn, str_ptn);
			time_unit = get_value(cmb_timeunit, time_unit);
			stop_mode = get_value(cmb_stop, stop_mode);
			so_mode = get_value(cmb_somode, so_mode);
			prog_wait = txt_time(txt_wait);
			adv_mode = txt_time(txt_advmd);
			adv_time = txt_time(txt_advtm);
			fix_sv = txt_vol(txt_fixsv, 99, sv_l, sv_h);
			pid_no = txt_vol(txt_pidno, 0, 1, 10);
			fix_move = txt_vol(txt_fixmv, 0, -50, 1050);
			// btn_ok has DialogResult.OK, so the form closes after this handler returns.
			ComExec(1, true);
		}

		private void cmb_ptncnt_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Changing the split recomputes ptn_cnt, resets the start pattern to 1, and rebuilds
			// the start list and pattern buttons to match.
			ch1_ptn = (short)cmb_ptncnt.SelectedValue;
			ptn_cnt_set();
			str_ptn = 1;
			parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
			set_value(cmb_strptn, str_ptn);
			btn_disp_check();
		}

		private void txt_Enter(object sender, EventArgs e)
		{
			// Shows the control's Tag string as its range hint.
			parent_form.Para_Rang_Label((string)((Control)sender).Tag);
		}

		private void txt_time_Leave(object sender, EventArgs e)
		{
			txt_time((TextBox)sender);
			parent_form.Para_Rang_Label("");
		}

		private void txt_fixsv_Leave(object sender, EventArgs e)
		{
			fix_sv = txt_vol(txt_fixsv, 99, sv_l, sv_h);
			parent_form.Para_Rang_Label("");
		}

		private void txt_fixsv_Enter(object sender, EventArgs e)
		{
			// txt_fixsv builds its hint here because its range comes from sv_l and sv_h read from
			// the device.
			parent_form.Para_Rang_Label("FIX_SV (" + parent_form.text_change(sv_l, 99) + " - " + parent_form.text_change(sv_h, 99) + " Unit)");
		}

		private void txt_pidno_Leave(object sender, EventArgs e)
		{
			pid_no = txt_vol(txt_pidno, 0, 1, 10);
			parent_form.Para_Rang_Label("");
		}

		private void txt_fixmv_Leave(object sender, EventArgs e)
		{
			fix_move = txt_vol(txt_fixmv, 0, -50, 1050);
			parent_form.Para_Rang_Label("");
		}

		//------------------------------------------------------------------------
		//   パターン
		//------------------------------------------------------------------------
		private void btn_p_Click(object sender, EventArgs e)
		{
			// Tag holds the zero-based index set in InitializeComponent; version 1 opens
			// FP23_Pattern_Seven for per-step time signals.
			ptn_index = (int)((Control)sender).Tag;
			// ステップ毎のタイムシグナルは別画面
			using (FP23_Pattern frm = (version_info == 1) ? new FP23_Pattern_Seven(parent_form, this) : new FP23_Pattern(parent_form, this))
			{
				try
				{
					frm.ShowDialog();
				}
				catch
				{}
			}
		}

		private void btn_setdisp_Click(object sender, EventArgs e)
		{
			using (FP23_PatternParameters frm = new FP23_PatternParameters(parent_form, this))
			{
				try
				{
					frm.ShowDialog();
					// ViewInit runs after the dialog closes so the screen reflects anything it
					// changed on this form.
					ViewInit();
				}
				catch
				{}
			}
		}

		//------------------------------------------------------------------------
		//   フォーム
		//------------------------------------------------------------------------
		private Control add_item(GroupBox grp, int col, int row, string str, Control ctl)
		{
			Label lbl = new Label();
			lbl.Text = str;
			// Two columns 268 pixels apart with 28-pixel rows; for example, col 1, row 2 puts the
			// label at (276, 79) and the control at (428, 76).
			lbl.Location = new Point(8 + col * 268, 23 + row * 28);
			lbl.Size = new Size(150, 15);
			grp.Controls.Add(lbl);
			ctl.Location = new Point(160 + col * 268, 20 + row * 28);
			ctl.Size = new Size(96, 20);
			grp.Controls.Add(ctl);
			if (ctl is ComboBox)
				((ComboBox)ctl).DropDownStyle = ComboBoxStyle.DropDownList;
			return ctl;
		}

		private TextBox new_txt(string hint, EventHandler leave)
		{
			TextBox txt = new TextBox();
			txt.TextAlign = HorizontalAlignment.Right;
			// The Tag carries the hint string that txt_Enter displays.
			txt.Tag = hint;
			txt.Enter += new EventHandler(txt_Enter);
			txt.Leave += leave;
			return txt;
		}

		/// <summary>
		/// Builds the controls in code; the 20 pattern buttons form two rows of 10, each tagged
		/// with its zero-based index for btn_p_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.grp_prog = new GroupBox();
			this.grp_fix = new GroupBox();
			this.grp_ptn = new GroupBox();
			this.cmb_prog = new ComboBox();
			this.cmb_ptncnt = new ComboBox();
			this.cmb_strptn = new ComboBox();
			this.cmb_timeunit = new ComboBox();
			this.cmb_stop = new ComboBox();
			this.cmb_somode = new ComboBox();
			this.txt_wait = new_txt("PRG_WAIT (00:00 - 99:59)", new EventHandler(txt_time_Leave));
			this.txt_advmd = new_txt("ADV_MD (00:00 - 99:59)", new EventHandler(txt_time_Leave));
			this.txt_advtm = new_txt("ADV_TM (00:00 - 99:59)", new EventHandler(txt_time_Leave));
			this.txt_fixsv = new_txt("", new EventHandler(txt_fixsv_Leave));
			this.txt_fixsv.Enter -= new EventHandler(txt_Enter);
			this.txt_fixsv.Enter += new EventHandler(txt_fixsv_Enter);
			this.txt_pidno = new_txt("FIX_PID (1 - 10)", new EventHandler(txt_pidno_Leave));
			this.txt_fixmv = new_txt("FIX_MV (-50 - 1050)", new EventHandler(txt_fixmv_Leave));
			this.btn_setdisp = new Button();
			this.btn_ok = new Button();
			this.btn_cancel = new Button();
			this.SuspendLayout();
			// 
			// grp_prog
			// 
			this.grp_prog.Text = Properties.Resources.MSG_PROG;
			this.grp_prog.Location = new Point(12, 12);
			this.grp_prog.Size = new Size(536, 164);
			add_item(grp_prog, 0, 0, Properties.Resources.MSG_PROG_MODE, cmb_prog);
			add_item(grp_prog, 0, 1, Properties.Resources.MSG_PTN_COUNT + " (CH1)", cmb_ptncnt);
			add_item(grp_prog, 0, 2, Properties.Resources.MSG_START_PTN, cmb_strptn);
			add_item(grp_prog, 0, 3, Properties.Resources.MSG_TIMEMODE, cmb_timeunit);
			add_item(grp_prog, 0, 4, Properties.Resources.MSG_SHTMODE, cmb_stop);
			add_item(grp_prog, 1, 0, Properties.Resources.MSG_SCOVER_MODE, cmb_somode);
			add_item(grp_prog, 1, 1, Properties.Resources.MSG_PROG_WAIT, txt_wait);
			add_item(grp_prog, 1, 2, Properties.Resources.MSG_ADV_MODE, txt_advmd);
			add_item(grp_prog, 1, 3, Properties.Resources.MSG_ADV_TIME, txt_advtm);
			this.cmb_ptncnt.SelectionChangeCommitted += new EventHandler(cmb_ptncnt_SelectionChangeCommitted);
			// 
			// grp_fix
			// 
			this.grp_fix.Text = Properties.Resources.MSG_FIX;
			this.grp_fix.Location = new Point(12, 184);
			this.grp_fix.Size = new Size(536, 80);
			add_item(grp_fix, 0, 0, Properties.Resources.MSG_FIX_SV, txt_fixsv);
			add_item(grp_fix, 0, 1, Properties.Resources.MSG_FIX_PID_NO, txt_pidno);
			add_item(grp_fix, 1, 0, Properties.Resources.MSG_FIX_MOVE, txt_fixmv);
			// 
			// grp_ptn
			// 
			this.grp_ptn.Text = Properties.Resources.MSG_PATTERN;
			this.grp_ptn.Location = new Point(12, 272);
			this.grp_ptn.Size = new Size(536, 84);
			for (int i = 0; i < btn_p.Length; i++)
			{
				btn_p[i] = new Button();
				btn_p[i].Text = "P" + (i + 1).ToString();
				btn_p[i].Location = new Point(10 + (i % 10) * 52, 20 + (i / 10) * 30);
				btn_p[i].Size = new Size(48, 25);
				btn_p[i].Tag = i;
				btn_p[i].Click += new EventHandler(btn_p_Click);
				this.grp_ptn.Controls.Add(btn_p[i]);
			}
			// 
			// btn_setdisp
			// 
			this.btn_setdisp.Text = Properties.Resources.MSG_PATTERN + Properties.Resources.MSG_DATA;
			this.btn_setdisp.Location = new Point(12, 368);
			this.btn_setdisp.Size = new Size(120, 25);
			this.btn_setdisp.Click += new EventHandler(btn_setdisp_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.Text = "OK";
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new Point(392, 368);
			this.btn_ok.Size = new Size(75, 25);
			this.btn_ok.Click += new EventHandler(btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new Point(473, 368);
			this.btn_cancel.Size = new Size(75, 25);
			// 
			// FP23_PROG
			// 
			this.Controls.Add(this.grp_prog);
			this.Controls.Add(this.grp_fix);
			this.Controls.Add(this.grp_ptn);
			this.Controls.Add(this.btn_setdisp);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new Size(560, 405);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FP23_PROG";
			this.Text = Properties.Resources.MSG_PROG_SET;
			this.Load += new EventHandler(FP23_PROG_Load);
			this.ResumeLayout(false);
		}
	}
}
