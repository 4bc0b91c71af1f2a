/*
 * Holds the FP93 program settings and per-pattern data as fields, moves them between the device
 * registers and the form, and copies them to and from Save_data. Reading fills the fields from
 * fixed register addresses and Writing sends them back. Both skip all pattern and step data once
 * the run flag read from 260 is set. The 40 step slots in step_sv, step_tm and step_pid are shared
 * by ptn_cnt patterns: get_step_index gives each pattern's first slot and step_adr gives its
 * device address. FP93_Pattern edits one pattern of these arrays in place through ptn_index, and
 * the OK button takes the screen values back into the fields before calling ComExec(1, true).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// FP93 プログラム設定: the program settings, the patterns and their steps
    /// (FP93_PatternParameters saves and loads them through Save_data).
    /// </summary>
    public class FP93_PROG : BaseSetForm
    {
        // 基本パラメータ
        private bool prun_flg;
        /// <summary>
        /// Reading sets this when any of the three DI codes read from 1409 is 6. It then keeps
        /// prog_mode from being written and disables its combo box. Reading only ever sets it to
        /// true.
        /// </summary>
        private bool di_fix;
        /// <summary>
        /// Reading sets this when a DI code is 4 or 5; str_ptn is then neither written nor
        /// editable.
        /// </summary>
        private bool di_sptn;
        /// <summary>
        /// Bit 0 of register 260. While it is set, Reading stops before the pattern data, Writing
        /// sends nothing and ViewInit disables every group. It is not part of Save_data.
        /// </summary>
        private bool exe_flg;
        public short prog_mode;
        /// <summary>
        /// Number of patterns, 1 to 4. Several lookups index row ptn_cnt - 1, so any other value is
        /// out of their range.
        /// </summary>
        public short ptn_cnt;
        public short str_ptn;
        public short time_unit;
        public short stop_mode;
        public short so_mode;
        public short fix_sv;
        public short pid_no;
        public short sc_l;
        public short sc_h;
        /// <summary>
        /// sv_l and sv_h bound fix_sv here and the start and step SVs in FP93_Pattern.
        /// </summary>
        public short sv_l;
        public short sv_h;
        /// <summary>
        /// Pattern chosen by the last P button (0-3), read by the FP93_Pattern constructor.
        /// </summary>
        public int ptn_index;
        /// <summary>
        /// Words read from 1280, 1288 and 1296. Reading leaves 0 where a read fails, and Writing
        /// never sends them back.
        /// </summary>
        public short[] ev_md = new short[3];

        // パターンデータ
        public short[] end_step = new short[4];
        /// <summary>
        /// Each per-pattern array has four elements, one per pattern, indexed by pattern number -
        /// 1. ptn_blk holds these same array objects, so Reading and Writing reach them through it.
        /// </summary>
        public short[] exec_cnt = new short[4];
        public short[] start_sv = new short[4];
        public short[] gua_zone = new short[4];
        public short[] pv_start = new short[4];
        public short[] ts1on_st = new short[4];
        public short[] ts1on_tm = new short[4];
        public short[] ts1of_st = new short[4];
        public short[] ts1of_tm = new short[4];
        public short[] ts2on_st = new short[4];
        public short[] ts2on_tm = new short[4];
        public short[] ts2of_st = new short[4];
        public short[] ts2of_tm = new short[4];
        public short[] ptn_ev1 = new short[4];
        public short[] ptn_ev2 = new short[4];
        public short[] ptn_ev3 = new short[4];

        // ステップ情報
        public short[] step_sv = new short[40];
        /// <summary>
        /// step_sv, step_tm and step_pid are parallel: slot n holds one step's SV, time and PID
        /// number.
        /// </summary>
        public short[] step_tm = new short[40];
        public short[] step_pid = new short[40];

        /// <summary>
        /// Snapshot filled by make_save_data and read back by read_save_data.
        /// </summary>
        public FP93_Pattern_Data Save_data = new FP93_Pattern_Data();

        // パターン情報(2178 + 128 * パターン、nullは未使用)
        private short[][] ptn_blk;
        // ステップ先頭アドレス(行:パターン数-1、1ブロック10ステップ)
        private short[,] s_top = { { 2208, 0, 0, 0 }, { 2208, 2464, 0, 0 }, { 0, 0, 0, 0 }, { 2208, 2336, 2464, 2592 } };

        private GroupBox grp_prog;
        private GroupBox grp_fix;
        private GroupBox grp_ptn;
        private ComboBox cmb_prog;
        private ComboBox cmb_ptncnt;
        private ComboBox cmb_strptn;
        private ComboBox cmb_timeunit;
        private ComboBox cmb_stop;
        private ComboBox cmb_somode;
        private TextBox txt_fixsv;
        private TextBox txt_pidno;
        /// <summary>
        /// The Tag of each button holds its pattern index 0-3.
        /// </summary>
        private Button[] btn_p = new Button[4];
        private Button btn_setdisp;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// Builds only the controls and leaves ptn_blk null. Reading and Writing use ptn_blk, so
        /// they need the Priroza constructor.
        /// </summary>
        public FP93_PROG()
        {
            InitializeComponent();
        }

        public FP93_PROG(Priroza fm) : base(fm)
        {
            // Position k of ptn_blk is word k of a pattern's 20-word header at 2178 + 128 *
            // pattern, and null marks a word that is skipped. For pattern 2 (index 1) the header
            // starts at 2306, so gua_zone[1] is word 2309 and ts1on_st[1] is word 2318.
            ptn_blk = new short[][] { end_step, exec_cnt, start_sv, gua_zone, null, pv_start, null,
                ptn_ev1, ptn_ev2, ptn_ev3, null, null,
                ts1on_st, ts1on_tm, ts1of_st, ts1of_tm, ts2on_st, ts2on_tm, ts2of_st, ts2of_tm };
            InitializeComponent();
        }

        //------------------------------------------------------------------------
        //   セーブ用構造体
        //------------------------------------------------------------------------
        private static void copy(short[] src, short[] dst)
        {
            // Copies into the existing arrays instead of replacing them, so ptn_blk keeps pointing
            // at the live arrays. When the lengths differ, only the shorter length is copied.
            Array.Copy(src, dst, Math.Min(src.Length, dst.Length));
        }

        /// <summary>
        /// Copies every setting except exe_flg and ptn_index into Save_data.
        /// </summary>
        public void make_save_data()
        {
            Save_data.prun_flg = prun_flg;
            Save_data.di_fix = di_fix;
            Save_data.di_sptn = di_sptn;
            Save_data.prog_mode = prog_mode;
            Save_data.ptn_cnt = ptn_cnt;
            Save_data.str_ptn = str_ptn;
            Save_data.time_unit = time_unit;
            Save_data.stop_mode = stop_mode;
            Save_data.so_mode = so_mode;
            Save_data.fix_sv = fix_sv;
            Save_data.pid_no = pid_no;
            Save_data.sc_l = sc_l;
            Save_data.sc_h = sc_h;
            Save_data.sv_l = sv_l;
            Save_data.sv_h = sv_h;
            copy(ev_md, Save_data.ev_md);
            copy(end_step, Save_data.end_step);
            copy(exec_cnt, Save_data.exec_cnt);
            copy(start_sv, Save_data.start_sv);
            copy(gua_zone, Save_data.gua_zone);
            copy(pv_start, Save_data.pv_start);
            copy(ts1on_st, Save_data.ts1on_st);
            copy(ts1on_tm, Save_data.ts1on_tm);
            copy(ts1of_st, Save_data.ts1of_st);
            copy(ts1of_tm, Save_data.ts1of_tm);
            copy(ts2on_st, Save_data.ts2on_st);
            copy(ts2on_tm, Save_data.ts2on_tm);
            copy(ts2of_st, Save_data.ts2of_st);
            copy(ts2of_tm, Save_data.ts2of_tm);
            copy(ptn_ev1, Save_data.ptn_ev1);
            copy(ptn_ev2, Save_data.ptn_ev2);
            copy(ptn_ev3, Save_data.ptn_ev3);
            copy(step_sv, Save_data.step_sv);
            copy(step_tm, Save_data.step_tm);
            copy(step_pid, Save_data.step_pid);
        }

        /// <summary>
        /// Loads into the same fields and array objects that make_save_data reads. exe_flg is left
        /// as it was, so a running state still blocks writing.
        /// </summary>
        public void read_save_data(FP93_Pattern_Data data)
        {
            prun_flg = data.prun_flg;
            di_fix = data.di_fix;
            di_sptn = data.di_sptn;
            prog_mode = data.prog_mode;
            ptn_cnt = data.ptn_cnt;
            str_ptn = data.str_ptn;
            time_unit = data.time_unit;
            stop_mode = data.stop_mode;
            so_mode = data.so_mode;
            fix_sv = data.fix_sv;
            pid_no = data.pid_no;
            sc_l = data.sc_l;
            sc_h = data.sc_h;
            sv_l = data.sv_l;
            sv_h = data.sv_h;
            copy(data.ev_md, ev_md);
            copy(data.end_step, end_step);
            copy(data.exec_cnt, exec_cnt);
            copy(data.start_sv, start_sv);
            copy(data.gua_zone, gua_zone);
            copy(data.pv_start, pv_start);
            copy(data.ts1on_st, ts1on_st);
            copy(data.ts1on_tm, ts1on_tm);
            copy(data.ts1of_st, ts1of_st);
            copy(data.ts1of_tm, ts1of_tm);
            copy(data.ts2on_st, ts2on_st);
            copy(data.ts2on_tm, ts2on_tm);
            copy(data.ts2of_st, ts2of_st);
            copy(data.ts2of_tm, ts2of_tm);
            copy(data.ptn_ev1, ptn_ev1);
            copy(data.ptn_ev2, ptn_ev2);
            copy(data.ptn_ev3, ptn_ev3);
            copy(data.step_sv, step_sv);
            copy(data.step_tm, step_tm);
            copy(data.step_pid, step_pid);
        }

        /// <summary>
        /// First slot of pattern ptn_inx in the 40-step arrays: 4 patterns of 10, 2 of 20 or 1 of 40.
        /// </summary>
        public int get_step_index(int ptn_inx)
        {
            // Row ptn_cnt - 1, column pattern. With 4 patterns, pattern 3 (index 2) starts at slot
            // 20; with 2 patterns, pattern 2 also starts at slot 20.
            short[,] index = { { 0, 0, 0, 0 }, { 0, 20, 0, 0 }, { 0, 20, 0, 0 }, { 0, 10, 20, 30 } };
            return index[ptn_cnt - 1, ptn_inx];
        }

        // 1パターンのステップ数
        public short step_max()
        {
            // 4 patterns get 10 steps each, 2 or 3 patterns get 20, and 1 pattern gets 40.
            return (short)((ptn_cnt >= 4) ? 10 : (ptn_cnt >= 2) ? 20 : 40);
        }

        // ステップjのアドレス(SV、+1時間、+2PID)
        private short step_adr(int ptn, int j)
        {
            // Each step takes 4 words, and each block of 10 steps lies 128 words further on. With
            // 2 patterns, step index 13 of pattern 2 is at 2464 + 3*4 + 1*128 = 2604, so its time
            // and PID are at 2605 and 2606.
            return (short)(s_top[ptn_cnt - 1, ptn] + (j % 10) * 4 + (j / 10) * 128);
        }

        /// <summary>
        /// "h:mm" / "hh:mm" ('.' for ':') as "hh:mm" (00:00 - 99:59); null when it is no time.
        /// </summary>
        public static string time_text(string str)
        {
            // '.' becomes ':', so "1.05" splits into "1" and "05" and returns "01:05".
            string[] s = str.Trim().Replace('.', ':').Split(':');
            int hh = 0;
            int mm = 0;
            // Rejects more than two hour digits, minutes not written with exactly two digits,
            // negative numbers and minutes above 59: "123:00", "1:5" and "1:60" all return null.
            if ((s.Length != 2) || (s[0].Length < 1) || (s[0].Length > 2) || (s[1].Length != 2)
                || !int.TryParse(s[0], out hh) || !int.TryParse(s[1], out mm) || (hh < 0) || (mm < 0) || (mm > 59))
                return null;
            return hh.ToString("D2") + ":" + mm.ToString("D2");
        }

        //------------------------------------------------------------------------
        //   通信ルーチン
        //------------------------------------------------------------------------
        public override void Reading()
        {
            // Scratch buffer. The third argument of Read_data is one less than the number of words
            // then used from it, e.g. 9 for the ten words of a header block.
            short[] data = new short[10];

            // プログラム運転中か？
            if (Read_data(288, ref data[0], 0) != 0)
                return;
            // Bit 0 of 288 is the running flag that stops Writing from changing the pattern count,
            // start pattern and time unit.
            prun_flg = ((data[0] & 1) == 1);

            // SC範囲、SV範囲
            if (Read_data(276, ref data[0], 1, false) != 0 && Read_data(1800, ref data[0], 1) != 0)
                return;
            // Register 1800 is read only when the read at 276 fails, and Reading stops only when
            // both reads fail.
            sc_l = data[0];
            sc_h = data[1];
            if (Read_data(778, ref data[0], 1) != 0)
                return;
            sv_l = data[0];
            sv_h = data[1];

            // イベント動作(パターンイベントのレベル範囲)
            for (int i = 0; i < 3; i++)
            {
                // Cleared first because the read result is not checked, so a failed read leaves 0
                // in ev_md.
                data[0] = 0;
                Read_data((short)(1280 + i * 8), ref data[0], 0, false);
                ev_md[i] = data[0];
            }

            // DI2-4: FiXは運転モード、Ptnは開始パターンを決める
            data[0] = data[1] = data[2] = 0;
            // The three codes were zeroed just before and the result is ignored, so a failed read
            // sets neither flag.
            Read_data(1409, ref data[0], 2, false);
            for (int i = 0; i < 3; i++)
            {
                if (data[i] == 6)
                    di_fix = true;
                if ((data[i] == 4) || (data[i] == 5))
                    di_sptn = true;
            }

            // 基本パラメータ
            if (Read_data(2048, ref prog_mode, 0) != 0)
                return;
            if (Read_data(2050, ref str_ptn, 0) != 0)
                return;
            // The four consecutive words 2072-2075 give ptn_cnt, time_unit, stop_mode and so_mode.
            // Writing sends them back one by one to the same addresses.
            if (Read_data(2072, ref data[0], 3) != 0)
                return;
            ptn_cnt = data[0];
            time_unit = data[1];
            stop_mode = data[2];
            so_mode = data[3];
            if (Read_data(2080, ref pid_no, 0) != 0)
                return;
            if (Read_data(768, ref fix_sv, 0) != 0)
                return;

            // 実行中は読まない(設定不可)
            if (Read_data(260, ref data[0], 0) != 0)
                return;
            exe_flg = ((data[0] & 1) != 0);
            // The early return leaves pattern and step data as they were.
            if (exe_flg)
                return;

            for (int i = 0; i < ptn_cnt; i++)
            {
                short adr = (short)(2178 + 128 * i);
                // Two reads of 10 words cover the 20 header words; word adr + k + m goes to
                // ptn_blk[k + m][i].
                for (int k = 0; k < ptn_blk.Length; k += 10)
                {
                    if (Read_data((short)(adr + k), ref data[0], 9) != 0)
                        return;
                    for (int m = 0; m < 10; m++)
                    {
                        if (ptn_blk[k + m] != null)
                            ptn_blk[k + m][i] = data[m];
                    }
                }
                // A larger end step would run past this pattern's slots, so it is cut to step_max.
                // Steps from end_step on are not read and keep their old values.
                if (end_step[i] > step_max())
                    end_step[i] = step_max();
                for (int j = 0; j < end_step[i]; j++)
                {
                    // Three words per step: SV, time and PID.
                    if (Read_data(step_adr(i, j), ref data[0], 2) != 0)
                        return;
                    step_sv[get_step_index(i) + j] = data[0];
                    step_tm[get_step_index(i) + j] = data[1];
                    step_pid[get_step_index(i) + j] = data[2];
                }
            }
        }

        public override void Writing()
        {
            // Nothing is written once the run flag at 260 has been seen.
            if (exe_flg)
                return;
            // 運転中はパターン数、開始パターン、時間単位を書かない
            if (!prun_flg)
            {
                // These three are written only while not running, matching ViewInit, which
                // disables the same boxes.
                if (Write_data(2072, ptn_cnt) != 0)
                    return;
                // With di_sptn set, short-circuit evaluation means Write_data is not called at
                // all.
                if (!di_sptn && (Write_data(2050, str_ptn) != 0))
                    return;
                if (Write_data(2073, time_unit) != 0)
                    return;
            }
            // DIで選択している時は書き込まない
            if (!di_fix && (Write_data(2048, prog_mode) != 0))
                return;
            // The remaining basic parameters, with address and value paired by index. Any failed
            // write stops the rest.
            short[] adr = { 2074, 2075, 2080, 768 };
            short[] val = { stop_mode, so_mode, pid_no, fix_sv };
            for (int i = 0; i < adr.Length; i++)
            {
                if (Write_data(adr[i], val[i]) != 0)
                    return;
            }

            for (int i = 0; i < ptn_cnt; i++)
            {
                // Each non-null header word k goes to 2178 + 128 * i + k, one word per call.
                for (int k = 0; k < ptn_blk.Length; k++)
                {
                    if ((ptn_blk[k] != null) && (Write_data((short)(2178 + 128 * i + k), ptn_blk[k][i]) != 0))
                        return;
                }
                // Only steps below end_step are sent; later slots of the pattern are not written.
                for (int j = 0; j < end_step[i]; j++)
                {
                    // SV goes to s, time to s + 1 and PID to s + 2, matching the three words
                    // Reading takes.
                    short s = step_adr(i, j);
                    if (Write_data(s, step_sv[get_step_index(i) + j]) != 0)
                        return;
                    if (Write_data((short)(s + 1), step_tm[get_step_index(i) + j]) != 0)
                        return;
                    if (Write_data((short)(s + 2), step_pid[get_step_index(i) + j]) != 0)
                        return;
                }
            }
        }

        //------------------------------------------------------------------------
        //   画面
        //------------------------------------------------------------------------
        private void FP93_PROG_Load(object sender, EventArgs e)
        {
            // ViewInit only shows the fields, so the exchange through ComExec(0, true) has to come
            // first.
            ComExec(0, true);
            ViewInit();
        }

        private void ViewInit()
        {
            // Each combo box is filled before set_value picks the field's value in it.
            parent_form.make_progmode_cmb(ref cmb_prog);
            set_value(cmb_prog, prog_mode);
            // The Enabled rules match the skips in Writing: prog_mode under di_fix; count, start
            // pattern and time unit while running; start pattern under di_sptn.
            cmb_prog.Enabled = !di_fix;
            parent_form.make_pcnt_cmb(ref cmb_ptncnt);
            set_value(cmb_ptncnt, ptn_cnt);
            cmb_ptncnt.Enabled = !prun_flg;
            // The start-pattern list depends on ptn_cnt, so it is built with the count just read.
            parent_form.make_strptn_cmb(ref cmb_strptn, ptn_cnt);
            set_value(cmb_strptn, str_ptn);
            cmb_strptn.Enabled = !prun_flg && !di_sptn;
            parent_form.make_tunit_cmb(ref cmb_timeunit);
            set_value(cmb_timeunit, time_unit);
            cmb_timeunit.Enabled = !prun_flg;
            parent_form.make_stop_cmb(ref cmb_stop);
            set_value(cmb_stop, stop_mode);
            // Values 0, 1 and 2 for so_mode. Trim('_') strips underscores from the ends of the two
            // resource texts.
            struct_cmbbox[] so = {
                new struct_cmbbox(0, Properties.Resources.MSG_HLD),
                new struct_cmbbox(1, Properties.Resources.MSG__RUN.Trim('_')),
                new struct_cmbbox(2, Properties.Resources.MSG__RST.Trim('_')) };
            parent_form.make_cmb(ref cmb_somode, so);
            set_value(cmb_somode, so_mode);
            txt_fixsv.Text = parent_form.text_change(fix_sv, 99);
            txt_pidno.Text = parent_form.text_change(pid_no, 0);
            // Buttons of patterns past ptn_cnt are disabled; with 2 patterns, only P1 and P2 stay
            // enabled.
            for (int i = 0; i < btn_p.Length; i++)
                btn_p[i].Enabled = (i < ptn_cnt);

            // 実行中は全て設定不可
            if (exe_flg)
            {
                // The OK button stays enabled, but Writing sends nothing while exe_flg is set.
                grp_prog.Enabled = false;
                grp_fix.Enabled = false;
                grp_ptn.Enabled = false;
                btn_setdisp.Enabled = false;
            }
        }

        // リストに無い値は先頭を選ぶ
        private void set_value(ComboBox cmb, short val)
        {
            // A value that is not in the list leaves SelectedIndex at -1. The first item is then
            // chosen, so view_get still gets a value.
            cmb.SelectedValue = val;
            if ((cmb.SelectedIndex < 0) && (cmb.Items.Count > 0))
                cmb.SelectedIndex = 0;
        }

        private short txt_vol(TextBox txt, short dp, short min, short max)
        {
            // The text is converted with dp, clamped into min..max, written back to the box so the
            // user sees the clamped value, and returned.
            int vol = parent_form.vol_change(txt.Text, dp);
            parent_form.vol_check(ref vol, min, max);
            txt.Text = parent_form.text_change((short)vol, dp);
            return (short)vol;
        }

        // 画面の値を取り込む
        private void view_get()
        {
            // The casts assume each combo box's SelectedValue is a boxed short.
            prog_mode = (short)cmb_prog.SelectedValue;
            ptn_cnt = (short)cmb_ptncnt.SelectedValue;
            str_ptn = (short)cmb_strptn.SelectedValue;
            time_unit = (short)cmb_timeunit.SelectedValue;
            stop_mode = (short)cmb_stop.SelectedValue;
            so_mode = (short)cmb_somode.SelectedValue;
            // fix_sv is clamped to the SV range read from 778, and the PID number to 0-6.
            fix_sv = txt_vol(txt_fixsv, 99, sv_l, sv_h);
            pid_no = txt_vol(txt_pidno, 0, 0, 6);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // view_get runs first so the fields hold the screen values before ComExec(1, true).
            // btn_ok's DialogResult then closes the form.
            view_get();
            ComExec(1, true);
        }

        /// <summary>
        /// A new pattern count restarts from pattern 1 and shares the 40 steps out again.
        /// </summary>
        private void cmb_ptncnt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Step data is not moved; only the slot mapping changes. After going from 4 patterns
            // to 2, pattern 2 starts at slot 20, which held pattern 3's steps.
            ptn_cnt = (short)cmb_ptncnt.SelectedValue;
            str_ptn = 1;
            parent_form.make_strptn_cmb(ref cmb_strptn, ptn_cnt);
            set_value(cmb_strptn, str_ptn);
            // All four entries are fixed, even unused ones. An end step of 0 or past the new
            // step_max becomes step_max (25 with 4 patterns becomes 10), and a repeat count below
            // 1 becomes 1.
            for (int i = 0; i < end_step.Length; i++)
            {
                if ((end_step[i] < 1) || (end_step[i] > step_max()))
                    end_step[i] = step_max();
                if (exec_cnt[i] < 1)
                    exec_cnt[i] = 1;
            }
            for (int i = 0; i < btn_p.Length; i++)
                btn_p[i].Enabled = (i < ptn_cnt);
        }

        private void txt_fixsv_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("FIX_SV (" + parent_form.text_change(sv_l, 99) + " - " + parent_form.text_change(sv_h, 99) + " Unit)");
        }

        private void txt_fixsv_Leave(object sender, EventArgs e)
        {
            // Clamps the text on leaving; the field itself is set only by view_get.
            txt_vol(txt_fixsv, 99, sv_l, sv_h);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pidno_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("FIX_PID (0 - 6)");
        }

        private void txt_pidno_Leave(object sender, EventArgs e)
        {
            txt_vol(txt_pidno, 0, 0, 6);
            parent_form.Para_Rang_Label("");
        }

        private void btn_p_Click(object sender, EventArgs e)
        {
            // The Tag set in InitializeComponent gives the pattern index. It must be stored before
            // FP93_Pattern is built, because its constructor reads ptn_index.
            ptn_index = (int)((Control)sender).Tag;
            using (FP93_Pattern frm = new FP93_Pattern(parent_form, this))
            {
                try
                {
                    // Exceptions from the dialog are caught and dropped. The arrays change only if
                    // the dialog's OK handler ran.
                    frm.ShowDialog();
                }
                catch
                {
                }
            }
        }

        private void btn_setdisp_Click(object sender, EventArgs e)
        {
            // Screen values go into the fields first, so the pattern-data dialog works on what is
            // on screen.
            view_get();
            using (FP93_PatternParameters frm = new FP93_PatternParameters(parent_form, this))
            {
                try
                {
                    frm.ShowDialog();
                    // ファイルから読んだ値を表示する
                    ViewInit();
                }
                catch
                {
                }
            }
        }

        //------------------------------------------------------------------------
        //   フォーム
        //------------------------------------------------------------------------
        private void add_item(GroupBox grp, int col, int row, string str, Control ctl)
        {
            Label lbl = new Label();
            lbl.Text = str;
            // Columns are 250 px apart and rows 28 px apart; each label sits 3 px lower than its
            // control.
            lbl.Location = new Point(10 + col * 250, 23 + row * 28);
            lbl.Size = new Size(130, 15);
            grp.Controls.Add(lbl);
            ctl.Location = new Point(142 + col * 250, 20 + row * 28);
            ctl.Size = new Size(96, 20);
            grp.Controls.Add(ctl);
            // Anything that is not a ComboBox is cast to TextBox, so only these two control types
            // may be passed.
            if (ctl is ComboBox)
                ((ComboBox)ctl).DropDownStyle = ComboBoxStyle.DropDownList;
            else
                ((TextBox)ctl).TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Builds the three groups, the pattern-data button and OK/Cancel. The P buttons get Tags
        /// 0-3 for btn_p_Click, and OK carries DialogResult.OK, so it closes the form after its
        /// Click handler.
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
            this.txt_fixsv = new TextBox();
            this.txt_pidno = new TextBox();
            this.btn_setdisp = new Button();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            // 
            // grp_prog
            // 
            this.grp_prog.Text = Properties.Resources.MSG_PROG;
            this.grp_prog.Location = new Point(12, 12);
            this.grp_prog.Size = new Size(500, 108);
            add_item(grp_prog, 0, 0, Properties.Resources.MSG_PROG_MODE, cmb_prog);
            add_item(grp_prog, 0, 1, Properties.Resources.MSG_PTN_COUNT, cmb_ptncnt);
            add_item(grp_prog, 0, 2, Properties.Resources.MSG_START_PTN, cmb_strptn);
            add_item(grp_prog, 1, 0, Properties.Resources.MSG_TIMEMODE, cmb_timeunit);
            add_item(grp_prog, 1, 1, Properties.Resources.MSG_SHTMODE, cmb_stop);
            add_item(grp_prog, 1, 2, Properties.Resources.MSG_SCOVER_MODE, cmb_somode);
            this.cmb_ptncnt.SelectionChangeCommitted += new EventHandler(cmb_ptncnt_SelectionChangeCommitted);
            // 
            // grp_fix
            // 
            this.grp_fix.Text = Properties.Resources.MSG_FIX;
            this.grp_fix.Location = new Point(12, 128);
            this.grp_fix.Size = new Size(500, 52);
            add_item(grp_fix, 0, 0, Properties.Resources.MSG_FIX_SV, txt_fixsv);
            add_item(grp_fix, 1, 0, Properties.Resources.MSG_FIX_PID_NO, txt_pidno);
            this.txt_fixsv.Enter += new EventHandler(txt_fixsv_Enter);
            this.txt_fixsv.Leave += new EventHandler(txt_fixsv_Leave);
            this.txt_pidno.Enter += new EventHandler(txt_pidno_Enter);
            this.txt_pidno.Leave += new EventHandler(txt_pidno_Leave);
            // 
            // grp_ptn
            // 
            this.grp_ptn.Text = Properties.Resources.MSG_PATTERN;
            this.grp_ptn.Location = new Point(12, 188);
            this.grp_ptn.Size = new Size(500, 56);
            for (int i = 0; i < btn_p.Length; i++)
            {
                btn_p[i] = new Button();
                btn_p[i].Text = "P" + (i + 1).ToString();
                btn_p[i].Location = new Point(10 + i * 60, 20);
                btn_p[i].Size = new Size(54, 25);
                btn_p[i].Tag = i;
                btn_p[i].Click += new EventHandler(btn_p_Click);
                this.grp_ptn.Controls.Add(btn_p[i]);
            }
            // 
            // btn_setdisp
            // 
            this.btn_setdisp.Text = Properties.Resources.MSG_PATTERN + Properties.Resources.MSG_DATA;
            this.btn_setdisp.Location = new Point(12, 256);
            this.btn_setdisp.Size = new Size(130, 25);
            this.btn_setdisp.Click += new EventHandler(btn_setdisp_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Text = "OK";
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(356, 256);
            this.btn_ok.Size = new Size(75, 25);
            this.btn_ok.Click += new EventHandler(btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(437, 256);
            this.btn_cancel.Size = new Size(75, 25);
            // 
            // FP93_PROG
            // 
            this.Controls.Add(this.grp_prog);
            this.Controls.Add(this.grp_fix);
            this.Controls.Add(this.grp_ptn);
            this.Controls.Add(this.btn_setdisp);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(524, 293);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FP93_PROG";
            this.Text = Properties.Resources.MSG_PROG_SET;
            this.Load += new EventHandler(FP93_PROG_Load);
            this.ResumeLayout(false);
        }
    }
}
