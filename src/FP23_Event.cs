/*
 * Edits three event outputs of a controller. Reading loads the operating mode, I/O layout, limiter
 * pair, set value and each event's settings from device addresses into fields. The Load handler
 * copies those fields into the controls, and the OK handler copies the controls back and calls
 * ComExec(1, true). Writing sends each event's packed channel/mode word, and sends the remaining
 * settings only for events whose channel matches the selected machine's m_sub. The ev_ arrays,
 * io_mode and exe_flg carry state between these steps. When exe_flg is set, Writing sends nothing
 * and the form disables the edit groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Event index 0 to 2 picks both the controls suffixed 1, 2 or 3 and the matching entry of each
    /// address table. The loops below only reach the first three entries of the 16- and 8-entry
    /// tables.
    /// </summary>
    public class FP23_Event : SR23_Form
    {
        /// <summary>
        /// EV個別アドレス
        /// </summary>
        private short[] mod_adr = new short[]{
            1280, 1288, 1296, 1304,
            1312, 1320, 1328, 1336,
            1344, 1352, 1360, 1368,
            1376, 1384, 1392, 1400
        };
        /// <summary>
        /// レベル個別アドレス
        /// </summary>
        private short[] lvl_adr = new short[]{
            2096, 2097, 2098, 2099,
            2100, 2101, 2102, 2103,
            2104, 2105, 2106, 2363,
            2108, 2109, 2110, 2111
        };
        /// <summary>
        /// 偏差範囲個別アドレス
        /// </summary>
        private short[] def_adr = new short[]{
            1282, 1290, 1298, 1306,
            1314, 1322, 1330, 1338,
            1346, 1354, 1362, 1370,
            1378, 1386, 1394, 1402
        };
        /// <summary>
        /// 動作モード個別アドレス
        /// </summary>
        private short[] sty_adr = new short[]{
            1283, 1291, 1299, 1307,
            1315, 1323, 1331, 1339,
            1347, 1355, 1363, 1371,
            1379, 1387, 1395, 1403
        };
        /// <summary>
        /// 遅延時間個別アドレス
        /// </summary>
        private short[] del_adr = new short[]{
            1284, 1292, 1300, 1308,
            1316, 1324, 1332, 1340,
            1348, 1356, 1364, 1372,
            1380, 1388, 1396, 1404
        };
        /// <summary>
        /// 動作選択個別アドレス
        /// </summary>
        private short[] act_adr = new short[]{
            1285, 1293, 1301, 1309,
            1317, 1325, 1333, 1341,
            1349, 1357, 1365, 1373,
            1381, 1389, 1397, 1405
        };
        /// <summary>
        /// 論理演算ソース１個別アドレス
        /// </summary>
        private short[] src1_adr = new short[]{
            896, 900, 904, 908,
            912, 916, 920, 924
        };
        /// <summary>
        /// 論理演算ソース２個別アドレス
        /// </summary>
        private short[] src2_adr = new short[]{
            897, 901, 905, 909,
            913, 917, 921, 925
        };
        /// <summary>
        /// 論理演算結果個別アドレス
        /// </summary>
        private short[] logmd_adr = new short[]{
            898, 902, 906, 910,
            914, 918, 923, 927
        };

        /// <summary>
        /// Source of each event's first logic input, taken from the low byte of the word at
        /// src1_adr. Index 0 to 2 is the event.
        /// </summary>
        private short[] ev_src1 = new short[3];
        /// <summary>
        /// Gate of each event's first logic input, taken from the high byte of the same word. It is
        /// used as an index into the gate combo (0 BUF, 1 INV, 2 FF).
        /// </summary>
        private short[] ev_log1 = new short[3];

        /// <summary>
        /// Source of each event's second logic input, from the low byte of the word that follows
        /// the src1_adr word.
        /// </summary>
        private short[] ev_src2 = new short[3];
        /// <summary>
        /// Gate of each event's second logic input, from the high byte of that second word.
        /// </summary>
        private short[] ev_log2 = new short[3];

        /// <summary>
        /// Logic combination mode of each event. Reading takes it from the third word of the
        /// src1_adr block, Writing sends it to logmd_adr, and the form shows it as the cmb_logicmd
        /// index.
        /// </summary>
        private short[] ev_logmd = new short[3];

        /// <summary>
        /// Loop counter shared by Reading and Writing. Because it is a field, it holds 3 after a
        /// full loop, or the failing index after an early return.
        /// </summary>
        public short ev_inx;
        /// <summary>
        /// Set by Reading when bit 0 of the word at address 260 is 1. No code here clears it, so
        /// for this instance Writing stays blocked and the edit groups stay disabled.
        /// </summary>
        private bool exe_flg;

        /// <summary>
        /// プロトコル取得処理
        /// </summary>
        public override void Reading()
        {
            // Scratch buffer for block reads. The largest use fills val[0] to val[6], which fits
            // in ten words.
            short[] val = new short[10];
            uint rtn_val;

            // 運転モード
            rtn_val = Read_data(95, ref val[0], 0, true, false, false, 1);
            // Every read returns on a nonzero result. A failure therefore leaves earlier fields
            // updated and later fields unchanged.
            if (rtn_val != 0) return;
            // The word is reinterpreted as unsigned, so a short of -1 becomes 65535.
            m_op_flg = (ushort)val[0];
            // コントロール種別/IO構成
            rtn_val = Read_data(96, ref io_mode, 0, true, false, false, 1);
            // io_mode is read straight into the field. The Load handler later compares it with
            // IOMD_2IN1OUTD to decide whether the channel combos are shown.
            if (rtn_val != 0) return;
            // 目標値リミッタ上限値
            rtn_val = Read_data(276, ref val[0], 1, false, false, false, 1);
            // If the pair at 276 cannot be read, the same two-word read is retried at 1800.
            // Reading stops only when both attempts fail.
            if (rtn_val != 0)
            {
                rtn_val = Read_data(1800, ref val[0], 1, true, false, false, 1);
            }
            if (rtn_val != 0) return;
            // The two words of whichever read succeeded are stored as val[0] → sc_l and val[1] →
            // sc_h.
            sc_l = val[0];
            sc_h = val[1];

            // 設定値
            rtn_val = Read_data(778, ref val[0], 1, true, false, false, 1);
            if (rtn_val != 0) return;
            sv_l = val[0];
            sv_h = val[1];

            ev_inx = 0;
            // Reads the three events in order. Each pass does two block reads: one starting at
            // mod_adr and one starting at src1_adr.
            while (ev_inx < 3)
            {
                // The code then uses val[0] and val[2] to val[6], so it relies on this call
                // filling seven consecutive words from mod_adr. val[1] is not used.
                rtn_val = Read_data(mod_adr[ev_inx], ref val[0], 6, true, false, false, 1);
                if (rtn_val != 0) return;

                // The first word packs the channel in the high byte and the mode in the low byte.
                // For example, 0x0105 gives ev_ch 1 and ev_md 5. The shift is on a short, so a
                // word with bit 15 set gives a negative channel.
                ev_ch[ev_inx] = (short)(val[0] >> 8);
                ev_md[ev_inx] = (short)(val[0] & 0xff);
                ev_df[ev_inx] = val[2];
                ev_wt[ev_inx] = val[3];
                ev_dely[ev_inx] = val[4];
                ev_act[ev_inx] = val[5];
                ev_stby[ev_inx] = val[6];

                // Three words starting at src1_adr: gate/source of input 1, gate/source of input
                // 2, then the logic mode. For example, val[0] = 0x0203 gives gate 2 and source 3.
                rtn_val = Read_data(src1_adr[ev_inx], ref val[0], 2, true, false, false, 1);
                if (rtn_val != 0) return;

                ev_log1[ev_inx] = (short)(val[0] >> 8);
                ev_src1[ev_inx] = (short)(val[0] & 0xff);
                ev_log2[ev_inx] = (short)(val[1] >> 8);
                ev_src2[ev_inx] = (short)(val[1] & 0xff);
                ev_logmd[ev_inx] = val[2];

                ev_inx++;
            }

            // The three levels sit in consecutive words from lvl_adr[0], so one read fills
            // ev_lvl[0] to ev_lvl[2] without using lvl_adr[1] or lvl_adr[2].
            rtn_val = Read_data(lvl_adr[0], ref val[0], 2, true, false, false, 1);
            if (rtn_val != 0) return;
            ev_lvl[0] = val[0];
            ev_lvl[1] = val[1];
            ev_lvl[2] = val[2];

            rtn_val = Read_data(260, ref val[0], 0, true, false, false, 1);
            if (rtn_val != 0) return;

            // Only bit 0 counts. For example, 0x0003 sets exe_flg, while 0x0002 leaves it as it
            // was.
            if ((val[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// プロトコル書込み処理
        /// </summary>
        public override void Writing()
        {
            short val = 0;

            // With exe_flg set, the method returns without any write.
            if (!exe_flg)
            {
                //事象設定
                ev_inx = 0;
                while (ev_inx < 3)
                {
                    // Repacks channel and mode in the reverse of Reading. Channel 1 and mode 5
                    // give 0x0105.
                    val = (short)((ev_ch[ev_inx] << 8) | ev_md[ev_inx]);
                    // The mode word is written for all three events. A failed write ends the
                    // method, so events after it are not sent.
                    if (Write_data(mod_adr[ev_inx], val, true, false) != 0) return;
                    // Only events where ev_ch plus one equals the selected machine's m_sub get
                    // their other settings written. For example, with m_sub 2 only an event on
                    // channel index 1 passes.
                    if ((ev_ch[ev_inx] + 1) == parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                    {
                        // Blocks the calling thread for 100 ms between the mode word and the
                        // dependent settings.
                        System.Threading.Thread.Sleep(100);
                        // Each level goes to its own address lvl_adr[ev_inx], whereas Reading
                        // fetched all three levels from one block.
                        if (Write_data(lvl_adr[ev_inx], ev_lvl[ev_inx], true, false) != 0) return;
                        // A deviation of zero or less is not sent, so the device keeps its current
                        // value.
                        if (ev_df[ev_inx] > 0)
                        {
                            if (Write_data(def_adr[ev_inx], ev_df[ev_inx], true, false) != 0) return;
                        }
                        // The value written to sty_adr is ev_wt, which is the wait combo index 0
                        // to 3.
                        if (Write_data(sty_adr[ev_inx], ev_wt[ev_inx], true, false) != 0) return;
                        if (Write_data(del_adr[ev_inx], ev_dely[ev_inx], true, false) != 0) return;
                        if (Write_data(act_adr[ev_inx], ev_act[ev_inx], true, false) != 0) return;
                        //入力変換・デジタル出力設定：論理演算設定
                        val = (short)((ev_log1[ev_inx] << 8) | ev_src1[ev_inx]);
                        // The gate goes back into the high byte and the source into the low byte.
                        // For example, gate 1 and source 17 give 0x0111.
                        if (Write_data(src1_adr[ev_inx], val, true, false) != 0) return;
                        val = (short)((ev_log2[ev_inx] << 8) | ev_src2[ev_inx]);
                        if (Write_data(src2_adr[ev_inx], val, true, false) != 0) return;
                        // The logic mode is written last, after both input words for the same
                        // event.
                        if (Write_data(logmd_adr[ev_inx], ev_logmd[ev_inx], true, false) != 0) return;
                    }
                    ev_inx++;
                }
            }
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void FP23_Event_Load(object sender, EventArgs e)
        {
            int i;

            // Runs before any control is filled, so the fields copied below are the ones present
            // after this call.
            ComExec(0, true);
            // Mode combos are filled here and later set through SelectedValue, so they carry mode
            // codes rather than list positions.
            make_FP23evdo_cmb(ref cmb_evmd1, false);
            make_FP23evdo_cmb(ref cmb_evmd2, false);
            make_FP23evdo_cmb(ref cmb_evmd3, false);
            // Wait items are the strings 0 to 3, so SelectedIndex equals the stored wait value.
            for (i = 0; i < 4; i++)
            {
                cmb_wait1.Items.Add(i.ToString());
                cmb_wait2.Items.Add(i.ToString());
                cmb_wait3.Items.Add(i.ToString());
            }
            // Source combos are selected by index. Index 1 to 16 is the range for which the gate
            // lists below leave out FF.
            make_FP23logsrc_cmb(ref cmb_src1_1);
            make_FP23logsrc_cmb(ref cmb_src1_2);
            make_FP23logsrc_cmb(ref cmb_src1_3);

            make_FP23logsrc_cmb(ref cmb_src2_1);
            make_FP23logsrc_cmb(ref cmb_src2_2);
            make_FP23logsrc_cmb(ref cmb_src2_3);

            // Changing SelectedIndex raises SelectedIndexChanged. That handler stores ev_ch and
            // calls event_fp_mask before the mode combos are set.
            cmb_ch1.SelectedIndex = ev_ch[0];
            cmb_ch2.SelectedIndex = ev_ch[1];
            cmb_ch3.SelectedIndex = ev_ch[2];
            // The channel controls are hidden when io_mode is below IOMD_2IN1OUTD, but ev_ch is
            // still used by Writing.
            if(io_mode < parent_form.IOMD_2IN1OUTD)
            {
                // 2入力1出力Aでは出力ch選択を表示しない
                cmb_ch1.Hide();
                cmb_ch2.Hide();
                cmb_ch3.Hide();
                lbl_ch1.Hide();
                lbl_ch2.Hide();
                lbl_ch3.Hide();
            }
            // Each SelectedValue must hold a mode code that the list built above contains.
            cmb_evmd1.SelectedValue = ev_md[0];
            cmb_evmd2.SelectedValue = ev_md[1];
            cmb_evmd3.SelectedValue = ev_md[2];

            // 99 is the starting digit value, which lvl_fp_data_get may change for the event's
            // mode. The OK handler repeats the same lookup, so the level is parsed with the
            // setting it was shown with.
            short digit = 99;
            lvl_fp_data_get(ev_md[0], ref digit);
            txt_evlvl1.Text = parent_form.text_change(ev_lvl[0], digit);

            digit = 99;
            lvl_fp_data_get(ev_md[1], ref digit);
            txt_evlvl2.Text = parent_form.text_change(ev_lvl[1], digit);

            digit = 99;
            lvl_fp_data_get(ev_md[2], ref digit);
            txt_evlvl3.Text = parent_form.text_change(ev_lvl[2], digit);

            // Deviation is formatted with 99 here and parsed with 99 in the OK and Leave handlers.
            txt_evdf1.Text = parent_form.text_change(ev_df[0], 99);
            txt_evdf2.Text = parent_form.text_change(ev_df[1], 99);
            txt_evdf3.Text = parent_form.text_change(ev_df[2], 99);

            // A zero delay selects the combo's single resource item. Any other delay is shown as
            // typed text, which works because this combo keeps the default editable style.
            if (ev_dely[0] == 0)
                cmb_delay1.SelectedIndex = ev_dely[0];
            else
                cmb_delay1.Text = parent_form.text_change(ev_dely[0], 0);
            if (ev_dely[1] == 0)
                cmb_delay2.SelectedIndex = ev_dely[1];
            else
                cmb_delay2.Text = parent_form.text_change(ev_dely[1], 0);
            if (ev_dely[2] == 0)
                cmb_delay3.SelectedIndex = ev_dely[2];
            else
                cmb_delay3.Text = parent_form.text_change(ev_dely[2], 0);
            // These indices must fit the lists: wait 0 to 3, action 0 to 1 (two resource items),
            // and logic mode 0 to 2 (three items).
            cmb_wait1.SelectedIndex = ev_wt[0];
            cmb_wait2.SelectedIndex = ev_wt[1];
            cmb_wait3.SelectedIndex = ev_wt[2];
            cmb_act1.SelectedIndex = ev_act[0];
            cmb_act2.SelectedIndex = ev_act[1];
            cmb_act3.SelectedIndex = ev_act[2];

            cmb_logicmd1.SelectedIndex = ev_logmd[0];
            cmb_logicmd2.SelectedIndex = ev_logmd[1];
            cmb_logicmd3.SelectedIndex = ev_logmd[2];

            cmb_src1_1.SelectedIndex = ev_src1[0];
            cmb_src1_2.SelectedIndex = ev_src1[1];
            cmb_src1_3.SelectedIndex = ev_src1[2];
            // The designer's three gate items are replaced with BUF and INV, plus FF only when the
            // source is outside 0x01 to 0x10 (1 to 16).
            cmb_gate1_1.Items.Clear();
            cmb_gate1_1.Items.Add("BUF");
            cmb_gate1_1.Items.Add("INV");
            if ( (ev_src1[0] < 0x01) || (ev_src1[0] > 0x10) )
            {
                cmb_gate1_1.Items.Add("FF");
            }
            cmb_gate1_2.Items.Clear();
            cmb_gate1_2.Items.Add("BUF");
            cmb_gate1_2.Items.Add("INV");
            if ((ev_src1[1] < 0x01) || (ev_src1[1] > 0x10))
            {
                cmb_gate1_2.Items.Add("FF");
            }
            cmb_gate1_3.Items.Clear();
            cmb_gate1_3.Items.Add("BUF");
            cmb_gate1_3.Items.Add("INV");
            if ((ev_src1[2] < 0x01) || (ev_src1[2] > 0x10))
            {
                cmb_gate1_3.Items.Add("FF");
            }
            // Gate indices are applied only after the lists are rebuilt, so index 2 means FF only
            // where FF was added.
            cmb_gate1_1.SelectedIndex = ev_log1[0];
            cmb_gate1_2.SelectedIndex = ev_log1[1];
            cmb_gate1_3.SelectedIndex = ev_log1[2];

            // The second input's source and gate are loaded the same way as the first input's.
            cmb_src2_1.SelectedIndex = ev_src2[0];
            cmb_src2_2.SelectedIndex = ev_src2[1];
            cmb_src2_3.SelectedIndex = ev_src2[2];
            cmb_gate2_1.Items.Clear();
            cmb_gate2_1.Items.Add("BUF");
            cmb_gate2_1.Items.Add("INV");
            if ((ev_src2[0] < 0x01) || (ev_src2[0] > 0x10))
            {
                cmb_gate2_1.Items.Add("FF");
            }
            cmb_gate2_2.Items.Clear();
            cmb_gate2_2.Items.Add("BUF");
            cmb_gate2_2.Items.Add("INV");
            if ((ev_src2[1] < 0x01) || (ev_src2[1] > 0x10))
            {
                cmb_gate2_2.Items.Add("FF");
            }
            cmb_gate2_3.Items.Clear();
            cmb_gate2_3.Items.Add("BUF");
            cmb_gate2_3.Items.Add("INV");
            if ((ev_src2[2] < 0x01) || (ev_src2[2] > 0x10))
            {
                cmb_gate2_3.Items.Add("FF");
            }
            cmb_gate2_1.SelectedIndex = ev_log2[0];
            cmb_gate2_2.SelectedIndex = ev_log2[1];
            cmb_gate2_3.SelectedIndex = ev_log2[2];

            // With flg false, only the enabling and event_fp_mask run for the loaded modes. The
            // level and deviation text just filled is kept.
            cmb_evmd1_change(false);
            cmb_evmd2_change(false);
            cmb_evmd3_change(false);

            // When exe_flg is set, the channel combos and all six groups are disabled. This
            // matches Writing, which sends nothing in that state.
            if (exe_flg == true)
            {
                cmb_ch1.Enabled = false;
                cmb_ch2.Enabled = false;
                cmb_ch3.Enabled = false;
                grp_ev1.Enabled = false;
                grp_ev2.Enabled = false;
                grp_ev3.Enabled = false;
                grp_log1.Enabled = false;
                grp_log2.Enabled = false;
                grp_log3.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the controls without passing a Priroza to the base constructor.
        /// </summary>
        public FP23_Event()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the Priroza instance to the base constructor before building the controls.
        /// </summary>
        public FP23_Event(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面OKボタンイベント
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Copies the controls back into the fields, mirroring the load mapping. The mode is
            // read first because each level parse depends on the mode's digit setting. The
            // unboxing casts require SelectedValue to hold a short.
            ev_md[0] = (short)cmb_evmd1.SelectedValue;
            ev_md[1] = (short)cmb_evmd2.SelectedValue;
            ev_md[2] = (short)cmb_evmd3.SelectedValue;
            short digit = 99;
            lvl_fp_data_get(ev_md[0], ref digit);
            // Parses with the digit value found for the mode just stored, the same lookup the Load
            // handler used to format the text.
            ev_lvl[0] = (short)parent_form.vol_change(txt_evlvl1.Text, digit);
            digit = 99;
            lvl_fp_data_get(ev_md[1], ref digit);
            ev_lvl[1] = (short)parent_form.vol_change(txt_evlvl2.Text, digit);
            digit = 99;
            lvl_fp_data_get(ev_md[2], ref digit);
            ev_lvl[2] = (short)parent_form.vol_change(txt_evlvl3.Text, digit);
            // Deviation text is parsed with 99 and stored without the 1 to 9999 check that the
            // Leave handlers apply.
            ev_df[0] = (short)parent_form.vol_change(txt_evdf1.Text, 99);
            ev_df[1] = (short)parent_form.vol_change(txt_evdf2.Text, 99);
            ev_df[2] = (short)parent_form.vol_change(txt_evdf3.Text, 99);
            // Wait is stored as the combo index, which equals the value because the items are 0 to
            // 3.
            ev_wt[0] = (short)cmb_wait1.SelectedIndex;
            ev_wt[1] = (short)cmb_wait2.SelectedIndex;
            ev_wt[2] = (short)cmb_wait3.SelectedIndex;
            // Uses the same arguments as the delay Leave handlers, so a delay that was typed but
            // never left focus is taken the same way.
            ev_dely[0] = cmb_Leave(ref cmb_delay1, 0, 9999, 0);
            ev_dely[1] = cmb_Leave(ref cmb_delay2, 0, 9999, 0);
            ev_dely[2] = cmb_Leave(ref cmb_delay3, 0, 9999, 0);

            ev_act[0] = (short)cmb_act1.SelectedIndex;
            ev_act[1] = (short)cmb_act2.SelectedIndex;
            ev_act[2] = (short)cmb_act3.SelectedIndex;

            ev_logmd[0] = (short)cmb_logicmd1.SelectedIndex;
            ev_logmd[1] = (short)cmb_logicmd2.SelectedIndex;
            ev_logmd[2] = (short)cmb_logicmd3.SelectedIndex;
            // Gate indices come from the rebuilt gate lists, where index 2 exists only when FF was
            // added.
            ev_log1[0] = (short)cmb_gate1_1.SelectedIndex;
            ev_log1[1] = (short)cmb_gate1_2.SelectedIndex;
            ev_log1[2] = (short)cmb_gate1_3.SelectedIndex;

            ev_src1[0] = (short)cmb_src1_1.SelectedIndex;
            ev_src1[1] = (short)cmb_src1_2.SelectedIndex;
            ev_src1[2] = (short)cmb_src1_3.SelectedIndex;

            ev_log2[0] = (short)cmb_gate2_1.SelectedIndex;
            ev_log2[1] = (short)cmb_gate2_2.SelectedIndex;
            ev_log2[2] = (short)cmb_gate2_3.SelectedIndex;

            ev_src2[0] = (short)cmb_src2_1.SelectedIndex;
            ev_src2[1] = (short)cmb_src2_2.SelectedIndex;
            ev_src2[2] = (short)cmb_src2_3.SelectedIndex;

            // Called after every field has been updated. The button's DialogResult of OK then
            // closes the dialog.
            ComExec(1, true);
        }

        // EV1
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            // This parses the text with the same mode-dependent digit setting used for display,
            // checks the result against the event's current mode, and then writes back the
            // corrected text.
            short digit = 99;
            lvl_fp_data_get(ev_md[0], ref digit);
            int val = parent_form.vol_change(txt_evlvl1.Text, digit);
            txt_evlvl_check(ev_md[0], ref val);
            txt_evlvl1.Text = parent_form.text_change((short)val, digit);
            // Clearing the range label undoes the text set by the matching Enter handler.
            parent_form.Para_Rang_Label("");
        }
        private void txt_evlvl1_Enter(object sender, EventArgs e)
        {
            // Passes the event tag, the current mode code and the mode text, so the range shown
            // can depend on the mode.
            txt_evlvl_hint("E1", ev_md[0], cmb_evmd1.Text);
        }

        // EV2
        private void txt_evlvl2_Leave(object sender, EventArgs e)
        {
            // Same parse, check and reformat as the event 1 handler, using index 1 and the event 2
            // controls.
            short digit = 99;
            lvl_fp_data_get(ev_md[1], ref digit);
            int val = parent_form.vol_change(txt_evlvl2.Text, digit);
            txt_evlvl_check(ev_md[1], ref val);
            txt_evlvl2.Text = parent_form.text_change((short)val, digit);
            parent_form.Para_Rang_Label("");
        }
        private void txt_evlvl2_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E2", ev_md[1], cmb_evmd2.Text);
        }

        // EV3
        private void txt_evlvl3_Leave(object sender, EventArgs e)
        {
            // Same parse, check and reformat as the event 1 handler, using index 2 and the event 3
            // controls.
            short digit = 99;
            lvl_fp_data_get(ev_md[2], ref digit);
            int val = parent_form.vol_change(txt_evlvl3.Text, digit);
            txt_evlvl_check(ev_md[2], ref val);
            txt_evlvl3.Text = parent_form.text_change((short)val, digit);
            parent_form.Para_Rang_Label("");
        }
        private void txt_evlvl3_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E3", ev_md[2], cmb_evmd3.Text);
        }

        // EV1
        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            // Parses with 99, passes 1 and 9999 to vol_check (the range the Enter text shows),
            // then reformats. Only the text changes here; ev_df is updated on OK.
            int val = parent_form.vol_change(txt_evdf1.Text, 99);
            parent_form.vol_check(ref val, 1, 9999);
            txt_evdf1.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_evdf1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E1_d (1 - 9999 Unit)");
        }
        // EV2
        private void txt_evdf2_Leave(object sender, EventArgs e)
        {
            // Same as the event 1 deviation handler, for the event 2 text box.
            int val = parent_form.vol_change(txt_evdf2.Text, 99);
            parent_form.vol_check(ref val, 1, 9999);
            txt_evdf2.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // EV2
        private void txt_evdf2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E2_d (1 - 9999 Unit)");
        }
        // EV3
        private void txt_evdf3_Leave(object sender, EventArgs e)
        {
            // Same as the event 1 deviation handler, for the event 3 text box.
            int val = parent_form.vol_change(txt_evdf3.Text, 99);
            parent_form.vol_check(ref val, 1, 9999);
            txt_evdf3.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // EV3
        private void txt_evdf3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E3_d (1 - 9999 Unit)");
        }

        // EV1
        private void cmb_delay1_Leave(object sender, EventArgs e)
        {
            // Unlike the level and deviation handlers, this stores the delay straight into ev_dely
            // when focus leaves. The field changes even if the dialog is then cancelled.
            ev_dely[0] = cmb_Leave(ref cmb_delay1, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay1_Enter(object sender, EventArgs e)
        {
            // Off is listed separately because a delay of 0 appears as the combo's single item.
            parent_form.Para_Rang_Label("E1_dL (Off, 1 - 9999 Unit)");
        }
        // EV2
        private void cmb_delay2_Leave(object sender, EventArgs e)
        {
            ev_dely[1] = cmb_Leave(ref cmb_delay2, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E2_dL (Off, 1 - 9999 Unit)");
        }
        // EV3
        private void cmb_delay3_Leave(object sender, EventArgs e)
        {
            ev_dely[2] = cmb_Leave(ref cmb_delay3, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E3_dL (Off, 1 - 9999 Unit)");
        }
        
        // EV1
        public void cmb_evmd1_change(bool flg = true)
        {
            // With flg true (the user path), the mode is taken from the combo and the level and
            // deviation text is reset to defaults. With flg false, only the enabling that follows
            // runs.
            short lvl;
            short digit = 99;

            if (flg == true)
            {
                ev_md[0] = (short)cmb_evmd1.SelectedValue;
                // lvl_fp_data_get returns the default level for the mode and sets the digit value
                // used to format it.
                lvl = lvl_fp_data_get(ev_md[0], ref digit);
                txt_evlvl1.Text = parent_form.text_change(lvl, digit);
                // Modes 25 and 26 get a default deviation of 1 formatted with digit 0. Every other
                // mode gets 20 formatted with 99.
                if ((ev_md[0] == 25) || (ev_md[0] == 26))
                {
                    txt_evdf1.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_evdf1.Text = parent_form.text_change(20, 99);
                }
            }
            // Modes 1 to 6 enable level, deviation, wait and delay. Any other code, including 0,
            // disables them; mode 11, for example, disables them here but enables the logic group
            // below.
            if (0 < (short)cmb_evmd1.SelectedValue && (short)cmb_evmd1.SelectedValue <= 6)
            {// パターンチェンジ以外を選択したら
                txt_evlvl1.Enabled = true;
                txt_evdf1.Enabled = true;
                cmb_wait1.Enabled = true;
                cmb_delay1.Enabled = true;
            }
            else
            {
                txt_evlvl1.Enabled = false;
                txt_evdf1.Enabled = false;
                cmb_wait1.Enabled = false;
                cmb_delay1.Enabled = false;
            }
            // Only mode 11 enables the logic group. The test uses ev_md, which equals the combo's
            // value both after loading and after the user path above.
            if (ev_md[0] != 11)
            {// 論理演算以外
                grp_log1.Enabled = false;
            }
            else
            {
                grp_log1.Enabled = true;
            }

            // 動作のみの所は文言変更
            event_fp_mask(0, grp_ev1, grp_log1);
        }
        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, so setting SelectedValue in the
        /// Load handler does not reset the text.
        /// </summary>
        private void cmb_evmd1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd1_change();
        }

        // EV2
        public void cmb_evmd2_change(bool flg = true)
        {
            // Same as the event 1 version, with index 1 and the event 2 controls.
            short lvl;
            short digit = 99;

            if (flg == true)
            {
                ev_md[1] = (short)cmb_evmd2.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[1], ref digit);
                txt_evlvl2.Text = parent_form.text_change(lvl, digit);
                if ((ev_md[1] == 25) || (ev_md[1] == 26))
                {
                    txt_evdf2.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_evdf2.Text = parent_form.text_change(20, 99);
                }
            }

            if (0 < (short)cmb_evmd2.SelectedValue && (short)cmb_evmd2.SelectedValue <= 6)
            {// パターンチェンジ以外を選択したら
                txt_evlvl2.Enabled = true;
                txt_evdf2.Enabled = true;
                cmb_wait2.Enabled = true;
                cmb_delay2.Enabled = true;
            }
            else
            {
                txt_evlvl2.Enabled = false;
                txt_evdf2.Enabled = false;
                cmb_wait2.Enabled = false;
                cmb_delay2.Enabled = false;
            }
            if (ev_md[1] != 11)
            {// 論理演算以外
                grp_log2.Enabled = false;
            }
            else
            {
                grp_log2.Enabled = true;
            }

            // 動作のみの所は文言変更
            event_fp_mask(1, grp_ev2, grp_log2);
        }
        private void cmb_evmd2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd2_change();
        }

        // EV3
        public void cmb_evmd3_change(bool flg = true)
        {
            // Same as the event 1 version, with index 2 and the event 3 controls.
            short lvl;
            short digit = 99;

            if (flg == true)
            {
                ev_md[2] = (short)cmb_evmd3.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[2], ref digit);
                txt_evlvl3.Text = parent_form.text_change(lvl, digit);
                if ((ev_md[2] == 25) || (ev_md[2] == 26))
                {
                    txt_evdf3.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_evdf3.Text = parent_form.text_change(20, 99);
                }
            }

            if (0 < (short)cmb_evmd3.SelectedValue && (short)cmb_evmd3.SelectedValue <= 6)
            {// パターンチェンジ以外を選択したら
                txt_evlvl3.Enabled = true;
                txt_evdf3.Enabled = true;
                cmb_wait3.Enabled = true;
                cmb_delay3.Enabled = true;
            }
            else
            {
                txt_evlvl3.Enabled = false;
                txt_evdf3.Enabled = false;
                cmb_wait3.Enabled = false;
                cmb_delay3.Enabled = false;
            }
            if (ev_md[2] != 11)
            {// 論理演算以外
                grp_log3.Enabled = false;
            }
            else
            {
                grp_log3.Enabled = true;
            }

            // 動作のみの所は文言変更
            event_fp_mask(2, grp_ev3, grp_log3);
        }
        private void cmb_evmd3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd3_change();
        }

        /// <summary>
        /// チャンネルコンボボックス変更イベント1
        /// </summary>
        private void cmb_ch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on the Load handler's assignment as well as on user changes. It stores the
            // channel at once and reapplies event_fp_mask to this event's groups.
            ev_ch[0] = (short)cmb_ch1.SelectedIndex;
            event_fp_mask(0, grp_ev1, grp_log1);
        }

        /// <summary>
        /// チャンネルコンボボックス変更イベント2
        /// </summary>
        private void cmb_ch2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[1] = (short)cmb_ch2.SelectedIndex;
            event_fp_mask(1, grp_ev2, grp_log2);
        }

        /// <summary>
        /// チャンネルコンボボックス変更イベント3
        /// </summary>
        private void cmb_ch3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[2] = (short)cmb_ch3.SelectedIndex;
            event_fp_mask(2, grp_ev3, grp_log3);
        }

        /// <summary>
        /// 論理演算対象１コンボボックス変更イベント1
        /// </summary>
        private void cmb_src1_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The gate index is saved before Clear, because Clear drops the selection.
            int gate = cmb_gate1_1.SelectedIndex;
            cmb_gate1_1.Items.Clear();
            cmb_gate1_1.Items.Add("BUF");
            cmb_gate1_1.Items.Add("INV");
            // For source 1 to 16, FF is not offered. A saved FF (2) falls back to BUF (0), so gate
            // 2 with source 5 becomes 0, while gate 1 stays 1.
            if ((cmb_src1_1.SelectedIndex >= 1) && (cmb_src1_1.SelectedIndex <= 16))
            {// ﾃﾞｼﾞﾀﾙ入力選択していたら
                if (gate == 2)
                {// FFのときは
                    cmb_gate1_1.SelectedIndex = 0;         // BUFをいれておく
                }
                else
                {
                    cmb_gate1_1.SelectedIndex = gate;
                }
            }
            else
            {
                // For other sources, FF is added back and the saved index restored, so an earlier
                // FF stays selected. ev_log1 changes only on OK.
                cmb_gate1_1.Items.Add("FF");
                cmb_gate1_1.SelectedIndex = gate;
            }
        }

        /// <summary>
        /// 論理演算対象１コンボボックス変更イベント2
        /// </summary>
        private void cmb_src1_2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same rebuild as the event 1 handler, for the first input of event 2.
            int gate = cmb_gate1_2.SelectedIndex;
            cmb_gate1_2.Items.Clear();
            cmb_gate1_2.Items.Add("BUF");
            cmb_gate1_2.Items.Add("INV");
            if ((cmb_src1_2.SelectedIndex >= 1) && (cmb_src1_2.SelectedIndex <= 16))
            {// ﾃﾞｼﾞﾀﾙ入力選択していたら
                if (gate == 2)
                {// FFのときは
                    cmb_gate1_2.SelectedIndex = 0;         // BUFをいれておく
                }
                else
                {
                    cmb_gate1_2.SelectedIndex = gate;
                }
            }
            else
            {
                cmb_gate1_2.Items.Add("FF");
                cmb_gate1_2.SelectedIndex = gate;
            }
        }

        /// <summary>
        /// 論理演算対象１コンボボックス変更イベント3
        /// </summary>
        private void cmb_src1_3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same rebuild as the event 1 handler, for the first input of event 3.
            int gate = cmb_gate1_3.SelectedIndex;
            cmb_gate1_3.Items.Clear();
            cmb_gate1_3.Items.Add("BUF");
            cmb_gate1_3.Items.Add("INV");
            if ((cmb_src1_3.SelectedIndex >= 1) && (cmb_src1_3.SelectedIndex <= 16))
            {// ﾃﾞｼﾞﾀﾙ入力選択していたら
                if (gate == 2)
                {// FFのときは
                    cmb_gate1_3.SelectedIndex = 0;         // BUFをいれておく
                }
                else
                {
                    cmb_gate1_3.SelectedIndex = gate;
                }
            }
            else
            {
                cmb_gate1_3.Items.Add("FF");
                cmb_gate1_3.SelectedIndex = gate;
            }
        }

        /// <summary>
        /// 論理演算対象２コンボボックス変更イベント1
        /// </summary>
        private void cmb_src2_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same rebuild for the second input of event 1. The result reaches ev_log2 on OK.
            int gate = cmb_gate2_1.SelectedIndex;
            cmb_gate2_1.Items.Clear();
            cmb_gate2_1.Items.Add("BUF");
            cmb_gate2_1.Items.Add("INV");
            if ((cmb_src2_1.SelectedIndex >= 1) && (cmb_src2_1.SelectedIndex <= 16))
            {// ﾃﾞｼﾞﾀﾙ入力選択していたら
                if (gate == 2)
                {// FFのときは
                    cmb_gate2_1.SelectedIndex = 0;         // BUFをいれておく
                }
                else
                {
                    cmb_gate2_1.SelectedIndex = gate;
                }
            }
            else
            {
                cmb_gate2_1.Items.Add("FF");
                cmb_gate2_1.SelectedIndex = gate;
            }
        }

        /// <summary>
        /// 論理演算対象２コンボボックス変更イベント2
        /// </summary>
        private void cmb_src2_2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same rebuild for the second input of event 2.
            int gate = cmb_gate2_2.SelectedIndex;
            cmb_gate2_2.Items.Clear();
            cmb_gate2_2.Items.Add("BUF");
            cmb_gate2_2.Items.Add("INV");
            if ((cmb_src2_2.SelectedIndex >= 1) && (cmb_src2_2.SelectedIndex <= 16))
            {// ﾃﾞｼﾞﾀﾙ入力選択していたら
                if (gate == 2)
                {// FFのときは
                    cmb_gate2_2.SelectedIndex = 0;         // BUFをいれておく
                }
                else
                {
                    cmb_gate2_2.SelectedIndex = gate;
                }
            }
            else
            {
                cmb_gate2_2.Items.Add("FF");
                cmb_gate2_2.SelectedIndex = gate;
            }
        }

        /// <summary>
        /// 論理演算対象２コンボボックス変更イベント3
        /// </summary>
        private void cmb_src2_3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same rebuild for the second input of event 3.
            int gate = cmb_gate2_3.SelectedIndex;
            cmb_gate2_3.Items.Clear();
            cmb_gate2_3.Items.Add("BUF");
            cmb_gate2_3.Items.Add("INV");
            if ((cmb_src2_3.SelectedIndex >= 1) && (cmb_src2_3.SelectedIndex <= 16))
            {// ﾃﾞｼﾞﾀﾙ入力選択していたら
                if (gate == 2)
                {// FFのときは
                    cmb_gate2_3.SelectedIndex = 0;         // BUFをいれておく
                }
                else
                {
                    cmb_gate2_3.SelectedIndex = gate;
                }
            }
            else
            {
                cmb_gate2_3.Items.Add("FF");
                cmb_gate2_3.SelectedIndex = gate;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose, releases the component container, then lets the base class
            // release the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_Event));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_ch3 = new System.Windows.Forms.ComboBox();
            this.grp_ev3 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cmb_evmd3 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl3 = new System.Windows.Forms.TextBox();
            this.cmb_delay3 = new System.Windows.Forms.ComboBox();
            this.txt_evdf3 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmb_wait3 = new System.Windows.Forms.ComboBox();
            this.cmb_act3 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.lbl_ch3 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_evmd1 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl1 = new System.Windows.Forms.TextBox();
            this.txt_evdf1 = new System.Windows.Forms.TextBox();
            this.cmb_wait1 = new System.Windows.Forms.ComboBox();
            this.cmb_act1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_delay1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_ch1 = new System.Windows.Forms.ComboBox();
            this.lbl_ch1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grp_log1 = new System.Windows.Forms.GroupBox();
            this.cmb_logicmd1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmb_gate2_1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmb_gate1_1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmb_src2_1 = new System.Windows.Forms.ComboBox();
            this.cmb_src1_1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.grp_ev1 = new System.Windows.Forms.GroupBox();
            this.grp_ev2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_evmd2 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl2 = new System.Windows.Forms.TextBox();
            this.cmb_delay2 = new System.Windows.Forms.ComboBox();
            this.txt_evdf2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_wait2 = new System.Windows.Forms.ComboBox();
            this.cmb_act2 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmb_ch2 = new System.Windows.Forms.ComboBox();
            this.lbl_ch2 = new System.Windows.Forms.Label();
            this.grp_log2 = new System.Windows.Forms.GroupBox();
            this.cmb_logicmd2 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmb_gate2_2 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb_gate1_2 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmb_src2_2 = new System.Windows.Forms.ComboBox();
            this.cmb_src1_2 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.grp_log3 = new System.Windows.Forms.GroupBox();
            this.cmb_logicmd3 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmb_gate2_3 = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmb_gate1_3 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmb_src2_3 = new System.Windows.Forms.ComboBox();
            this.cmb_src1_3 = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.grp_ev3.SuspendLayout();
            this.grp_log1.SuspendLayout();
            this.grp_ev1.SuspendLayout();
            this.grp_ev2.SuspendLayout();
            this.grp_log2.SuspendLayout();
            this.grp_log3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_ch3
            // 
            resources.ApplyResources(this.cmb_ch3, "cmb_ch3");
            this.cmb_ch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch3.FormattingEnabled = true;
            this.cmb_ch3.Items.AddRange(new object[] {
            resources.GetString("cmb_ch3.Items"),
            resources.GetString("cmb_ch3.Items1")});
            this.cmb_ch3.Name = "cmb_ch3";
            this.cmb_ch3.SelectedIndexChanged += new System.EventHandler(this.cmb_ch3_SelectedIndexChanged);
            // 
            // grp_ev3
            // 
            resources.ApplyResources(this.grp_ev3, "grp_ev3");
            this.grp_ev3.Controls.Add(this.label28);
            this.grp_ev3.Controls.Add(this.label29);
            this.grp_ev3.Controls.Add(this.label30);
            this.grp_ev3.Controls.Add(this.label31);
            this.grp_ev3.Controls.Add(this.cmb_evmd3);
            this.grp_ev3.Controls.Add(this.txt_evlvl3);
            this.grp_ev3.Controls.Add(this.cmb_delay3);
            this.grp_ev3.Controls.Add(this.txt_evdf3);
            this.grp_ev3.Controls.Add(this.label33);
            this.grp_ev3.Controls.Add(this.cmb_wait3);
            this.grp_ev3.Controls.Add(this.cmb_act3);
            this.grp_ev3.Controls.Add(this.label35);
            this.grp_ev3.Name = "grp_ev3";
            this.grp_ev3.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // cmb_evmd3
            // 
            resources.ApplyResources(this.cmb_evmd3, "cmb_evmd3");
            this.cmb_evmd3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd3.FormattingEnabled = true;
            this.cmb_evmd3.Name = "cmb_evmd3";
            this.cmb_evmd3.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd3_SelectionChangeCommitted);
            // 
            // txt_evlvl3
            // 
            resources.ApplyResources(this.txt_evlvl3, "txt_evlvl3");
            this.txt_evlvl3.Name = "txt_evlvl3";
            this.txt_evlvl3.Enter += new System.EventHandler(this.txt_evlvl3_Enter);
            this.txt_evlvl3.Leave += new System.EventHandler(this.txt_evlvl3_Leave);
            // 
            // cmb_delay3
            // 
            resources.ApplyResources(this.cmb_delay3, "cmb_delay3");
            this.cmb_delay3.FormattingEnabled = true;
            this.cmb_delay3.Items.AddRange(new object[] {
            resources.GetString("cmb_delay3.Items")});
            this.cmb_delay3.Name = "cmb_delay3";
            this.cmb_delay3.Enter += new System.EventHandler(this.cmb_delay3_Enter);
            this.cmb_delay3.Leave += new System.EventHandler(this.cmb_delay3_Leave);
            // 
            // txt_evdf3
            // 
            resources.ApplyResources(this.txt_evdf3, "txt_evdf3");
            this.txt_evdf3.Name = "txt_evdf3";
            this.txt_evdf3.Enter += new System.EventHandler(this.txt_evdf3_Enter);
            this.txt_evdf3.Leave += new System.EventHandler(this.txt_evdf3_Leave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // cmb_wait3
            // 
            resources.ApplyResources(this.cmb_wait3, "cmb_wait3");
            this.cmb_wait3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait3.FormattingEnabled = true;
            this.cmb_wait3.Name = "cmb_wait3";
            // 
            // cmb_act3
            // 
            resources.ApplyResources(this.cmb_act3, "cmb_act3");
            this.cmb_act3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act3.FormattingEnabled = true;
            this.cmb_act3.Items.AddRange(new object[] {
            resources.GetString("cmb_act3.Items"),
            resources.GetString("cmb_act3.Items1")});
            this.cmb_act3.Name = "cmb_act3";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // lbl_ch3
            // 
            resources.ApplyResources(this.lbl_ch3, "lbl_ch3");
            this.lbl_ch3.Name = "lbl_ch3";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_evmd1
            // 
            resources.ApplyResources(this.cmb_evmd1, "cmb_evmd1");
            this.cmb_evmd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd1.FormattingEnabled = true;
            this.cmb_evmd1.Name = "cmb_evmd1";
            this.cmb_evmd1.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd1_SelectionChangeCommitted);
            // 
            // txt_evlvl1
            // 
            resources.ApplyResources(this.txt_evlvl1, "txt_evlvl1");
            this.txt_evlvl1.Name = "txt_evlvl1";
            this.txt_evlvl1.Enter += new System.EventHandler(this.txt_evlvl1_Enter);
            this.txt_evlvl1.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // txt_evdf1
            // 
            resources.ApplyResources(this.txt_evdf1, "txt_evdf1");
            this.txt_evdf1.Name = "txt_evdf1";
            this.txt_evdf1.Enter += new System.EventHandler(this.txt_evdf1_Enter);
            this.txt_evdf1.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // cmb_wait1
            // 
            resources.ApplyResources(this.cmb_wait1, "cmb_wait1");
            this.cmb_wait1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait1.FormattingEnabled = true;
            this.cmb_wait1.Name = "cmb_wait1";
            // 
            // cmb_act1
            // 
            resources.ApplyResources(this.cmb_act1, "cmb_act1");
            this.cmb_act1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act1.FormattingEnabled = true;
            this.cmb_act1.Items.AddRange(new object[] {
            resources.GetString("cmb_act1.Items"),
            resources.GetString("cmb_act1.Items1")});
            this.cmb_act1.Name = "cmb_act1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_delay1
            // 
            resources.ApplyResources(this.cmb_delay1, "cmb_delay1");
            this.cmb_delay1.FormattingEnabled = true;
            this.cmb_delay1.Items.AddRange(new object[] {
            resources.GetString("cmb_delay1.Items")});
            this.cmb_delay1.Name = "cmb_delay1";
            this.cmb_delay1.Enter += new System.EventHandler(this.cmb_delay1_Enter);
            this.cmb_delay1.Leave += new System.EventHandler(this.cmb_delay1_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_ch1
            // 
            resources.ApplyResources(this.cmb_ch1, "cmb_ch1");
            this.cmb_ch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch1.FormattingEnabled = true;
            this.cmb_ch1.Items.AddRange(new object[] {
            resources.GetString("cmb_ch1.Items"),
            resources.GetString("cmb_ch1.Items1")});
            this.cmb_ch1.Name = "cmb_ch1";
            this.cmb_ch1.SelectedIndexChanged += new System.EventHandler(this.cmb_ch1_SelectedIndexChanged);
            // 
            // lbl_ch1
            // 
            resources.ApplyResources(this.lbl_ch1, "lbl_ch1");
            this.lbl_ch1.Name = "lbl_ch1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // grp_log1
            // 
            resources.ApplyResources(this.grp_log1, "grp_log1");
            this.grp_log1.Controls.Add(this.cmb_logicmd1);
            this.grp_log1.Controls.Add(this.label14);
            this.grp_log1.Controls.Add(this.cmb_gate2_1);
            this.grp_log1.Controls.Add(this.label13);
            this.grp_log1.Controls.Add(this.cmb_gate1_1);
            this.grp_log1.Controls.Add(this.label12);
            this.grp_log1.Controls.Add(this.cmb_src2_1);
            this.grp_log1.Controls.Add(this.cmb_src1_1);
            this.grp_log1.Controls.Add(this.label11);
            this.grp_log1.Controls.Add(this.label10);
            this.grp_log1.Name = "grp_log1";
            this.grp_log1.TabStop = false;
            // 
            // cmb_logicmd1
            // 
            resources.ApplyResources(this.cmb_logicmd1, "cmb_logicmd1");
            this.cmb_logicmd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_logicmd1.FormattingEnabled = true;
            this.cmb_logicmd1.Items.AddRange(new object[] {
            resources.GetString("cmb_logicmd1.Items"),
            resources.GetString("cmb_logicmd1.Items1"),
            resources.GetString("cmb_logicmd1.Items2")});
            this.cmb_logicmd1.Name = "cmb_logicmd1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmb_gate2_1
            // 
            resources.ApplyResources(this.cmb_gate2_1, "cmb_gate2_1");
            this.cmb_gate2_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gate2_1.FormattingEnabled = true;
            this.cmb_gate2_1.Items.AddRange(new object[] {
            resources.GetString("cmb_gate2_1.Items"),
            resources.GetString("cmb_gate2_1.Items1"),
            resources.GetString("cmb_gate2_1.Items2")});
            this.cmb_gate2_1.Name = "cmb_gate2_1";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmb_gate1_1
            // 
            resources.ApplyResources(this.cmb_gate1_1, "cmb_gate1_1");
            this.cmb_gate1_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gate1_1.FormattingEnabled = true;
            this.cmb_gate1_1.Items.AddRange(new object[] {
            resources.GetString("cmb_gate1_1.Items"),
            resources.GetString("cmb_gate1_1.Items1"),
            resources.GetString("cmb_gate1_1.Items2")});
            this.cmb_gate1_1.Name = "cmb_gate1_1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmb_src2_1
            // 
            resources.ApplyResources(this.cmb_src2_1, "cmb_src2_1");
            this.cmb_src2_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_src2_1.FormattingEnabled = true;
            this.cmb_src2_1.Name = "cmb_src2_1";
            this.cmb_src2_1.SelectionChangeCommitted += new System.EventHandler(this.cmb_src2_1_SelectionChangeCommitted);
            // 
            // cmb_src1_1
            // 
            resources.ApplyResources(this.cmb_src1_1, "cmb_src1_1");
            this.cmb_src1_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_src1_1.FormattingEnabled = true;
            this.cmb_src1_1.Name = "cmb_src1_1";
            this.cmb_src1_1.SelectionChangeCommitted += new System.EventHandler(this.cmb_src1_1_SelectionChangeCommitted);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // grp_ev1
            // 
            resources.ApplyResources(this.grp_ev1, "grp_ev1");
            this.grp_ev1.Controls.Add(this.label2);
            this.grp_ev1.Controls.Add(this.label9);
            this.grp_ev1.Controls.Add(this.label3);
            this.grp_ev1.Controls.Add(this.label4);
            this.grp_ev1.Controls.Add(this.cmb_evmd1);
            this.grp_ev1.Controls.Add(this.txt_evlvl1);
            this.grp_ev1.Controls.Add(this.cmb_delay1);
            this.grp_ev1.Controls.Add(this.txt_evdf1);
            this.grp_ev1.Controls.Add(this.label7);
            this.grp_ev1.Controls.Add(this.cmb_wait1);
            this.grp_ev1.Controls.Add(this.cmb_act1);
            this.grp_ev1.Controls.Add(this.label6);
            this.grp_ev1.Name = "grp_ev1";
            this.grp_ev1.TabStop = false;
            // 
            // grp_ev2
            // 
            resources.ApplyResources(this.grp_ev2, "grp_ev2");
            this.grp_ev2.Controls.Add(this.label15);
            this.grp_ev2.Controls.Add(this.label16);
            this.grp_ev2.Controls.Add(this.label17);
            this.grp_ev2.Controls.Add(this.label18);
            this.grp_ev2.Controls.Add(this.cmb_evmd2);
            this.grp_ev2.Controls.Add(this.txt_evlvl2);
            this.grp_ev2.Controls.Add(this.cmb_delay2);
            this.grp_ev2.Controls.Add(this.txt_evdf2);
            this.grp_ev2.Controls.Add(this.label20);
            this.grp_ev2.Controls.Add(this.cmb_wait2);
            this.grp_ev2.Controls.Add(this.cmb_act2);
            this.grp_ev2.Controls.Add(this.label22);
            this.grp_ev2.Name = "grp_ev2";
            this.grp_ev2.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmb_evmd2
            // 
            resources.ApplyResources(this.cmb_evmd2, "cmb_evmd2");
            this.cmb_evmd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd2.FormattingEnabled = true;
            this.cmb_evmd2.Name = "cmb_evmd2";
            this.cmb_evmd2.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd2_SelectionChangeCommitted);
            // 
            // txt_evlvl2
            // 
            resources.ApplyResources(this.txt_evlvl2, "txt_evlvl2");
            this.txt_evlvl2.Name = "txt_evlvl2";
            this.txt_evlvl2.Enter += new System.EventHandler(this.txt_evlvl2_Enter);
            this.txt_evlvl2.Leave += new System.EventHandler(this.txt_evlvl2_Leave);
            // 
            // cmb_delay2
            // 
            resources.ApplyResources(this.cmb_delay2, "cmb_delay2");
            this.cmb_delay2.FormattingEnabled = true;
            this.cmb_delay2.Items.AddRange(new object[] {
            resources.GetString("cmb_delay2.Items")});
            this.cmb_delay2.Name = "cmb_delay2";
            this.cmb_delay2.Enter += new System.EventHandler(this.cmb_delay2_Enter);
            this.cmb_delay2.Leave += new System.EventHandler(this.cmb_delay2_Leave);
            // 
            // txt_evdf2
            // 
            resources.ApplyResources(this.txt_evdf2, "txt_evdf2");
            this.txt_evdf2.Name = "txt_evdf2";
            this.txt_evdf2.Enter += new System.EventHandler(this.txt_evdf2_Enter);
            this.txt_evdf2.Leave += new System.EventHandler(this.txt_evdf2_Leave);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmb_wait2
            // 
            resources.ApplyResources(this.cmb_wait2, "cmb_wait2");
            this.cmb_wait2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait2.FormattingEnabled = true;
            this.cmb_wait2.Name = "cmb_wait2";
            // 
            // cmb_act2
            // 
            resources.ApplyResources(this.cmb_act2, "cmb_act2");
            this.cmb_act2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act2.FormattingEnabled = true;
            this.cmb_act2.Items.AddRange(new object[] {
            resources.GetString("cmb_act2.Items"),
            resources.GetString("cmb_act2.Items1")});
            this.cmb_act2.Name = "cmb_act2";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmb_ch2
            // 
            resources.ApplyResources(this.cmb_ch2, "cmb_ch2");
            this.cmb_ch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch2.FormattingEnabled = true;
            this.cmb_ch2.Items.AddRange(new object[] {
            resources.GetString("cmb_ch2.Items"),
            resources.GetString("cmb_ch2.Items1")});
            this.cmb_ch2.Name = "cmb_ch2";
            this.cmb_ch2.SelectedIndexChanged += new System.EventHandler(this.cmb_ch2_SelectedIndexChanged);
            // 
            // lbl_ch2
            // 
            resources.ApplyResources(this.lbl_ch2, "lbl_ch2");
            this.lbl_ch2.Name = "lbl_ch2";
            // 
            // grp_log2
            // 
            resources.ApplyResources(this.grp_log2, "grp_log2");
            this.grp_log2.Controls.Add(this.cmb_logicmd2);
            this.grp_log2.Controls.Add(this.label23);
            this.grp_log2.Controls.Add(this.cmb_gate2_2);
            this.grp_log2.Controls.Add(this.label24);
            this.grp_log2.Controls.Add(this.cmb_gate1_2);
            this.grp_log2.Controls.Add(this.label25);
            this.grp_log2.Controls.Add(this.cmb_src2_2);
            this.grp_log2.Controls.Add(this.cmb_src1_2);
            this.grp_log2.Controls.Add(this.label26);
            this.grp_log2.Controls.Add(this.label27);
            this.grp_log2.Name = "grp_log2";
            this.grp_log2.TabStop = false;
            // 
            // cmb_logicmd2
            // 
            resources.ApplyResources(this.cmb_logicmd2, "cmb_logicmd2");
            this.cmb_logicmd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_logicmd2.FormattingEnabled = true;
            this.cmb_logicmd2.Items.AddRange(new object[] {
            resources.GetString("cmb_logicmd2.Items"),
            resources.GetString("cmb_logicmd2.Items1"),
            resources.GetString("cmb_logicmd2.Items2")});
            this.cmb_logicmd2.Name = "cmb_logicmd2";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmb_gate2_2
            // 
            resources.ApplyResources(this.cmb_gate2_2, "cmb_gate2_2");
            this.cmb_gate2_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gate2_2.FormattingEnabled = true;
            this.cmb_gate2_2.Items.AddRange(new object[] {
            resources.GetString("cmb_gate2_2.Items"),
            resources.GetString("cmb_gate2_2.Items1"),
            resources.GetString("cmb_gate2_2.Items2")});
            this.cmb_gate2_2.Name = "cmb_gate2_2";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // cmb_gate1_2
            // 
            resources.ApplyResources(this.cmb_gate1_2, "cmb_gate1_2");
            this.cmb_gate1_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gate1_2.FormattingEnabled = true;
            this.cmb_gate1_2.Items.AddRange(new object[] {
            resources.GetString("cmb_gate1_2.Items"),
            resources.GetString("cmb_gate1_2.Items1"),
            resources.GetString("cmb_gate1_2.Items2")});
            this.cmb_gate1_2.Name = "cmb_gate1_2";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // cmb_src2_2
            // 
            resources.ApplyResources(this.cmb_src2_2, "cmb_src2_2");
            this.cmb_src2_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_src2_2.FormattingEnabled = true;
            this.cmb_src2_2.Name = "cmb_src2_2";
            this.cmb_src2_2.SelectionChangeCommitted += new System.EventHandler(this.cmb_src2_2_SelectionChangeCommitted);
            // 
            // cmb_src1_2
            // 
            resources.ApplyResources(this.cmb_src1_2, "cmb_src1_2");
            this.cmb_src1_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_src1_2.FormattingEnabled = true;
            this.cmb_src1_2.Name = "cmb_src1_2";
            this.cmb_src1_2.SelectionChangeCommitted += new System.EventHandler(this.cmb_src1_2_SelectionChangeCommitted);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // grp_log3
            // 
            resources.ApplyResources(this.grp_log3, "grp_log3");
            this.grp_log3.Controls.Add(this.cmb_logicmd3);
            this.grp_log3.Controls.Add(this.label36);
            this.grp_log3.Controls.Add(this.cmb_gate2_3);
            this.grp_log3.Controls.Add(this.label37);
            this.grp_log3.Controls.Add(this.cmb_gate1_3);
            this.grp_log3.Controls.Add(this.label38);
            this.grp_log3.Controls.Add(this.cmb_src2_3);
            this.grp_log3.Controls.Add(this.cmb_src1_3);
            this.grp_log3.Controls.Add(this.label39);
            this.grp_log3.Controls.Add(this.label40);
            this.grp_log3.Name = "grp_log3";
            this.grp_log3.TabStop = false;
            // 
            // cmb_logicmd3
            // 
            resources.ApplyResources(this.cmb_logicmd3, "cmb_logicmd3");
            this.cmb_logicmd3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_logicmd3.FormattingEnabled = true;
            this.cmb_logicmd3.Items.AddRange(new object[] {
            resources.GetString("cmb_logicmd3.Items"),
            resources.GetString("cmb_logicmd3.Items1"),
            resources.GetString("cmb_logicmd3.Items2")});
            this.cmb_logicmd3.Name = "cmb_logicmd3";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // cmb_gate2_3
            // 
            resources.ApplyResources(this.cmb_gate2_3, "cmb_gate2_3");
            this.cmb_gate2_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gate2_3.FormattingEnabled = true;
            this.cmb_gate2_3.Items.AddRange(new object[] {
            resources.GetString("cmb_gate2_3.Items"),
            resources.GetString("cmb_gate2_3.Items1"),
            resources.GetString("cmb_gate2_3.Items2")});
            this.cmb_gate2_3.Name = "cmb_gate2_3";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cmb_gate1_3
            // 
            resources.ApplyResources(this.cmb_gate1_3, "cmb_gate1_3");
            this.cmb_gate1_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gate1_3.FormattingEnabled = true;
            this.cmb_gate1_3.Items.AddRange(new object[] {
            resources.GetString("cmb_gate1_3.Items"),
            resources.GetString("cmb_gate1_3.Items1"),
            resources.GetString("cmb_gate1_3.Items2")});
            this.cmb_gate1_3.Name = "cmb_gate1_3";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // cmb_src2_3
            // 
            resources.ApplyResources(this.cmb_src2_3, "cmb_src2_3");
            this.cmb_src2_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_src2_3.FormattingEnabled = true;
            this.cmb_src2_3.Name = "cmb_src2_3";
            this.cmb_src2_3.SelectionChangeCommitted += new System.EventHandler(this.cmb_src2_3_SelectionChangeCommitted);
            // 
            // cmb_src1_3
            // 
            resources.ApplyResources(this.cmb_src1_3, "cmb_src1_3");
            this.cmb_src1_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_src1_3.FormattingEnabled = true;
            this.cmb_src1_3.Name = "cmb_src1_3";
            this.cmb_src1_3.SelectionChangeCommitted += new System.EventHandler(this.cmb_src1_3_SelectionChangeCommitted);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // FP23_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_ch3);
            this.Controls.Add(this.cmb_ch2);
            this.Controls.Add(this.cmb_ch1);
            this.Controls.Add(this.grp_ev3);
            this.Controls.Add(this.grp_ev2);
            this.Controls.Add(this.grp_log3);
            this.Controls.Add(this.lbl_ch3);
            this.Controls.Add(this.grp_ev1);
            this.Controls.Add(this.lbl_ch2);
            this.Controls.Add(this.grp_log2);
            this.Controls.Add(this.lbl_ch1);
            this.Controls.Add(this.grp_log1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP23_Event";
            this.Load += new System.EventHandler(this.FP23_Event_Load);
            this.grp_ev3.ResumeLayout(false);
            this.grp_ev3.PerformLayout();
            this.grp_log1.ResumeLayout(false);
            this.grp_log1.PerformLayout();
            this.grp_ev1.ResumeLayout(false);
            this.grp_ev1.PerformLayout();
            this.grp_ev2.ResumeLayout(false);
            this.grp_ev2.PerformLayout();
            this.grp_log2.ResumeLayout(false);
            this.grp_log2.PerformLayout();
            this.grp_log3.ResumeLayout(false);
            this.grp_log3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the Dispose check
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Has DialogResult OK, so the dialog closes with OK after btn_ok_Click has stored the
        /// fields.
        /// </summary>
        private System.Windows.Forms.Button btn_ok;
        /// <summary>
        /// Serves as CancelButton with DialogResult Cancel and has no click handler, so cancelling
        /// closes without calling ComExec(1, true).
        /// </summary>
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its SelectedValue holds event 1's mode code, not a list index.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_evmd1;
        private System.Windows.Forms.TextBox txt_evlvl1;
        private System.Windows.Forms.TextBox txt_evdf1;
        private System.Windows.Forms.ComboBox cmb_wait1;
        private System.Windows.Forms.ComboBox cmb_act1;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Editable combo for event 1's delay: its single resource item stands for zero, and other
        /// delays are typed in.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_delay1;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Its two resource items make the channel index 0 or 1 for event 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_ch1;
        private System.Windows.Forms.Label lbl_ch1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grp_log1;
        /// <summary>
        /// Its three resource items give logic mode indices 0 to 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_logicmd1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmb_gate2_1;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Gate combo for input 1 of event 1. Its designer items are replaced at load and on every
        /// source change.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_gate1_1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmb_src2_1;
        /// <summary>
        /// Source combo for input 1 of event 1. Its index decides whether FF is offered in
        /// cmb_gate1_1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_src1_1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grp_ev1;
        private System.Windows.Forms.GroupBox grp_ev2;
        private System.Windows.Forms.ComboBox cmb_ch2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmb_evmd2;
        private System.Windows.Forms.Label lbl_ch2;
        private System.Windows.Forms.TextBox txt_evlvl2;
        private System.Windows.Forms.ComboBox cmb_delay2;
        private System.Windows.Forms.TextBox txt_evdf2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmb_wait2;
        private System.Windows.Forms.ComboBox cmb_act2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox grp_log2;
        private System.Windows.Forms.ComboBox cmb_logicmd2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmb_gate2_2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmb_gate1_2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmb_src2_2;
        private System.Windows.Forms.ComboBox cmb_src1_2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox grp_ev3;
        /// <summary>
        /// Channel combo for event 3, hidden together with lbl_ch3 when io_mode is below
        /// IOMD_2IN1OUTD.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_ch3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmb_evmd3;
        private System.Windows.Forms.Label lbl_ch3;
        private System.Windows.Forms.TextBox txt_evlvl3;
        private System.Windows.Forms.ComboBox cmb_delay3;
        private System.Windows.Forms.TextBox txt_evdf3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cmb_wait3;
        private System.Windows.Forms.ComboBox cmb_act3;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox grp_log3;
        private System.Windows.Forms.ComboBox cmb_logicmd3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cmb_gate2_3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmb_gate1_3;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmb_src2_3;
        /// <summary>
        /// Source combo for input 1 of event 3. Its index decides whether FF is offered in
        /// cmb_gate1_3.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_src1_3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
    }
}
