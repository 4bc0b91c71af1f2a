/*
 * Lets the user edit the settings of eight digital outputs, shown as groups DO6 to DO13, and moves
 * them to and from numbered words through Read_data and Write_data. Array index i in every ev_*
 * array and address table belongs to group DO(i+6), so index 0 is DO6 and index 7 is DO13. Reading
 * fills the ev_* arrays and the permission bits in m_op_flg. FP23_DO2_Load copies those arrays
 * into the controls. btn_ok_Click copies the controls back and calls ComExec(1), and Writing sends
 * the arrays unless exe_flg was set while reading. The Enter and Leave handlers show and clear a
 * range hint and reformat input, and the mode handlers reset defaults and enable or disable each
 * group's fields.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_DO2 : SR23_Form
    {
        /// <summary>
        /// Number of output banks handled by the Reading and Writing loops. Indices 0 to 3 are
        /// gated by the OP_DIO bit of m_op_flg and indices 4 to 7 by the OP_DO bit.
        /// </summary>
        private readonly short DO_COUNT = 8;

        /// <summary>
        /// Parameterless overload: it builds the controls but passes no Priroza to the base
        /// constructor, unlike the overload below.
        /// </summary>
        public FP23_DO2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands fm to the SR23_Form constructor before building the controls; the handlers below
        /// use parent_form for formatting, parsing and range hints.
        /// </summary>
        public FP23_DO2(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }


        /// <summary>
        /// Start word of each bank's block, read as seven words in Reading and written as the
        /// packed channel/mode word in Writing. Entries step by 8, one block per bank.
        /// </summary>
        short[] mod_adr = { 1344, 1352, 1360, 1368, 1376, 1384, 1392, 1400 };
        /// <summary>
        /// Separate level word per bank, at consecutive numbers. Reading takes the level from here
        /// rather than from the block, and Writing sends ev_lvl here.
        /// </summary>
        short[] lvl_adr = { 2104, 2105, 2106, 2107, 2108, 2109, 2110, 2111 };
        /// <summary>
        /// def_adr, sty_adr, del_adr and act_adr are each mod_adr plus 2, 3, 4 and 5 in the same
        /// bank. For bank 0 that is 1346, 1347, 1348 and 1349, which Writing fills one word at a
        /// time.
        /// </summary>
        short[] def_adr = { 1346, 1354, 1362, 1370, 1378, 1386, 1394, 1402 };
        short[] sty_adr = { 1347, 1355, 1363, 1371, 1379, 1387, 1395, 1403 };
        short[] del_adr = { 1348, 1356, 1364, 1372, 1380, 1388, 1396, 1404 };
        short[] act_adr = { 1349, 1357, 1365, 1373, 1381, 1389, 1397, 1405 };

        /// <summary>
        /// Loop counter shared by Reading and Writing. It is a field, not a local, so after a full
        /// pass it is left at DO_COUNT (8), and after an early return it is left at the failing
        /// bank.
        /// </summary>
        public short ev_inx;
        /// <summary>
        /// Set when bit 0 of word 260 is found set in Reading. While true, Writing sends nothing
        /// and Load disables every channel selector and group.
        /// </summary>
        private bool exe_flg;

        /// <summary>
        /// Reads all settings in a fixed order and returns at the first nonzero Read_data result.
        /// Values filled before the failure stay, and the later ones keep their previous contents.
        /// </summary>
        public override void Reading()          /* 読み出し */
        {
            // Ten words is enough for the largest read below. The block read fills indices 0
            // through 6.
            short[] temp_buf = new short[10];

            // Word 95 gives the permission bits stored in m_op_flg. The OP_DIO and OP_DO tests
            // below, and in Writing and Load, depend on it.
            if (Read_data(95, ref temp_buf[0], 0) != 0)      // パラメーター変更禁止条件読み出し
            {
                return;
            }
            m_op_flg = (ushort)(temp_buf[0]);

            // io_mode is filled directly by reference. Load compares it with
            // parent_form.IOMD_2IN1OUTD to decide whether the channel selectors are shown.
            if (Read_data(96, ref io_mode, 0) != 0)          // INPUT/OUTPUT機能read 
            {
                return;
            }
            // If reading word 276 with these extra arguments fails, word 1800 is tried instead.
            // Reading returns only when both fail, and either success leaves the pair in
            // temp_buf[0] and temp_buf[1].
            if (Read_data(276, ref temp_buf[0], 1, false, false, false, 1) != 0)     // DA1（整数）
            {
                if (Read_data(1800, ref temp_buf[0], 1)!= 0) // Analog出力2 (int)
                {
                    return;
                }
            }
            // The two words of the successful read become the low and high parts sc_l and sc_h.
            sc_l = temp_buf[0];
            sc_h = temp_buf[1];

            // A third argument of 1 is followed by use of temp_buf[0] and temp_buf[1]. The 6 in
            // the block read below is followed by use of indices 0 through 6.
            if (Read_data(778, ref temp_buf[0], 1) != 0)     // SV-状態モニター
            {
                return;
            }
            sv_l = temp_buf[0];
            sv_h = temp_buf[1];

            // Visits all eight banks but reads only those the permission bits allow. A skipped
            // bank keeps whatever its ev_* entries already held.
            for (ev_inx = 0; ev_inx < DO_COUNT; ev_inx++)
            {
                // Example: with OP_DO set and OP_DIO clear, indices 0 to 3 are skipped and only 4
                // to 7 are read.
                if (ev_inx < 4 && (m_op_flg & OP_DIO) != OP_DIO)
                {
                    continue;
                }
                if (ev_inx >= 4 && (m_op_flg & OP_DO) != OP_DO)
                {
                    continue;
                }
                
                // モード、チャンネル、レベル、幅、動作ディレイ、動作、動作出力状態
                if (Read_data(mod_adr[ev_inx], ref temp_buf[0], 6) != 0)
                {
                    return;
                }
                // The first block word packs two fields: the high byte is the channel and the low
                // byte is the mode. For example, 0x0103 gives ev_ch 1 and ev_md 3. Writing
                // rebuilds the word the same way.
                ev_ch[ev_inx] = (short)(temp_buf[0] >> 8);
                ev_md[ev_inx] = (short)(temp_buf[0] & 0xff);
                // This block value is replaced a few lines below by the value read from lvl_adr,
                // so the level shown always comes from the separate level word.
                ev_lvl[ev_inx] = temp_buf[1];
                ev_df[ev_inx] = temp_buf[2];
                ev_wt[ev_inx] = temp_buf[3];
                ev_dely[ev_inx] = temp_buf[4];
                ev_act[ev_inx] = temp_buf[5];
                ev_stby[ev_inx] = temp_buf[6];

                // レベル設定値
                if (Read_data(lvl_adr[ev_inx], ref temp_buf[0], 0) != 0)
                {
                    return;
                }
                ev_lvl[ev_inx] = temp_buf[0];
            }

            // Program EV START
            if (Read_data(260, ref temp_buf[0], 0) != 0)
            {
                return;
            }
            // Only bit 0 of word 260 is tested. When it is clear, exe_flg is left as it was.
            if ((temp_buf[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }


        /// <summary>
        /// Sends the ev_* arrays, normally filled by btn_ok_Click just before. Order within a bank
        /// is the mode word first, then level, difference, wait, delay and action. Any nonzero
        /// Write_data result stops all further writes.
        /// </summary>
        public override void Writing()          /* 書き込み */
        {
            short temp_buf;

            // Nothing is written while exe_flg is set, matching Load, which disables all inputs in
            // that state.
            if (exe_flg)
            {
                return;
            }

            // Uses the same OP_DIO and OP_DO gating as Reading, so banks the permission bits
            // exclude are never written.
            for (ev_inx = 0; ev_inx < DO_COUNT; ev_inx++)
            {
                if (ev_inx < 4 && (m_op_flg & OP_DIO) != OP_DIO)
                {
                    continue;
                }
                if (ev_inx >= 4 && (m_op_flg & OP_DO) != OP_DO)
                {
                    continue;
                }

                // Packs channel into the high byte and mode into the low byte. For example, ev_ch
                // 1 and ev_md 3 give (1 << 8) | 3 = 259 (0x0103).
                temp_buf = (short)((ev_ch[ev_inx] << 8) | (ev_md[ev_inx]));
                if (Write_data(mod_adr[ev_inx], temp_buf) != 0)
                {
                    return;
                }

                // The remaining words go out only when ev_ch + 1 equals m_sub of the selected
                // machine type. For example, with m_sub 1 only banks whose channel index is 0 get
                // their level and timing words, and the others get only the mode word.
                if ((ev_ch[ev_inx] + 1) != parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                {
                    continue;
                }
                // Waits 100 ms after the mode word before writing the dependent words of the same
                // bank.
                System.Threading.Thread.Sleep(100);
                if (Write_data(lvl_adr[ev_inx], ev_lvl[ev_inx]) != 0)
                {
                    return;
                }
                // The difference word is written only when positive. A zero or negative ev_df
                // leaves the word at def_adr untouched.
                if (ev_df[ev_inx] > 0)
                {
                    if (Write_data(def_adr[ev_inx], ev_df[ev_inx]) != 0)
                    {
                        return;
                    }
                }
                // The word at sty_adr receives ev_wt, which is the selected index of the wait
                // combo (0 to 3).
                if (Write_data(sty_adr[ev_inx], ev_wt[ev_inx]) != 0)
                {
                    return;
                }
                if (Write_data(del_adr[ev_inx], ev_dely[ev_inx]) != 0)
                {
                    return;
                }
                if (Write_data(act_adr[ev_inx], ev_act[ev_inx]) != 0)
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Fills every control from the ev_* arrays, then applies the enable rules. Permission bits
        /// come first and exe_flg is checked last, so the running state overrides everything.
        /// </summary>
        private void FP23_DO2_Load(object sender, EventArgs e)
        {
            // Runs before any control is set. Every value shown below comes from the ev_* arrays
            // as they stand when this call returns.
            this.ComExec(0);

            // The mode combos must be filled before SelectedValue is assigned below. The change
            // methods and btn_ok_Click unbox SelectedValue with (short), which succeeds only if
            // the item values are boxed shorts.
            this.make_FP23evdo_cmb(ref cmb_domd6, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd7, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd8, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd9, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd10, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd11, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd12, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる
            this.make_FP23evdo_cmb(ref cmb_domd13, true);  // Modeｺﾝﾎﾞﾎﾞｯｸｽをつくる

            // Each wait combo gets the items "0" to "3", so item index equals value. ev_wt must
            // lie between 0 and 3 when assigned below, because an out-of-range SelectedIndex
            // throws ArgumentOutOfRangeException.
            for (int i = 0; i < 4; i++)
            {
                cmb_wait6.Items.Add(i.ToString());
                cmb_wait7.Items.Add(i.ToString());
                cmb_wait8.Items.Add(i.ToString());
                cmb_wait9.Items.Add(i.ToString());
                cmb_wait10.Items.Add(i.ToString());
                cmb_wait11.Items.Add(i.ToString());
                cmb_wait12.Items.Add(i.ToString());
                cmb_wait13.Items.Add(i.ToString());
            }

            // Each channel combo holds the two designer items, so ev_ch must be 0 or 1 here. A
            // change of index raises SelectedIndexChanged, which writes ev_ch back and runs
            // event_fp_mask before the mode combos are set.
            cmb_ch6.SelectedIndex = ev_ch[0];
            cmb_ch7.SelectedIndex = ev_ch[1];
            cmb_ch8.SelectedIndex = ev_ch[2];
            cmb_ch9.SelectedIndex = ev_ch[3];
            cmb_ch10.SelectedIndex = ev_ch[4];
            cmb_ch11.SelectedIndex = ev_ch[5];
            cmb_ch12.SelectedIndex = ev_ch[6];
            cmb_ch13.SelectedIndex = ev_ch[7];
            // Below this io_mode the channel combos and their labels are hidden. They are still
            // set and still take part in Writing's channel comparison.
            if (io_mode < parent_form.IOMD_2IN1OUTD)
            {
                cmb_ch6.Hide();
                cmb_ch7.Hide();
                cmb_ch8.Hide();
                cmb_ch9.Hide();
                cmb_ch10.Hide();
                cmb_ch11.Hide();
                cmb_ch12.Hide();
                cmb_ch13.Hide();
                lbl_ch6.Hide();
                lbl_ch7.Hide();
                lbl_ch8.Hide();
                lbl_ch9.Hide();
                lbl_ch10.Hide();
                lbl_ch11.Hide();
                lbl_ch12.Hide();
                lbl_ch13.Hide();
            }

            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so loading
            // does not reset the level and difference defaults.
            cmb_domd6.SelectedValue = ev_md[0];
            cmb_domd7.SelectedValue = ev_md[1];
            cmb_domd8.SelectedValue = ev_md[2];
            cmb_domd9.SelectedValue = ev_md[3];
            cmb_domd10.SelectedValue = ev_md[4];
            cmb_domd11.SelectedValue = ev_md[5];
            cmb_domd12.SelectedValue = ev_md[6];
            cmb_domd13.SelectedValue = ev_md[7];
            // max is reset to 99 before each lvl_fp_data_get call because that call takes it by
            // ref and may change it. Without the reset, one bank's limit would carry into the next
            // bank's formatting.
            short max = 99;
            lvl_fp_data_get(ev_md[0], ref max);
            txt_dolvl6.Text = parent_form.text_change(ev_lvl[0], max);
            max = 99;
            lvl_fp_data_get(ev_md[1], ref max);
            txt_dolvl7.Text = parent_form.text_change(ev_lvl[1], max);
            max = 99;
            lvl_fp_data_get(ev_md[2], ref max);
            txt_dolvl8.Text = parent_form.text_change(ev_lvl[2], max);
            max = 99;
            lvl_fp_data_get(ev_md[3], ref max);
            txt_dolvl9.Text = parent_form.text_change(ev_lvl[3], max);
            max = 99;
            lvl_fp_data_get(ev_md[4], ref max);
            txt_dolvl10.Text = parent_form.text_change(ev_lvl[4], max);
            max = 99;
            lvl_fp_data_get(ev_md[5], ref max);
            txt_dolvl11.Text = parent_form.text_change(ev_lvl[5], max);
            max = 99;
            lvl_fp_data_get(ev_md[6], ref max);
            txt_dolvl12.Text = parent_form.text_change(ev_lvl[6], max);
            max = 99;
            lvl_fp_data_get(ev_md[7], ref max);
            txt_dolvl13.Text = parent_form.text_change(ev_lvl[7], max);
            // Differences are always formatted with 99, whatever the mode.
            txt_dodf6.Text = parent_form.text_change(ev_df[0], 99);
            txt_dodf7.Text = parent_form.text_change(ev_df[1], 99);
            txt_dodf8.Text = parent_form.text_change(ev_df[2], 99);
            txt_dodf9.Text = parent_form.text_change(ev_df[3], 99);
            txt_dodf10.Text = parent_form.text_change(ev_df[4], 99);
            txt_dodf11.Text = parent_form.text_change(ev_df[5], 99);
            txt_dodf12.Text = parent_form.text_change(ev_df[6], 99);
            txt_dodf13.Text = parent_form.text_change(ev_df[7], 99);

            // A zero delay selects the single item the designer loads into each delay combo. Any
            // other value is typed into the editable text as a number, formatted with 0.
            if (ev_dely[0] == 0)
            {
                cmb_delay6.SelectedIndex = ev_dely[0];
            }
            else
            {
                cmb_delay6.Text = parent_form.text_change(ev_dely[0], 0);
            }
            if (ev_dely[1] == 0)
            {
                cmb_delay7.SelectedIndex = ev_dely[1];
            }
            else
            {
                cmb_delay7.Text = parent_form.text_change(ev_dely[1], 0);
            }
            if (ev_dely[2] == 0)
            {
                cmb_delay8.SelectedIndex = ev_dely[2];
            }
            else
            {
                cmb_delay8.Text = parent_form.text_change(ev_dely[2], 0);
            }
            if (ev_dely[3] == 0)
            {
                cmb_delay9.SelectedIndex = ev_dely[3];
            }
            else
            {
                cmb_delay9.Text = parent_form.text_change(ev_dely[3], 0);
            }
            if (ev_dely[4] == 0)
            {
                cmb_delay10.SelectedIndex = ev_dely[4];
            }
            else
            {
                cmb_delay10.Text = parent_form.text_change(ev_dely[4], 0);
            }
            if (ev_dely[5] == 0)
            {
                cmb_delay11.SelectedIndex = ev_dely[5];
            }
            else
            {
                cmb_delay11.Text = parent_form.text_change(ev_dely[5], 0);
            }
            if (ev_dely[6] == 0)
            {
                cmb_delay12.SelectedIndex = ev_dely[6];
            }
            else
            {
                cmb_delay12.Text = parent_form.text_change(ev_dely[6], 0);
            }
            if (ev_dely[7] == 0)
            {
                cmb_delay13.SelectedIndex = ev_dely[7];
            }
            else
            {
                cmb_delay13.Text = parent_form.text_change(ev_dely[7], 0);
            }

            // The wait and action combos use the stored values directly as indices. Each action
            // combo has two designer items, so ev_act must be 0 or 1.
            cmb_wait6.SelectedIndex = ev_wt[0];
            cmb_wait7.SelectedIndex = ev_wt[1];
            cmb_wait8.SelectedIndex = ev_wt[2];
            cmb_wait9.SelectedIndex = ev_wt[3];
            cmb_wait10.SelectedIndex = ev_wt[4];
            cmb_wait11.SelectedIndex = ev_wt[5];
            cmb_wait12.SelectedIndex = ev_wt[6];
            cmb_wait13.SelectedIndex = ev_wt[7];

            cmb_act6.SelectedIndex = ev_act[0];
            cmb_act7.SelectedIndex = ev_act[1];
            cmb_act8.SelectedIndex = ev_act[2];
            cmb_act9.SelectedIndex = ev_act[3];
            cmb_act10.SelectedIndex = ev_act[4];
            cmb_act11.SelectedIndex = ev_act[5];
            cmb_act12.SelectedIndex = ev_act[6];
            cmb_act13.SelectedIndex = ev_act[7];

            // Without OP_DIO, DO6 to DO9 are greyed out as whole groups. With it, the change
            // methods run with flg false, which only applies the per-mode enable rules and keeps
            // the loaded values.
            if ((m_op_flg & OP_DIO) != OP_DIO)
            {
                lbl_ch6.Enabled = grp_do6.Enabled = false;
                lbl_ch7.Enabled = grp_do7.Enabled = false;
                lbl_ch8.Enabled = grp_do8.Enabled = false;
                lbl_ch9.Enabled = grp_do9.Enabled = false;
                cmb_ch6.Enabled = false;
                cmb_ch7.Enabled = false;
                cmb_ch8.Enabled = false;
                cmb_ch9.Enabled = false;
            }
            else
            {
                cmb_domd6_change(false);
                cmb_domd7_change(false);
                cmb_domd8_change(false);
                cmb_domd9_change(false);
            }

            // Same handling for DO10 to DO13, gated by OP_DO instead.
            if ((m_op_flg & OP_DO) != OP_DO)
            {
                lbl_ch10.Enabled = grp_do10.Enabled = false;
                lbl_ch11.Enabled = grp_do11.Enabled = false;
                lbl_ch12.Enabled = grp_do12.Enabled = false;
                lbl_ch13.Enabled = grp_do13.Enabled = false;
                cmb_ch10.Enabled = false;
                cmb_ch11.Enabled = false;
                cmb_ch12.Enabled = false;
                cmb_ch13.Enabled = false;
            }
            else
            {
                cmb_domd10_change(false);
                cmb_domd11_change(false);
                cmb_domd12_change(false);
                cmb_domd13_change(false);
            }
            // Applied last so it wins over the enabling above. Every channel combo and group is
            // disabled, consistent with Writing refusing to send.
            if (exe_flg)        // 起動中
            {
                cmb_ch6.Enabled = false;
                cmb_ch7.Enabled = false;
                cmb_ch8.Enabled = false;
                cmb_ch9.Enabled = false;
                cmb_ch10.Enabled = false;
                cmb_ch11.Enabled = false;
                cmb_ch12.Enabled = false;
                cmb_ch13.Enabled = false;
                grp_do6.Enabled = false;
                grp_do7.Enabled = false;
                grp_do8.Enabled = false;
                grp_do9.Enabled = false;
                grp_do10.Enabled = false;
                grp_do11.Enabled = false;
                grp_do12.Enabled = false;
                grp_do13.Enabled = false;
            }
        }

        /// <summary>
        /// Collects all eight banks from the controls, including disabled ones, since Writing does
        /// its own gating. It then calls ComExec(1). btn_ok has DialogResult.OK, so the dialog
        /// closes after this handler returns.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Unboxes each mode combo's value. A missing selection or a non-short value would
            // throw here before anything is sent.
            ev_md[0] = (short)cmb_domd6.SelectedValue;
            ev_md[1] = (short)cmb_domd7.SelectedValue;
            ev_md[2] = (short)cmb_domd8.SelectedValue;
            ev_md[3] = (short)cmb_domd9.SelectedValue;
            ev_md[4] = (short)cmb_domd10.SelectedValue;
            ev_md[5] = (short)cmb_domd11.SelectedValue;
            ev_md[6] = (short)cmb_domd12.SelectedValue;
            ev_md[7] = (short)cmb_domd13.SelectedValue;
            // The per-mode limit from lvl_fp_data_get is used to parse each level text, with max
            // reset to 99 for every bank so limits do not leak between banks.
            short max = 99;
            lvl_fp_data_get(ev_md[0], ref max);
            ev_lvl[0] = (short)parent_form.vol_change(txt_dolvl6.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[1], ref max);
            ev_lvl[1] = (short)parent_form.vol_change(txt_dolvl7.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[2], ref max);
            ev_lvl[2] = (short)parent_form.vol_change(txt_dolvl8.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[3], ref max);
            ev_lvl[3] = (short)parent_form.vol_change(txt_dolvl9.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[4], ref max);
            ev_lvl[4] = (short)parent_form.vol_change(txt_dolvl10.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[5], ref max);
            ev_lvl[5] = (short)parent_form.vol_change(txt_dolvl11.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[6], ref max);
            ev_lvl[6] = (short)parent_form.vol_change(txt_dolvl12.Text, max);
            max = 99;
            lvl_fp_data_get(ev_md[7], ref max);
            ev_lvl[7] = (short)parent_form.vol_change(txt_dolvl13.Text, max);
            // The difference texts are parsed with 99, the same value used to format them in Load
            // and in the Leave handlers.
            ev_df[0] = (short)parent_form.vol_change(txt_dodf6.Text, 99);
            ev_df[1] = (short)parent_form.vol_change(txt_dodf7.Text, 99);
            ev_df[2] = (short)parent_form.vol_change(txt_dodf8.Text, 99);
            ev_df[3] = (short)parent_form.vol_change(txt_dodf9.Text, 99);
            ev_df[4] = (short)parent_form.vol_change(txt_dodf10.Text, 99);
            ev_df[5] = (short)parent_form.vol_change(txt_dodf11.Text, 99);
            ev_df[6] = (short)parent_form.vol_change(txt_dodf12.Text, 99);
            ev_df[7] = (short)parent_form.vol_change(txt_dodf13.Text, 99);
            // Wait and action are stored as item indices, matching how Load selected them.
            ev_wt[0] = (short)cmb_wait6.SelectedIndex;
            ev_wt[1] = (short)cmb_wait7.SelectedIndex;
            ev_wt[2] = (short)cmb_wait8.SelectedIndex;
            ev_wt[3] = (short)cmb_wait9.SelectedIndex;
            ev_wt[4] = (short)cmb_wait10.SelectedIndex;
            ev_wt[5] = (short)cmb_wait11.SelectedIndex;
            ev_wt[6] = (short)cmb_wait12.SelectedIndex;
            ev_wt[7] = (short)cmb_wait13.SelectedIndex;
            // Delays are parsed again through cmb_Leave with bounds 0 to 9999, even though the
            // delay Leave handlers already stored them. A combo the user never visited is still
            // converted.
            ev_dely[0] = (short)cmb_Leave(ref cmb_delay6, 0, 9999, 0);
            ev_dely[1] = (short)cmb_Leave(ref cmb_delay7, 0, 9999, 0);
            ev_dely[2] = (short)cmb_Leave(ref cmb_delay8, 0, 9999, 0);
            ev_dely[3] = (short)cmb_Leave(ref cmb_delay9, 0, 9999, 0);
            ev_dely[4] = (short)cmb_Leave(ref cmb_delay10, 0, 9999, 0);
            ev_dely[5] = (short)cmb_Leave(ref cmb_delay11, 0, 9999, 0);
            ev_dely[6] = (short)cmb_Leave(ref cmb_delay12, 0, 9999, 0);
            ev_dely[7] = (short)cmb_Leave(ref cmb_delay13, 0, 9999, 0);
            ev_act[0] = (short)cmb_act6.SelectedIndex;
            ev_act[1] = (short)cmb_act7.SelectedIndex;
            ev_act[2] = (short)cmb_act8.SelectedIndex;
            ev_act[3] = (short)cmb_act9.SelectedIndex;
            ev_act[4] = (short)cmb_act10.SelectedIndex;
            ev_act[5] = (short)cmb_act11.SelectedIndex;
            ev_act[6] = (short)cmb_act12.SelectedIndex;
            ev_act[7] = (short)cmb_act13.SelectedIndex;
            // Only ev_* values set above are used from here. The 1 argument is the send request
            // labelled Send.
            this.ComExec(1);      /* Send */
        }

        // Event Setting 6
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl6.Leave. The text is parsed with 99, checked against the current
            // mode in ev_md[0] (which the mode handler keeps current), then reformatted and the
            // hint cleared.
            int val = parent_form.vol_change(txt_dolvl6.Text, 99);
            // txt_evlvl_check takes the value by ref, so the text written back is whatever it
            // leaves, not necessarily what was typed.
            txt_evlvl_check(ev_md[0], ref val);
            txt_dolvl6.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 6
        private void txt_dolvl6_Enter(object sender, EventArgs e)
        {
            // Shows the range hint for DO6's current mode. The matching Leave handler clears it
            // with an empty string.
            txt_evlvl_hint("DO6", ev_md[0], cmb_domd6.Text);
        }

        // Event Setting 7
        private void txt_dolvl2_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl7.Leave despite the name. It follows the same parse, check and
            // reformat steps, using ev_md[1].
            int val = parent_form.vol_change(txt_dolvl7.Text, 99);
            txt_evlvl_check(ev_md[1], ref val);
            txt_dolvl7.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 7
        private void txt_dolvl7_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO7", ev_md[1], cmb_domd7.Text);
        }

        // Event Setting 8
        private void txt_dolvl3_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl8.Leave. It uses ev_md[2].
            int val = parent_form.vol_change(txt_dolvl8.Text, 99);
            txt_evlvl_check(ev_md[2], ref val);
            txt_dolvl8.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 8
        private void txt_dolvl8_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO8", ev_md[2], cmb_domd8.Text);
        }

        // Event Setting 9
        private void txt_dolvl4_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl9.Leave. It uses ev_md[3].
            int val = parent_form.vol_change(txt_dolvl9.Text, 99);
            txt_evlvl_check(ev_md[3], ref val);
            txt_dolvl9.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 9
        private void txt_dolvl9_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO9", ev_md[3], cmb_domd9.Text);
        }

        // Event Setting 10
        private void txt_dolvl5_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl10.Leave. It uses ev_md[4].
            int val = parent_form.vol_change(txt_dolvl10.Text, 99);
            txt_evlvl_check(ev_md[4], ref val);
            txt_dolvl10.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 10
        private void txt_dolvl10_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO10", ev_md[4], cmb_domd10.Text);
        }

        // Event Setting 11
        private void txt_dolvl11_Leave(object sender, EventArgs e)
        {
            // DO11 to DO13 use handlers named after their own boxes, with ev_md[5] to ev_md[7].
            int val = parent_form.vol_change(txt_dolvl11.Text, 99);
            txt_evlvl_check(ev_md[5], ref val);
            txt_dolvl11.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 11
        private void txt_dolvl11_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO11", ev_md[5], cmb_domd11.Text);
        }

        // Event Setting 12
        private void txt_dolvl12_Leave(object sender, EventArgs e)
        {
            int val = parent_form.vol_change(txt_dolvl12.Text, 99);
            txt_evlvl_check(ev_md[6], ref val);
            txt_dolvl12.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 12
        private void txt_dolvl12_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO12", ev_md[6], cmb_domd12.Text);
        }

        // Event Setting 13
        private void txt_dolvl13_Leave(object sender, EventArgs e)
        {
            int val = parent_form.vol_change(txt_dolvl13.Text, 99);
            txt_evlvl_check(ev_md[7], ref val);
            txt_dolvl13.Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }
        // DO 13
        private void txt_dolvl13_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO13", ev_md[7], cmb_domd13.Text);
        }

        // Event Setting(6) 
        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            int tmp;
            // Wired to txt_dodf6.Leave. This only normalises the text and does not store into
            // ev_df; btn_ok_Click does that.
            tmp = parent_form.vol_change(txt_dodf6.Text, 99);
            // vol_check gets the bounds 1 and 9999 and may replace tmp by ref. The same bounds
            // appear in the hint text.
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf6.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 6
        private void txt_dodf6_Enter(object sender, EventArgs e)
        {
            // Sets the hint shown while the box has focus. The Leave handler clears it.
            parent_form.Para_Rang_Label("DO6_d (1 - 9999 Unit)");
        }

        // Event Setting(7) 
        private void txt_dodf2_Leave(object sender, EventArgs e)
        {
            int tmp;
            // Wired to txt_dodf7.Leave, with the same bounds and no store into ev_df.
            tmp = parent_form.vol_change(txt_dodf7.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf7.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 7
        private void txt_dodf7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO7_d (1 - 9999 Unit)");
        }

        // Event Setting(8) 
        private void txt_dodf3_Leave(object sender, EventArgs e)
        {
            int tmp;
            // Wired to txt_dodf8.Leave.
            tmp = parent_form.vol_change(txt_dodf8.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf8.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 8
        private void txt_dodf8_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO8_d (1 - 9999 Unit)");
        }

        // Event Setting(9)
        private void txt_dodf4_Leave(object sender, EventArgs e)
        {
            int tmp;
            // Wired to txt_dodf9.Leave.
            tmp = parent_form.vol_change(txt_dodf9.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf9.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 9
        private void txt_dodf9_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO9_d (1 - 9999 Unit)");
        }

        // Event Setting(10) 
        private void txt_dodf5_Leave(object sender, EventArgs e)
        {
            int tmp;
            // Wired to txt_dodf10.Leave.
            tmp = parent_form.vol_change(txt_dodf10.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf10.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 10
        private void txt_dodf10_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO10_d (1 - 9999 Unit)");
        }

        // Event Setting(11) 
        private void txt_dodf11_Leave(object sender, EventArgs e)
        {
            int tmp;
            tmp = parent_form.vol_change(txt_dodf11.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf11.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 11
        private void txt_dodf11_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO11_d (1 - 9999 Unit)");
        }

        // Event Setting(12) 
        private void txt_dodf12_Leave(object sender, EventArgs e)
        {
            int tmp;
            tmp = parent_form.vol_change(txt_dodf12.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf12.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 12
        private void txt_dodf12_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO12_d (1 - 9999 Unit)");
        }

        // Event Setting(13) 
        private void txt_dodf13_Leave(object sender, EventArgs e)
        {
            int tmp;
            tmp = parent_form.vol_change(txt_dodf13.Text, 99);
            parent_form.vol_check(ref tmp, (int)1, (int)9999);
            txt_dodf13.Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        // DO 13
        private void txt_dodf13_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO13_d (1 - 9999 Unit)");
        }

        // Event Setting(6) off delay
        private void cmb_delay1_Leave(object sender, EventArgs e)
        {
            // Wired to cmb_delay6.Leave. Unlike the text boxes, this stores straight into
            // ev_dely[0], using cmb_Leave with bounds 0 to 9999 and 0 as the last argument.
            ev_dely[0] = (short)this.cmb_Leave(ref this.cmb_delay6, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 6
        private void cmb_delay6_Enter(object sender, EventArgs e)
        {
            // The hint shows the accepted range while the delay combo has focus.
            parent_form.Para_Rang_Label("DO6_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(7) off delay
        private void cmb_delay2_Leave(object sender, EventArgs e)
        {
            // Wired to cmb_delay7.Leave and stores ev_dely[1].
            ev_dely[1] = (short)this.cmb_Leave(ref this.cmb_delay7, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 7
        private void cmb_delay7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO7_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(8) off delay
        private void cmb_delay3_Leave(object sender, EventArgs e)
        {
            // Wired to cmb_delay8.Leave and stores ev_dely[2].
            ev_dely[2] = (short)this.cmb_Leave(ref this.cmb_delay8, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 8
        private void cmb_delay8_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO8_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(9) off delay
        private void cmb_delay4_Leave(object sender, EventArgs e)
        {
            // Wired to cmb_delay9.Leave and stores ev_dely[3].
            ev_dely[3] = (short)this.cmb_Leave(ref this.cmb_delay9, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 9
        private void cmb_delay9_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO9_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(10) off delay
        private void cmb_delay5_Leave(object sender, EventArgs e)
        {
            // Wired to cmb_delay10.Leave and stores ev_dely[4].
            ev_dely[4] = (short)this.cmb_Leave(ref this.cmb_delay10, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 10
        private void cmb_delay10_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO10_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(11) off delay     
        private void cmb_delay11_Leave(object sender, EventArgs e)
        {
            ev_dely[5] = (short)this.cmb_Leave(ref this.cmb_delay11, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 11
        private void cmb_delay11_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO11_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(12) off delay     
        private void cmb_delay12_Leave(object sender, EventArgs e)
        {
            ev_dely[6] = (short)this.cmb_Leave(ref this.cmb_delay12, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 12
        private void cmb_delay12_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO12_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(13) off delay     
        private void cmb_delay13_Leave(object sender, EventArgs e)
        {
            ev_dely[7] = (short)this.cmb_Leave(ref this.cmb_delay13, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        // DO 13
        private void cmb_delay13_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO13_dL (Off, 1 - 9999 Sec)");
        }

        // Event Setting(6) 
        public void cmb_domd6_change(bool flg = true)
        {
            // max starts at 99 in case lvl_fp_data_get leaves it unchanged. val stays 0 unless flg
            // is true.
            short val = 0;
            short max = 99;
            // flg true means the user picked a new mode: the mode is stored and the level and
            // difference are reset to defaults. Load passes false so the values read from the
            // device stay.
            if (flg)
            {
                ev_md[0] = (short)cmb_domd6.SelectedValue;
                // Returns the default level for the new mode and sets its formatting limit in max.
                // Both are used for the level text.
                val = lvl_fp_data_get(ev_md[0], ref max);
                txt_dolvl6.Text = parent_form.text_change(val, max);
                // Modes 25 and 26 get a difference of 1 formatted with 0. Every other mode gets 20
                // formatted with 99.
                if (ev_md[0] == 25 || ev_md[0] == 26)// Deivation,Band
                {
                    txt_dodf6.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf6.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            // Level, difference, wait and delay are editable only for modes 1 to 6. For example,
            // mode 3 enables them, while 0 or 25 disables them.
            if (((short)cmb_domd6.SelectedValue <= 6) && ((short)cmb_domd6.SelectedValue > 0))
            {
                txt_dolvl6.Enabled=true;
                txt_dodf6.Enabled=true;
                cmb_wait6.Enabled=true;
                cmb_delay6.Enabled=true;
            }
            else
            {
                txt_dolvl6.Enabled=false;
                txt_dodf6.Enabled=false;
                cmb_wait6.Enabled=false;
                cmb_delay6.Enabled=false;
            }
            // Runs last, so any Enabled state it sets on controls in grp_do6 overrides the mode
            // rule above. The channel handler calls it too.
            this.event_fp_mask(0, grp_do6, null);
        }
        private void cmb_domd6_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            // SelectionChangeCommitted fires only on a user choice, so defaults are reset only
            // then and never during Load.
            cmb_domd6_change(true);
        }

        // Event Setting(7) 
        public void cmb_domd7_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Same as DO6 but for index 1: ev_md[1] and the DO7 controls.
                ev_md[1] = (short)cmb_domd7.SelectedValue;
                val = lvl_fp_data_get(ev_md[1], ref max);
                txt_dolvl7.Text = parent_form.text_change(val, max);
                if (ev_md[1] == 25 || ev_md[1] == 26)// Deivation,Band
                {
                    txt_dodf7.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf7.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd7.SelectedValue <= 6) && ((short)cmb_domd7.SelectedValue > 0))
            {
                txt_dolvl7.Enabled = true;
                txt_dodf7.Enabled = true;
                cmb_wait7.Enabled = true;
                cmb_delay7.Enabled = true;
            }
            else
            {
                txt_dolvl7.Enabled = false;
                txt_dodf7.Enabled = false;
                cmb_wait7.Enabled = false;
                cmb_delay7.Enabled = false;
            }
            this.event_fp_mask(1, grp_do7, null);
        }
        private void cmb_domd7_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd7_change(true);
        }

        // Event Setting(8) 
        public void cmb_domd8_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Index 2, DO8 controls.
                ev_md[2] = (short)cmb_domd8.SelectedValue;
                val = lvl_fp_data_get(ev_md[2], ref max);
                txt_dolvl8.Text = parent_form.text_change(val, max);
                if (ev_md[2] == 25 || ev_md[2] == 26)// Deivation,Band
                {
                    txt_dodf8.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf8.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd8.SelectedValue <= 6) && ((short)cmb_domd8.SelectedValue > 0))
            {
                txt_dolvl8.Enabled=true;
                txt_dodf8.Enabled=true;
                cmb_wait8.Enabled=true;
                cmb_delay8.Enabled=true;
            }
            else
            {
                txt_dolvl8.Enabled=false;
                txt_dodf8.Enabled=false;
                cmb_wait8.Enabled=false;
                cmb_delay8.Enabled=false;
            }
            this.event_fp_mask(2, grp_do8, null);
        }
        private void cmb_domd8_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd8_change(true);
        }

        // Event Setting(9)
        public void cmb_domd9_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Index 3, DO9 controls.
                ev_md[3] = (short)cmb_domd9.SelectedValue;
                val = lvl_fp_data_get(ev_md[3], ref max);
                txt_dolvl9.Text = parent_form.text_change(val, max);
                if (ev_md[3] == 25 || ev_md[3] == 26)// Deivation,Band
                {
                    txt_dodf9.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf9.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd9.SelectedValue <= 6) && ((short)cmb_domd9.SelectedValue > 0))
            {
                txt_dolvl9.Enabled=true;
                txt_dodf9.Enabled=true;
                cmb_wait9.Enabled=true;
                cmb_delay9.Enabled=true;
            }
            else
            {
                txt_dolvl9.Enabled=false;
                txt_dodf9.Enabled=false;
                cmb_wait9.Enabled=false;
                cmb_delay9.Enabled=false;
            }
            this.event_fp_mask(3, grp_do9, null);
        }
        private void cmb_domd9_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd9_change(true);
        }

        // Event Setting(10) 
        public void cmb_domd10_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Index 4, DO10 controls.
                ev_md[4] = (short)cmb_domd10.SelectedValue;
                val = lvl_fp_data_get(ev_md[4], ref max);
                txt_dolvl10.Text = parent_form.text_change(val, max);
                if (ev_md[4] == 25 || ev_md[4] == 26)// Deivation,Band
                {
                    txt_dodf10.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf10.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd10.SelectedValue <= 6) && ((short)cmb_domd10.SelectedValue > 0))
            {
                txt_dolvl10.Enabled=true;
                txt_dodf10.Enabled=true;
                cmb_wait10.Enabled=true;
                cmb_delay10.Enabled=true;
            }
            else
            {
                txt_dolvl10.Enabled=false;
                txt_dodf10.Enabled=false;
                cmb_wait10.Enabled=false;
                cmb_delay10.Enabled=false;
            }
            this.event_fp_mask(4, grp_do10, null);
        }
        private void cmb_domd10_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd10_change(true);
        }

        // Event Setting(11) 
        public void cmb_domd11_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Index 5, DO11 controls.
                ev_md[5] = (short)cmb_domd11.SelectedValue;
                val = lvl_fp_data_get(ev_md[5], ref max);
                txt_dolvl11.Text = parent_form.text_change(val, max);
                if (ev_md[5] == 25 || ev_md[5] == 26)// Deivation,Band
                {
                    txt_dodf11.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf11.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd11.SelectedValue <= 6) && ((short)cmb_domd11.SelectedValue > 0))
            {
                txt_dolvl11.Enabled=true;
                txt_dodf11.Enabled=true;
                cmb_wait11.Enabled=true;
                cmb_delay11.Enabled=true;
            }
            else
            {
                txt_dolvl11.Enabled=false;
                txt_dodf11.Enabled=false;
                cmb_wait11.Enabled=false;
                cmb_delay11.Enabled=false;
            }
            this.event_fp_mask(5, grp_do11, null);
        }
        private void cmb_domd11_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd11_change(true);
        }

        // Event Setting(12)
        public void cmb_domd12_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Index 6, DO12 controls.
                ev_md[6] = (short)cmb_domd12.SelectedValue;
                val = lvl_fp_data_get(ev_md[6], ref max);
                txt_dolvl12.Text = parent_form.text_change(val, max);
                if (ev_md[6] == 25 || ev_md[6] == 26)// Deivation,Band
                {
                    txt_dodf12.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf12.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd12.SelectedValue <= 6) && ((short)cmb_domd12.SelectedValue > 0))
            {
                txt_dolvl12.Enabled = true;
                txt_dodf12.Enabled = true;
                cmb_wait12.Enabled = true;
                cmb_delay12.Enabled = true;
            }
            else
            {
                txt_dolvl12.Enabled = false;
                txt_dodf12.Enabled = false;
                cmb_wait12.Enabled = false;
                cmb_delay12.Enabled = false;
            }
            this.event_fp_mask(6, grp_do12, null);
        }
        private void cmb_domd12_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd12_change(true);
        }

        // Event Setting(13) 
        public void cmb_domd13_change(bool flg = true)
        {
            short val = 0;
            short max = 99;
            if (flg)
            {
                // Index 7, DO13 controls.
                ev_md[7] = (short)cmb_domd13.SelectedValue;
                val = lvl_fp_data_get(ev_md[7], ref max);
                txt_dolvl13.Text = parent_form.text_change(val, max);
                if (ev_md[7] == 25 || ev_md[7] == 26)// Deivation,Band
                {
                    txt_dodf13.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf13.Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            if (((short)cmb_domd13.SelectedValue <= 6) && ((short)cmb_domd13.SelectedValue > 0))
            {
                txt_dolvl13.Enabled=true;
                txt_dodf13.Enabled=true;
                cmb_wait13.Enabled=true;
                cmb_delay13.Enabled=true;
            }
            else
            {
                txt_dolvl13.Enabled=false;
                txt_dodf13.Enabled=false;
                cmb_wait13.Enabled=false;
                cmb_delay13.Enabled=false;
            }
            // The mask index 7 must match the ev_* index used above.
            this.event_fp_mask(7, grp_do13, null);
        }
        private void cmb_domd13_SelectionChangeCommitted(object sender, EventArgs e)        // Modeｺﾝﾎﾞﾎﾞｯｸｽ
        {
            cmb_domd13_change(true);
        }

        private void cmb_ch6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the channel index immediately, including when Load sets it, then reapplies
            // event_fp_mask to this bank's group. Writing compares this value plus one with m_sub.
            ev_ch[0] = (short)cmb_ch6.SelectedIndex;
            this.event_fp_mask(0, grp_do6, null);
        }

        private void cmb_ch7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same for DO7 with index 1. Each handler pairs its combo with the matching array
            // index and group.
            ev_ch[1] = (short)cmb_ch7.SelectedIndex;
            this.event_fp_mask(1, grp_do7, null);
        }

        private void cmb_ch8_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[2] = (short)cmb_ch8.SelectedIndex;
            this.event_fp_mask(2, grp_do8, null);
        }

        private void cmb_ch9_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[3] = (short)cmb_ch9.SelectedIndex;
            this.event_fp_mask(3, grp_do9, null);
        }

        private void cmb_ch10_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[4] = (short)cmb_ch10.SelectedIndex;
            this.event_fp_mask(4, grp_do10, null);
        }

        private void cmb_ch11_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[5] = (short)cmb_ch11.SelectedIndex;
            this.event_fp_mask(5, grp_do11, null);
        }

        private void cmb_ch12_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[6] = (short)cmb_ch12.SelectedIndex;
            this.event_fp_mask(6, grp_do12, null);
        }

        private void cmb_ch13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 7 and grp_do13 complete the mapping in which index i belongs to DO(i+6).
            ev_ch[7] = (short)cmb_ch13.SelectedIndex;
            this.event_fp_mask(7, grp_do13, null);
        }
    }
}
