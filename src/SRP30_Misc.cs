/*
 * A settings dialog that loads bargraph, integration, output-reverse and Eseg parameters at
 * numbered addresses through Read_data and Write_data, shows them for editing, and writes them
 * back on OK. On load, the read is run first and its results land in the short fields, which then
 * fill the controls. On OK, the controls are copied back into the same fields before the write
 * runs. Both Reading and Writing wrap the integration, reverse and Eseg group between setting
 * address 2457 to 1 and then back to 0. Both skip that group once exe_flg is set.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SRP30_Misc : BaseSetForm
    {
        /// <summary>
        /// Each bargraph keeps a mode value (the combo's value) and a band setting, which Writing
        /// sends only when the mode is 2.
        /// </summary>
        short v1_m, v1_s;       /* Bargraph1 */
        short v2_m, v2_s;       /* Bargraph2 */
        short sukima;           /* 積分実行/リセット */
        short rev;              /* 出力逆動作    */
        short esig;             /* Eseg 最小値   */
        short efix;             /* Eseg 固定値   */
        short scl;              /* scale min     */
        short sch;              /* scale max     */
        /// <summary>
        /// Set only by Reading when the status check at address 260 fails. No shown code clears it,
        /// so once it is true, Writing sends nothing and Load locks every input for the rest of
        /// this instance's life.
        /// </summary>
        bool exe_flg = false;   /* 自動演算フラグ */
        /* ComExec の引数 */
        enum commFunc { DataRead = 0, DataWrite = 1 }
        /* バーグラフ種類（make_fp33bar_cmb の値 2 : dEV） */
        enum fp33bar { Band = 2 }

        /**********************************************************
        '  FP33-P2 変数の初期化
        '*********************************************************/
        public SRP30_Misc()
                : base() 
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same layout as the parameterless overload, but this one passes the owning Priroza form
        /// to the base constructor.
        /// </summary>
        public SRP30_Misc(Priroza fm) 
            : base(fm)
        {
            InitializeComponent();
        }
        /**********************************************************
        '  FP33-P2 Reading
        '*********************************************************/
        public override void Reading()
        {
            /* Bargraph 1 	*/
            short[] data = new short[2];
            UInt32 ret;

            // Both data[0] and data[1] are taken from this one call. The same two-element buffer
            // is reused by the next two reads, so each pair must be copied out before the next
            // call.
            ret = Read_data(1248, ref data[0], 1, true, false, false, 1);

            if (ret != 0)
                return;

            v1_m = data[0];
            v1_s = data[1];

            /* Bargraph 2 	*/
            ret = Read_data(1252, ref data[0], 1, true, false, false, 1);

            if (ret != 0)
                return;

            v2_m = data[0];
            v2_s = data[1];

            /* SCL, SCH */
            ret = Read_data(276, ref data[0], 1, true, false, false, 1);

            if (ret != 0)
                return;

            // scl and sch are stored here, but nothing else in this form reads them.
            scl = data[0];
            sch = data[1];

            /* 自動演算 SRホールド機能 確認 */
            ret = Read_data(260, ref data[0], 0, true, false, false, 1);  /* RUN_STATE_H */
            if (ret != 0)
                return;

            // Bits 0 and 2 are masked. For example, 4 gives 4 and leaves the flag false, 6 also
            // gives 4, while 5 gives 5 and 0 gives 0, and either of those sets the flag.
            if ((data[0] & 5) != 4)		/* 自動演算実行中 */
                exe_flg = true;

            // The lock-guarded reads run only when the flag is false. Otherwise sukima, rev, efix
            // and esig keep their defaults of 0, which Load then shows in disabled controls.
            if (!exe_flg)
            {
                /* SR Hold Lock */
                ret = Write_data(2457, 1, true, false);		/* SR_HOLD_LOCK */
                if (ret != 0)
                {
                    return;
                }
                /* 積分実行/リセット */
                ret = Read_data(1247, ref sukima, 0, true, false, false, 1);
                // Every failure after the lock has been set writes 0 back before returning, so the
                // address is not left at 1. The result of that release write is not checked.
                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);       /* SR_HOLD_LOCK */
                    return;
                }

                /* 出力逆動作 */
                ret = Read_data(1278, ref rev, 0, true, false, false, 1);
                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);
                    return;
                }

                /* Eseg 固定値 */
                ret = Read_data(2069, ref efix, 0, true, false, false, 1);
                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);
                    return;
                }

                /* Eseg 最小値 */
                ret = Read_data(2079, ref esig, 0, true, false, false, 1);

                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);
                    return;
                }
                ret = Write_data(2457, 0, true, false);       /* SR_HOLD_LOCK */
            }
        }
        /**********************************************************
        '  FP33-P2 Writing
        '*********************************************************/
        public override void Writing()
        {
            UInt32 ret;

            // Nothing is sent while the flag is set, even though OK has already copied the control
            // values into the fields.
            if (!exe_flg)
            {
                /* Bargraph 1 */
                ret = Write_data(1248, v1_m, true, false);
                if (ret != 0)
                    return;
                // 2 is the Band mode (fp33bar.Band). For any other mode the band value is skipped,
                // so the 0.0 text that a non-Band selection puts in the box never reaches the
                // write.
                if (v1_m == 2)       /* BANDの場合 */
                {
                    ret = Write_data(1249, v1_s, true, false);
                    if (ret != 0)
                        return;

                }

                /* Bargraph 2 */
                ret = Write_data(1252, v2_m, true, false);
                if (ret != 0)
                    return;
                if (v2_m == 2)
                {
                    ret = Write_data(1253, v2_s, true, false);
                    if (ret != 0)
                        return;

                }

                /* SR Hold Lock */
                ret = Write_data(2457, 1, true, false);		/* SR_HOLD_LOCK */
                // The bargraph writes above run without the lock. A failure there returns before
                // the lock is ever set, so no release is needed.
                if (ret != 0)
                {
                    return;
                }
                /* 積分実行/リセット */
                ret = Write_data(1247, sukima, true, false);
                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);       /* SR_HOLD_LOCK */
                    return;
                }

                /* 出力逆動作 */
                ret = Write_data(1278, rev, true, false);
                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);
                    return;
                }

                /* Eseg 固定値 */
                ret = Write_data(2069, efix, true, false);
                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);
                    return;
                }

                /* Eseg 最小値 */
                ret = Write_data(2079, esig, true, false);

                if (ret != 0)
                {
                    Write_data(2457, 0, true, false);
                    return;
                }
                ret = Write_data(2457, 0, true, false);       /* SR_HOLD_LOCK */
            }
        }
        /**********************************************************
        '  FP33-P2 GUI Load
        '*********************************************************/
        private void FP33_Misc_Load(object sender, EventArgs e)
        {
            /* データ読込み */
            ComExec((int)commFunc.DataRead, true);

            /* Bargraph 1 	*/
            parent_form.make_fp33bar_cmb(ref cmb_b1);
            // The combo must already be filled with values the casts below can unbox as Int16. The
            // enable check reads the selection back rather than v1_m, so it reflects what the
            // combo actually matched.
            cmb_b1.SelectedValue = v1_m;

            txt_bs1.Text = parent_form.text_change(v1_s, 1);
            if ((Int16)cmb_b1.SelectedValue != (int)fp33bar.Band)
                txt_bs1.Enabled = false;
            else
                txt_bs1.Enabled = true;

            /* Bargraph 2 	*/
            parent_form.make_fp33bar_cmb(ref cmb_b2);
            cmb_b2.SelectedValue = v2_m;

            txt_bs2.Text = parent_form.text_change(v2_s, 1);
            if ((Int16)cmb_b2.SelectedValue != (int)fp33bar.Band)
                txt_bs2.Enabled = false;
            else
                txt_bs2.Enabled = true;

            // SelectedIndex is taken directly from the read values. These combos hold 2, 3 and 2
            // items, so rev and efix must be 0 or 1 and sukima 0 to 2, or the assignment throws
            // ArgumentOutOfRangeException.
            cmb_ev.SelectedIndex = rev;
            cmb_sukima.SelectedIndex = sukima;
            txt_esig.Text = esig.ToString();
            cmb_fix.SelectedIndex = efix;

            /* 動作中ならコントロール選択不可 */
            if (exe_flg)
            {
                // The disables come last so they override the Band-based enabling of the band text
                // boxes above.
                cmb_b1.Enabled = false;
                txt_bs1.Enabled = false;
                cmb_b2.Enabled = false;
                txt_bs2.Enabled = false;
                cmb_ev.Enabled = false;
                cmb_sukima.Enabled = false;
                txt_esig.Enabled = false;
                cmb_fix.Enabled = false;
            }
        }
        /**********************************************************
        '  FP33-P2 Writing Click
        '*********************************************************/
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The fields are overwritten from the controls before the write, because Writing sends
            // the fields, not the controls. Band text uses scale 1 and esig uses scale 0, matching
            // how Load formatted them.
            v1_m = (Int16)cmb_b1.SelectedValue;
            v1_s = (Int16)parent_form.vol_change(txt_bs1.Text, 1);
            v2_m = (Int16)cmb_b2.SelectedValue;
            v2_s = (Int16)parent_form.vol_change(txt_bs2.Text, 1);
            rev = (Int16)cmb_ev.SelectedIndex;
            sukima = (Int16)cmb_sukima.SelectedIndex;
            esig = (Int16)parent_form.vol_change(txt_esig.Text, 0);
            efix = (Int16)cmb_fix.SelectedIndex;

            ComExec((int)commFunc.DataWrite, true);
        }
        /**********************************************************
        ' Bargraph1スケール下限 入力値チェック '
        '*********************************************************/
        private void txt_bs1_Leave(object sender, EventArgs e)
        {
            int wk = 0;
            // The text is converted with scale 1, clamped to 1–1000, and formatted back. That
            // range is the 0.1–100.0 % shown in the Enter hint, so the stored integer counts
            // tenths: for example, a raw value of 1000 is shown as 100.0.
            wk = parent_form.vol_change(txt_bs1.Text, 1);
            parent_form.vol_check(ref wk, 1, 1000);
            txt_bs1.Text = parent_form.text_change((Int16)wk, 1);

            // The range hint shown on Enter is cleared once the value has been checked.
            parent_form.Para_Rang_Label("");
        }
        private void txt_bs1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("bAr_1S (0.1 - 100.0 %)");
        }
        /**********************************************************
        ' Bargraph2スケール下限 入力値チェック '
        '*********************************************************/
        private void txt_bs2_Leave(object sender, EventArgs e)
        {
            int wk = 0;
            // This follows the same steps as txt_bs1_Leave for the second bargraph: scale 1,
            // clamped to 1–1000.
            wk = parent_form.vol_change(txt_bs2.Text, 1);
            parent_form.vol_check(ref wk, 1, 1000);
            txt_bs2.Text = parent_form.text_change((Int16)wk, 1);

            parent_form.Para_Rang_Label("");
        }
        private void txt_bs2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("bAr_2S (0.1 - 100.0 %)");
        }
        /**********************************************************
        ' Bargraph1 TYPE選択時 処理 '
        '*********************************************************/
        private void cmb_b1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((Int16)cmb_b1.SelectedValue != (int)fp33bar.Band)
            {
                txt_bs1.Enabled = false;
                // A non-Band mode shows 0.0 and disables the box. Choosing Band resets the text to
                // 0.1, the lowest value the Leave check allows, instead of restoring the old
                // value.
                txt_bs1.Text = "0.0";
            }
            else
            {
                txt_bs1.Text = "0.1";
                txt_bs1.Enabled = true;
            }
        }
        /**********************************************************
        ' Bargraph2 TYPE選択時 処理 '
        '*********************************************************/
        private void cmb_b2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((Int16)cmb_b2.SelectedValue != (int)fp33bar.Band)
            {
                txt_bs2.Enabled = false;
                // This mirrors the first bargraph handler: 0.0 and disabled for other modes, 0.1
                // and enabled for Band.
                txt_bs2.Text = "0.0";
            }
            else
            {
                txt_bs2.Text = "0.1";
                txt_bs2.Enabled = true;
            }
        }
        /**********************************************************
        ' ESIG 入力値チェック '
        '*********************************************************/
        private void txt_esig_Leave(object sender, EventArgs e)
        {
            int wk = 0;
            // The value is whole-number text (scale 0), clamped to 1–100 to match the PEStM hint.
            // For example, 250 comes back as the upper bound, formatted with text_change.
            wk = parent_form.vol_change(txt_esig.Text, 0);
            parent_form.vol_check(ref wk, 1, 100);
            txt_esig.Text = parent_form.text_change((Int16)wk, 0);

            parent_form.Para_Rang_Label("");
        }
        private void txt_esig_Enter(object sender, EventArgs e)
        {
            // The hint range matches the 1–100 bounds applied on Leave.
            parent_form.Para_Rang_Label("PEStM (1 - 100)");
        }
    }
}
