/*
 * Base for the SR23 and FP23 setting screens. It holds the values a derived screen's Reading fills
 * in: option bits, I/O mode, scale and SV limits, and the event fields of up to 16 outputs. It
 * also holds the helpers that screens call: list builders for the DI, event/DO, remote and
 * logic-source combos, the default level and bounds for each event mode, range hints, and the
 * channel mask. The level helpers read sc_l, sc_h, sv_l and sv_h, so they depend on Reading having
 * filled those fields first.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// SR23/FP23 設定画面の基底クラス
    /// </summary>
    public partial class SR23_Form : priroza.BaseSetForm
    {
        //	機器オプション(アドレス95)のビット
        public readonly UInt16 OP_DIO = 0x0004;     // DI5-10, DO6-9
        public readonly UInt16 OP_DO = 0x0008;      // DO10-13
        public readonly UInt16 OP_REM = 0x0800;     // リモート機能

        public short io_mode;                       // 入出力形態(アドレス96)
        public UInt16 m_op_flg;                     // 機器オプション(アドレス95)
        public short range1;
        public short range2;
        /// <summary>
        /// Scale and SV limits. Event modes 5 and 6 use sc_l to sc_h, and modes 7 and 8 use sv_l to
        /// sv_h, for the default level, the check and the hint.
        /// </summary>
        public short sc_l;
        public short sc_h;
        public short sv_l;
        public short sv_h;

        //	EV/DO 個別データ(ch:上位8bit, md:下位8bit)
        public short[] ev_md = new short[16];
        /// <summary>
        /// Sixteen slots per array, indexed by output within the screen. SR23_Event uses the first
        /// count slots, so a DO screen's DO1 is slot 0, not slot 3.
        /// </summary>
        public short[] ev_ch = new short[16];
        public short[] ev_lvl = new short[16];
        public short[] ev_df = new short[16];
        public short[] ev_wt = new short[16];
        public short[] ev_dely = new short[16];
        public short[] ev_act = new short[16];
        public short[] ev_stby = new short[16];

        public SR23_Form()
        {
        }

        public SR23_Form(Priroza fm)
            : base(fm)
        {
        }

        /// <summary>
        /// DI1-10の動作種類(SR23)
        /// </summary>
        public static class DI_MODE
        {
            public const short DIMD_NOP = 0;            // 機能なし
            public const short DIMD_MAN = 1;            // Auto/Manual
            public const short DIMD_AT = 3;             // AT
            public const short DIMD_ACT1 = 5;           // OUT1 正/逆
            public const short DIMD_ACT2 = 6;           // OUT2 正/逆
            public const short DIMD_PTN_MAN = 9;        // DI2
            public const short DIMD_PATRN = 10;         // DI2: DI3も使用
            public const short DIMD_SUP_ADV = 11;       // DI2: DI3, DI4も使用
            public const short DIMD_CHG_ALL_SV = 12;    // DI7: SV番号(DI7-10)
        }

        /// <summary>
        /// DI1-10の動作種類リスト(SR23)
        /// </summary>
        public void make_SR23di_cmb(ref ComboBox cmb, short di_inx)
        {
            // op_inf is 0 for every entry, so the option test below keeps all of them; only the
            // DI-index rules remove entries.
            dimd_tbl[] di_tbl = new dimd_tbl[]{
                new dimd_tbl(DI_MODE.DIMD_NOP       , 0x0000    , "non"     ),
                new dimd_tbl(DI_MODE.DIMD_MAN       , 0x0000    , "MAn"     ),
                new dimd_tbl(2                      , 0x0000    , "Fn2"     ),
                new dimd_tbl(DI_MODE.DIMD_AT        , 0x0000    , "At"      ),
                new dimd_tbl(4                      , 0x0000    , "Fn4"     ),
                new dimd_tbl(DI_MODE.DIMD_ACT1      , 0x0000    , "Act1"    ),
                new dimd_tbl(DI_MODE.DIMD_ACT2      , 0x0000    , "Act2"    ),
                new dimd_tbl(7                      , 0x0000    , "Fn7"     ),
                new dimd_tbl(8                      , 0x0000    , "Fn8"     ),
                new dimd_tbl(DI_MODE.DIMD_PTN_MAN   , 0x0000    , "Ptn/MAn" ),
                new dimd_tbl(DI_MODE.DIMD_PATRN     , 0x0000    , "Ptn"     ),
                new dimd_tbl(DI_MODE.DIMD_SUP_ADV   , 0x0000    , "Sup/AdV" ),
                new dimd_tbl(DI_MODE.DIMD_CHG_ALL_SV, 0x0000    , "SV No."  )
            };
            // Sized for every entry; slots from cnt onward stay unset, and the whole array is
            // passed to make_cmb.
            struct_cmbbox[] stc_di_tbl = new struct_cmbbox[di_tbl.Length];
            Int16 cnt = 0;
            // di_inx is zero-based. Modes 9 to 11 are kept only for index 1 (DI2) and mode 12 only
            // for index 6 (DI7), so DI1 lists 9 modes, DI2 lists 12 and DI7 lists 10.
            for (int i = 0; i < di_tbl.Length; i++)
            {
                // 複数DIを使う機能はDI2(9-11)、DI7(12)のみ
                if ((di_tbl[i].di_md >= DI_MODE.DIMD_PTN_MAN) && (di_tbl[i].di_md <= DI_MODE.DIMD_SUP_ADV) && (di_inx != 1))
                {
                    continue;
                }
                if ((di_tbl[i].di_md == DI_MODE.DIMD_CHG_ALL_SV) && (di_inx != 6))
                {
                    continue;
                }
                // An entry that has option bits is kept when at least one of them is set in
                // m_op_flg.
                if (di_tbl[i].op_inf == 0 || ((di_tbl[i].op_inf & m_op_flg) != 0))
                {
                    stc_di_tbl[cnt] = new struct_cmbbox(di_tbl[i].di_md, di_tbl[i].md_str);
                    cnt++;
                }
            }
            parent_form.make_cmb(ref cmb, stc_di_tbl);
        }

        /// <summary>
        /// EV/DOの動作種類リスト(SR23)
        /// </summary>
        public void make_SR23evdo_cmb(ref ComboBox cmb)
        {
            // 1-8はレベル設定あり
            string[] md_str = {
                "None", "DEV Hi", "DEV Low", "DEV Out", "DEV In", "PV Hi", "PV Low", "SV Hi", "SV Low" };
            // Holds values 0 to EVMD_MAX, 22 entries in all. Each value equals its list index, and
            // values 9 to 21 get a generic "Mode n" label.
            struct_cmbbox[] stc_evdo_tbl = new struct_cmbbox[EVMD_MAX + 1];
            for (int i = 0; i <= EVMD_MAX; i++)
            {
                stc_evdo_tbl[i] = new struct_cmbbox(i, (i < md_str.Length) ? md_str[i] : "Mode " + i.ToString());
            }
            parent_form.make_cmb(ref cmb, stc_evdo_tbl);
        }
        const int EVMD_MAX = 21;

        //	レベル初期値を返す(dpdp:表示小数点)
        public short lvl_data_get(short ev_md, ref Int16 dpdp)
        {
            // dpdp is never changed here, so callers keep the value they passed.
            Int16 ret = 0;
            // Modes 0 to 4 take their default from row ev_md of lvl_sr23mnmx, and modes 5 to 8
            // take a scale or SV limit. Any other mode gives 0. For example, mode 6 gives sc_l and
            // mode 7 gives sv_h.
            if (ev_md <= 4)
            {
                // 下限は最小値、その他は最大値
                if (ev_md == 2)
                {
                    ret = parent_form.lvl_sr23mnmx[ev_md, 0];
                }
                else
                {
                    ret = parent_form.lvl_sr23mnmx[ev_md, 1];
                }
            }
            else if (ev_md == 5)
            {
                ret = sc_h;
            }
            else if (ev_md == 6)
            {
                ret = sc_l;
            }
            else if (ev_md == 7)
            {
                ret = sv_h;
            }
            else if (ev_md == 8)
            {
                ret = sv_l;
            }
            return ret;
        }

        //	テキストボックスのデータチェック
        public void txt_evlvl_check(Int16 ev_md, ref int vol)
        {
            // Picks the bounds by mode group: mode 3 uses lvl_sr23mnmx[3, 0] to [3, 1], and mode 8
            // uses sv_l to sv_h. Modes above 8 are not checked.
            if (ev_md <= 4)
            {
                parent_form.vol_check(ref vol, parent_form.lvl_sr23mnmx[ev_md, 0], parent_form.lvl_sr23mnmx[ev_md, 1]);
            }
            else if (ev_md <= 6)
            {
                parent_form.vol_check(ref vol, sc_l, sc_h);
            }
            else if (ev_md <= 8)
            {
                parent_form.vol_check(ref vol, sv_l, sv_h);
            }
        }

        //	データ入力値注意labelをセットする
        public void txt_evlvl_hint(string ev_txt, short ev_md, string ev_md_txt)
        {
            // Uses the same mode groups as txt_evlvl_check. For modes above 8 no hint is set, so
            // the label keeps whatever text it had.
            if (ev_md <= 4)
            {
                parent_form.Para_Rang_Label(ev_txt + " " + ev_md_txt + " (" + parent_form.text_change(parent_form.lvl_sr23mnmx[ev_md, 0]) + " - " + parent_form.text_change(parent_form.lvl_sr23mnmx[ev_md, 1]) + " Unit)");
            }
            else if (ev_md <= 6)
            {
                parent_form.Para_Rang_Label(ev_txt + " " + ev_md_txt + " (" + parent_form.text_change(sc_l) + " - " + parent_form.text_change(sc_h) + " Unit)");
            }
            else if (ev_md <= 8)
            {
                parent_form.Para_Rang_Label(ev_txt + " " + ev_md_txt + " (" + parent_form.text_change(sv_l) + " - " + parent_form.text_change(sv_h) + " Unit)");
            }
        }

        //	遅延時間等コンボボックスの入力値を変換する
        public short cmb_Leave(ref ComboBox cmb, short min, short max, short dp = 0)
        {
            // Forwards with dp 0 unless the caller passes another value.
            return parent_form.cmb_Leave(ref cmb, min, max, dp);
        }

        //	他chの出力は動作(ch)のみ設定可
        public void event_mask(int inx, GroupBox grp)
        {
            // For example, ev_ch 1 (CH2) is enabled only when the selected machine's m_sub is 2.
            grp.Enabled = ((ev_ch[inx] + 1) == parent_form.m_machine_type[parent_form.m_sel_index].m_sub);
        }

        //	サブアドレス指定読込み
        public uint Read_data_sub(short adr, ref short r_data, byte r_len, short sub_adr)
        {
            // Same as Read_data with the fixed flags true, false, true, plus the sub-address.
            return Read_data(adr, ref r_data, r_len, true, false, true, sub_adr);
        }

        /// <summary>
        /// リモート動作モードリスト(0,1:CH1 2,3:CH2 4:CH1+CH2)
        /// </summary>
        public void make_remmd_cmb(ref ComboBox cmb)
        {
            // Each entry's value is the remote mode number shown in brackets.
            struct_cmbbox[] stc_tbl = new struct_cmbbox[]{
                new struct_cmbbox(0, "CH1 (0)"),
                new struct_cmbbox(1, "CH1 (1)"),
                new struct_cmbbox(2, "CH2 (2)"),
                new struct_cmbbox(3, "CH2 (3)"),
                new struct_cmbbox(4, "CH1+CH2 (4)")
            };
            parent_form.make_cmb(ref cmb, stc_tbl);
        }

        //	---- FP23 ----

        /// <summary>
        /// EV/DOの動作種類リスト(FP23)
        /// </summary>
        public void make_FP23evdo_cmb(ref ComboBox cmb, bool direct_flg = false)
        {
            // 1-6はレベル設定あり
            string[] md_str = { "None", "DEV Hi", "DEV Low", "DEV Out", "DEV In", "PV Hi", "PV Low" };
            // Holds 27 entries for values 0 to FP_EVMD_MAX. Only values 0 to 6, 11, 25 and 26 have
            // names; the rest read "Mode n".
            struct_cmbbox[] stc_evdo_tbl = new struct_cmbbox[FP_EVMD_MAX + 1];
            for (int i = 0; i <= FP_EVMD_MAX; i++)
            {
                stc_evdo_tbl[i] = new struct_cmbbox(i, (i < md_str.Length) ? md_str[i]
                    : (i == 11) ? "Logic" : (i == 25) ? "Deviation" : (i == 26) ? "Band" : "Mode " + i.ToString());
            }
            parent_form.make_cmb(ref cmb, stc_evdo_tbl);
        }
        const int FP_EVMD_MAX = 26;

        //	レベル初期値を返す(FP23)
        public short lvl_fp_data_get(short ev_md, ref Int16 dpdp)
        {
            // Modes above 6 default to 0. Modes 0 to 6 reuse the SR23 rule, so modes 5 and 6 take
            // sc_h and sc_l.
            if (ev_md > 6)
            {
                return 0;
            }
            return lvl_data_get(ev_md, ref dpdp);
        }

        //	他chの出力は動作(ch)のみ設定可(FP23)
        public void event_fp_mask(int inx, GroupBox grp_ev, GroupBox grp_log)
        {
            event_mask(inx, grp_ev);
            // grp_log follows grp_ev only when grp_ev is disabled; otherwise its state is left as
            // it is.
            if ((grp_log != null) && !grp_ev.Enabled)
            {
                grp_log.Enabled = false;
            }
        }

        /// <summary>
        /// DI1-10の動作種類(FP23)
        /// </summary>
        public static class DI_FPMODE
        {
            public const short DIMD_NOP = 0;            // 機能なし
            public const short DIMD_RUN = 1;            // RUN
            public const short DIMD_HLD = 3;            // HOLD
            public const short DIMD_ADV = 4;            // ADV
            public const short DIMD_FIX = 5;            // 固定値
            public const short DIMD_PTN2 = 8;           // パターン選択 DI5:8-11, DI8:8-9
            public const short DIMD_PTN5 = 11;
            public const short DIMD_SEL2 = 12;          // DI2:12-14
        }

        /// <summary>
        /// DI1-10の動作種類リスト(FP23)
        /// </summary>
        public void make_FP23di_cmb(ref ComboBox cmb, short di_inx)
        {
            // No option test here; each entry is filtered by the DI index alone.
            dimd_tbl[] di_tbl = new dimd_tbl[]{
                new dimd_tbl(DI_FPMODE.DIMD_NOP     , 0x0000    , "non"     ),
                new dimd_tbl(DI_FPMODE.DIMD_RUN     , 0x0000    , "rUn"     ),
                new dimd_tbl(2                      , 0x0000    , "rSt"     ),
                new dimd_tbl(DI_FPMODE.DIMD_HLD     , 0x0000    , "HLd"     ),
                new dimd_tbl(DI_FPMODE.DIMD_ADV     , 0x0000    , "AdV"     ),
                new dimd_tbl(DI_FPMODE.DIMD_FIX     , 0x0000    , "FiX"     ),
                new dimd_tbl(6                      , 0x0000    , "MAn"     ),
                new dimd_tbl(7                      , 0x0000    , "Fn7"     ),
                new dimd_tbl(8                      , 0x0000    , "Ptn_2bit"),
                new dimd_tbl(9                      , 0x0000    , "Ptn_3bit"),
                new dimd_tbl(10                     , 0x0000    , "Ptn_4bit"),
                new dimd_tbl(11                     , 0x0000    , "Ptn_5bit"),
                new dimd_tbl(12                     , 0x0000    , "Sel_2bit"),
                new dimd_tbl(13                     , 0x0000    , "Sel_3bit"),
                new dimd_tbl(14                     , 0x0000    , "Sel_4bit")
            };
            struct_cmbbox[] stc_di_tbl = new struct_cmbbox[di_tbl.Length];
            Int16 cnt = 0;
            for (int i = 0; i < di_tbl.Length; i++)
            {
                // 複数DIを使う機能はDI2(12-14)、DI5(8-11)、DI8(8-9)のみ
                short md = di_tbl[i].di_md;
                // Modes 12 to 14 are kept only for DI2 (index 1). Modes 8 to 11 are kept only for
                // DI5 (index 4) and DI8 (index 7), and DI8 is limited to modes 8 and 9. So DI1
                // lists 8 modes, DI2 lists 11, DI5 lists 12 and DI8 lists 10.
                if ((md >= DI_FPMODE.DIMD_SEL2) && (di_inx != 1)) continue;
                if ((md >= DI_FPMODE.DIMD_PTN2) && (md <= DI_FPMODE.DIMD_PTN5))
                {
                    if ((di_inx != 4) && (di_inx != 7)) continue;
                    if ((di_inx == 7) && (md > 9)) continue;
                }
                stc_di_tbl[cnt] = new struct_cmbbox(md, di_tbl[i].md_str);
                cnt++;
            }
            parent_form.make_cmb(ref cmb, stc_di_tbl);
        }

        /// <summary>
        /// 論理演算ソースリスト(FP23) 1-16はFF選択不可
        /// </summary>
        public void make_FP23logsrc_cmb(ref ComboBox cmb)
        {
            // Clears the list first so it can be rebuilt. The 20 items sit at fixed indexes: non
            // at 0, DIn at n, EVn at 10 + n, DOn at 13 + n, then RUN at 17, HLD at 18 and END at
            // 19.
            cmb.Items.Clear();
            cmb.Items.Add("non");
            for (int i = 1; i <= 10; i++)
            {
                cmb.Items.Add("DI" + i.ToString());
            }
            for (int i = 1; i <= 3; i++)
            {
                cmb.Items.Add("EV" + i.ToString());
            }
            for (int i = 1; i <= 3; i++)
            {
                cmb.Items.Add("DO" + i.ToString());
            }
            cmb.Items.Add("RUN");
            cmb.Items.Add("HLD");
            cmb.Items.Add("END");
        }
    }
}
