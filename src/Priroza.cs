/*
 * Builds the settings menus for two controller families inside the Priroza form. Each family has a
 * button table whose row order matches an array of click handlers, plus input-range lists and
 * scale tables. MRM57_Button and SR23_Button read the selected device's option flags
 * (m_machine_type[m_sel_index].m_op_flg) and run the same row filter twice: once to size
 * mrm57_button or sr23_button, and once to create, place and wire row i to handler i. Each handler
 * opens a modal dialog owned by this form and then calls Para_Rang_Label(string.Empty);
 * sr23_ANA_Click returns without a dialog when no analog-output bit is set. The combo builders use
 * the same option flags to choose the entries handed to make_cmb, and sr23_abs turns a min/max
 * pair into a symmetric span.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza : Form
    {
        /* MRM57 ボタン情報（行の並びは mrm57_btn_fnc と同じ） */
        public struct mrm57_btn_tbl
        {
            /// <summary>
            /// Row index of the latch entry in mrm57_btn_info. MRM57_Button gives this row an
            /// inverted rule: the button is shown unless the device flags carry every LCH and
            /// OPEIN_1 bit.
            /// </summary>
            public const int MRM57_LCH = 1;
            /// <summary>
            /// Row index of the program entry. The button appears only when the flags carry the
            /// PROG_INF bits and do not carry the full LCH|OPEIN_1 pair.
            /// </summary>
            public const int MRM57_PROG = 14;
            /// <summary>
            /// Row index of the switch-over entry, shown only when both of the two top flag bits
            /// (mask 0xC0000000) are set. The cascade row at index 19 has no constant here and is
            /// tested by its literal index.
            /// </summary>
            public const int MRM57_SWOVER = 20;

            /// <summary>
            /// Caption given to the generated button, taken from the string resources.
            /// </summary>
            public string md_str;
            /// <summary>
            /// Option bits for the row. A value of 0 means the button is always created. Otherwise
            /// MRM57_Button compares these bits with the selected device's m_op_flg: by simple
            /// overlap for ordinary rows, and by exact-match rules for rows 1, 14, 19 and 20.
            /// </summary>
            public uint op_inf;

            public mrm57_btn_tbl(string str, uint op)
            {
                md_str = str;
                op_inf = op;
            }
        }

        /// <summary>
        /// Twenty-one rows with fixed positions. MRM57_Button attaches row i to entry i of
        /// mrm57_btn_fnc, and the index constants plus the literal 19 point at specific rows, so
        /// inserting or reordering a row shifts every handler and special rule after it. Latch (row
        /// 1) and cascade (row 19) use the same LCH|OPEIN_1 bits with opposite tests, so a device
        /// shows exactly one of the two.
        /// </summary>
        public mrm57_btn_tbl[] mrm57_btn_info = {
            new mrm57_btn_tbl(Properties.Resources.MSG_CONTROLLER, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_LCH_SET, (uint)(Dratelio_ope.MRM57_LCH | Dratelio_ope.MRM57_OPEIN_1)),
            new mrm57_btn_tbl(Properties.Resources.MSG_SV_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_OUT_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_AT_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_PID + "1", 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_PID + "2", 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_PID + "3", 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_EV1_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_EV2_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_EV3_SET, 0x00000001),     // EV3,4は出力2付き
            new mrm57_btn_tbl(Properties.Resources.MSG_EV4, 0x00000001),
            new mrm57_btn_tbl(Properties.Resources.MSG_MISC_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_MISC2_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_PROG_SET, (uint)(Dratelio_ope.MRM57_LCH | Dratelio_ope.MRM57_OPEIN_1 | Dratelio_ope.MRM57_PROG_INF)),
            new mrm57_btn_tbl(Properties.Resources.MSG_DI_SET, 0x00080000),        // DI付き
            new mrm57_btn_tbl(Properties.Resources.MSG_ANA_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_ACT_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_RANGE_SET, 0),
            new mrm57_btn_tbl(Properties.Resources.MSG_CASCADE_SET, (uint)(Dratelio_ope.MRM57_LCH | Dratelio_ope.MRM57_OPEIN_1)),
            new mrm57_btn_tbl(Properties.Resources.MSG_SWOVER_SET, 0xC0000000)};

        /* MRM57 イベントレベル範囲（モード0～4の最小・最大） */
        public short[,] lvl_mrm57mnmx = new short[,] {
            {0, 0},
            {0, 1999},
            {-1999, 0},
            {0, 1999},
            {0, 1999}};

        /* MRM57 入力レンジ（コード、名称）: 15～18は単位なし、71以上はリニア入力 */
        public struct_cmbbox[] mrm57_range_c = {
            new struct_cmbbox(1, "B 0-1800C"),
            new struct_cmbbox(2, "R 0-1700C"),
            new struct_cmbbox(3, "S 0-1700C"),
            new struct_cmbbox(4, "K -199.9-400.0C"),
            new struct_cmbbox(5, "K 0.0-800.0C"),
            new struct_cmbbox(6, "K 0-1370C"),
            new struct_cmbbox(7, "E 0.0-700.0C"),
            new struct_cmbbox(8, "J 0.0-600.0C"),
            new struct_cmbbox(9, "T -199.9-400.0C"),
            new struct_cmbbox(10, "N 0-1300C"),
            new struct_cmbbox(15, "AuFe-Cr 0.0-300.0K"),
            new struct_cmbbox(31, "Pt100 -200.0-600.0C"),
            new struct_cmbbox(32, "Pt100 -100.0-100.0C"),
            new struct_cmbbox(33, "JPt100 -200.0-500.0C"),
            new struct_cmbbox(71, "0-10mV"),
            new struct_cmbbox(72, "0-100mV"),
            new struct_cmbbox(81, "0-1V"),
            new struct_cmbbox(82, "1-5V"),
            new struct_cmbbox(83, "0-10V"),
            new struct_cmbbox(91, "4-20mA"),
            new struct_cmbbox(92, "0-20mA")};
        /// <summary>
        /// Fahrenheit variant of the Celsius list, with the same 21 codes in the same order. Row i
        /// names the same sensor here, in mrm57_range_c, and in row i of mrm57_tbl_c and
        /// mrm57_tbl_f, so all four arrays must keep equal length and order.
        /// </summary>
        public struct_cmbbox[] mrm57_range_f = {
            new struct_cmbbox(1, "B 0-3300F"),
            new struct_cmbbox(2, "R 0-3100F"),
            new struct_cmbbox(3, "S 0-3100F"),
            new struct_cmbbox(4, "K -300-750F"),
            new struct_cmbbox(5, "K 0-1500F"),
            new struct_cmbbox(6, "K 0-2500F"),
            new struct_cmbbox(7, "E 0-1300F"),
            new struct_cmbbox(8, "J 0-1100F"),
            new struct_cmbbox(9, "T -300-750F"),
            new struct_cmbbox(10, "N 0-2300F"),
            new struct_cmbbox(15, "AuFe-Cr 0.0-300.0K"),
            new struct_cmbbox(31, "Pt100 -300.0-1100.0F"),
            new struct_cmbbox(32, "Pt100 -150.0-200.0F"),
            new struct_cmbbox(33, "JPt100 -300.0-900.0F"),
            new struct_cmbbox(71, "0-10mV"),
            new struct_cmbbox(72, "0-100mV"),
            new struct_cmbbox(81, "0-1V"),
            new struct_cmbbox(82, "1-5V"),
            new struct_cmbbox(83, "0-10V"),
            new struct_cmbbox(91, "4-20mA"),
            new struct_cmbbox(92, "0-20mA")};

        /* MRM57 レンジごとのスケール（[行,0]既定の小数点、[行,1]小数点なし） */
        public range_tbl[,] mrm57_tbl_c = {
            {new range_tbl(0, 1800, 0), new range_tbl(0, 1800, 0)},
            {new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0)},
            {new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0)},
            {new range_tbl(-1999, 4000, 1), new range_tbl(-199, 400, 0)},
            {new range_tbl(0, 8000, 1), new range_tbl(0, 800, 0)},
            {new range_tbl(0, 1370, 0), new range_tbl(0, 1370, 0)},
            {new range_tbl(0, 7000, 1), new range_tbl(0, 700, 0)},
            {new range_tbl(0, 6000, 1), new range_tbl(0, 600, 0)},
            {new range_tbl(-1999, 4000, 1), new range_tbl(-199, 400, 0)},
            {new range_tbl(0, 1300, 0), new range_tbl(0, 1300, 0)},
            {new range_tbl(0, 3000, 1), new range_tbl(0, 300, 0)},
            {new range_tbl(-2000, 6000, 1), new range_tbl(-200, 600, 0)},
            {new range_tbl(-1000, 1000, 1), new range_tbl(-100, 100, 0)},
            {new range_tbl(-2000, 5000, 1), new range_tbl(-200, 500, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)}};
        /// <summary>
        /// Each row holds two range_tbl entries for the sensor at the same row of mrm57_range_f,
        /// and the third argument matches the label's decimal places. For example, row 3 of
        /// mrm57_tbl_c (K -199.9-400.0C) stores -1999..4000 with 1 place, read as -199.9..400.0,
        /// while column 1 stores -199..400 with none. In this Fahrenheit table, the thermocouple
        /// rows 0-9 already have no decimals, so both columns are equal.
        /// </summary>
        public range_tbl[,] mrm57_tbl_f = {
            {new range_tbl(0, 3300, 0), new range_tbl(0, 3300, 0)},
            {new range_tbl(0, 3100, 0), new range_tbl(0, 3100, 0)},
            {new range_tbl(0, 3100, 0), new range_tbl(0, 3100, 0)},
            {new range_tbl(-300, 750, 0), new range_tbl(-300, 750, 0)},
            {new range_tbl(0, 1500, 0), new range_tbl(0, 1500, 0)},
            {new range_tbl(0, 2500, 0), new range_tbl(0, 2500, 0)},
            {new range_tbl(0, 1300, 0), new range_tbl(0, 1300, 0)},
            {new range_tbl(0, 1100, 0), new range_tbl(0, 1100, 0)},
            {new range_tbl(-300, 750, 0), new range_tbl(-300, 750, 0)},
            {new range_tbl(0, 2300, 0), new range_tbl(0, 2300, 0)},
            {new range_tbl(0, 3000, 1), new range_tbl(0, 300, 0)},
            {new range_tbl(-3000, 11000, 1), new range_tbl(-300, 1100, 0)},
            {new range_tbl(-1500, 2000, 1), new range_tbl(-150, 200, 0)},
            {new range_tbl(-3000, 9000, 1), new range_tbl(-300, 900, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)}};

        /// <summary>
        /// Creates the MRM57 settings buttons in splitContainer2.Panel2, starting at (x, y). The
        /// visibility filter runs once to count the visible rows and size mrm57_button, then again
        /// to create the buttons. Both copies of the test must stay identical; otherwise the second
        /// pass either indexes past the array and throws, or leaves trailing slots null.
        /// </summary>
        public void MRM57_Button(
         int x,
         int y)
        {
            int i;
            int x_pos = x;
            int y_pos = y;
            // Option flags of the currently selected device; every visibility decision in both
            // passes uses this one value.
            uint op_flg = m_machine_type[m_sel_index].m_op_flg;
            short btn_cnt = 0;

            /* calc number of button */
            for (i = 0; i < mrm57_btn_info.Length; i++)
            {
                // Rows with op_inf 0 skip every test and are always counted.
                if (mrm57_btn_info[i].op_inf != 0)
                {
                    // Ordinary rows are shown when any of their option bits is set in op_flg. The
                    // four indexed rows are excluded here because overlap alone would give them
                    // the wrong result.
                    if ((i != mrm57_btn_tbl.MRM57_LCH)
                     && (i != mrm57_btn_tbl.MRM57_PROG)
                     && (i != 19)
                     && (i != mrm57_btn_tbl.MRM57_SWOVER))
                    {
                        // Example: the DI row carries 0x00080000, so it is skipped unless op_flg
                        // has that bit. EV3 and EV4 likewise need bit 0x00000001.
                        if ((mrm57_btn_info[i].op_inf & op_flg) == 0)
                            continue;
                    }
                    else
                    {
                        if (i == mrm57_btn_tbl.MRM57_LCH)
                        {
                            // The latch row's op_inf is exactly LCH|OPEIN_1, so this equality
                            // holds, and the row is hidden, when op_flg carries all of those bits.
                            if (mrm57_btn_info[i].op_inf == ((op_flg &
                              (uint)(Dratelio_ope.MRM57_LCH |
                                     Dratelio_ope.MRM57_OPEIN_1))))
                                continue;
                        }
                        else if (i == mrm57_btn_tbl.MRM57_PROG)
                        {
                            // The first condition hides the program row in the same case that
                            // hides the latch row, because the row's op_inf masked by LCH|OPEIN_1
                            // is the whole pair.
                            if ((mrm57_btn_info[i].op_inf &
                                (uint)(Dratelio_ope.MRM57_LCH |
                                       Dratelio_ope.MRM57_OPEIN_1)) ==
                                (op_flg &
                                (uint)(Dratelio_ope.MRM57_LCH |
                                       Dratelio_ope.MRM57_OPEIN_1)))
                                continue;
                            // The second condition hides the row unless op_flg carries the
                            // PROG_INF bits, since the row's op_inf includes them.
                            if ((mrm57_btn_info[i].op_inf &
                                 (uint)Dratelio_ope.MRM57_PROG_INF) !=
                                (op_flg &
                                 (uint)Dratelio_ope.MRM57_PROG_INF))
                                continue;
                        }
                        else if (i == 19)
                        {
                            // Cascade row: shown only when op_flg carries the full LCH|OPEIN_1
                            // pair, which is the case where the latch row is hidden.
                            if (mrm57_btn_info[i].op_inf !=
                               (op_flg &
                               (uint)(Dratelio_ope.MRM57_LCH |
                                      Dratelio_ope.MRM57_OPEIN_1)))
                                continue;
                        }
                        else if (i == mrm57_btn_tbl.MRM57_SWOVER)
                        {
                            // Switch-over row: op_flg must have both bits of 0xC0000000; either
                            // bit alone hides it.
                            if (mrm57_btn_info[i].op_inf !=
                               (op_flg & 0xC0000000))
                                continue;
                        }
                    }
                }
                // Reached by every row that passed its test, including all rows with op_inf 0.
                btn_cnt++;
            }
            // Sized exactly to the visible row count; the placing loop writes one slot per visible
            // row and relies on this size.
            mrm57_button = new System.Windows.Forms.Button[btn_cnt];

            /* aplly button */
            msg_func[] mrm57_btn_fnc = { mrm57_Contriller_Click,
               mrm57_LCH_Click,
               mrm57_FIX_Click,
               mrm57_OUT_Click,
               mrm57_AT_Click,
               mrm57_PID1_Click,
               mrm57_PID2_Click,
               mrm57_PID3_Click,
               mrm57_EV1_Click,
               mrm57_EV2_Click,
               mrm57_EV3_Click,
               mrm57_EV4_Click,
               mrm57_MISC_Click,
               mrm57_MISC2_Click,
               mrm57_PROG_Click,
               mrm57_DI_Click,
               mrm57_ANA_Click,
               mrm57_ACT_Click,
               mrm57_RANGE_Click,
               mrm57_CASCADE_Click,
               mrm57_SWOVER_Click};
            // Reset so that it now serves as the write index into mrm57_button, while i keeps
            // indexing both mrm57_btn_info and mrm57_btn_fnc.
            btn_cnt = 0;
            // Count() on an array returns the same value as the Length used in the counting pass.
            for (i = 0; i < mrm57_btn_info.Count(); i++)
            {
                // Same filter as the counting pass, repeated condition for condition; a change to
                // one copy must be made to the other.
                if (mrm57_btn_info[i].op_inf != 0)
                {
                    if ((i != mrm57_btn_tbl.MRM57_LCH)
                     && (i != mrm57_btn_tbl.MRM57_PROG)
                     && (i != 19)
                     && (i != mrm57_btn_tbl.MRM57_SWOVER))
                    {
                        if ((mrm57_btn_info[i].op_inf & op_flg) == 0)
                            continue;
                    }
                    else
                    {
                        if (i == mrm57_btn_tbl.MRM57_LCH)
                        {
                            if (mrm57_btn_info[i].op_inf == ((op_flg &
                              (uint)(Dratelio_ope.MRM57_LCH |
                                     Dratelio_ope.MRM57_OPEIN_1))))
                                continue;
                        }
                        else if (i == mrm57_btn_tbl.MRM57_PROG)
                        {
                            if ((mrm57_btn_info[i].op_inf &
                                (uint)(Dratelio_ope.MRM57_LCH |
                                       Dratelio_ope.MRM57_OPEIN_1)) ==
                                (op_flg &
                                (uint)(Dratelio_ope.MRM57_LCH |
                                       Dratelio_ope.MRM57_OPEIN_1)))
                                continue;
                            if ((mrm57_btn_info[i].op_inf &
                                 (uint)Dratelio_ope.MRM57_PROG_INF) !=
                                (op_flg &
                                 (uint)Dratelio_ope.MRM57_PROG_INF))
                                continue;
                        }
                        else if (i == 19)
                        {
                            if (mrm57_btn_info[i].op_inf !=
                              (op_flg &
                              (uint)(Dratelio_ope.MRM57_LCH |
                                     Dratelio_ope.MRM57_OPEIN_1)))
                                continue;
                        }
                        else if (i == mrm57_btn_tbl.MRM57_SWOVER)
                        {
                            if (mrm57_btn_info[i].op_inf !=
                             (op_flg & 0xC0000000))
                                continue;
                        }
                    }
                }

                // Only rows that passed the filter reach this point, so btn_cnt stays below the
                // array length computed earlier.
                mrm57_button[btn_cnt] = new System.Windows.Forms.Button();
                mrm57_button[btn_cnt].Location = new System.Drawing.Point(x_pos, y_pos);
                // Every button is GROUP_SIZE wide and 23 pixels high; rows are 28 pixels apart,
                // which leaves a 5-pixel vertical gap.
                mrm57_button[btn_cnt].Size = new System.Drawing.Size(GROUP_SIZE, 23);
                mrm57_button[btn_cnt].Text = mrm57_btn_info[i].md_str;
                // The font size comes from the BTN_FONT_SIZE resource. int.Parse throws if that
                // resource is not an integer, and this method does not catch the exception.
                mrm57_button[btn_cnt].Font = new System.Drawing.Font("MS UI Gothic",
                    (float)int.Parse(Properties.Resources.BTN_FONT_SIZE));
                mrm57_button[btn_cnt].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Adding the button to the panel's Controls makes it visible and parents it to the
                // panel.
                splitContainer2.Panel2.Controls.Add(mrm57_button[btn_cnt]);

                // When the masked lock value equals 1, the button is still created and wired but
                // cannot be clicked.
                if (((m_acc_lock & (int)Lock_Mode.LOCK_INTER) == 1))
                {
                    mrm57_button[btn_cnt].Enabled = false;
                }
                // The handler is chosen by the table row i, not by btn_cnt, so mrm57_btn_fnc must
                // list its handlers in the same order as mrm57_btn_info.
                mrm57_button[btn_cnt].Click += new EventHandler(mrm57_btn_fnc[i]);
                // Advance by one button width plus a 1-pixel horizontal gap.
                x_pos += GROUP_SIZE + 1;
                // The wrap test runs after advancing. Once the next left edge would pass 1010,
                // placement restarts at the caller's x, 28 pixels lower.
                if (x_pos > 1010)
                {
                    x_pos = x;
                    y_pos += 28;
                }
                btn_cnt++;
            }
        }

        /// <summary>
        /// Every MRM57 handler follows this shape. The dialog gets this form, ShowDialog blocks
        /// until it closes, and then Para_Rang_Label(string.Empty) is called. Any exception from
        /// either call is swallowed, and using disposes the dialog on every path.
        /// </summary>
        private void mrm57_Contriller_Click(object sender, EventArgs e)
        {
            using (MRM57_Controller sdlg = new MRM57_Controller(this))
            {
                try
                {
                    // Because ShowDialog is modal, the call that follows runs only after the user
                    // has closed the dialog, whatever its result.
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Latch dialog for row 1, offered only when the device lacks the full LCH|OPEIN_1 pair.
        /// </summary>
        private void mrm57_LCH_Click(object sender, EventArgs e)
        {
            using (MRM57_Latch sdlg = new MRM57_Latch(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Wired to row 2, the MSG_SV_SET button.
        /// </summary>
        private void mrm57_FIX_Click(object sender, EventArgs e)
        {
            using (MRM57_SV sdlg = new MRM57_SV(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_OUT_Click(object sender, EventArgs e)
        {
            using (MRM57_OutPut sdlg = new MRM57_OutPut(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the generic ComMode dialog instead of a model-specific form. The com_bit value
        /// describes one switchable bit: read address 260, write address 388, bit value 1, with
        /// on/off captions from resources.
        /// </summary>
        private void mrm57_AT_Click(object sender, EventArgs e)
        {
            // A struct local must be fully assigned before it is passed, so any field added to
            // com_bit would also need a value here.
            com_bit ct;
            ct.com_adr = 260;
            ct.write_adr = 388;
            ct.data_bit = 1;
            ct.title_name = Properties.Resources.MSG_AT;
            ct.on_str = Properties.Resources.MSG_ON;
            ct.off_str = Properties.Resources.MSG_OFF;
            ct.com_cntl = true;
            ct.r_data = 0;
            using (ComMode sdlg = new ComMode(this, ct))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The three PID buttons share MRM57_PID and differ only in the index they pass: 0, 1 or 2.
        /// </summary>
        private void mrm57_PID1_Click(object sender, EventArgs e)
        {
            using (MRM57_PID sdlg = new MRM57_PID(this, 0))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_PID2_Click(object sender, EventArgs e)
        {
            using (MRM57_PID sdlg = new MRM57_PID(this, 1))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_PID3_Click(object sender, EventArgs e)
        {

            using (MRM57_PID sdlg = new MRM57_PID(this, 2))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The four event buttons share MRM57_Event and pass index 0 to 3. Rows 10 and 11 (EV3,
        /// EV4) are listed only when op_flg has bit 0x00000001.
        /// </summary>
        private void mrm57_EV1_Click(object sender, EventArgs e)
        {

            using (MRM57_Event sdlg = new MRM57_Event(this, 0))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_EV2_Click(object sender, EventArgs e)
        {
            using (MRM57_Event sdlg = new MRM57_Event(this, 1))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_EV3_Click(object sender, EventArgs e)
        {
            using (MRM57_Event sdlg = new MRM57_Event(this, 2))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_EV4_Click(object sender, EventArgs e)
        {

            using (MRM57_Event sdlg = new MRM57_Event(this, 3))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Row 12 (MSG_MISC_SET) opens MRM57_Misc2, and row 13 (MSG_MISC2_SET) opens MRM57_Misc.
        /// </summary>
        private void mrm57_MISC_Click(object sender, EventArgs e)
        {
            using (MRM57_Misc2 sdlg = new MRM57_Misc2(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_MISC2_Click(object sender, EventArgs e)
        {

            using (MRM57_Misc sdlg = new MRM57_Misc(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Program dialog; its button exists only when the row passed both its PROG_INF test and
        /// its LCH|OPEIN_1 test.
        /// </summary>
        private void mrm57_PROG_Click(object sender, EventArgs e)
        {
            using (MRM57_PROG sdlg = new MRM57_PROG(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the DI description passed to MRM57_DI: kind 0, the MSG_DI_SET title, and six
        /// labeled inputs. The DI button itself needs bit 0x00080000.
        /// </summary>
        private void mrm57_DI_Click(object sender, EventArgs e)
        {
            dido_info info_table;
            info_table.dido_kind = 0;
            info_table.titile_name = Properties.Resources.MSG_DI_SET;
            info_table.lbl = new lbl_info[6];
            // Captions become MSG_DI followed by 1 through 6, because i + 1 is appended to the
            // resource string.
            for (int i = 0; i < info_table.lbl.Length; i++)
            {
                info_table.lbl[i].lbl_name = Properties.Resources.MSG_DI + (i + 1);
            }
            // The six inputs use consecutive addresses 1408 to 1413, so input k (0-based) maps to
            // 1408 + k.
            info_table.lbl[0].com_top_adr = 1408;
            info_table.lbl[1].com_top_adr = 1409;
            info_table.lbl[2].com_top_adr = 1410;
            info_table.lbl[3].com_top_adr = 1411;
            info_table.lbl[4].com_top_adr = 1412;
            info_table.lbl[5].com_top_adr = 1413;

            using (MRM57_DI sdlg = new MRM57_DI(this, info_table))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Analog-output dialog for row 16, which has op_inf 0 and is always listed.
        /// </summary>
        private void mrm57_ANA_Click(object sender, EventArgs e)
        {
            using (MRM57_AnalogOut sdlg = new MRM57_AnalogOut(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_ACT_Click(object sender, EventArgs e)
        {
            using (MRM57_ACT sdlg = new MRM57_ACT(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void mrm57_CT_Click(object sender, EventArgs e)
        {
            using (SRS10A_CT sdlg = new SRS10A_CT(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Row 18. Index 0 of the bundle carries the Celsius list and scales, and index 1 the
        /// Fahrenheit ones. The entries hold references to these field arrays, not copies, so the
        /// dialog reads the same objects.
        /// </summary>
        private void mrm57_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] mrm57 = new range_set_tbl[2];
            mrm57[0].cmb = mrm57_range_c;
            mrm57[0].mnmx = mrm57_tbl_c;
            mrm57[1].cmb = mrm57_range_f;
            mrm57[1].mnmx = mrm57_tbl_f;
            using (MRM57_Range sdlg = new MRM57_Range(this, mrm57))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The cascade dialog receives the same two-entry range bundle as the range dialog; its
        /// button needs the full LCH|OPEIN_1 pair.
        /// </summary>
        private void mrm57_CASCADE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] mrm57 = new range_set_tbl[2];
            mrm57[0].cmb = mrm57_range_c;
            mrm57[0].mnmx = mrm57_tbl_c;
            mrm57[1].cmb = mrm57_range_f;
            mrm57[1].mnmx = mrm57_tbl_f;
            using (MRM57_Cascade sdlg = new MRM57_Cascade(this, mrm57))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The switch-over dialog also gets the Celsius/Fahrenheit range bundle; its button needs
        /// both bits of 0xC0000000.
        /// </summary>
        private void mrm57_SWOVER_Click(object sender, EventArgs e)
        {
            range_set_tbl[] mrm57 = new range_set_tbl[2];
            mrm57[0].cmb = mrm57_range_c;
            mrm57[0].mnmx = mrm57_tbl_c;
            mrm57[1].cmb = mrm57_range_f;
            mrm57[1].mnmx = mrm57_tbl_f;
            using (MRM57_SwOver sdlg = new MRM57_SwOver(this, mrm57))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills cmb with the MRM57 event types. The dimd_tbl codes 0-18 have fixed captions, and
        /// entries are dropped according to the selected device's option flags before make_cmb is
        /// called.
        /// </summary>
        public void make_MRM57ev_cmb(ref ComboBox cmb,int ed_flg=0)
        {
            {
                // For every entry the code equals the array index, so the index tests below also
                // select by code.
                dimd_tbl[] mrm57_EVT = { 
                new dimd_tbl(0,0,"NON"),
                new dimd_tbl(1,0,"Hd"),
                new dimd_tbl(2,0,"Ld"),
                new dimd_tbl(3,0,"od"),
                new dimd_tbl(4,0,"id"),
                new dimd_tbl(5,0,"HA"),
                new dimd_tbl(6,0,"LA"),
                new dimd_tbl(7,0,"So"),
                new dimd_tbl(8,0,"RUN"),
                new dimd_tbl(9,0,"ROT1"),
                new dimd_tbl(10,0,"COM"),
                new dimd_tbl(11,0,"STEPS"),
                new dimd_tbl(12,0,"PTNS"),
                new dimd_tbl(13,0,"ENDS"),
                new dimd_tbl(14,0,"Hold"),
                new dimd_tbl(15,0,"PROG"),
                new dimd_tbl(16,0,"U_SL"),
                new dimd_tbl(17,0,"D_SL"),
                new dimd_tbl(18,0,"GUA")};

                // Sized for all 19 entries. When some are skipped, the slots after cnt keep their
                // default values, and the whole array is still passed to make_cmb.
                struct_cmbbox[] wnum = new struct_cmbbox[mrm57_EVT.Length];
                short cnt = 0;
                for (int i = 0; i < mrm57_EVT.Length; i++)
                {
                    // Code 9 (ROT1) is left out when the device's MRM57_ROT1 bit is set.
                    if ((i == 9) &&
                        ((m_machine_type[m_sel_index].m_op_flg & (uint)Dratelio_ope.MRM57_ROT1) != 0))
                    {
                        continue;
                    }
                    // Codes 11-18 (STEPS through GUA) need a PROG_INF bit. They are also left out
                    // when the device has the full LCH|OPEIN_1 pair, the same pair that hides the
                    // program button.
                    if (((i >= 11) && (i <= 18))
                      && (((m_machine_type[m_sel_index].m_op_flg & (uint)(Dratelio_ope.MRM57_PROG_INF)) == 0)
                      || ((m_machine_type[m_sel_index].m_op_flg & (uint)(Dratelio_ope.MRM57_LCH | Dratelio_ope.MRM57_OPEIN_1)) == (uint)(Dratelio_ope.MRM57_LCH | Dratelio_ope.MRM57_OPEIN_1))))
                    {
                        continue;
                    }
                    // Kept entries are packed from index 0 in table order.
                    wnum[cnt] = new struct_cmbbox(mrm57_EVT[i].di_md, mrm57_EVT[i].md_str);
                    cnt++;
                }
                make_cmb(ref cmb, wnum);
            }
        }

        /* SR23/FP23 入出力形態（アドレス96）: 2IN1OUTD以上は2ch */
        public readonly short IOMD_1IN1OUT = 0;
        /// <summary>
        /// The IOMD values are the codes 0 to 5 in order. They are readonly instance fields rather
        /// than const, so they cannot serve as case labels in a switch.
        /// </summary>
        public readonly short IOMD_1IN2OUT = 1;
        public readonly short IOMD_2IN1OUTS = 2;
        public readonly short IOMD_2IN2OUTS = 3;
        public readonly short IOMD_2IN1OUTD = 4;
        public readonly short IOMD_2IN2OUT = 5;

        /* SR23 ボタン情報（行の並びは sr23_btn_fnc と同じ） */
        public struct sr23_btn_tbl
        {
            /// <summary>
            /// Row index of the servo entry in sr23_btn_info. It is the only SR23 row tested by
            /// exact match rather than by bit overlap.
            /// </summary>
            public const int SR23_SERVO = 19;

            public string md_str;
            /// <summary>
            /// A value of 0 means the button is always created; otherwise SR23_Button compares
            /// these bits with the device's m_op_flg.
            /// </summary>
            public uint op_inf;

            public sr23_btn_tbl(string str, uint op)
            {
                md_str = str;
                op_inf = op;
            }
        }

        /// <summary>
        /// Twenty rows bound by position to sr23_btn_fnc in SR23_Button, and SR23_SERVO must keep
        /// pointing at the last row. The analog row uses the same OUT1/OUT2 mask bits that
        /// sr23_ANA_Click checks before opening its dialog.
        /// </summary>
        public sr23_btn_tbl[] sr23_btn_info = {
            new sr23_btn_tbl(Properties.Resources.MSG_SV_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_OUT_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_AT_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_STBY_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_PID_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_ZONE_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_EVENT_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_DO + "1-5" + Properties.Resources.MSG_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_DO + "6-13" + Properties.Resources.MSG_SET, 0x00000600),    // DI/DO付き
            new sr23_btn_tbl(Properties.Resources.MSG_MISC_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_MISC2_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_MISC3_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_DI_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_REMSV_SET, (uint)(Dratelio_ope.SR_OPEIN_2 | Dratelio_ope.SR_OUT_show)),
            new sr23_btn_tbl(Properties.Resources.MSG_ANA_SET, (uint)(Dratelio_ope.SR_OUT1_MASK | Dratelio_ope.SR_OUT2_MASK)),
            new sr23_btn_tbl(Properties.Resources.MSG_ACT_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_CT_SET, 0x00030000),                                           // CT付き
            new sr23_btn_tbl(Properties.Resources.MSG_RANGE_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_SQPM_SET, 0),
            new sr23_btn_tbl(Properties.Resources.MSG_SERVO_SET, (uint)(Dratelio_ope.SD24_POT | Dratelio_ope.SR_CHANNEL2))};

        /* SR23/FP23 イベントレベル範囲（モード0～4の最小・最大） */
        public short[,] lvl_sr23mnmx = new short[,] {
            {0, 0},
            {-25000, 25000},
            {-25000, 25000},
            {0, 25000},
            {0, 25000}};

        /* SR23/FP23 入力レンジ（コード、名称）: 71以上はリニア入力 */
        public struct_cmbbox[] sr23_range_c = {
            new struct_cmbbox(1, "B 0-1800C"),
            new struct_cmbbox(2, "R 0-1700C"),
            new struct_cmbbox(3, "S 0-1700C"),
            new struct_cmbbox(4, "K -199.9-400.0C"),
            new struct_cmbbox(5, "K 0.0-800.0C"),
            new struct_cmbbox(6, "K 0-1370C"),
            new struct_cmbbox(7, "E 0.0-700.0C"),
            new struct_cmbbox(8, "J 0.0-600.0C"),
            new struct_cmbbox(9, "T -199.9-400.0C"),
            new struct_cmbbox(10, "N 0-1300C"),
            new struct_cmbbox(31, "Pt100 -200.0-600.0C"),
            new struct_cmbbox(32, "Pt100 -100.0-100.0C"),
            new struct_cmbbox(33, "JPt100 -200.0-500.0C"),
            new struct_cmbbox(71, "0-10mV"),
            new struct_cmbbox(72, "0-100mV"),
            new struct_cmbbox(81, "0-1V"),
            new struct_cmbbox(82, "1-5V"),
            new struct_cmbbox(83, "0-10V"),
            new struct_cmbbox(91, "4-20mA"),
            new struct_cmbbox(92, "0-20mA")};
        /// <summary>
        /// Fahrenheit list with the same 20 codes and order as sr23_range_c. Unlike the MRM57 lists
        /// there is no code 15, so SR23 row indices from row 10 on are one lower than the MRM57
        /// ones for the same sensor.
        /// </summary>
        public struct_cmbbox[] sr23_range_f = {
            new struct_cmbbox(1, "B 0-3300F"),
            new struct_cmbbox(2, "R 0-3100F"),
            new struct_cmbbox(3, "S 0-3100F"),
            new struct_cmbbox(4, "K -300-750F"),
            new struct_cmbbox(5, "K 0-1500F"),
            new struct_cmbbox(6, "K 0-2500F"),
            new struct_cmbbox(7, "E 0-1300F"),
            new struct_cmbbox(8, "J 0-1100F"),
            new struct_cmbbox(9, "T -300-750F"),
            new struct_cmbbox(10, "N 0-2300F"),
            new struct_cmbbox(31, "Pt100 -300.0-1100.0F"),
            new struct_cmbbox(32, "Pt100 -150.0-200.0F"),
            new struct_cmbbox(33, "JPt100 -300.0-900.0F"),
            new struct_cmbbox(71, "0-10mV"),
            new struct_cmbbox(72, "0-100mV"),
            new struct_cmbbox(81, "0-1V"),
            new struct_cmbbox(82, "1-5V"),
            new struct_cmbbox(83, "0-10V"),
            new struct_cmbbox(91, "4-20mA"),
            new struct_cmbbox(92, "0-20mA")};

        /* SR23 レンジごとのスケール（[行,0]既定の小数点、[行,1]小数点なし） */
        public range_tbl[,] sr23_tbl_c = {
            {new range_tbl(0, 1800, 0), new range_tbl(0, 1800, 0)},
            {new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0)},
            {new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0)},
            {new range_tbl(-1999, 4000, 1), new range_tbl(-199, 400, 0)},
            {new range_tbl(0, 8000, 1), new range_tbl(0, 800, 0)},
            {new range_tbl(0, 1370, 0), new range_tbl(0, 1370, 0)},
            {new range_tbl(0, 7000, 1), new range_tbl(0, 700, 0)},
            {new range_tbl(0, 6000, 1), new range_tbl(0, 600, 0)},
            {new range_tbl(-1999, 4000, 1), new range_tbl(-199, 400, 0)},
            {new range_tbl(0, 1300, 0), new range_tbl(0, 1300, 0)},
            {new range_tbl(-2000, 6000, 1), new range_tbl(-200, 600, 0)},
            {new range_tbl(-1000, 1000, 1), new range_tbl(-100, 100, 0)},
            {new range_tbl(-2000, 5000, 1), new range_tbl(-200, 500, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)}};
        /// <summary>
        /// Row i scales the sensor in row i of sr23_range_f. For example, row 10 (Pt100
        /// -300.0-1100.0F) is stored as -3000..11000 with one decimal place, and as -300..1100
        /// without one. sr23_tbl_c has the same 20-row layout.
        /// </summary>
        public range_tbl[,] sr23_tbl_f = {
            {new range_tbl(0, 3300, 0), new range_tbl(0, 3300, 0)},
            {new range_tbl(0, 3100, 0), new range_tbl(0, 3100, 0)},
            {new range_tbl(0, 3100, 0), new range_tbl(0, 3100, 0)},
            {new range_tbl(-300, 750, 0), new range_tbl(-300, 750, 0)},
            {new range_tbl(0, 1500, 0), new range_tbl(0, 1500, 0)},
            {new range_tbl(0, 2500, 0), new range_tbl(0, 2500, 0)},
            {new range_tbl(0, 1300, 0), new range_tbl(0, 1300, 0)},
            {new range_tbl(0, 1100, 0), new range_tbl(0, 1100, 0)},
            {new range_tbl(-300, 750, 0), new range_tbl(-300, 750, 0)},
            {new range_tbl(0, 2300, 0), new range_tbl(0, 2300, 0)},
            {new range_tbl(-3000, 11000, 1), new range_tbl(-300, 1100, 0)},
            {new range_tbl(-1500, 2000, 1), new range_tbl(-150, 200, 0)},
            {new range_tbl(-3000, 9000, 1), new range_tbl(-300, 900, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)},
            {new range_tbl(0, 1000, 1), new range_tbl(0, 1000, 0)}};

        /// <summary>
        /// Same two-pass build as MRM57_Button, applied to the SR23 table: count the visible rows,
        /// allocate sr23_button, then create, place and wire the buttons in table order. Only the
        /// servo row has a rule of its own.
        /// </summary>
        public void SR23_Button(
         int x,
         int y)
        {
            int i;
            int x_pos = x;
            int y_pos = y;
            uint op_flg = m_machine_type[m_sel_index].m_op_flg;
            short btn_cnt = 0;

            /* calc number of button */
            for (i = 0; i < sr23_btn_info.Length; i++)
            {
                // Rows with op_inf 0 are always counted.
                if (sr23_btn_info[i].op_inf != 0)
                {
                    if ((i != sr23_btn_tbl.SR23_SERVO))
                    {
                        // Shown when any option bit overlaps. For example, the CT row (0x00030000)
                        // appears if either of its two bits is set.
                        if ((sr23_btn_info[i].op_inf & op_flg) == 0)
                            continue;
                    }
                    else
                    {
                        // Servo row: the top three bits of op_flg (mask 0xE0000000) must equal
                        // SD24_POT|SR_CHANNEL2 exactly, so an extra or missing bit in that group
                        // hides it.
                        if (sr23_btn_info[i].op_inf !=
                         (op_flg & 0xE0000000))
                            continue;
                    }
                }
                btn_cnt++;
            }
            // Sized by the count; the placing pass must apply the identical filter or it indexes
            // past the array.
            sr23_button = new System.Windows.Forms.Button[btn_cnt];

            /* aplly button */
            msg_func[] sr23_btn_fnc = { 
               sr23_SV_Click,
               sr23_OUT_Click,
               sr23_AT_Click,
               sr23_STBY_Click,
               sr23_PID_Click,
               sr23_ZONE_Click,
               sr23_EV1_Click,
               sr23_DO1_Click,
               sr23_DO2_Click,
               sr23_MISC_Click,
               sr23_MISC2_Click,
               sr23_MISC3_Click,
               sr23_DI_Click,
               sr23_REM_Click,
               sr23_ANA_Click,
               sr23_ACT_Click,
               sr23_CT_Click,
               sr23_RANGE_Click,
               sr23_SQPM_Click,
               sr23_SERVO_Click};

            // Now the write index into sr23_button; i still selects both the table row and its
            // handler.
            btn_cnt = 0;
            for (i = 0; i < sr23_btn_info.Count(); i++)
            {
                // Repeats the counting filter exactly.
                if (sr23_btn_info[i].op_inf != 0)
                {
                    if ((i != sr23_btn_tbl.SR23_SERVO))
                    {
                        if ((sr23_btn_info[i].op_inf & op_flg) == 0)
                            continue;
                    }
                    else
                    {
                        if (sr23_btn_info[i].op_inf !=
                           (op_flg & 0xE0000000))
                            continue;
                    }
                }

                // Size, font, lock handling and wrapping follow the same rules as the MRM57
                // buttons.
                sr23_button[btn_cnt] = new System.Windows.Forms.Button();
                sr23_button[btn_cnt].Location = new System.Drawing.Point(x_pos, y_pos);
                sr23_button[btn_cnt].Size = new System.Drawing.Size(GROUP_SIZE, 23);
                sr23_button[btn_cnt].Text = sr23_btn_info[i].md_str;
                sr23_button[btn_cnt].Font = new System.Drawing.Font("MS UI Gothic",
                    (float)int.Parse(Properties.Resources.BTN_FONT_SIZE));
                sr23_button[btn_cnt].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                splitContainer2.Panel2.Controls.Add(sr23_button[btn_cnt]);

                // When the masked lock value equals 1, the button is disabled but still created
                // and wired.
                if (((m_acc_lock & (int)Lock_Mode.LOCK_INTER) == 1))
                {
                    sr23_button[btn_cnt].Enabled = false;
                }
                // The handler is picked by table row i, so sr23_btn_fnc must stay in the same
                // order as sr23_btn_info.
                sr23_button[btn_cnt].Click += new EventHandler(sr23_btn_fnc[i]);
                x_pos += GROUP_SIZE + 1;
                // Once the next position passes 1010, placement wraps back to the caller's x and
                // moves down 28 pixels.
                if (x_pos > 1010)
                {
                    x_pos = x;
                    y_pos += 28;
                }
                btn_cnt++;
            }
        }

        /// <summary>
        /// The SR23 handlers follow the same pattern as the MRM57 ones: a modal dialog owned by
        /// this form, Para_Rang_Label(string.Empty) after it closes, exceptions swallowed, and the
        /// dialog disposed by using.
        /// </summary>
        private void sr23_SV_Click(object sender, EventArgs e)
        {
            using (SR23_SV sdlg = new SR23_SV(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_OUT_Click(object sender, EventArgs e)
        {
            using (SR23_OutPut sdlg = new SR23_OutPut(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same com_bit description as mrm57_AT_Click: read address 260, write address 388, bit
        /// value 1.
        /// </summary>
        private void sr23_AT_Click(object sender, EventArgs e)
        {
            com_bit ct;
            ct.com_adr = 260;
            ct.write_adr = 388;
            ct.data_bit = 1;
            ct.title_name = Properties.Resources.MSG_AT;
            ct.on_str = Properties.Resources.MSG_ON;
            ct.off_str = Properties.Resources.MSG_OFF;
            ct.com_cntl = true;
            ct.r_data = 0;
            using (ComMode sdlg = new ComMode(this, ct))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Standby toggle through ComMode. It reads address 260 like AT, but writes address 390
        /// with bit value 4.
        /// </summary>
        private void sr23_STBY_Click(object sender, EventArgs e)
        {
            com_bit ct;
            ct.com_adr = 260;
            ct.write_adr = 390;
            ct.data_bit = 4;
            ct.title_name = Properties.Resources.MSG_STBY;
            ct.on_str = Properties.Resources.MSG_ON;
            ct.off_str = Properties.Resources.MSG_OFF;
            ct.com_cntl = true;
            ct.r_data = 0;
            using (ComMode sdlg = new ComMode(this, ct))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A single PID dialog with no index argument, unlike the three MRM57 PID buttons.
        /// </summary>
        private void sr23_PID_Click(object sender, EventArgs e)
        {

            using (SR23_PID sdlg = new SR23_PID(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_ZONE_Click(object sender, EventArgs e)
        {
            using (SR23_Zone sdlg = new SR23_Zone(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// One event dialog serves the whole SR23 event setting.
        /// </summary>
        private void sr23_EV1_Click(object sender, EventArgs e)
        {

            using (SR23_Event sdlg = new SR23_Event(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The digital outputs are split over two buttons: outputs 1-5 are always listed, outputs
        /// 6-13 only with bits 0x00000600.
        /// </summary>
        private void sr23_DO1_Click(object sender, EventArgs e)
        {
            using (SR23_DO1 sdlg = new SR23_DO1(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_DO2_Click(object sender, EventArgs e)
        {

            using (SR23_DO2 sdlg = new SR23_DO2(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rows 9 to 11 open SR23_Misc, SR23_Misc2 and SR23_Misc3 respectively.
        /// </summary>
        private void sr23_MISC_Click(object sender, EventArgs e)
        {
            using (SR23_Misc sdlg = new SR23_Misc(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_MISC2_Click(object sender, EventArgs e)
        {
            using (SR23_Misc2 sdlg = new SR23_Misc2(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_MISC3_Click(object sender, EventArgs e)
        {
            using (SR23_Misc3 sdlg = new SR23_Misc3(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_DI_Click(object sender, EventArgs e)
        {
            using (SR23_DI sdlg = new SR23_DI(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reached only when the device flags share a bit with SR_OPEIN_2|SR_OUT_show; the same
        /// bits gate the REM entry in make_sr23svno_cmb.
        /// </summary>
        private void sr23_REM_Click(object sender, EventArgs e)
        {
            using (SR23_REM sdlg = new SR23_REM(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Passes the device's OUT1/OUT2 setting bits to SR23_AnalogOut. It returns without opening
        /// anything when no analog mask bit is present.
        /// </summary>
        private void sr23_ANA_Click(object sender, EventArgs e)
        {
            ushort ope = 0;
            // The ushort cast cuts the mask to 16 bits, so only the low-word mask bits of m_op_flg
            // take part in this test.
            if ((m_machine_type[m_sel_index].m_op_flg &
               (ushort)(Dratelio_ope.SR_OUT1_MASK | Dratelio_ope.SR_OUT2_MASK)) != 0)
            {
                // ope keeps only the OUT1_SET and OUT2_SET bits of the flags, truncated to 16
                // bits.
                ope = (ushort)(m_machine_type[m_sel_index].m_op_flg &
                   (ushort)(SR23_AnalogOut.AnalogSetting.OUT1_SET |
                   SR23_AnalogOut.AnalogSetting.OUT2_SET));
            }
            else
            {
                // With no analog output, neither the dialog nor Para_Rang_Label runs.
                return;
            }
            using (SR23_AnalogOut sdlg = new SR23_AnalogOut(this, ope))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        private void sr23_ACT_Click(object sender, EventArgs e)
        {
            using (SR23_ACT sdlg = new SR23_ACT(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// CT settings open SR90_CT; row 16 is listed only with a bit from 0x00030000.
        /// </summary>
        private void sr23_CT_Click(object sender, EventArgs e)
        {
            using (SR90_CT sdlg = new SR90_CT(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Row 17. Index 0 carries the Celsius list and scales, and index 1 the Fahrenheit ones, as
        /// references to the SR23 fields.
        /// </summary>
        private void sr23_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] sr23 = new range_set_tbl[2];
            sr23[0].cmb = sr23_range_c;
            sr23[0].mnmx = sr23_tbl_c;
            sr23[1].cmb = sr23_range_f;
            sr23[1].mnmx = sr23_tbl_f;
            using (SR23_Range sdlg = new SR23_Range(this, sr23))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Row 18 opens SD24_SqPm and is always listed.
        /// </summary>
        private void sr23_SQPM_Click(object sender, EventArgs e)
        {
            using (SD24_SqPm sdlg = new SD24_SqPm(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Servo dialog, reachable only when the top three flag bits equal SD24_POT|SR_CHANNEL2.
        /// </summary>
        private void sr23_SERVO_Click(object sender, System.EventArgs e)
        {
            using (SR23_Servo sdlg = new SR23_Servo(this))
            {
                try
                {
                    sdlg.ShowDialog();
                    Para_Rang_Label(string.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills cmb with SV numbers and, optionally, REM. Codes 0-9 carry the captions 1 to 10,
        /// and code 10 is REM.
        /// </summary>
        public void make_sr23svno_cmb(ref ComboBox cmb, bool rem_flg = false)
        {
            {
                anacmd_tbl[] ana_sv = { 
                 new anacmd_tbl(0,0,"1"),
                 new anacmd_tbl(1,0,"2"),
                 new anacmd_tbl(2,0,"3"),
                 new anacmd_tbl(3,0,"4"),
                 new anacmd_tbl(4,0,"5"),
                 new anacmd_tbl(5,0,"6"),
                 new anacmd_tbl(6,0,"7"),
                 new anacmd_tbl(7,0,"8"),
                 new anacmd_tbl(8,0,"9"),
                 new anacmd_tbl(9,0,"10"),
                 new anacmd_tbl(10,(uint)(Dratelio_ope.SR_OPEIN_2 | Dratelio_ope.SR_OUT_show), "REM")};
          
                // Full-length buffer. When REM is left out, the last slot stays default and is
                // still passed to make_cmb.
                struct_cmbbox[] wnum = new struct_cmbbox[ana_sv.Length];
                short cnt = 0;
                for (int i = 0; i < ana_sv.Length; i++)
                {
                    // An entry is kept when it has no option bits or shares a bit with the device
                    // flags; index 10 additionally needs rem_flg. So REM appears only when rem_flg
                    // is true and SR_OPEIN_2 or SR_OUT_show is present.
                    if (((ana_sv[i].op_inf == 0) ||
                        ((ana_sv[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0)) &&
                        ((i != 10) || (rem_flg == true)))
                    {
                        wnum[cnt] = new struct_cmbbox(ana_sv[i].di_md, ana_sv[i].md_str);
                        cnt++;
                    }
                }
                make_cmb(ref cmb, wnum);
            }
        }

        /// <summary>
        /// Fills cmb with analog-output sources. PV, SV, dEV and OUT1 are always listed, while the
        /// channel-2, OUT2 and Posi entries depend on the top three bits of the device flags.
        /// </summary>
        public void make_sr23ana_cmb(ref ComboBox cmb)
        {
            {

                // Codes 0-8 equal the array index, which the index tests below rely on.
                anacmd_tbl[] ana_cmb = { 
                   new anacmd_tbl(0, 0, "PV"),
                   new anacmd_tbl(1, 0, "SV"),
                   new anacmd_tbl(2, 0, "dEV"),
                   new anacmd_tbl(3, 0, "OUT1"),
                   new anacmd_tbl(4, 0xE0000000, "CH2_PV"),
                   new anacmd_tbl(5, 0xE0000000, "CH2_SV"),
                   new anacmd_tbl(6, 0xE0000000, "CH2_dEV"),
                   new anacmd_tbl(7, 0xE0000000, "OUT2"),
                   new anacmd_tbl(8, 0xE0000000, "Posi")};

                // Full-length buffer; skipped entries leave default values at the tail, and these
                // are passed along too.
                struct_cmbbox[] wnum = new struct_cmbbox[ana_cmb.Length];
                short cnt = 0;
                for (int i = 0; i < ana_cmb.Length; i++)
                {
                    // Entries with op_inf 0 go straight to the output.
                    if (ana_cmb[i].op_inf != 0)
                    {
                        // With none of the top three bits set, every entry from code 4 on is
                        // dropped.
                        if ((ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == 0)
                        {
                            continue;
                        }
                        // Because op_inf is 0xE0000000 for codes 4-8, op_inf & m_op_flg is just
                        // the device's top three bits. Each branch compares that value with an
                        // exact combination.
                        if ((4 <= i) && (i <= 6))
                        {
                            // CH2_PV, CH2_SV and CH2_dEV need the group to be exactly SR_CHANNEL2
                            // or exactly SR_CHANNEL2_OUT2.
                            if (((ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != (uint)(Dratelio_ope.SR_CHANNEL2)) &&
                                ((ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != (uint)(Dratelio_ope.SR_CHANNEL2_OUT2)))
                            {
                                continue;
                            }
                        }
                        else if (i == 7)
                        {
                            // OUT1だけ //
                            if ((ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0x20000000 &&
                            // CH2あり、OUT1&OUT2 //
                                (ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != (uint)(Dratelio_ope.SR_ANA2_OUT1_OUT2) &&
                            // CH2あり、OUT2 //
                                (ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != (uint)(Dratelio_ope.SR_CHANNEL2_OUT2))
                            {
                                continue;
                            }
                        }
                        else if (i == 8)
                        {
                            // Posi needs exactly SD24_POT|SR_CHANNEL2, the same combination that
                            // shows the servo button.
                            if ((ana_cmb[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != (uint)(Dratelio_ope.SD24_POT | Dratelio_ope.SR_CHANNEL2))
                            {
                                continue;
                            }

                        }
                    }
                    // Kept entries are packed from index 0 in table order.
                    wnum[cnt] = new struct_cmbbox(ana_cmb[i].di_md, ana_cmb[i].md_str);
                    cnt++;
                }
                make_cmb(ref cmb, wnum);
            }
        }

        /// <summary>
        /// Replaces min and max with a symmetric pair from -span to +span, where span is max - min
        /// capped at 15000. Example: min -200, max 600 gives a span of 800, so min becomes -800 and
        /// max 800. For min 0, max 25000 the span of 25000 is capped to 15000, giving
        /// -15000..15000.
        /// </summary>
        public void sr23_abs(ref short min, ref short max)
        {
            // Computed in float, so a span such as 50000 from -25000..25000 is held without
            // wrapping until the cap is applied.
            float tmp = (float)max - (float)min;

            // Only the upper bound is capped. If max is below min, the span is negative and
            // uncapped, so min comes out positive and max negative.
            if (tmp > 15000)
            {
                tmp = 15000;
            }
            min = (short)(tmp * -1);
            max = (short)(tmp);
        }
    }
}
