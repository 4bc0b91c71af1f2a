/*
 * Holds one set of pattern settings as public fields with no methods, so other code fills and
 * reads them directly. The [Serializable] attribute lets the standard .NET serializers write and
 * restore the whole object, arrays included, as one unit. The fields are grouped as shared counts,
 * individual scalars, nine-element arrays, 180-element step arrays, and the ev_mode and do_mode
 * tables.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    // FP33 パターンデータ
    // シリアライズ可能）
    [Serializable()]
    public class FP33_Pattern_Data
    {
        // 共通
        public short PTN_INI_MAX;    //!< パターン数
        /// <summary>
        /// No initializer sets the three counts, so a new object starts each of them at zero until
        /// assigned.
        /// </summary>
        public short STEP_INI_MAX;  //!< ステップ数
        /// <summary>
        /// Kept separate from STEP_INI_MAX, and neither count is checked against the 180-element
        /// step arrays in this class.
        /// </summary>
        public short STEP_MAX;      //!< 最大ステップ数
        // 個別
        public bool di_fix;     //!< 1:固定値なし
        public bool di_sptn;    //!< 0:単一パターン
        public bool di_svn;     //!< 1:聖N数2桁
        public short prog_mode;    //!< 動作指定
        public short ptn_cnt;      //!< パターン使用数
        public short str_ptn;      //!< 開始パターン番号
        public short time_unit;    //!< ゾーン滞留時間変更：時間単位
        public short stop_mode;    //!< 動作停止時の制御出力状態
        public short time_mode;    //!< スケール・SV設定値単位
        public short sv_no;        //!< SVxx任意目標値使用番号
        public short sc_l;         //!< スケール下限値
        public short sc_h;         //!< スケール上限値
        public short sv_l;         //!< 目標値リミット下限値
        public short sv_h;         //!< 目標値リミット上限値
        /// <summary>
        /// The only scalar with an initializer: a new object starts at 1, the Mm:Ss setting per its
        /// comment, while every other scalar starts at zero or false.
        /// </summary>
        public short time_keta = 1;     //!< 0...Hh:mm,1...Mm:Ss

        //!< 任意目標値SV01～SV08
        public short[] fix_sv = new short[9];
        //!< 運転開始ステップ
        public short[] str_step = new short[9];
        //!< 運転終了ステップ
        public short[] end_step = new short[9];
        //!< 使用回数
        public short[] exec_cnt = new short[9];
        //!< 開始目標値
        public short[] start_sv = new short[9];
        //!< ゾーン幅
        public short[] gua_zone = new short[9];
        //!< ゾーン滞留時間
        public short[] gua_time = new short[9];
        /// <summary>
        /// Each of these nine-element arrays accepts indexes 0 through 8; nothing in this class
        /// ties an index to a pattern number.
        /// </summary>
        public short[] pv_start = new short[9];
        public short[] rep_sstp = new short[9];
        public short[] rep_estp = new short[9];
        public short[] rep_scnt = new short[9];
        /// <summary>
        /// Four event arrays here and six output arrays below, matching the sizes of the
        /// four-element ev_mode and six-element do_mode tables.
        /// </summary>
        public short[] ptn_ev1 = new short[9];
        public short[] ptn_ev2 = new short[9];
        public short[] ptn_ev3 = new short[9];
        public short[] ptn_ev4 = new short[9];
        public short[] ptn_do1 = new short[9];
        public short[] ptn_do2 = new short[9];
        public short[] ptn_do3 = new short[9];
        public short[] ptn_do4 = new short[9];
        public short[] ptn_do5 = new short[9];
        public short[] ptn_do6 = new short[9];

        //STEP1～STEP30 
        public short[] step_sv = new short[180];
        //!< 設定値
        public short[] step_tm = new short[180];
        //!< 経過時間
        public short[] step_pid = new short[180];
        //!< PID番号
        public short[] ts1on_tm = new short[180];
        //!< タイムシグナル１出力開始時刻
        public short[] ts1of_tm = new short[180];
        //!< タイムシグナル１出力終了時刻
        public short[] ts2on_tm = new short[180];
        //!< タイムシグナル２出力開始時刻
        public short[] ts2of_tm = new short[180];
        //!< タイムシグナル２出力終了時刻
        public short[] ts3on_tm = new short[180];
        //!< タイムシグナル３出力開始時刻
        public short[] ts3of_tm = new short[180];
        //!< タイムシグナル３出力終了時刻
        public short[] ts4on_tm = new short[180];
        //!< タイムシグナル４出力開始時刻
        public short[] ts4of_tm = new short[180];
        //!< タイムシグナル４出力終了時刻
        public short[] ts5on_tm = new short[180];
        //!< タイムシグナル５出力開始時刻
        public short[] ts5of_tm = new short[180];
        //!< タイムシグナル５出力終了時刻
        public short[] ts6on_tm = new short[180];
        //!< タイムシグナル６出力開始時刻
        public short[] ts6of_tm = new short[180];
        //!< タイムシグナル６出力終了時刻
        public short[] ts7on_tm = new short[180];
        //!< タイムシグナル７出力開始時刻
        public short[] ts7of_tm = new short[180];
        //!< タイムシグナル７出力終了時刻
        public short[] ts8on_tm = new short[180];
        //!< タイムシグナル８出力開始時刻
        public short[] ts8of_tm = new short[180];
        //!< タイムシグナル８出力終了時刻

        public short[] ev_mode = new short[4];
        /// <summary>
        /// Six entries against four for ev_mode; a new object leaves every entry at zero.
        /// </summary>
        public short[] do_mode = new short[6];
    }
}
