/*
 * Dialog logic that loads a controller's program-run settings from numbered registers into short
 * fields, shows them in combo boxes and text boxes, and writes them back. Reading fills the fields
 * through Read_data. The Load handler calls ComExec(0) and then ViewInit to push the fields into
 * the controls, and the OK button copies the controls back into the fields and calls ComExec(1).
 * Writing sends the fields through Write_data. Up to four patterns share 32-slot step arrays,
 * sliced by get_step_index and mapped to register blocks of eight steps spaced 128 words apart.
 * make_save_data and read_save_data copy the same fields to and from an MRM57_Pattern_Data, and
 * the child pattern dialogs receive this form itself.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// MRM57_PROG表示クラス
    /// </summary>
    public partial class MRM57_PROG : BaseSetForm
    {
        #region Public Member
        // プログラムモード
        public short prog_mode;
        // パターン数
        public short ptn_cnt;
        // 開始パターン番号
        public short str_ptn;
        // 時間単位
        public short time_unit;
        // 編集中のパターン番号
        public int ptn_index;
        // 制御出力リミッタ下限/上限
        public short sc_l;
        public short sc_h;
        // SVリミッタ下限/上限
        public short sv_l;
        /// <summary>
        /// Lower and upper SV bounds; Reading clamps start_sv and step_sv into this range, and the
        /// SV text boxes display it and pass it to vol_check.
        /// </summary>
        public short sv_h;
        // 目標値
        public short[] fix_sv = new short[3];
        // PID番号
        public short pid_no = 1;
        // SV番号
        public short sv_no = 1;
        // パターン終了ステップ
        public short[] end_step = new short[4];
        // パターン繰り返し回数
        public short[] exec_cnt = new short[4];
        // 開始SV
        public short[] start_sv = new short[4];
        // 保証帯
        public short[] gua_zone = new short[4];
        // PV START
        public short[] pv_start = new short[4];
        // パターンEVENT1
        public short[] ptn_ev1 = new short[4];
        // パターンEvent2
        public short[] ptn_ev2 = new short[4];
        // パターンEvent3
        public short[] ptn_ev3 = new short[4];
        // パターンEvent4
        public short[] ptn_ev4 = new short[4];
        // ステップ編集用データ
        public short[] step_sv = new short[32];
        /// <summary>
        /// The three step arrays hold 32 slots shared by all patterns; pattern p uses end_step[p]
        /// slots starting at get_step_index(p), so with four patterns, pattern 1 (zero-based) owns
        /// slots 8 to 15.
        /// </summary>
        public short[] step_tm = new short[32];
        public short[] step_pid = new short[32];
        // 開始SVポインタ
        private short[,] s_top = new short[,] { { 2208, 0, 0, 0 }, { 2208, 2464, 0, 0 }, { 0, 0, 0, 0 }, { 2208, 2336, 2464, 2592 } };
        #endregion

        #region Private Member
        // 運転中フラグ
        private bool prun_flg;
        // プログラムモードフィックスフラグ
        private bool di_fix;
        // パターン番号フィックスフラグ
        private bool di_sptn;
        // EXTIN SVフィックスフラグ
        private bool di_extsv;
        // 実行状態
        private bool exe_flg;
        // イベントの出力内容
        public short[] ev_md = new short[4];
        #endregion
        // データ保存領域
        public MRM57_Pattern_Data Save_data = new MRM57_Pattern_Data();

        #region デフォルトコンストラクタ
        /// <summary>
        /// Only builds the controls; unlike the Priroza overload, end_step, exec_cnt and step_tm
        /// keep their default 0 instead of being set to 1.
        /// </summary>
        public MRM57_PROG()
        {
            InitializeComponent();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Seeds every pattern and step with neutral values (one step, one repetition, step time 1,
        /// everything else 0) before the controls are built.
        /// </summary>
        public MRM57_PROG(Priroza fm)
            : base(fm)
        {
            // 初期化
            for (int i = 0; i < 4; i++) {
                end_step[i] = 1;
                exec_cnt[i] = 1;
                start_sv[i] = 0;
                // The two-sided clamp keeps the seed inside sv_l..sv_h; the same clamp is applied
                // to step_sv below.
                if (start_sv[i] < sv_l) start_sv[i] = sv_l;
                if (start_sv[i] > sv_h) start_sv[i] = sv_h;
                gua_zone[i] = 0;
                pv_start[i] = 0;
                ptn_ev1[i] = 0;
                ptn_ev2[i] = 0;
                ptn_ev3[i] = 0;
                ptn_ev4[i] = 0;
            }
            for (int i = 0; i < 32; i++) {
                step_sv[i] = 0;
                if (step_sv[i] < sv_l) step_sv[i] = sv_l;
                if (step_sv[i] > sv_h) step_sv[i] = sv_h;
                step_tm[i] = 1;
                step_pid[i] = 0;
            }
            InitializeComponent();
        }
        #endregion

        #region データ保存
        /// <summary>
        /// 現在の設定を保存領域へコピー
        /// </summary>
        public void make_save_data()
        {
            // Copies field by field, and element by element over the 4-entry pattern arrays and
            // the 32-entry step arrays.
            Save_data.prun_flg = prun_flg;
            Save_data.di_fix = di_fix;
            Save_data.di_sptn = di_sptn;
            Save_data.di_extsv = di_extsv;
            Save_data.prog_mode = prog_mode;
            Save_data.ptn_cnt = ptn_cnt;
            Save_data.str_ptn = str_ptn;
            Save_data.time_unit = time_unit;
            Save_data.fix_sv[0] = fix_sv[0];
            Save_data.fix_sv[1] = fix_sv[1];
            Save_data.fix_sv[2] = fix_sv[2];
            Save_data.pid_no = pid_no;
            Save_data.sv_no = sv_no;
            Save_data.ev_md[0] = ev_md[0];
            Save_data.ev_md[1] = ev_md[1];
            Save_data.ev_md[2] = ev_md[2];
            Save_data.ev_md[3] = ev_md[3];
            Save_data.sv_l = sc_l;
            Save_data.sv_h = sc_h;
            Save_data.sv_l = sv_l;
            Save_data.sv_h = sv_h;
            for (int i = 0; i < 4; i++) {
                Save_data.end_step[i] = end_step[i];
                Save_data.exec_cnt[i] = exec_cnt[i];
                Save_data.start_sv[i] = start_sv[i];
                Save_data.gua_zone[i] = gua_zone[i];
                Save_data.pv_start[i] = pv_start[i];
                Save_data.ptn_ev1[i] = ptn_ev1[i];
                Save_data.ptn_ev2[i] = ptn_ev2[i];
                Save_data.ptn_ev3[i] = ptn_ev3[i];
                Save_data.ptn_ev4[i] = ptn_ev4[i];
            }
            for (int i = 0; i < 32; i++) {
                Save_data.step_sv[i] = step_sv[i];
                Save_data.step_tm[i] = step_tm[i];
                Save_data.step_pid[i] = step_pid[i];
            }
        }

        /// <summary>
        /// 保存データから設定を復元
        /// </summary>
        /// <param name="data"></param>
        public void read_save_data(MRM57_Pattern_Data data)
        {
            // Restores every field from data, element by element; data and each of its arrays must
            // be non-null, and its arrays at least 3, 4 and 32 long, or an exception is thrown.
            prun_flg = data.prun_flg;
            di_fix = data.di_fix;
            di_sptn = data.di_sptn;
            di_extsv = data.di_extsv;
            prog_mode = data.prog_mode;
            ptn_cnt = data.ptn_cnt;
            str_ptn = data.str_ptn;
            time_unit = data.time_unit;
            fix_sv[0] = data.fix_sv[0];
            fix_sv[1] = data.fix_sv[1];
            fix_sv[2] = data.fix_sv[2];
            pid_no = data.pid_no;
            sv_no = data.sv_no;
            ev_md[0] = data.ev_md[0];
            ev_md[1] = data.ev_md[1];
            ev_md[2] = data.ev_md[2];
            ev_md[3] = data.ev_md[3];
            sc_l = data.sv_l;
            sc_h = data.sv_h;
            sv_l = data.sv_l;
            sv_h = data.sv_h;
            for (int i = 0; i < 4; i++) {
                end_step[i] = data.end_step[i];
                exec_cnt[i] = data.exec_cnt[i];
                start_sv[i] = data.start_sv[i];
                gua_zone[i] = data.gua_zone[i];
                pv_start[i] = data.pv_start[i];
                ptn_ev1[i] = data.ptn_ev1[i];
                ptn_ev2[i] = data.ptn_ev2[i];
                ptn_ev3[i] = data.ptn_ev3[i];
                ptn_ev4[i] = data.ptn_ev4[i];
            }
            for (int i = 0; i < 32; i++) {
                step_sv[i] = data.step_sv[i];
                step_tm[i] = data.step_tm[i];
                step_pid[i] = data.step_pid[i];
            }
            // The refresh runs last, after all fields are restored, so combo selections and
            // pattern-button enabling match the loaded pattern count.
            ViewInit();
        }
        #endregion

        #region Readingメソッド
        /// <summary>
        /// データの読み込み
        /// </summary>
        public override void Reading()
        {
            // Scratch buffer of ten words; multi-word reads fill consecutive elements from the
            // given start. A nonzero return from any required Read_data ends Reading at once,
            // leaving later fields at their previous values.
            short[] buff = new short[10];

            // 運転中一覧フラグ
            if(Read_data(288, ref buff[0], 0) != 0) {
                return;
            }
            // Counts as running only when both bit 15 and bit 0 of word 288 are set. For example,
            // 0x8001 or 0xFFFF sets the flag, but 0x8000 does not; Reading only sets the flag and
            // never clears it.
            if ((buff[0] & 0x8001) == 0x8001) prun_flg = true;
            // 制御出力リミッタ
            // SVリミッタ下限/上限
            if ((Read_data(276, ref buff[0], 1, false)) != 0) {
                // If word 276 cannot be read, the same two words are tried at 1800; Reading stops
                // only when both reads fail.
                if ((Read_data(1800, ref buff[0], 1)) != 0) {
                    return;
                }
            }
            // buff[0] is the lower output limit and buff[1] the upper.
            sc_l = buff[0];
            sc_h = buff[1];
            // SPリミッタ下限/上限
            if (Read_data(778, ref buff[0], 1) != 0) {
                return;
            }
            // sv_l and sv_h must be set before the pattern loop below, which clamps start_sv and
            // step_sv with them.
            sv_l = buff[0];
            sv_h = buff[1];
            // EVENT OUTPUT1
            buff[0] = 0;
            // The four event-output words are optional: buff[0] is zeroed before each read, and
            // the return value is ignored, so a failed read does not stop Reading.
            Read_data(1280, ref buff[0], 0, false);
            ev_md[0] = buff[0];
            // EVENT OUTPUT2
            buff[0] = 0;
            Read_data(1288, ref buff[0], 0, false);
            ev_md[1] = buff[0];
            // EVENT OUTPUT3
            buff[0] = 0;
            Read_data(1296, ref buff[0], 0, false);
            ev_md[2] = buff[0];
            // EVENT OUTPUT4
            buff[0] = 0;
            Read_data(1304, ref buff[0], 0, false);
            ev_md[3] = buff[0];
            // EXIN,FIX,PTN SEL
            buff[0] = buff[1] = buff[2] = buff[3] = buff[4] = buff[5] = 0;
            // Six digital-input assignment words are read as two groups of three, into buff[0..2]
            // and buff[3..5]; all six are zeroed first, and the return values are ignored.
            Read_data(1408, ref buff[0], 2, false);
            Read_data(1411, ref buff[3], 2, false);
            // Any of the six words equal to 5 sets di_extsv, 8 sets di_fix, and 11 or 12 sets
            // di_sptn. These flags later lock the matching controls in ViewInit and skip the
            // matching writes in Writing.
            for (int i = 0; i < 6; i++) {
                if (buff[i] == 5) di_extsv = true;
                if (buff[i] == 8) di_fix = true;
                if (buff[i] == 11) di_sptn = true;
                if (buff[i] == 12) di_sptn = true;
            }
            // プログラムモード
            if ((Read_data(2048, ref prog_mode, 0)) != 0) {
                return;
            }
            // パターン数と時間単位
            if ((Read_data(2072, ref buff[0], 1)) != 0) {
                return;
            }
            // Word 2072 holds the pattern count and word 2073 the time unit, the same pair that
            // Writing sends as two separate writes.
            ptn_cnt = buff[0];
            time_unit = buff[1];
            // 開始パターン番号
            if ((Read_data(2050, ref str_ptn, 0)) != 0) {
                return;
            }
            // 目標値
            if ((Read_data(768, ref fix_sv[0], 2)) != 0) {
                return;
            }
            // EXTIN SV番号
            if ((Read_data(262, ref sv_no, 0)) != 0) {
                return;
            }
            // pid_no is kept equal to sv_no, as in the OK and SV-number handlers.
            pid_no = sv_no;
            // プログラムパターンデータ
            for (int i = 0; i < ptn_cnt; i++) {
                int addr = 0;
                int index = 0;
                // パターンコントールパラメータ
                if (Read_data((short)(2178 + (128 * i)), ref buff[0], 5) != 0) {
                    return;
                }
                // The pattern control block starts at 2178 + 128*i: buff[0] to buff[3] are end
                // step, repeat count, start SV and guarantee zone, and buff[5] is PV start. For
                // pattern 1 (zero-based), the block starts at 2306.
                end_step[i] = buff[0];
                exec_cnt[i] = buff[1];
                start_sv[i] = buff[2];
                if (start_sv[i] < sv_l) start_sv[i] = sv_l;
                if (start_sv[i] > sv_h) start_sv[i] = sv_h;
                gua_zone[i] = buff[3];
                pv_start[i] = buff[5];
                // Event words 1 and 2, at offset 7 in the block, are optional; a failed read sets
                // both to 0 instead of stopping.
                if (Read_data((short)(2185 + (128 * i)), ref buff[0], 1, false) != 0) {
                    ptn_ev1[i] = ptn_ev2[i] = 0;
                }
                else {
                    ptn_ev1[i] = buff[0];
                    ptn_ev2[i] = buff[1];
                }
                // Events 3 and 4, at offset 9, are read only when bit 0 of the selected machine
                // type's m_op_flg is set; otherwise the arrays keep their previous values.
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1) {
                    if (Read_data((short)(2187 + (128 * i)), ref buff[0], 1, false) != 0) {
                        ptn_ev3[i] = ptn_ev4[i] = 0;
                    }
                    else {
                        ptn_ev3[i] = buff[0];
                        ptn_ev4[i] = buff[1];
                    }
                }
                // Step data lies in blocks of eight steps with a four-word stride per step, of
                // which the first three are read. The blocks start at 2208, 2336, 2464 and 2592,
                // which are 128 words apart.
                addr = 2208;
                // ステップ数から開始ステップを計算
                index = get_step_index(i);
                // index stays the slice start used for storing, while index2 tracks the global
                // step slot so that block boundaries can be detected.
                int index2 = index;
                for (int j = 0; j < end_step[i]; j++) {
                    // addr jumps to a block start only when the global slot is a multiple of 8;
                    // otherwise the previous addr + 4 is used. With one pattern of 10 steps, slots
                    // 0 to 7 read from 2208, 2212 … 2236, and slot 8 jumps to 2336.
                    if (index2 == 0)
                        addr = 2208;
                    else if (index2 == 8)
                        addr = 2336;
                    else if (index2 == 16)
                        addr = 2464;
                    else if (index2 == 24)
                        addr = 2592;
                    if (Read_data((short)addr, ref buff[0], 2) != 0) {
                        return;
                    }
                    // Each step's SV is clamped into sv_l..sv_h as it is stored; time and PID are
                    // stored unchecked.
                    step_sv[index + j] = buff[0];
                    if (step_sv[index + j] < sv_l) step_sv[index + j] = sv_l;
                    if (step_sv[index + j] > sv_h) step_sv[index + j] = sv_h;
                    step_tm[index + j] = buff[1];
                    step_pid[index + j] = buff[2];
                    addr = addr + 4;
                    index2++;
                }
            }

            // 実行状態
            if (Read_data(260, ref buff[0], 0) != 0) {
                return;
            }
            // Bit 0 of word 260 marks the program as executing; once this is set, Writing sends
            // nothing and ViewInit disables the inputs.
            if ((buff[0] & 0x0001) != 0) exe_flg = true;
        }
        #endregion

        // ステップ数からステップ編集用データの開始
        public int get_step_index(int ptn_inx)
        {
            // Returns the first step-array slot for pattern ptn_inx under the current ptn_cnt. For
            // example, four patterns give 0, 8, 16 and 24, and two patterns give 0 and 16.
            int index = 0;
            short[,] step_idx = new short[,] { { 0, 0, 0, 0 }, { 0, 16, 0, 0 }, { 0, 16, 0, 0 }, { 0, 8, 16, 24 } };
            // ptn_cnt must be 1 to 4 and ptn_inx 0 to 3, or this access throws
            // IndexOutOfRangeException.
            index = step_idx[ptn_cnt - 1, ptn_inx];
            return(index);
        }

        #region Writingメソッド
        /// <summary>
        /// データの書き込み
        /// </summary>
        public override void Writing()
        {
            // 実行中でないなら書き込む
            if (!exe_flg) {
                // パターン数と時間単位
                if (prun_flg == false) {
                    // 運転中でないならパターン数を書き込む
                    if ((Write_data(2072, ptn_cnt)) != 0) {
                        // A nonzero result from any Write_data ends Writing immediately, so writes
                        // already sent stay on the device and later ones are skipped; nothing at
                        // all is written while exe_flg is set.
                        return;
                    }
                }
                // 開始パターン番号
                if (prun_flg == false) {
                    // The start pattern is sent only when the program is not running and no
                    // digital input is assigned to pattern selection (di_sptn).
                    if (!di_sptn) {
                        if ((Write_data(2050, str_ptn)) != 0) {
                            return;
                        }
                    }
                }
                // 時間単位
                if (prun_flg == false) {
                    // The time unit goes to 2073, the second word of the pair that Reading takes
                    // from 2072.
                    if ((Write_data(2073, time_unit)) != 0) {
                        return;
                    }
                }
                // プログラムモード 2048
                if (!di_fix) {
                    // The program mode is skipped when a digital input fixes it (di_fix).
                    if ((Write_data(2048, prog_mode)) != 0) {
                        return;
                    }
                }
                // 目標値
                if ((Write_data(768, fix_sv[0])) != 0) {
                    return;
                }
                // The three target values go to consecutive words 768 to 770, matching the
                // three-word read in Reading.
                if ((Write_data(769, fix_sv[1])) != 0) {
                    return;
                }
                if ((Write_data(770, fix_sv[2])) != 0) {
                    return;
                }
                // EXTIN SV番号
                if (!di_extsv) {
                    // The SV number is skipped when a digital input selects it (di_extsv).
                    if ((Write_data(384, sv_no)) != 0) {
                        return;
                    }
                }
                // プログラムパターンデータ
                for (int ptn = 0; ptn < ptn_cnt; ptn++) {
                    int step = 0;
                    // Control words for each pattern sit at 2178 + 128*ptn plus offsets 0, 1, 2, 3
                    // and 5, with events at 7 and 8. For example, pattern 2 puts end_step at 2434
                    // and pv_start at 2439.
                    if ((Write_data((short)((2178 + (128 * ptn))), end_step[ptn])) != 0) {
                        return;
                    }
                    if ((Write_data((short)((2179 + (128 * ptn))), exec_cnt[ptn])) != 0) {
                        return;
                    }
                    if ((Write_data((short)((2180 + (128 * ptn))), start_sv[ptn])) != 0) {
                        return;
                    }
                    if ((Write_data((short)((2181 + (128 * ptn))), gua_zone[ptn])) != 0) {
                        return;
                    }
                    if ((Write_data((short)((2183 + (128 * ptn))), pv_start[ptn])) != 0) {
                        return;
                    }
                    if ((Write_data((short)((2185 + (128 * ptn))), ptn_ev1[ptn])) != 0) {
                        return;
                    }
                    if ((Write_data((short)((2186 + (128 * ptn))), ptn_ev2[ptn])) != 0) {
                        return;
                    }
                    // Events 3 and 4 are written only under the same m_op_flg bit-0 check that is
                    // used when reading them.
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1) {
                        if ((Write_data((short)((2187 + (128 * ptn))), ptn_ev3[ptn])) != 0) {
                            return;
                        }
                        if ((Write_data((short)((2188 + (128 * ptn))), ptn_ev4[ptn])) != 0) {
                            return;
                        }
                    }
                    // ステップ数から開始ステップを計算
                    step = get_step_index(ptn);
                    for (int i = 0; i < end_step[ptn]; i++) {
                        // no is the step's position within its eight-step block, and offset skips
                        // 128 words for each full block before it.
                        int no = i % 8;
                        int offset = (i / 8) * 128;
                        // The SV address is s_top[ptn_cnt - 1, ptn] + 4*no + offset, and time and
                        // PID use +1 and +2. With two patterns, pattern 1 starts at 2464, so its
                        // step 9 (no 1, offset 128) goes to 2596, 2597 and 2598, taken from step
                        // slot 16 + 9 = 25.
                        if ((Write_data((short)(s_top[ptn_cnt - 1, ptn] + (no * 4) + offset), step_sv[step + i])) != 0) {
                            return;
                        }
                        if ((Write_data((short)(s_top[ptn_cnt - 1, ptn] + 1 + (no * 4) + offset), step_tm[step + i])) != 0) {
                            return;
                        }
                        if ((Write_data((short)(s_top[ptn_cnt - 1, ptn] + 2 + (no * 4) + offset), step_pid[step + i])) != 0) {
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region ロード時
        /// <summary>
        /// ロード時の処理
        /// </summary>
        private void SRS10A_PROG_Load(object sender, EventArgs e)
        {
            // ViewInit runs after ComExec(0), so the controls are filled from whatever the fields
            // hold once that call returns.
            ComExec(0);
            ViewInit();
        }
        #endregion

        #region Viewの初期化
        private void ViewInit()
        {
            // プログラムモード
            parent_form.make_progmode_cmb(ref this.cmb_prog);
            // Each combo is rebuilt by parent_form and then selected by value; controls tied to a
            // digital-input assignment or to a running program are disabled.
            this.cmb_prog.SelectedValue = prog_mode;
            this.cmb_prog.Enabled = (di_fix == true) ? false : true;
            // パターン数
            parent_form.make_pcnt_cmb(ref this.cmb_ptncnt);
            this.cmb_ptncnt.SelectedValue = ptn_cnt;
            this.cmb_ptncnt.Enabled = (prun_flg == false) ? true : false;
            // 開始パターン番号
            parent_form.make_strptn_cmb(ref this.cmb_strptn, ptn_cnt);
            this.cmb_strptn.SelectedValue = str_ptn;
            // The start pattern stays editable only when the program is not running and no digital
            // input selects the pattern.
            if ((prun_flg == false) && (di_sptn == false)) {
                this.cmb_strptn.Enabled = true;
            }
            else {
                this.cmb_strptn.Enabled = false;
            }
            // 時間単位
            parent_form.make_tunit_cmb(ref this.cmb_timeunit);
            this.cmb_timeunit.SelectedValue = time_unit;
            this.cmb_timeunit.Enabled = (prun_flg == false) ? true : false;
            // 目標値
            txt_sv1.Text = parent_form.text_change((short)fix_sv[0]);
            txt_sv2.Text = parent_form.text_change((short)fix_sv[1]);
            txt_sv3.Text = parent_form.text_change((short)fix_sv[2]);
            // EXTIN SV
            this.make_SRS10Asvno_cmb(ref this.cmb_svno);
            this.cmb_svno.SelectedValue = sv_no;
            // This is the only place that changes cmb_svno's Enabled state; when di_extsv is
            // false, the state is left as it was.
            if (di_extsv) {
                this.cmb_svno.Enabled = false;
            }
            // パターン制御
            if (ptn_cnt != 4) {
                // The pattern buttons follow the count: 1 leaves only btn_p1, 2 adds btn_p2, 3
                // adds btn_p3, and 4 enables all four.
                this.btn_p4.Enabled = false;
            }
            else {
                this.btn_p4.Enabled = true;
            }
            if (ptn_cnt <= 2) {
                this.btn_p3.Enabled = false;
            }
            else {
                this.btn_p3.Enabled = true;
            }
            if (ptn_cnt <= 1) {
                this.btn_p2.Enabled = false;
            }
            else {
                this.btn_p2.Enabled = true;
            }
            // 実行中はすべて灰色表示
            if (exe_flg == true) {
                // While the program is executing, every input except OK and Cancel is disabled,
                // overriding the choices above.
                this.cmb_prog.Enabled = false;
                this.cmb_ptncnt.Enabled = false;
                this.cmb_strptn.Enabled = false;
                this.groupBox1.Enabled = false;
                this.groupBox2.Enabled = false;
                this.btn_p1.Enabled = false;
                this.btn_p2.Enabled = false;
                this.btn_p3.Enabled = false;
                this.btn_p4.Enabled = false;
                this.btn_setdisp.Enabled = false;
            }
        }
        #endregion

        #region 設定送信
        /// <summary>
        /// okボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Commits the controls into the fields, converting the text boxes with vol_change, and
            // then calls ComExec(1). Each SelectedValue must be a boxed short, or the cast throws;
            // the button's DialogResult of OK then closes the dialog when it is shown modally.
            prog_mode = (short)this.cmb_prog.SelectedValue;
            ptn_cnt = (short)this.cmb_ptncnt.SelectedValue;
            str_ptn = (short)this.cmb_strptn.SelectedValue;
            time_unit = (short)this.cmb_timeunit.SelectedValue;
            fix_sv[0] = (short)parent_form.vol_change(this.txt_sv1.Text);
            fix_sv[1] = (short)parent_form.vol_change(this.txt_sv2.Text);
            fix_sv[2] = (short)parent_form.vol_change(this.txt_sv3.Text);
            // pid_no and sv_no take the same selection.
            pid_no = (short)this.cmb_svno.SelectedValue;
            sv_no = (short)this.cmb_svno.SelectedValue;

            ComExec(1);
        }
        #endregion
        #region プログラムモード
        /// <summary>
        /// プログラムモード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_prog_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Keeps prog_mode in step with the combo as soon as a choice is committed.
            prog_mode = (short)this.cmb_prog.SelectedValue;
        }
        #endregion
        #region パターン数
        /// <summary>
        /// パターン数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ptncnt_Leave(object sender, EventArgs e)
        {
            // Resyncs ptn_cnt from the combo when focus leaves it.
            ptn_cnt = (short)this.cmb_ptncnt.SelectedValue;
        }
        private void cmb_ptncnt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the start-pattern list for the new count and resets the start pattern to 1,
            // so the old choice cannot point past the new count.
            parent_form.make_strptn_cmb(ref this.cmb_strptn, (short)this.cmb_ptncnt.SelectedValue);
            this.cmb_strptn.SelectedValue = (short)1;
            ptn_cnt = (short)this.cmb_ptncnt.SelectedValue;
            str_ptn = 1;
            // データの初期化
            for (int i = 0; i < 4; i++) {
                // Every slot gets an even share of the 32 steps by integer division: 1 pattern
                // gives 32, 2 give 16, 3 give 10 and 4 give 8. Step values and pattern events are
                // not reset.
                this.end_step[i] = (short)(32 / ptn_cnt);
                this.exec_cnt[i] = 1;
                this.pv_start[i] = 0;      // PVスタート
                this.gua_zone[i] = 0;      // 保証帯
            }
            // A count of 1 disables btn_p2 to btn_p4, a count of 2 enables only btn_p2, and any
            // other count enables all three.
            if ((short)this.cmb_ptncnt.SelectedValue == 1) {
                this.btn_p2.Enabled = false;
                this.btn_p3.Enabled = false;
                this.btn_p4.Enabled = false;
            }
            else if ((short)this.cmb_ptncnt.SelectedValue == 2) {
                this.btn_p2.Enabled = true;
                this.btn_p3.Enabled = false;
                this.btn_p4.Enabled = false;
            }
            else {
                this.btn_p2.Enabled = true;
                this.btn_p3.Enabled = true;
                this.btn_p4.Enabled = true;
            }
        }
        #endregion
        #region パターン設定
        public void pattern_set()
        {
            // Opens the single-pattern editor modally and passes it this form. Exceptions thrown
            // while it is shown are caught and discarded, and the using block disposes the dialog
            // afterwards.
            using (MRM57_Pattern set = new MRM57_Pattern(this.parent_form, this)) {
                try {
                    set.ShowDialog();
                }
                catch (Exception) {
                }
            }
        }
        private void btn_p1_Click(object sender, EventArgs e)
        {
            // Each pattern button stores its zero-based slot in ptn_index before opening the
            // editor.
            ptn_index = 0;
            pattern_set();
        }
        private void btn_p2_Click(object sender, EventArgs e)
        {
            ptn_index = 1;
            pattern_set();
        }
        private void btn_p3_Click(object sender, EventArgs e)
        {
            ptn_index = 2;
            pattern_set();
        }
        private void btn_p4_Click(object sender, EventArgs e)
        {
            ptn_index = 3;
            pattern_set();
        }
        /// <summary>
        /// Validates a time typed as hours and minutes separated by ':' or '.', and on success
        /// rewrites str to the five-character HH:MM form. Accepted shapes are H:M, H:MM, HH:M and
        /// HH:MM, and where two minute digits are given, the tens digit must be 0 to 5. On false,
        /// str is unchanged; a null str throws.
        /// </summary>
        public bool TimeChk(ref string str, int flg = 1)
        {
            // 0:0 タイプのチェック
            if (str.Length == 3) {
                if ((str[1] == ':') || (str[1] == '.')) {
                    // 00
                    if ((str[0] < '0') || (str[0] > '9')) {
                        return (false);
                    }
                    if ((str[2] < '0') || (str[2] > '9')) {
                        return (false);
                    }
                    // 先頭にゼロを追加
                    str = '0' + str;
                    // For example, '1:5' becomes '01:5' after the leading zero is added, and then
                    // '01:05' after the insert at index 3.
                    str = str.Insert(3, "0");
                }
                else {
                    return (false);
                }
            }
            // 0:00 / 00:0 タイプのチェック
            else if (str.Length == 4) {
                if ((str[1] == ':') || (str[1] == '.')) {
                    // 00
                    if ((str[0] < '0') || (str[0] > '9')) {
                        return (false);
                    }
                    // 0
                    if ((str[2] < '0') || (str[2] > '5')) {
                        return (false);
                    }
                    if ((str[3] < '0') || (str[3] > '9')) {
                        return (false);
                    }
                    // 先頭にゼロを追加
                    str = '0' + str;
                }
                else if ((str[2] == ':') || (str[2] == '.')) {
                    // 00
                    if ((str[0] < '0') || (str[0] > '9')) {
                        return (false);
                    }
                    // 0
                    if ((str[1] < '0') || (str[1] > '9')) {
                        return (false);
                    }
                    if ((str[3] < '0') || (str[3] > '9')) {
                        return (false);
                    }
                    // ゼロを挿入
                    str = str.Insert(3, "0");
                }
                else {
                    return (false);
                }
            }
            // 00:00 タイプのチェック
            else if (str.Length == 5) {
                if ((str[2] == ':') || (str[2] == '.')) {
                    // 00
                    if ((str[0] < '0') || (str[0] > '9')) {
                        return (false);
                    }
                    // 0
                    if ((str[1] < '0') || (str[1] > '9')) {
                        return (false);
                    }
                    if ((str[3] < '0') || (str[3] > '5')) {
                        return (false);
                    }
                    if ((str[4] < '0') || (str[4] > '9')) {
                        return (false);
                    }
                }
                else {
                    return (false);
                }
            }
            else {
                return (false);
            }
            // 区切り文字を':'に統一
            str = str.Replace('.', ':');
            // For example, '12.30' passes the checks and is returned as '12:30'.
            return (true);
        }
        #endregion

        #region 目標値1
        /// <summary>
        /// 目標値1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_sv_Leave(object sender, EventArgs e)
        {
            // Converts the text with vol_change, passes it through vol_check with the SV limits,
            // and writes it back formatted; fix_sv itself is updated only when OK is pressed.
            int spv = parent_form.vol_change(this.txt_sv1.Text);
            parent_form.vol_check(ref spv, sv_l, sv_h);
            this.txt_sv1.Text = parent_form.text_change((short)spv);
            // Clears the range hint that is shown on Enter.
            parent_form.Para_Rang_Label("");
        }
        private void txt_sv1_Enter(object sender, System.EventArgs e)
        {
            // Shows the allowed range, for example 'SV (0 - 1000 Unit)' when sv_l is 0 and sv_h is
            // 1000.
            this.parent_form.Para_Rang_Label("SV (" + sv_l + " - " + sv_h + " Unit)");
        }
        #endregion
        #region 目標値2
        /// <summary>
        /// 目標値2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            // Same handling as txt_sv_Leave, for the second target value.
            int spv = parent_form.vol_change(this.txt_sv2.Text);
            parent_form.vol_check(ref spv, sv_l, sv_h);
            this.txt_sv2.Text = parent_form.text_change((short)spv);
            parent_form.Para_Rang_Label("");
        }
        private void txt_sv2_Enter(object sender, System.EventArgs e)
        {
            this.parent_form.Para_Rang_Label("SV (" + sv_l + " - " + sv_h + " Unit)");
        }
        #endregion
        #region 目標値3
        /// <summary>
        /// 目標値3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            // Same handling as txt_sv_Leave, for the third target value.
            int spv = parent_form.vol_change(this.txt_sv3.Text);
            parent_form.vol_check(ref spv, sv_l, sv_h);
            this.txt_sv3.Text = parent_form.text_change((short)spv);
            parent_form.Para_Rang_Label("");
        }
        private void txt_sv3_Enter(object sender, System.EventArgs e)
        {
            this.parent_form.Para_Rang_Label("SV (" + sv_l + " - " + sv_h + " Unit)");
        }
        #endregion

        #region パターンパラメータ設定
        /// <summary>
        /// パターンのパラメータ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_setdisp_Click(object sender, EventArgs e)
        {
            // Opens the pattern-parameter dialog modally with this form; ViewInit then refreshes
            // the controls from the fields. If ShowDialog throws, the refresh is skipped and the
            // exception is discarded.
            using (MRM57_PatternParameters set = new MRM57_PatternParameters(this.parent_form, this)) {
                try {
                    set.ShowDialog();
                    ViewInit();
                }
                catch (Exception) {
                }
            }
        }
        #endregion

        #region 開始パターン番号
        /// <summary>
        /// 開始パターン番号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_strptn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Commits the chosen start pattern to str_ptn as soon as it is selected.
            str_ptn = (short)this.cmb_strptn.SelectedValue;
        }
        #endregion
        #region 時間単位
        /// <summary>
        /// 時間単位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_timeunit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Commits the chosen time unit to time_unit as soon as it is selected.
            time_unit = (short)this.cmb_timeunit.SelectedValue;
        }
        #endregion
        #region EXTIN SV番号
        /// <summary>
        /// CMBの内容作る
        /// </summary>
        /// <param name="cmb"></param>
        public void make_SRS10Asvno_cmb(ref ComboBox cmb)
        {
            // CMBBOXの初期化
            struct_cmbbox[] cmbbox = new struct_cmbbox[] {
				new struct_cmbbox(1, "1"),
				new struct_cmbbox(2, "2"),
				new struct_cmbbox(3, "3")
			};

            // CMBの準備
            parent_form.make_cmb(ref cmb, cmbbox);
        }
        /// <summary>
        /// EXTIN SV番号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_svno_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Both sv_no and pid_no take the selected value (1 to 3), which keeps them equal.
            sv_no = pid_no = (short)this.cmb_svno.SelectedValue;
        }
        #endregion
    }
}
