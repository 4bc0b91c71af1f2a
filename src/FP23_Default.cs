/*
 * Sends a fixed set of default settings to the selected unit, one address at a time, through the
 * base form's Read_data and Write_data calls. The constructor copies the selected machine-type
 * entry's option flags into op and derives sub_adr from its m_sub value. Writing then runs the
 * step methods in a fixed order and stops at the first one that returns true, which each step does
 * as soon as a read or write returns non-zero. Option bits in op decide which optional blocks are
 * written, and the scale limits read by r_sc feed the analog and misc steps that run after it. The
 * action step also reads the IO mode, rewrites the top flag bits and bit 0 of the stored
 * machine-type entry, and saves them with IniTypeWrite, so a later instance built for the same
 * selection sees the new flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// FP23汎用データ初期設定、RUN設定、ストア設定、脱調設定
    /// </summary>
    public class FP23_Default : BaseSetForm
    {
        /// <summary>
        /// m_inddmationの初期化
        /// </summary>
        private m_infomation w_infomation;

        /// <summary>
        /// オプション
        /// </summary>
        private UInt32 op;

        /// <summary>
        /// 拡張Sub_Adr
        /// </summary>
        private short sub_adr;

        /// <summary>
        /// 入力下限
        /// </summary>
        private short sc_l;

        /// <summary>
        /// 入力上限
        /// </summary>
        private short sc_h;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  FP23汎用データ初期設定、RUN設定、ストア設定、脱調設定
        /// </summary>
        public FP23_Default(Priroza fm) : base(fm)
        {
            //フィールドの初期化
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            // op is a value copy taken once here. w_act later changes the stored entry's m_op_flg,
            // but every option test in this object keeps using this copy.
            op = w_infomation.m_op_flg;

            // m_sub is treated as one-based, so sub_adr holds it minus one, and w_ev and w_do
            // shift it into the high byte of their function-select words. Example: m_sub 2 gives
            // sub_adr 1, and the EV1 select word becomes 0x0101. With m_sub 0, sub_adr is -1,
            // which puts 0xFF in that high byte.
            sub_adr = (short)(parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1);
            ComExec(1, true);
        }

        /// <summary>
        /// コンフィグレーションファイルに設定を書き込む。
        /// </summary>
        public override void Writing()
        {
            // Each step returns true when a device read or write reported a non-zero result. The
            // chain then stops, the later steps are not written, and Writing itself returns
            // nothing to say which step stopped it.
            if (r_exe()) { return; }            //データ更新

            if (w_di()) { return; }             //DI設定

            if (w_cntl()) { return; }           //モード切り換え

            // r_sc must run before w_misc and w_ana, which write the sc_l and sc_h values it
            // fills. Without it, those fields keep their default of zero.
            if (r_sc()) { return; }             //現在値取得

            if (w_range()) { return; }          //スケーリング

            if (w_misc()) { return; }           //その他

            if (w_fix()) { return; }            //固定値出力設定

            if (w_ev()) { return; }             //イベント機能

            if (w_do()) { return; }             //DO機能

            if (w_pid()) { return; }            //PID設定

            if (w_ana()) { return; }            //アナログ/DA

            // w_act may rewrite the stored option flags, but op is not refreshed, so w_ct, w_sqr
            // and w_prg still branch on the value taken in the constructor.
            if (w_act()) { return; }            //アクション

            if (w_ct()) { return; }             //CT

            if (w_sqr()) { return; }            //センサーブレーク

            if (w_prg()) { return; }            //プログラム

            // The result of w_exec is not checked, because nothing follows it in the chain.
            w_exec();               //写像実行
        }

        /// <summary>
        /// データ更新
        /// </summary>
        private bool r_exe()
        {
            short buf = 0;
            // A non-zero Read_data result stops Writing before any write is made.
            if (Read_data(260, ref buf, 0, true, false, false) != 0) { return true; }             //Exe取得
            // Bit 0 of the word at 260 decides whether the mode write in w_cntl runs now. With the
            // bit clear nothing is written here, and in both cases Writing calls w_cntl again
            // after w_di.
            return (buf & 0x01) != 0 ? w_cntl() : false;        //Exe読了でTRUEならモード切り換え
        }

        /// <summary>
        /// モード切り換え
        /// </summary>
        private bool w_cntl()
        {
            //モード切り替え(自動連続RUN)
            if (Write_data(400, 0, true, false) != 0) { return true; }
            // Blocks the calling thread for 200 ms after the mode write, so the next command does
            // not follow it at once. Each call to w_cntl adds this pause to the run.
            System.Threading.Thread.Sleep(200);
            return false;
        }

        /// <summary>
        /// 入力下限と入力上限の現在値取得
        /// </summary>
        private bool r_sc()
        {
            // sc_l and sc_h are taken from buf[0] and buf[1]. Only buf[0] is passed by reference,
            // with 1 as the third argument.
            short[] buf = new short[2];
            if (Read_data(276, ref buf[0], 1, true, false, false) != 0) { return true; }          //変数34からIn1現在値のSC下限・上限を読み取り
            // These two fields are set nowhere else. w_ana writes them as the DA limits and w_misc
            // as the IN1 scale limits.
            sc_l = buf[0];
            sc_h = buf[1];
            return false;
        }

        #region DI設定
        /// <summary>
        /// DI設定
        /// </summary>
        private bool w_di()
        {
            // Writes 1 to the DI function-select address, then zeros the three DI1 entries that
            // follow it, 1409 to 1411.
            if (Write_data(1408, 1, true, false) != 0) { return true; }       // 機能選択

            for (int i = 0; i < 3; i++)
            {
                //DI1初期設定(NUL／変化点／DO結線補償／モード切り換え)
                if (Write_data((short)(1409 + i), 0, true, false) != 0) { return true; }
            }

            // Option bit 0x400 adds six more entries, 1412 to 1417, directly after the DI1 range.
            // The same bit gates the DI3 blocks in w_do and w_prg.
            if ((op & 0x400) != 0)
            {
                for (int i = 0; i < 6; i++)
                {
                    //DI2初期設定(NUL/変化点/DO結線補償)
                    if (Write_data((short)(1412 + i), 0, true, false) != 0) { return true; }            //DI2初期設定(NUL/変化点/DO結線補償)
                }
            }
            return false;
        }
        #endregion

        #region 写像実行
        /// <summary>
        /// 写像実行
        /// </summary>
        private bool w_exec()
        {
            //写像実行
            for (int i = 0; i < 11; i++)
            {
                // Zeros the eleven consecutive addresses 2053 to 2063, as i runs from 0 to 10.
                if (Write_data((short)(2053 + i), 0, true, false) != 0) { return true; }
            }
            return false;
        }
        #endregion

        #region プログラム
        /// <summary>
        /// Writes a default program to the unit. It reads the IO mode and memory area, picks the
        /// step count and cycle time from them, and sets the program run options. It then walks
        /// every step twice, first clearing each step's hold and then filling its settings and
        /// sub-steps. With 2 s of sleep per step in each pass, 20 steps take at least 80 s.
        /// </summary>
        private bool w_prg()
        {
            // These are the defaults for the non-RAM case: 20 steps and cycle time 400, which
            // gives prg_time 400 / 20 = 20 sub-steps per step.
            short prg_step_max = 20;                                                    //プログラムステップ最大値
            short prg_cycle_time = 400;                                                //プログラムサイクルタイム

            short prg_memory = 0;                                                      //プログラム メモリーエリア
            short prg_iomd = 0;                                                        //プログラム メモリーエリアIOMDの確認      
            short prg_mem_time = 0;                                                    //プログラム メモリーエリアサイクルタイム

            short prg_time = 0;                                                        //プログラム時間

            // The IOMD value at 96 is compared with parent_form.IOMD_2IN2OUT below. w_act reads
            // the same address again.
            if (Read_data(96, ref prg_iomd, 0, true, false, false) != 0) { return true; }        //IOMD読込
            if (Read_data(68, ref prg_memory, 0, true, false, false) != 0) { return true; }                      //メモリエリア読込

            //メモリエリアがRAMのとき
            if ((prg_memory & 0xFF) == 0x41)
            {
                // When the low byte is 0x41, prg_memory becomes 1 and the program shrinks to 10
                // steps with cycle time 150, so prg_time is 150 / 10 = 15. Any other value keeps
                // 20 and 400.
                prg_memory = 1;
                prg_step_max = 10;                                          //プログラムステップ最大値
                prg_cycle_time = 150;                                      //プログラムサイクルタイム
            }
            else
            {
                // From here on, prg_memory is used as a flag. 0 selects the zero block written
                // once per step, and 1 selects the zero block written once per sub-step.
                prg_memory = 0;
            }

            // The value read from 2067 is kept only in the IOMD_2IN2OUT case. Otherwise it is
            // replaced by the full step count.
            if (Read_data(2067, ref prg_mem_time, 0, true, false, false) != 0) { return true; }                  //メモリサイクル読込

            //プログラムステップを10か20にする処理
            //IOMDが2IN2OUTの時
            if (prg_iomd == parent_form.IOMD_2IN2OUT)
            {
                //プログラム・出力数　出力2のとき
                if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
                {
                    // For a two-output machine, the step count is what remains of the maximum
                    // after the value read. With a maximum of 20 and 5 read, 15 steps are written.
                    // A read value above the maximum gives a negative count, and both step loops
                    // are then skipped. With IOMD_2IN2OUT and m_sub other than 2, the read value
                    // is used unchanged.
                    prg_mem_time = (short)(prg_step_max - prg_mem_time);
                }
            }
            else
            {
                // Every other IO mode uses the full 10 or 20 steps.
                prg_mem_time = prg_step_max;
            }

            // This is integer division, and both default pairs divide evenly (400/20 = 20, 150/10
            // = 15). prg_time is both each step's time value and the number of sub-steps written
            // per step.
            prg_time = (short)(prg_cycle_time / prg_step_max);                //fnProgram.prg_time = プログラムサイクル(10/20) / プログラムステップ(10/20)

            // RUN/STOP 
            if (Write_data(2048, 1, true, false) != 0) { return true; }       //プログラムのラン
            // Of the run settings, only 2048, 2050 and 2080 get 1. The rest are zeroed.
            if (Write_data(2050, 1, true, false) != 0) { return true; }       //計算型式

            //ここに開始ステップとタイムとプログラムステップ
            if (Write_data(2064, 0, true, false) != 0) { return true; }       //開始ステップ
            // Both 2065 and 2066 are cleared. 2067, read above for the step count, is not written
            // here.
            if (Write_data(2065, 0, true, false) != 0) { return true; }     //プログラム・サイクルタイム指定
            if (Write_data(2066, 0, true, false) != 0) { return true; }
            if (Write_data(2073, 0, true, false) != 0) { return true; }     //プログラム・スタンバイ影響
            if (Write_data(2074, 0, true, false) != 0) { return true; }     //プログラム・ホールド影響
            if (Write_data(2075, 0, true, false) != 0) { return true; }     //プログラム・リピートサイクル
            if (Write_data(2080, 1, true, false) != 0) { return true; }     //プログラム・終了後自動RUN
            if (Write_data(2081, 0, true, false) != 0) { return true; }     //プログラム・パルス幅

            // First pass: selects each step by writing its one-based number to 2304, clears its
            // hold at 2307, and waits before moving on. The second pass writes the same 2307
            // address with prg_time.
            for (int i = 0; i < prg_mem_time; i++)
            {
                if (Write_data(2304, (short)(i + 1), true, false) != 0) { return true; }      //ステップ開始
                if (Write_data(2307, 0, true, false) != 0) { return true; }     //ホールド解除

                // The 2 s wait per step is the main cost: 20 steps spend 40 s in this loop alone.
                System.Threading.Thread.Sleep(2000);
            }

            for (int i = 0; i < prg_mem_time; i++)
            {
                // Second pass: each iteration starts by writing its step number to 2304 again,
                // before any of that step's other settings.
                if (Write_data(2304, (short)(i + 1), true, false) != 0) { return true; }      //ステップ開始
                if (Write_data(2307, prg_time, true, false) != 0) { return true; }            //ステップ時間
                // Waits 2 s after setting the step time, before writing the rest of that step's
                // settings.
                System.Threading.Thread.Sleep(2000);
                if (Write_data(2306, 1, true, false) != 0) { return true; }     //スキップ
                if (Write_data(2309, 1, true, false) != 0) { return true; }     //実行 'FP13はAでFP23はB
                if (Write_data(2310, 0, true, false) != 0) { return true; }     //待機
                if (Write_data(2311, 0, true, false) != 0) { return true; }     //移行前待ち
                // Within each step, only skip, execute, step event and the three output
                // destinations get 1. Waits, repeat and the states are zeroed.
                if (Write_data(2312, 1, true, false) != 0) { return true; }     //ステップイベント
                if (Write_data(2313, 0, true, false) != 0) { return true; }     //繰り返し
                if (Write_data(2314, 1, true, false) != 0) { return true; }     //1出力行先
                if (Write_data(2315, 1, true, false) != 0) { return true; }     //2出力行先
                if (Write_data(2316, 1, true, false) != 0) { return true; }     //3出力行先

                // The first range gets the wide limits 25000 and -25000, the same pair w_ev uses
                // as the EV1 and EV2 change points. Ranges 2 and 3 are zeroed.
                if (Write_data(2322, 25000, true, false) != 0) { return true; }          //1RNG上限
                if (Write_data(2323, -25000, true, false) != 0) { return true; }         //1RNG下限
                if (Write_data(2324, 0, true, false) != 0) { return true; }     //2RNG上限
                if (Write_data(2325, 0, true, false) != 0) { return true; }     //2RNG下限
                if (Write_data(2326, 0, true, false) != 0) { return true; }    //3RNG上限
                if (Write_data(2327, 0, true, false) != 0) { return true; }     //3RNG下限
                if (Write_data(2328, 0, true, false) != 0) { return true; }     //1状態
                if (Write_data(2329, 0, true, false) != 0) { return true; }     //2状態

                // The per-step DI3 and DI4 entries are written only when the matching option bit,
                // 0x400 or 0x200, is set in op.
                if ((op & 0x400) != 0)
                {//DI3
                    if (Write_data(2330, 0, true, false) != 0) { return true; }     //DI3工程1
                    if (Write_data(2331, 0, true, false) != 0) { return true; }     //DI3工程2
                    if (Write_data(2332, 0, true, false) != 0) { return true; }     //DI3工程3
                    if (Write_data(2333, 0, true, false) != 0) { return true; }     //DI3工程4
                }

                if ((op & 0x200) != 0)
                {//DI4
                    if (Write_data(2334, 0, true, false) != 0) { return true; }     //DI4工程1
                    if (Write_data(2335, 0, true, false) != 0) { return true; }     //DI4工程2
                    if (Write_data(2336, 0, true, false) != 0) { return true; }     //DI4工程3
                    if (Write_data(2337, 0, true, false) != 0) { return true; }     //DI4工程4
                }
                // For non-RAM memory, the per-step action output entries 2338 to 2369 are zeroed
                // here. They form four groups of nine addresses, except the last, which has five.
                if (prg_memory == 0)
                {
                    //メモリー ROM対策　アクション1 出力先
                    if (Write_data(2338, 0, true, false) != 0) { return true; }     //OUT1 RNG1上限
                    if (Write_data(2339, 0, true, false) != 0) { return true; }    //OUT1　RNG1下限 
                    if (Write_data(2340, 0, true, false) != 0) { return true; }    //OUT1　RNG2上限
                    if (Write_data(2341, 0, true, false) != 0) { return true; }    //OUT1　RNG2下限
                    if (Write_data(2342, 0, true, false) != 0) { return true; }    //OUT1　RNG3上限
                    if (Write_data(2343, 0, true, false) != 0) { return true; }    //OUT1　RNG3下限
                    if (Write_data(2344, 0, true, false) != 0) { return true; }     //モード
                    if (Write_data(2345, 0, true, false) != 0) { return true; }      //OPL
                    if (Write_data(2346, 0, true, false) != 0) { return true; }      //OPH
                                                                                     //メモリー ROM対策　アクション2 出力先
                    if (Write_data(2347, 0, true, false) != 0) { return true; }
                    if (Write_data(2348, 0, true, false) != 0) { return true; }
                    if (Write_data(2349, 0, true, false) != 0) { return true; }
                    if (Write_data(2350, 0, true, false) != 0) { return true; }
                    if (Write_data(2351, 0, true, false) != 0) { return true; }
                    if (Write_data(2352, 0, true, false) != 0) { return true; }
                    if (Write_data(2353, 0, true, false) != 0) { return true; }
                    if (Write_data(2354, 0, true, false) != 0) { return true; }
                    if (Write_data(2355, 0, true, false) != 0) { return true; }
                    //メモリー ROM対策　アクション3 出力先
                    if (Write_data(2356, 0, true, false) != 0) { return true; }
                    if (Write_data(2357, 0, true, false) != 0) { return true; }
                    if (Write_data(2358, 0, true, false) != 0) { return true; }
                    if (Write_data(2359, 0, true, false) != 0) { return true; }
                    if (Write_data(2360, 0, true, false) != 0) { return true; }
                    if (Write_data(2361, 0, true, false) != 0) { return true; }
                    if (Write_data(2362, 0, true, false) != 0) { return true; }
                    if (Write_data(2363, 0, true, false) != 0) { return true; }
                    if (Write_data(2364, 0, true, false) != 0) { return true; }
                    //メモリー ROM対策　アクション4 出力先
                    if (Write_data(2365, 0, true, false) != 0) { return true; }
                    if (Write_data(2366, 0, true, false) != 0) { return true; }
                    if (Write_data(2367, 0, true, false) != 0) { return true; }
                    if (Write_data(2368, 0, true, false) != 0) { return true; }
                    if (Write_data(2369, 0, true, false) != 0) { return true; }
                }

                // Writes prg_time sub-steps per step. That is 20 sub-steps with the defaults, or
                // 15 for RAM memory.
                for (int j = 0; j < prg_time; j++)
                {
                    // The sub-step number goes to 2305, while 2304 still holds the step number
                    // written by the outer loop.
                    if (Write_data(2305, (short)(j + 1), true, false) != 0) { return true; }      //ステップ サブステップ
                    if (Write_data(2384, 0, true, false) != 0) { return true; }         //サブステップ サブホールド解除
                    if (Write_data(2385, 1, true, false) != 0) { return true; }         //サブステップ サブ型式
                    if (Write_data(2386, 0, true, false) != 0) { return true; }         //サブステップ サブ待機
                    // For RAM memory, each sub-step also gets zeros at 2387 to 2402, in place of
                    // the per-step block used for other memory.
                    if (prg_memory == 1)
                    {
                        if (Write_data(2387, 0, true, false) != 0) { return true; }       //メモリー RAM対策　開始ステップ
                        if (Write_data(2388, 0, true, false) != 0) { return true; }       //　　　　スキップ
                        if (Write_data(2389, 0, true, false) != 0) { return true; }       //　　　　イベント出力
                        if (Write_data(2390, 0, true, false) != 0) { return true; }       //　　　　1出力先(out1)
                        if (Write_data(2391, 0, true, false) != 0) { return true; }       //　　　　2出力先(out1)
                        if (Write_data(2392, 0, true, false) != 0) { return true; }       //　　　　3出力先(out1)
                        if (Write_data(2393, 0, true, false) != 0) { return true; }       //1RNG上限
                        if (Write_data(2394, 0, true, false) != 0) { return true; }       //1RNG下限
                        if (Write_data(2395, 0, true, false) != 0) { return true; }       //2RNG上限
                        if (Write_data(2396, 0, true, false) != 0) { return true; }       //2RNG下限
                        if (Write_data(2397, 0, true, false) != 0) { return true; }       //3RNG上限
                        if (Write_data(2398, 0, true, false) != 0) { return true; }       //3RNG下限
                        if (Write_data(2399, 0, true, false) != 0) { return true; }       //　　　　1状態
                        if (Write_data(2400, 0, true, false) != 0) { return true; }       //　　　　2状態
                        if (Write_data(2401, 0, true, false) != 0) { return true; }       //　　　　3状態
                        if (Write_data(2402, 0, true, false) != 0) { return true; }       //サブステップ 実行
                    }
                }
            }
            return false;
        }
        #endregion

        #region 固定値出力設定
        /// <summary>
        /// 固定値出力設定
        /// </summary>
        private bool w_fix()
        {
            // Clears the fixed-value output function at 768. A non-zero result stops Writing
            // before the event step.
            if (Write_data(768, 0, true, false) != 0) { return true; }//再出力機能
            return false;
        }
        #endregion

        #region センサーブレーク
        /// <summary>
        /// センサーブレーク
        /// </summary>
        private bool w_sqr()
        {
            // Zeros the 23 addresses 1824 to 1846, as i runs from 0 to 22, then writes the three
            // OUT1 entries. 1847 gets 10, while its neighbours get 0.
            for (int i = 0; i < 23; i++)
            {
                //センサーブレーク初期設定(状態／設定／月／日付)
                if (Write_data((short)(1824 + i), 0, true, false) != 0) { return true; }
            }
            if (Write_data(1846, 0, true, false) != 0) { return true; }       //OUT1 分母
            if (Write_data(1847, 10, true, false) != 0) { return true; }      //OUT1 分子
            if (Write_data(1848, 0, true, false) != 0) { return true; }       //OUT1 割合%
            return false;
        }
        #endregion

        #region イベント出力設定
        /// <summary>
        /// イベント出力設定
        /// </summary>
        private bool w_ev()
        {

            // The function-select word holds sub_adr in the high byte and the event code in the
            // low byte. EV1 uses code 1, EV2 code 2 and the third block code 12. For m_sub 1
            // (sub_adr 0), the words are just 1, 2 and 12.
            if (Write_data(1280, (short)((sub_adr << 8) | 1), true, false) != 0) { return true; }         //機能選択_EV1
            System.Threading.Thread.Sleep(200);        //場所によってはEV1-EV2の時間が短いと動かない
            // The change points sit in a separate run at 2096 to 2098, one per event block: 25000,
            // -25000, then 0.
            if (Write_data(2096, 25000, true, false) != 0) { return true; }      //変化点E0
            // E1, H1, L1 and OPL/OPH sit two to five addresses after each select word. The three
            // blocks therefore use a stride of 8: 1280, 1288 and 1296.
            if (Write_data(1282, 20, true, false) != 0) { return true; }        //E1
            if (Write_data(1283, 0, true, false) != 0) { return true; }       //H1
            if (Write_data(1284, 0, true, false) != 0) { return true; }       //L1
            if (Write_data(1285, 0, true, false) != 0) { return true; }       //OPL/OPH
            // Each event block also clears three addresses in the 896 range: 896-898, 900-902 and
            // 904-906. This stride of 4 skips one address between blocks.
            if (Write_data(896, 0, true, false) != 0) { return true; }
            if (Write_data(897, 0, true, false) != 0) { return true; }
            if (Write_data(898, 0, true, false) != 0) { return true; }

            if (Write_data(1288, (short)((sub_adr << 8) | 2), true, false) != 0) { return true; }         //機能選択_EV2
            System.Threading.Thread.Sleep(200);        //場所によってはEV1-EV2の時間が短いと動かない
            if (Write_data(2097, -25000, true, false) != 0) { return true; }     //変化点E0
            if (Write_data(1290, 20, true, false) != 0) { return true; }      //E1
            if (Write_data(1291, 0, true, false) != 0) { return true; }       //H1
            if (Write_data(1292, 0, true, false) != 0) { return true; }       //L1
            if (Write_data(1293, 0, true, false) != 0) { return true; }       //OPL/OPH
            if (Write_data(900, 0, true, false) != 0) { return true; }
            if (Write_data(901, 0, true, false) != 0) { return true; }
            if (Write_data(902, 0, true, false) != 0) { return true; }

            if (Write_data(1296, (short)((sub_adr << 8) | 12), true, false) != 0) { return true; }        //機能選択_EV12
            System.Threading.Thread.Sleep(200);        //場所によってはEV1-EV2の時間が短いと動かない
            if (Write_data(2098, 0, true, false) != 0) { return true; }       //変化点E0
            if (Write_data(1298, 20, true, false) != 0) { return true; }      //E1
            if (Write_data(1299, 0, true, false) != 0) { return true; }       //H1
            if (Write_data(1300, 0, true, false) != 0) { return true; }       //L1
            if (Write_data(1301, 0, true, false) != 0) { return true; }       //OPL/OPH
            if (Write_data(904, 0, true, false) != 0) { return true; }
            if (Write_data(905, 0, true, false) != 0) { return true; }
            if (Write_data(906, 0, true, false) != 0) { return true; }

            return false;
        }
        #endregion

        #region DO設定
        /// <summary>
        /// DO設定
        /// </summary>
        private bool w_do()
        {

            // Writes five DO blocks at a stride of 8, from 1304 to 1336. The select word is
            // sub_adr in the high byte with a zero low byte, so m_sub 2 gives 0x0100.
            for (int i = 0; i < 5 * 8; i += 8)
            {   //DO機能初期設定(OUT1分配／OUT2分配)
                if (Write_data((short)(1304 + i), (short)(sub_adr << 8), true, false) != 0) { return true; } //1機能選択
                System.Threading.Thread.Sleep(200);        //場所によってはEV1-EV2の時間が短いと動かない
                if (Write_data((short)(1306 + i), 20, true, false) != 0) { return true; }       //　E1
                if (Write_data((short)(1307 + i), 0, true, false) != 0) { return true; }        //　H1
                if (Write_data((short)(1308 + i), 0, true, false) != 0) { return true; }        //　L1
                if (Write_data((short)(1309 + i), 0, true, false) != 0) { return true; }        //　OPL/OPH
            }

            for (int i = 0; i < 5; i++)
            {
                // Writes one entry per DO block just written, 2099 to 2103. The DI3 and DI4
                // branches continue this run at 2104 and 2108.
                if (Write_data((short)(2099 + i), 0, true, false) != 0) { return true; }        //採用/制御
            }
            // Writes three groups at a stride of 4 starting at 908 (908, 912, 916), clearing the
            // first three addresses of each.
            for (int i = 0; i < 3 * 4; i += 4)
            {
                //DO機能初期設定(OUT1分配)
                if (Write_data((short)(908 + i), 0, true, false) != 0) { return true; }         //　不感帯
                if (Write_data((short)(909 + i), 0, true, false) != 0) { return true; }         //　変化率制限設定
                if (Write_data((short)(910 + i), 0, true, false) != 0) { return true; }         //　PV確認範囲
            }
            // Writes two groups at 920 and 924. Unlike the loop above, these use offsets 0, 2 and
            // 3, so 921 and 925 are not written.
            for (int i = 0; i < 2 * 4; i += 4)
            {
                //DO機能初期設定(OUT2分配)
                if (Write_data((short)(920 + i), 0, true, false) != 0) { return true; }         //　不感帯(OUT2分配用)
                if (Write_data((short)(922 + i), 0, true, false) != 0) { return true; }         //　変化率制限設定(1F/22/23用)
                if (Write_data((short)(923 + i), 0, true, false) != 0) { return true; }         //　PV確認範囲(1F/22/23用)
            }

            // The DI3 blocks continue the same stride of 8 right after the five base blocks (1304
            // + 5*8 = 1344). The DI4 blocks follow them at 1344 + 4*8 = 1376.
            if ((op & 0x400) != 0)
            {//DI3
                for (int i = 0; i < 4 * 8; i += 8)
                {   //DO機能初期設定(OUT1分配／OUT2分配)
                    if (Write_data((short)(1344 + i), (short)((sub_adr) << 8), true, false) != 0) { return true; } //1機能選択
                    System.Threading.Thread.Sleep(200);        //場所によってはEV1-EV2の時間が短いと動かない
                    if (Write_data((short)(1346 + i), 20, true, false) != 0) { return true; }       //　E1
                    if (Write_data((short)(1347 + i), 0, true, false) != 0) { return true; }        //　H1
                    if (Write_data((short)(1348 + i), 0, true, false) != 0) { return true; }        //　L1
                    if (Write_data((short)(1349 + i), 0, true, false) != 0) { return true; }        //　OPL/OPH
                }
                for (int i = 0; i < 4; i++)
                {
                    if (Write_data((short)(2104 + i), 0, true, false) != 0) { return true; }        //2採用/3採用
                }
            }

            // DIO7~10 
            if ((op & 0x200) != 0)
            {//DI4
                for (int i = 0; i < 4 * 8; i += 8)
                {   //DO機能初期設定(OUT1分配／OUT2分配)
                    if (Write_data((short)(1376 + i), (short)((sub_adr) << 8), true, false) != 0) { return true; } //1機能選択
                    System.Threading.Thread.Sleep(200);        //場所によってはEV1-EV2の時間が短いと動かない
                    if (Write_data((short)(1378 + i), 20, true, false) != 0) { return true; }       //　E1
                    if (Write_data((short)(1379 + i), 0, true, false) != 0) { return true; }        //　H1
                    if (Write_data((short)(1380 + i), 0, true, false) != 0) { return true; }        //　L1
                    if (Write_data((short)(1381 + i), 0, true, false) != 0) { return true; }        //　OPL/OPH
                }
                for (int i = 0; i < 4; i++)
                {
                    if (Write_data((short)(2108 + i), 0, true, false) != 0) { return true; }        //2採用/3採用
                }
            }
            return false;
        }
        #endregion

        #region PID設定
        /// <summary>
        /// PID設定
        /// </summary>
        private bool w_pid()
        {
            // Writes ten PID parameter sets of eight addresses, 1024 to 1103, each with the same
            // defaults: 30, 120, 30, 0, 20, 0, 1000, 40.
            for (int i = 0; i < 10 * 8; i += 8)
            {
                if (Write_data((short)(1024 + i), 30, true, false) != 0) { return true; }         //P計算式の比例帯
                if (Write_data((short)(1025 + i), 120, true, false) != 0) { return true; }        //P計算式の積分時間
                if (Write_data((short)(1026 + i), 30, true, false) != 0) { return true; }         //P計算式の微分時間
                if (Write_data((short)(1027 + i), 0, true, false) != 0) { return true; }          //ファジーの制御ゲイン
                if (Write_data((short)(1028 + i), 20, true, false) != 0) { return true; }         //比例周期
                if (Write_data((short)(1029 + i), 0, true, false) != 0) { return true; }          //制御動作
                if (Write_data((short)(1030 + i), 1000, true, false) != 0) { return true; }       //積分動作
                if (Write_data((short)(1031 + i), 40, true, false) != 0) { return true; }         //ヒステリシス

                // With option bit 0 set, the same eight defaults go to a second table at 1120 + i,
                // so the tenth set ends at 1199. w_act treats this bit as the PID option and sets
                // or clears it from the IO mode.
                if ((op & 0x001) != 0)
                {
                    //[PID計算]比例帯
                    if (Write_data((short)(1120 + i), 30, true, false) != 0) { return true; }
                    //[PID計算]積分時間
                    if (Write_data((short)(1121 + i), 120, true, false) != 0) { return true; }
                    //[PID計算]微分時間
                    if (Write_data((short)(1122 + i), 30, true, false) != 0) { return true; }
                    //[PID計算]přZ
                    if (Write_data((short)(1123 + i), 0, true, false) != 0) { return true; }
                    //[PID計算]比例周期
                    if (Write_data((short)(1124 + i), 20, true, false) != 0) { return true; }
                    //[PID計算]制御動作
                    if (Write_data((short)(1125 + i), 0, true, false) != 0) { return true; }
                    //[PID計算]積分リセット
                    if (Write_data((short)(1126 + i), 1000, true, false) != 0) { return true; }
                    //[PID計算]ヒステリシス
                    if (Write_data((short)(1127 + i), 40, true, false) != 0) { return true; }
                }
            }
            // Writes two runs of ten zeros, 1216-1225 and 1228-1237. The four writes after the
            // loop fill 1226-1227 and 1238-1239, so the whole range 1216 to 1239 ends up zero.
            for (int i = 0; i < 10; i++)
            {
                //PID3における採用方法指定
                if (Write_data((short)(1216 + i), 0, true, false) != 0) { return true; }
                if (Write_data((short)(1228 + i), 0, true, false) != 0) { return true; }
            }

            //2入力2出力のOUT2
            if (Write_data(1226, 0, true, false) != 0) { return true; }   //OUT2 L-H
            if (Write_data(1227, 0, true, false) != 0) { return true; }

            //2入力2出力のOUT4
            if (Write_data(1238, 0, true, false) != 0) { return true; }   //OUT4 L-H
            if (Write_data(1239, 0, true, false) != 0) { return true; }
            return false;
        }
        #endregion

        #region アナログ/DA
        /// <summary>
        /// アナログ/DA
        /// </summary>
        private bool w_ana()
        {
            // Bits 0xC000 gate the IN1 DA output and bits 0x3000 the IN2 one, and either bit of a
            // pair is enough. Both use the scale limits read by r_sc as DL and DU, so IN2 gets the
            // same limits as IN1.
            if ((op & 0xC000) != 0)
            {
                if (Write_data(1440, 0, true, false) != 0) { return true; }            //IN1初期設定DA変送出力選択
                if (Write_data(1441, sc_l, true, false) != 0) { return true; }         //DL
                if (Write_data(1442, sc_h, true, false) != 0) { return true; }         //DU
            }

            if ((op & 0x3000) != 0)
            {
                if (Write_data(1444, 0, true, false) != 0) { return true; }            //IN2初期設定DA変送出力選択
                if (Write_data(1445, sc_l, true, false) != 0) { return true; }         //DL
                if (Write_data(1446, sc_h, true, false) != 0) { return true; }         //DU
            }
            return false;
        }
        #endregion

        #region アクション
        /// <summary>
        /// アクション
        /// </summary>
        private bool w_act()
        {
            //共通
            if (Write_data(1536, 0, true, false) != 0) { return true; }               //アクション1瞬時停電時継続

            // Bits 26 to 28 (mask 0x1C000000) choose the value for 1537. All clear gives 0x1E, the
            // pattern 0x0C000000 gives 0x03, and any other pattern leaves 1537 unwritten.
            if ((op & 0x1C000000) == 0)
            {//アクション2瞬時停電時継続(フェールセーフ)
                if (Write_data(1537, 0x1E, true, false) != 0) { return true; }
            }
            else if ((op & 0x1C000000) == 0x0C000000)
            {   //アクション2瞬時停電時継続(非常)
                if (Write_data(1537, 0x03, true, false) != 0) { return true; }
            }
            if (Write_data(1544, 0, true, false) != 0) { return true; }       //アクション2同時性補償

            //PID
            if ((op & 0x000001) != 0)
            {
                if (Write_data(1543, 0, true, false) != 0) { return true; }       //アクション0 同時性補償
                // The field under mask 0x00E00000 works the same way for 1540. 0x00200000 writes
                // 0x1E, 0x00600000 writes 0x03, and anything else skips the write.
                if ((op & 0x00E00000) == 0x00200000)
                {   //アクション0+アクション4(フェールセーフ)
                    if (Write_data(1540, 0x1E, true, false) != 0) { return true; }
                }
                else if ((op & 0x00E00000) == 0x00600000)
                {   //アクション0+アクション4(非常)
                    if (Write_data(1540, 0x03, true, false) != 0) { return true; }
                }
                if (Write_data(1545, 0, true, false) != 0) { return true; }       //アクション4 同時性補償
            }

            // The four accepted patterns of the top three bits are exactly those with bit 30
            // clear. When the IO mode maps to a value with bit 30 set, a later instance that reads
            // the stored flags skips this block.
            if ((op & 0xE0000000) == 0x00000000 || (op & 0xE0000000) == 0x20000000 || (op & 0xE0000000) == 0x80000000
                || (op & 0xE0000000) == 0xA0000000)
            {
                short mem = 0;
                if (Write_data(1556, 0, true, false) != 0) { return true; }     //詳細設定固定値高%
                // The IO mode read here decides the new top bits and bit 0 of the stored flags.
                if (Read_data(96, ref mem, 0, true, false, false) != 0) { return true; }     //IOMD

                // Clears bits 29 to 31 and bit 0 before setting them again for the IO mode.
                // Example: flags 0xA0000401 become 0x00000400, then IOMD_2IN2OUTS ORs in
                // 0xA0000001 to give 0xA0000401 again.
                w_infomation.m_op_flg &= 0x1FFFFFFE;
                if (mem == parent_form.IOMD_1IN1OUT)
                {   //アクション3なし
                    w_infomation.m_op_flg = w_infomation.m_op_flg;
                }
                else if (mem == parent_form.IOMD_1IN2OUT)
                {   //アクション3有り
                    // Sets bit 29 together with bit 0, the PID option that w_pid and w_act test.
                    w_infomation.m_op_flg = (w_infomation.m_op_flg | 0x20000001);
                }
                else if (mem == parent_form.IOMD_2IN1OUTS)
                {   //アクション1なし
                    // 0x80000000 and 0xA0000000 are the patterns w_misc checks before writing the
                    // second-output entries.
                    w_infomation.m_op_flg = (w_infomation.m_op_flg | 0x80000000);
                }
                else if (mem == parent_form.IOMD_2IN2OUTS)
                {   //アクション1、3有り
                    w_infomation.m_op_flg = (w_infomation.m_op_flg | 0xA0000001);
                }
                else if (mem == parent_form.IOMD_2IN1OUTD)
                {   //アクション1なし、2有り
                    w_infomation.m_op_flg = (w_infomation.m_op_flg | 0x60000000);
                }
                else if (mem == parent_form.IOMD_2IN2OUT)
                {   //アクション1,2 有り
                    w_infomation.m_op_flg = (w_infomation.m_op_flg | 0x40000000);
                }
                else
                {   //アクション1,2,3有り
                    // Any IO mode not listed sets both bit 31 and bit 30.
                    w_infomation.m_op_flg = (w_infomation.m_op_flg | 0xC0000000);
                }
                // Stores the updated entry back into the parent's array and has the parent persist
                // it. op in this object is not changed, so the later steps of this Writing run
                // still use the old flags.
                parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                parent_form.IniTypeWrite();
            }
            return false;
        }
        #endregion

        #region CT
        /// <summary>
        /// CT
        /// </summary>
        private bool w_ct()
        {
            // When both bits of 0x30000 are clear, the step succeeds without writing anything.
            if ((op & 0x30000) == 0)
            {
                return false;
            }
            if (Write_data(1424, 0, true, false) != 0) { return true; }       //CT1設定変更
            if (Write_data(1425, 0, true, false) != 0) { return true; }       //CT2設定変更
            if (Write_data(1426, 0, true, false) != 0) { return true; }       //CT1/2感度
            // The four writes go to 1424 to 1426 and to 1431. 1427 to 1430 are not written.
            if (Write_data(1431, 0, true, false) != 0) { return true; }       //CT3/4感度
            return false;
        }
        #endregion

        #region スケーリング
        /// <summary>
        /// スケーリング
        /// </summary>
        private bool w_range()
        {
            if (Write_data(1798, 0, true, false) != 0) { return true; }           //レンジ切換モード
            return false;
        }
        #endregion

        #region その他
        /// <summary>
        /// その他
        /// </summary>
        private bool w_misc()
        {
            short mem = 0;

            // The value at 273 is compared with 71 to decide whether the hold entries 1792 and
            // 1812 are written.
            if (Read_data(273, ref mem, 0, true, false, false) != 0) { return true; }        //変数114から上位71以上の値(Ver7.1以上)のとき

            if (mem >= 71)
            {
                if (Write_data(1792, 0, true, false) != 0) { return true; }   //前回値ホールド機能
            }

            if (Write_data(1793, 0, true, false) != 0) { return true; }       //ユーザメッセージ有効
            if (Write_data(1794, 0, true, false) != 0) { return true; }       //オープニング

            // The second-output copies sit 20 addresses above the first-output ones (1792→1812,
            // 1793→1813, 1794→1814). They are written only for the flag patterns 0x80000000 and
            // 0xA0000000, which w_act sets for IOMD_2IN1OUTS and IOMD_2IN2OUTS.
            if ((op & 0xE0000000) == 0x80000000 || (op & 0xE0000000) == 0xA0000000)
            {

                if (mem >= 71)
                {
                    if (Write_data(1812, 0, true, false) != 0) { return true; }//前回値ホールド機能(out2)
                }

                if (Write_data(1813, 0, true, false) != 0) { return true; }       //ユーザメッセージ有効
                if (Write_data(1814, 0, true, false) != 0) { return true; }       //オープニング
            }

            // The IN1 scale limits come from r_sc earlier in the same run, so this writes back the
            // values just read from 276.
            if (Write_data(778, sc_l, true, false) != 0) { return true; }      //IN1SC-L
            if (Write_data(779, sc_h, true, false) != 0) { return true; }      //IN1SC-H
            if (Write_data(1456, 0, true, false) != 0) { return true; }      //IN2同時性補償
            if (Write_data(1552, 0, true, false) != 0) { return true; }      //前面表示時間
            if (Write_data(1553, 0, true, false) != 0) { return true; }      //前面表示時間機能
            return false;
        }
        #endregion

        /// <summary>
        /// 開放されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only when disposing from code. The base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Default));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
