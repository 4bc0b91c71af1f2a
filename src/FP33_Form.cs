/*
 * Builds the entry lists, limits, defaults and range hints that a settings form needs for
 * controller mode codes. Each list method starts from a fixed table of rows (mode code, option
 * bits, display text). It keeps rows whose option bits are zero or share a bit with m_op_flg, and
 * hands the kept rows to parent_form.make_cmb. The other methods take a selected mode code and
 * turn it into a limit or a starting value, check a typed value with parent_form.vol_check, or
 * show its allowed range with parent_form.Para_Rang_Label. For these they use
 * parent_form.lvl_sr33mnmx, the sc_l and sc_h fields and the selected machine's option flags.
 * m_op_flg, sc_l and sc_h are public fields set from outside and start at zero, so they must be
 * filled before these methods give useful results.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_Form : priroza.BaseSetForm
    {
        //	動作種類ビット
        public readonly UInt16 OUT2OP_ON = 0x0001;  // OUT2
        /// <summary>
        /// Each constant is a single bit. A table row survives filtering when its option bits are 0
        /// or share any bit with m_op_flg, so a row marked 0x0000 needs no option.
        /// </summary>
        public readonly UInt16 EVOP_ON = 0x0002;    // EVENT  EV3, EV4
        public readonly UInt16 DO1OP_ON = 0x0004;   // DO_1
        public readonly UInt16 DO2OP_ON = 0x0008;   // DO_2
        public readonly UInt16 DIOP_ON = 0x0010;    // DI
        public readonly UInt16 HBOP_ON = 0x0020;    // HB
        public readonly UInt16 ANAOP_ON = 0x0040;   // ANALOG
        public readonly UInt16 COMOP_ON = 0x0080;   // 通信
        /// <summary>
        /// 0x0100 is also the literal that evlvl_flg tests. The check and hint methods match it
        /// against the selected machine's m_op_flg to open the 0 to 1000 band.
        /// </summary>
        public readonly UInt16 SCROP_ON = 0x0100;   // スケーリング
        public readonly UInt16 SRVOP_ON = 0x0200;   // SRV
        public readonly UInt16 POTOP_ON = 0x0400;   // ポテンショバーンアウト検出
        public readonly UInt16 REMOP_ON = 0x0800;   // リモート機能

        public short range1;
        public short range2;
        /// <summary>
        /// sc_l and sc_h are the low and high values for codes 5 and 6 (EC_HA and EC_LA in both
        /// enums) in the limit, check, hint and initial-value methods.
        /// </summary>
        public short sc_l;
        public short sc_h;
        public short sv_l;
        public short sv_h;
        /// <summary>
        /// Option bits used to filter the lists. At its default of 0, only rows with option bits
        /// 0x0000 pass, so rows such as out2H, REM and Ct1bA stay hidden until it is set.
        /// </summary>
        public UInt16 m_op_flg;

        public FP33_Form()
        {
            InitializeComponent();
        }

        public FP33_Form(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 制御出力の状態
        /// </summary>
        public enum EV_FPMODE : int
        {
            /// <summary>
            /// Values count from 0 in declaration order: EC_NON 0, EC_HD 1 through EC_LA 6, EC_SO
            /// 7, up to EC_CTLA 34. The list tables store them as Int16 mode codes.
            /// </summary>
            EC_NON, EC_HD, EC_LD, EC_OD, EC_ID, EC_HA, EC_LA,            //  1 : 絶対値上限, 2 : 絶対値下限, 3 : 偏差上限, 4 : 偏差下限, 5 : 上限操作量, 6 : 下限操作量
            EC_SO, EC_PVSO, EC_RMSO, EC_REM, EC_FIX, EC_AT, EC_RUN, EC_HOLD,    //  7 : 操作出力, 8 : PV値検出断時の操作出力値, 9 : リモート検出断時の操作出力値, 10 : リモート待ち, 11 : FiX, 12 : 自動チューニング実行中(At), 13 : 動作中, 14 : BOOT中(HLd)
            EC_GUAZ, EC_STPS, EC_PTNS, EC_ENDS, EC_UP, EC_DW,                   //  15 : ゾーンPID切替え値 2重化警報(GuAz), 16 : STOP中(StPS), 17 : プログラム実行中(PtnS), 18 : プログラム終了(EndS), 19 : 昇温中(uP), 20 : 降温中(doWn)
            EC_TS1, EC_TS2, EC_TS3, EC_TS4, EC_TS5, EC_TS6, EC_TS7, EC_TS8,     //  21 : TS1 <-> 動作状態
            EC_C1BA, EC_C1LA, EC_C2BA, EC_C2LA, EC_CTBA, EC_CTLA,               //  29 : CT1警報 絶対値上限, 30 : CT1警報 絶対値下限, 31 : CT2警報 絶対値上限, 32 : CT2警報 絶対値下限, 33 : 総電流警報 絶対値上限, 34 : 総電流警報 絶対値下限
        };

        /// <summary>
        /// 制御出力の状態(SRP-30)
        /// </summary>
        public enum EV_SRPMODE : int
        {
            /// <summary>
            /// The first seven values match EV_FPMODE. EC_OUT1H to EC_OUT2L then take 7 to 10, so
            /// every later member is 4 above its EV_FPMODE namesake: EC_SO is 11 here and 7 there,
            /// and EC_CTLA is 38 against 34.
            /// </summary>
            EC_NON, EC_HD, EC_LD, EC_OD, EC_ID, EC_HA, EC_LA, EC_OUT1H, EC_OUT1L, EC_OUT2H, EC_OUT2L, EC_SO,   //  最大操作出力制限コントローラ EC_OUT*
            EC_PVSO, EC_RMSO, EC_REM, EC_FIX, EC_AT, EC_RUN, EC_HOLD, EC_GUAZ, EC_STPS, EC_PTNS, EC_ENDS, EC_UP, EC_DW,
            EC_TS1, EC_TS2, EC_TS3, EC_TS4, EC_TS5, EC_TS6, EC_TS7, EC_TS8,
            EC_C1BA, EC_C1LA, EC_C2BA, EC_C2LA, EC_CTBA, EC_CTLA
        };

        /// <summary>
        /// OUT1.OUT2.EVENT1-4の動作種類リスト(SRP-30)
        /// </summary>
        public void make_SRP30evdo_cmb(ref ComboBox cmb, bool direct_flg = false)
        {
            // Row order sets the order of the list. Each row pairs a mode code with the option
            // bits it needs and the text shown for it.
            evmd_tbl[] evdo_tbl = new evmd_tbl[]{
                new evmd_tbl((Int16)EV_SRPMODE.EC_NON	, 0x0000	, "non"	),//			—
                new evmd_tbl((Int16)EV_SRPMODE.EC_HD	, 0x0000	, "Hd"	),//	bA_u	絶対値上限警報
                new evmd_tbl((Int16)EV_SRPMODE.EC_LD	, 0x0000	, "Ld"	),//	bA_L	絶対値下限警報
                new evmd_tbl((Int16)EV_SRPMODE.EC_OD	, 0x0000	, "od"	),//	bH_u	偏差上限警報
                new evmd_tbl((Int16)EV_SRPMODE.EC_ID	, 0x0000	, "id"	),//	bH_L	偏差下限警報
                new evmd_tbl((Int16)EV_SRPMODE.EC_HA	, 0x0000	, "HA"	),//	bo_u	上限操作量警報
                new evmd_tbl((Int16)EV_SRPMODE.EC_LA	, 0x0000	, "LA"	),//	bo_L	下限操作量警報
                new evmd_tbl((Int16)EV_SRPMODE.EC_OUT1H	, 0x0000	, "out1H"	),//	（外部入力信号により）上限操作量コントローラが起動中
                new evmd_tbl((Int16)EV_SRPMODE.EC_OUT1L	, 0x0000	, "out1L"	),//	（外部入力信号により）下限操作量コントローラが起動中
                new evmd_tbl((Int16)EV_SRPMODE.EC_OUT2H	, OUT2OP_ON	, "out2H"	),//	上限操作量コントローラが起動中
                new evmd_tbl((Int16)EV_SRPMODE.EC_OUT2L	, OUT2OP_ON	, "out2L"	),//	下限操作量コントローラが起動中
                new evmd_tbl((Int16)EV_SRPMODE.EC_SO	, 0x0000	, "So"	),//	操作量下限値(FX)	操作出力が操作量下限値(FX)と一致
                new evmd_tbl((Int16)EV_SRPMODE.EC_PVSO	, REMOP_ON	, "PV_So"	),//	PV値検出断時の操作出力値（FU)	リモート設定値検知断警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_RMSO	, REMOP_ON	, "RM_So"	),//	リモート設定値検出断時の操作出力値（r_FU)	リモート設定値検知断警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_REM	, REMOP_ON	, "REM"	),//	リモート待ち	REM状態のときに出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_FIX	, 0x0000	, "FiX"	),//	動作中（FiX状態のときに出力、FiX解除後も出力しつづける）	FiX状態以外のときに出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_AT	, 0x0000	, "At"	),//	自動チューニング実行中	自動チューニング実行中
                new evmd_tbl((Int16)EV_SRPMODE.EC_RUN	, 0x0000	, "Run"	),//	動作中	自動チューニング実行中以外に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_HOLD	, 0x0000	, "HLd"	),//	BOOT中	BOOT中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_GUAZ	, 0x0000	, "GuA"	),//	ゾーンPID切替値2重化警報	2重化警報が発生
	            new evmd_tbl((Int16)EV_SRPMODE.EC_STPS	, 0x0000	, "StPS"	),//	STOP状態	SPモードがSTOPモードが選択された時に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_PTNS	, 0x0000	, "PEnd"	),//	プログラム設定値実行中	SPモードがプログラム設定値モードが選択された時に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_ENDS	, 0x0000	, "EndS"	),//	プログラム設定値実行終了	プログラム設定値実行終了後一定時間出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_UP	, 0x0000	, "uP"	),//	定値運転中に現在の設定値が先セグメントの設定値より大きい	定値運転中に現在の設定値が先セグメントの設定値より大きい
                new evmd_tbl((Int16)EV_SRPMODE.EC_DW	, 0x0000	, "doWn"	),//	定値運転中に現在の設定値が先セグメントの設定値より小さい	定値運転中に現在の設定値が先セグメントの設定値より小さい
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS1	, 0x0000	, "tS1"	),//	スタート出力１	1セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS2	, 0x0000	, "tS2"	),//	スタート出力2	2セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS3	, 0x0000	, "tS3"	),//	スタート出力3	3セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS4	, 0x0000	, "tS4"	),//	スタート出力4	4セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS5	, 0x0000	, "tS5"	),//	スタート出力5	5セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS6	, 0x0000	, "tS6"	),//	スタート出力6	6セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS7	, 0x0000	, "tS7"	),//	スタート出力7	7セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_TS8	, 0x0000	, "tS8"	),//	スタート出力8	8セグメント目実行中に出力
                new evmd_tbl((Int16)EV_SRPMODE.EC_C1BA	, HBOP_ON	, "Ct1bA"	),//	CT１絶対値上限警報	CT1の絶対値上限警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_C1LA	, HBOP_ON	, "Ct1LA"	),//	CT１絶対値下限警報	CT1の絶対値下限警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_C2BA	, HBOP_ON	, "Ct2bA"	),//	CT2絶対値上限警報	CT2の絶対値上限警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_C2LA	, HBOP_ON	, "Ct2LA"	),//	CT2絶対値下限警報	CT2の絶対値下限警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_CTBA	, HBOP_ON	, "Ct_bA"	),//	総電流絶対値上限警報	総電流の絶対値上限警報が発生
                new evmd_tbl((Int16)EV_SRPMODE.EC_CTLA	, HBOP_ON	, "Ct_LA"	)//	総電流絶対値下限警報	総電流の絶対値下限警報が発生
            };
            // Kept rows are packed from index 0 in table order, so once any row is dropped, a
            // mode's list position no longer equals its code. Slots after cnt keep their default
            // value, and the whole array goes to make_cmb.
            struct_cmbbox[] stc_evdo_tbl = new struct_cmbbox[evdo_tbl.Length];
            Int16 cnt = 0;
            for (int i = 0; i < evdo_tbl.Length; i++)
            {
                // Example: with m_op_flg 0x0800, the REMOP_ON rows PV_So, RM_So and REM pass.
                // out2H and out2L (needing 0x0001) and the six Ct rows (needing 0x0020) are left
                // out.
                if (evdo_tbl[i].op_inf == 0 || ((evdo_tbl[i].op_inf & m_op_flg) != 0))
                {
                    stc_evdo_tbl[cnt] = new struct_cmbbox(evdo_tbl[i].ev_md, evdo_tbl[i].md_str);
                    cnt++;
                }
            }
            parent_form.make_cmb(ref cmb, stc_evdo_tbl);
        }

        /// <summary>
        /// OUT1.OUT2.EVENT1-4の動作種類リスト(FP-33)
        /// </summary>
        public void make_FP33evdo_cmb(ref ComboBox cmb, bool direct_flg = false)
        {
            // Same filtering as the SRP-30 list but without the four out rows. Codes therefore
            // follow EV_FPMODE, and the unfiltered list runs from non at 0 to Ct_LA at 34.
            evmd_tbl[] evdo_tbl = new evmd_tbl[]{
                new evmd_tbl((Int16)EV_FPMODE.EC_NON	, 0x0000	, "non"	),//			—
                new evmd_tbl((Int16)EV_FPMODE.EC_HD	, 0x0000	, "Hd"	),//	bA_u	絶対値上限警報
                new evmd_tbl((Int16)EV_FPMODE.EC_LD	, 0x0000	, "Ld"	),//	bA_L	絶対値下限警報
                new evmd_tbl((Int16)EV_FPMODE.EC_OD	, 0x0000	, "od"	),//	bH_u	偏差上限警報
                new evmd_tbl((Int16)EV_FPMODE.EC_ID	, 0x0000	, "id"	),//	bH_L	偏差下限警報
                new evmd_tbl((Int16)EV_FPMODE.EC_HA	, 0x0000	, "HA"	),//	bo_u	上限操作量警報
                new evmd_tbl((Int16)EV_FPMODE.EC_LA	, 0x0000	, "LA"	),//	bo_L	下限操作量警報
                new evmd_tbl((Int16)EV_FPMODE.EC_SO	, 0x0000	, "So"	),//	操作量下限値(FX)	操作出力が操作量下限値(FX)と一致
                new evmd_tbl((Int16)EV_FPMODE.EC_PVSO	, REMOP_ON	, "PV_So"	),//	PV値検出断時の操作出力値（FU)	リモート設定値検知断警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_RMSO	, REMOP_ON	, "RM_So"	),//	リモート設定値検出断時の操作出力値（r_FU)	リモート設定値検知断警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_REM	, REMOP_ON	, "REM"	),//	リモート待ち	REM状態のときに出力
                new evmd_tbl((Int16)EV_FPMODE.EC_FIX	, 0x0000	, "FiX"	),//	動作中（FiX状態のときに出力、FiX解除後も出力しつづける）	FiX状態以外のときに出力
                new evmd_tbl((Int16)EV_FPMODE.EC_AT	, 0x0000	, "At"	),//	自動チューニング実行中	自動チューニング実行中
                new evmd_tbl((Int16)EV_FPMODE.EC_RUN	, 0x0000	, "Run"	),//	動作中	自動チューニング実行中以外に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_HOLD	, 0x0000	, "HLd"	),//	BOOT中	BOOT中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_GUAZ	, 0x0000	, "GuA"	),//	ゾーンPID切替値2重化警報	2重化警報が発生
	            new evmd_tbl((Int16)EV_FPMODE.EC_STPS	, 0x0000	, "StPS"	),//	STOP状態	SPモードがSTOPモードが選択された時に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_PTNS	, 0x0000	, "PEnd"	),//	プログラム設定値実行中	SPモードがプログラム設定値モードが選択された時に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_ENDS	, 0x0000	, "EndS"	),//	プログラム設定値実行終了	プログラム設定値実行終了後一定時間出力
                new evmd_tbl((Int16)EV_FPMODE.EC_UP	, 0x0000	, "uP"	),//	定値運転中に現在の設定値が先セグメントの設定値より大きい	定値運転中に現在の設定値が先セグメントの設定値より大きい
                new evmd_tbl((Int16)EV_FPMODE.EC_DW	, 0x0000	, "doWn"	),//	定値運転中に現在の設定値が先セグメントの設定値より小さい	定値運転中に現在の設定値が先セグメントの設定値より小さい
                new evmd_tbl((Int16)EV_FPMODE.EC_TS1	, 0x0000	, "tS1"	),//	スタート出力１	1セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS2	, 0x0000	, "tS2"	),//	スタート出力2	2セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS3	, 0x0000	, "tS3"	),//	スタート出力3	3セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS4	, 0x0000	, "tS4"	),//	スタート出力4	4セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS5	, 0x0000	, "tS5"	),//	スタート出力5	5セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS6	, 0x0000	, "tS6"	),//	スタート出力6	6セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS7	, 0x0000	, "tS7"	),//	スタート出力7	7セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_TS8	, 0x0000	, "tS8"	),//	スタート出力8	8セグメント目実行中に出力
                new evmd_tbl((Int16)EV_FPMODE.EC_C1BA	, HBOP_ON	, "Ct1bA"	),//	CT１絶対値上限警報	CT1の絶対値上限警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_C1LA	, HBOP_ON	, "Ct1LA"	),//	CT１絶対値下限警報	CT1の絶対値下限警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_C2BA	, HBOP_ON	, "Ct2bA"	),//	CT2絶対値上限警報	CT2の絶対値上限警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_C2LA	, HBOP_ON	, "Ct2LA"	),//	CT2絶対値下限警報	CT2の絶対値下限警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_CTBA	, HBOP_ON	, "Ct_bA"	),//	総電流絶対値上限警報	総電流の絶対値上限警報が発生
                new evmd_tbl((Int16)EV_FPMODE.EC_CTLA	, HBOP_ON	, "Ct_LA"	)//	総電流絶対値下限警報	総電流の絶対値下限警報が発生
            };
            struct_cmbbox[] stc_evdo_tbl = new struct_cmbbox[evdo_tbl.Length];
            Int16 cnt = 0;
            for (int i = 0; i < evdo_tbl.Length; i++)
            {
                if (evdo_tbl[i].op_inf == 0 || ((evdo_tbl[i].op_inf & m_op_flg) != 0))
                {
                    stc_evdo_tbl[cnt] = new struct_cmbbox(evdo_tbl[i].ev_md, evdo_tbl[i].md_str);
                    cnt++;
                }
            }
            parent_form.make_cmb(ref cmb, stc_evdo_tbl);
        }

        /// <summary>
        /// DI1-2の動作種類リスト(FP-33)
        /// </summary>
        public enum DI_FPMODE : int
        {
            /// <summary>
            /// Values 0 to 14 in declaration order. They match each row's index in the
            /// make_FP33di_cmb table, which the bit tests there rely on.
            /// </summary>
            DI_NON, DI_RUN1, DI_RUN2, DI_RST, DI_HLD, DI_ADV, DI_FIX, DI_MAN, DI_LRS, DI_KLK, DI_PTN3, DI_SVN, DI_ACT1, DI_ACT2, DI_REM
        };

        /// <summary>
        /// DI1-2の動作種類リスト(FP-33)
        /// </summary>
        public void make_FP33di_cmb(ref ComboBox cmb, short di_inx, short di_m, short di_or)
        {
            // Row i carries code i, so 1 << i in the loop picks that code's bit in di_m and di_or.
            // Reordering rows would shift which bit each entry tests.
            dimd_tbl[] di_tbl = new dimd_tbl[]{
                new dimd_tbl((Int16)DI_FPMODE.DI_NON	, 0x0000	, "non"	),//	—	—
                new dimd_tbl((Int16)DI_FPMODE.DI_RUN1	, 0x0000	, "Run1"	),//	動作開始/終了(1)	短接：動作開始
                new dimd_tbl((Int16)DI_FPMODE.DI_RUN2	, 0x0000	, "Run2"	),//	動作開始/終了(2)	短接：動作開始
                new dimd_tbl((Int16)DI_FPMODE.DI_RST	, 0x0000	, "RSt"	),//	スタート出力リセット	短接
                new dimd_tbl((Int16)DI_FPMODE.DI_HLD	, 0x0000	, "HLd"	),//	ホールド	短接
                new dimd_tbl((Int16)DI_FPMODE.DI_ADV	, 0x0000	, "AdV"	),//	アドバンス	短接
                new dimd_tbl((Int16)DI_FPMODE.DI_FIX	, 0x0000	, "FiX"	),//	FiX（連続FiX)	短接
                new dimd_tbl((Int16)DI_FPMODE.DI_MAN	, 0x0000	, "MAn"	),//	Auto/Manual	OPEN：A、SHORT：m
                new dimd_tbl((Int16)DI_FPMODE.DI_LRS	, 0x0000	, "L_rS"	),//	ローカル/リモート	OPEN：L、SHORT：リモート
                new dimd_tbl((Int16)DI_FPMODE.DI_KLK	, 0x0000	, "KLock"	),//	キー入力デジタルロック	短接：ロック
                new dimd_tbl((Int16)DI_FPMODE.DI_PTN3	, 0x0000	, "Ptn3"	),//	プログラム番号3ビット選択	短接：DI1=LSB、DI2=MSB
                new dimd_tbl((Int16)DI_FPMODE.DI_SVN	, 0x0000	, "FSVNo"	),//	SV番号選択	短接を選択するとSV切替えモード時にSV番号の選択が可能となります
                new dimd_tbl((Int16)DI_FPMODE.DI_ACT1	, 0x0000	, "Act1"	),//	アクション出力	短接
	            new dimd_tbl((Int16)DI_FPMODE.DI_ACT2	, OUT2OP_ON	, "Act2"	),//	アクション出力	短接
                new dimd_tbl((Int16)DI_FPMODE.DI_REM	, REMOP_ON	, "REM"	) //	リモート	短接
            };
            struct_cmbbox[] stc_di_tbl = new struct_cmbbox[di_tbl.Length];
            Int16 cnt = 0;
            for (int i = 0; i < di_tbl.Length; i++)
            {
                // Besides the option-bit test, Ptn3 passes only when di_inx is 4 and is dropped
                // for any other index.
                if ((di_tbl[i].op_inf == 0 || ((di_tbl[i].op_inf & m_op_flg) != 0)) &&
                    (((di_tbl[i].di_md != (Int16)FP33_Form.DI_FPMODE.DI_PTN3) || (di_inx == 4))))
                {
                    // FSVNo also needs di_inx 4. The second part always keeps row 0, so non is
                    // always listed. Any other row is kept unless its bit is set in di_or and
                    // clear in di_m. For example, di_m 0 with di_or 0x0002 drops Run1 (bit 1),
                    // while di_m 0x0002 brings it back.
                    if (((di_tbl[i].di_md != (Int16)FP33_Form.DI_FPMODE.DI_SVN) || (di_inx == 4))
                        && (i == 0 || (di_m & (1 << i)) != 0 || (di_or & (1 << i)) == 0))
                    {
                        stc_di_tbl[cnt] = new struct_cmbbox(di_tbl[i].di_md, di_tbl[i].md_str);
                        cnt++;
                    }
                }
            }
            parent_form.make_cmb(ref cmb, stc_di_tbl);
        }

        //	リトレンジ対象値をセットする
        public short lvl_fp33_data_get(short ev_md, ref Int16 dpdp)
        {
            // The EV_SRPMODE numbers tested here equal the EV_FPMODE ones for codes 0 to 6, so
            // this returns the same values as lvl_fp_data_get.
            Int16 ret = 0;
            // Codes 0 to 4 take their value from parent_form.lvl_sr33mnmx: column 0 for code 2
            // (EC_LD) and column 1 for the others, so code 3 returns lvl_sr33mnmx[3, 1]. Codes 5
            // and 6 return sc_h and sc_l, and anything else returns 0.
            if (ev_md <= (Int16)EV_SRPMODE.EC_ID)
            {
                if (ev_md == (Int16)EV_SRPMODE.EC_LD)
                {
                    ret = parent_form.lvl_sr33mnmx[ev_md, 0];
                }
                else
                {
                    ret = parent_form.lvl_sr33mnmx[ev_md, 1];
                }
            }
            else if (ev_md == (Int16)EV_SRPMODE.EC_HA)
            {
                ret = sc_h;
            }
            else if (ev_md == (Int16)EV_SRPMODE.EC_LA)
            {
                ret = sc_l;
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        // The decimal flag a level is shown and parsed with: 1 for modes 7 to 10 with option bit
        // 0x0100, else the machine's own decimal places.
        public short evlvl_flg(uint op, short md)
        {
            // Example: op 0x0100 with md 8 returns 1, while md 11, or any op without that bit,
            // returns 99. The tested bit equals SCROP_ON, and 7 to 10 is the band txt_evlvl_check
            // holds to 0 to 1000.
            if (((op & 0x0100) != 0) && ((md > 6) && (md <= 10))) { return 1; }
            return 99;
        }

        //	テキストボックスのデータチェック
        public void txt_evlvl_check(Int16 ev_md, ref int vol)
        {
            // The bands are EV_SRPMODE numbers. Below 5, vol is held between columns 0 and 1 of
            // lvl_sr33mnmx row ev_md. Codes 5 and 6 use sc_l to sc_h. Codes 7 to 10 are held to 0
            // to 1000 only when the selected machine has the SCROP_ON bit. Codes of 11 or more,
            // and 7 to 10 without that bit, leave vol untouched.
            if (ev_md < (Int16)EV_SRPMODE.EC_HA)
            {
                parent_form.vol_check(ref vol, (Int16)parent_form.lvl_sr33mnmx[ev_md, 0], (Int16)parent_form.lvl_sr33mnmx[ev_md, 1]);
            }
            else if (ev_md < (Int16)EV_SRPMODE.EC_OUT1H)
            {
                parent_form.vol_check(ref vol, (Int16)sc_l, (Int16)sc_h);
            }
            else if (ev_md < (Int16)EV_SRPMODE.EC_SO)
            {
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & SCROP_ON) != 0)
                {
                    parent_form.vol_check(ref vol, 0, 1000);
                }
            }
        }

        //	データ入力値注意labelをセットする
        public void txt_evlvl_hint(string ev_txt, short ev_md, string ev_md_txt)
        {
            // Uses the same bands as txt_evlvl_check, so the hint matches the limits enforced
            // there. The 0 to 1000 band is shown as 0.0 - 100.0 %, and Para_Rang_Label is not
            // called for codes the check leaves open.
            if (ev_md < (Int16)EV_SRPMODE.EC_HA)
            {
                // Example: with ev_txt "EV1 ", ev_md_txt "Hd" and row 1 holding -1999 and 2000,
                // the label reads "EV1 Hd (-1999 - 2000 Unit)".
                parent_form.Para_Rang_Label(ev_txt + ev_md_txt + " (" + parent_form.lvl_sr33mnmx[ev_md, 0] + " - " + parent_form.lvl_sr33mnmx[ev_md, 1] + " Unit)");
            }
            else if (ev_md < (Int16)EV_SRPMODE.EC_OUT1H)
            {
                parent_form.Para_Rang_Label(ev_txt + ev_md_txt + " (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
            }
            else if (ev_md < (Int16)EV_SRPMODE.EC_SO)
            {
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & SCROP_ON) != 0)
                {
                    parent_form.Para_Rang_Label(ev_txt + ev_md_txt + " (0.0 - 100.0 %)");
                }
            }
        }

        //	リトレンジ対象値をセットする(FP33)
        public short lvl_fp_data_get(short ev_md, ref Int16 dpdp)
        {
            // Same mapping as lvl_fp33_data_get but with EV_FPMODE numbers, which equal the
            // EV_SRPMODE ones for codes 0 to 6.
            Int16 ret = 0;
            if (ev_md <= (Int16)EV_FPMODE.EC_ID)
            {
                if (ev_md == (Int16)EV_FPMODE.EC_LD)
                {
                    ret = parent_form.lvl_sr33mnmx[ev_md, 0];
                }
                else
                {
                    ret = parent_form.lvl_sr33mnmx[ev_md, 1];
                }
            }
            else if (ev_md == (Int16)EV_FPMODE.EC_HA)
            {
                ret = sc_h;
            }
            else if (ev_md == (Int16)EV_FPMODE.EC_LA)
            {
                ret = sc_l;
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        //	新規入力初期値をセットする
        public short ini_ev_data_get(short ev_md)
        {
            Int16 ret = 0;
            // These are fixed starting values for a new entry: code 2 (EC_LD) starts at -1999 and
            // codes 0, 1, 3 and 4 start at 2000. Unlike the limit methods, it does not read
            // lvl_sr33mnmx.
            if (ev_md <= (Int16)EV_FPMODE.EC_ID)
            {
                if (ev_md == (Int16)EV_FPMODE.EC_LD)
                {
                    ret = -1999;
                }
                else
                {
                    ret = 2000;
                }
            }
            else if (ev_md == (Int16)EV_FPMODE.EC_HA)
            {
                ret = sc_h;
            }
            else if (ev_md == (Int16)EV_FPMODE.EC_LA)
            {
                ret = sc_l;
            }
            else
            {
                ret = 0;
                // When the selected machine has the SCROP_ON bit, EC_SO (7) and EC_RMSO (9) start
                // at 1000, the top of the 0 to 1000 band. Every other code above 6 starts at 0;
                // code 8, for example, stays 0 even with the bit.
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & SCROP_ON) != 0)
                {
                    //	初期値を1000にする
                    if (ev_md == (Int16)EV_FPMODE.EC_SO || ev_md == (Int16)EV_FPMODE.EC_RMSO)
                    {
                        ret = 1000;
                    }
                }
            }
            return ret;
        }
    }
}
