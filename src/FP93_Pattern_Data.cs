using System;
using System.Xml.Serialization;

namespace priroza
{
    /// <summary>
    /// FP93のパターンデータを格納するクラス
    /// </summary>
    [Serializable()]
    public class FP93_Pattern_Data
    {
        /// <summary>
        /// Public fields rather than properties, each with a default value, so XmlSerializer and
        /// the [Serializable] formatter can write and restore every value; XmlSerializer also needs
        /// the empty public constructor.
        /// </summary>
        public Boolean prun_flg = false;   // パターン運転フラグ
        public Boolean di_fix = false;   // DI固定スタート
        public Boolean di_sptn = false;   // DI小パターン

        public short prog_mode; // プログラムモード
        public short ptn_cnt; // パターン回数
        public short str_ptn; // スタートパターン 
        public short time_unit; // 時間の単位 0:0.01h 1:0.01m
        public short stop_mode; // パターン完了時ランモード 0:STOP 1:STOP/RESET
        public short so_mode; // スタート時制御開始 0:温調のみ 1:制御停止から開始
        public short fix_sv; // 固定設定値
        public short pid_no; // PIDグループNo
        public short sc_l; // スケール下限
        public short sc_h; // スケール上限
        public short sv_l; // SV下限
        public short sv_h; // SV上限

        /// <summary>
        /// Array lengths are fixed here, but a loaded file replaces the array, so code must not
        /// assume these lengths after deserialization.
        /// </summary>
        public short[] ev_md = new short[3]; // 制御パターン中の外部警報AL1～AL3出力設定
        /// <summary>
        /// Length 4 holds one entry per pattern, for the same patterns as the other per-pattern
        /// arrays below.
        /// </summary>
        public short[] end_step = new short[4]; // エンドセグメント
        public short[] exec_cnt = new short[4]; // 実行回数
        public short[] start_sv = new short[4]; // ステップ0のSV
        public short[] gua_zone = new short[4]; // GUARANTEE SOAK帯域
        public short[] pv_start = new short[4]; // PV増減stセグメント
        public short[] ts1on_st = new short[4]; // T/S 1 ON
        public short[] ts1on_tm = new short[4]; // 経過時間
        public short[] ts1of_st = new short[4]; // T/S 1 OFF
        public short[] ts1of_tm = new short[4]; // 経過時間
        public short[] ts2on_st = new short[4]; // T/S 2 ON
        public short[] ts2on_tm = new short[4]; // 経過時間
        public short[] ts2of_st = new short[4]; // T/S 2 OFF
        public short[] ts2of_tm = new short[4]; // 経過時間
        public short[] ptn_ev1 = new short[4]; // パターン毎の外部警報AL出力設定
        public short[] ptn_ev2 = new short[4]; // パターン毎の外部警報AL出力設定
        public short[] ptn_ev3 = new short[4]; // パターン毎の外部警報AL出力設定

        /// <summary>
        /// Forty steps; index i in step_sv, step_tm and step_pid describes the same step.
        /// </summary>
        public short[] step_sv = new short[40]; // 設定値
        public short[] step_tm = new short[40]; // 目標値到達時間
        public short[] step_pid = new short[40]; // PIDグループ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FP93_Pattern_Data()
        {

        }

    }
}
