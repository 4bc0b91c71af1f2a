/*
 * Edits ten digital-input settings of a device. Each setting is one register holding a channel
 * index in its high byte and an input mode in its low byte. Reading fetches the option flags, the
 * I/O form, the input registers and bit 0 of register 260. FP23_DI_Load fills the combos from
 * di_ch and di_mode, then applies masks that let certain modes of DI2, DI5 and DI8 take over the
 * inputs after them, then disables whatever the model or that bit rules out. OK copies the
 * selections back and calls ComExec(1, true); Writing repacks each register that no mode has
 * claimed.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_DI : SR23_Form
    {
        /// <summary>
        /// One register address per input, DI1 to DI10 in order. Index i here pairs with index i of
        /// di_mode and di_ch, and Writing relies on that pairing.
        /// </summary>
        short[] di_adr = { 1408, 1409, 1410, 1411, 1412, 1413, 1414, 1415, 1416, 1417 };
        /// <summary>
        /// Input mode per input, taken from the low byte of its register. The mask methods and
        /// Writing compare these values against the modes that claim later inputs.
        /// </summary>
        short[] di_mode = new short[10];
        /// <summary>
        /// Channel index per input, taken from the high byte of its register. It is also the
        /// SelectedIndex of the matching cmb_ch combo, which has three items.
        /// </summary>
        short[] di_ch = new short[10];

        /// <summary>
        /// Set from bit 0 of register 260 in Reading and never cleared in this class. While it is
        /// true, FP23_DI_Load disables every input group and Writing sends nothing.
        /// </summary>
        private bool exe_flg;
        public FP23_DI()
        {
            InitializeComponent();
        }
        public FP23_DI(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        public override void Reading()
        {
            byte fino;
            short[] wk = new short[10];

            // Any non-zero result stops Reading and leaves the remaining fields at their earlier
            // values; on first use the arrays are still all zero. The option word is kept as
            // ushort so its bits are tested unchanged against OP_DIO.
            if (Read_data(95, ref wk[0], 0, true, false, false, 1) != 0) return;
            m_op_flg = (ushort)wk[0];

            // 入出力形態
            if (Read_data(96, ref io_mode, 0, true, false, false, 1) != 0) return;

            // The loop below treats fino as the last index of wk to decode. A value of 3 covers
            // DI1 to DI4; 9, used when the OP_DIO option is present, covers all ten consecutive
            // registers.
            fino = 3;
            if ((m_op_flg & OP_DIO) == OP_DIO) fino += 6;

            if (Read_data(di_adr[0], ref wk[0], fino, true, false, false, 1) != 0) return;

            for (int i = 0; i <= fino; i++)
            {
                // Splits each word into two bytes: for example, 0x0205 gives channel 2 and mode 5.
                // Writing rebuilds the word the same way.
                di_ch[i] = (short)(wk[i] >> 8);
                di_mode[i] = (short)(wk[i] & 0xFF);
            }

            //排他処理
            if (Read_data(260, ref wk[0], 0, true, false, false, 1) != 0) return;
            // This bit gates editing; see the last step of FP23_DI_Load and the check at the top
            // of Writing.
            if ((wk[0] & 0x01) != 0) exe_flg = true;
        }

        public override void Writing()
        {
            short writedata = 0;
            if (exe_flg == false)
            {
                for (int i = 0; i < 10; i++)
                {
                    // Without OP_DIO, only DI1 to DI4 are written, matching the four registers
                    // Reading decoded.
                    if ((i >= 4) && ((m_op_flg & OP_DIO) != OP_DIO)) break;

                    // These rules must match the masks in di2_chenge_mask, di5_chenge_mask and
                    // di8_chenge_mask. DI2 mode 12 claims no input, mode 13 claims DI3 and mode
                    // 14 claims DI3 and DI4.
                    if (i == 2 && di_mode[1] == 13) continue;
                    if ((i == 2 || i == 3) && di_mode[1] == 14) continue;
                    // DI5 modes 8 to 11 claim a growing run of the inputs after DI5: mode 8 claims
                    // DI6, 9 adds DI7, 10 adds DI8 and 11 adds DI9. For example, di_mode[4] = 10
                    // skips i = 5, 6 and 7 and still writes DI9 and DI10.
                    if (i == 5 && di_mode[4] == 8) continue;
                    if ((i == 5 || i == 6) && di_mode[4] == 9) continue;
                    if ((i == 5 || i == 6 || i == 7) && di_mode[4] == 10) continue;
                    if ((i == 5 || i == 6 || i == 7 || i == 8) && di_mode[4] == 11) continue;
                    // DI8 mode 9 claims DI9 and DI10, the last two indexes, so the loop can stop
                    // outright. Mode 8 claims only DI9.
                    if (i > 7 && di_mode[7] == 9) break;
                    if (i == 8 && di_mode[7] == 8) continue;

                    // Channel goes in the high byte and mode in the low byte: channel 1 with mode
                    // 5 gives 0x0105, which is 261. A failed write ends Writing, so any later
                    // registers stay unwritten.
                    writedata = (short)((di_ch[i] << 8) | di_mode[i]);
                    if (Write_data(di_adr[i], writedata, true, false) != 0) return;
                }
            }
        }
        private void FP23_DI_Load(object sender, EventArgs e)
        {
            //通信開始
            ComExec(0, true);

            // The second argument is the input's index, 0 for DI1 through 9 for DI10. The lists
            // are built before the SelectedValue assignments below, because a SelectedValue can
            // only select an item that is already in the list.
            make_FP23di_cmb(ref cmb_di1, 0);
            make_FP23di_cmb(ref cmb_di2, 1);
            make_FP23di_cmb(ref cmb_di3, 2);
            make_FP23di_cmb(ref cmb_di4, 3);

            make_FP23di_cmb(ref cmb_di5, 4);
            make_FP23di_cmb(ref cmb_di6, 5);
            make_FP23di_cmb(ref cmb_di7, 6);
            make_FP23di_cmb(ref cmb_di8, 7);
            make_FP23di_cmb(ref cmb_di9, 8);
            make_FP23di_cmb(ref cmb_di10, 9);

            //初期値
            cmb_ch1.SelectedIndex = di_ch[0];
            // Each SelectedIndex assignment raises that combo's SelectedIndexChanged handler. The
            // handler rewrites di_ch with the same value and sets the paired mode combo's Enabled
            // through channel_check. A stored channel outside 0 to 2 makes the assignment throw.
            cmb_ch2.SelectedIndex = di_ch[1];
            cmb_ch3.SelectedIndex = di_ch[2];
            cmb_ch4.SelectedIndex = di_ch[3];
            // Assigning SelectedValue does not raise SelectionChangeCommitted, so the masks are
            // not triggered here and are called explicitly further down.
            cmb_di1.SelectedValue = di_mode[0];
            cmb_di2.SelectedValue = di_mode[1];
            cmb_di3.SelectedValue = di_mode[2];
            cmb_di4.SelectedValue = di_mode[3];

            cmb_ch5.SelectedIndex = di_ch[4];
            cmb_ch6.SelectedIndex = di_ch[5];
            cmb_ch7.SelectedIndex = di_ch[6];
            cmb_ch8.SelectedIndex = di_ch[7];
            cmb_ch9.SelectedIndex = di_ch[8];
            cmb_ch10.SelectedIndex = di_ch[9];


            cmb_di5.SelectedValue = di_mode[4];
            cmb_di6.SelectedValue = di_mode[5];
            cmb_di7.SelectedValue = di_mode[6];
            cmb_di8.SelectedValue = di_mode[7];
            cmb_di9.SelectedValue = di_mode[8];
            cmb_di10.SelectedValue = di_mode[9];

            //コンボマスク処理
            di8_chenge_mask(di_mode[7]);
            // The masks run after every selection is made, so their Enabled settings override
            // those the channel handlers just set. di5_chenge_mask runs after di8_chenge_mask, so
            // in DI5 modes 10 and 11 its settings for DI9 and DI10 win. di_mode[4] already equals
            // the value passed in here, so the pre_di branches in di5_chenge_mask do not run.
            di5_chenge_mask(di_mode[4]);
            di2_chenge_mask(di_mode[1]);

            //DIO無し機種(DI5～DI10使用不可)
            if ((OP_DIO & m_op_flg) != OP_DIO)
            {
                // Disabling the whole groups after the masks overrides anything the masks enabled
                // for DI5 to DI10.
                grp_di5.Enabled = false;
                grp_di6.Enabled = false;
                grp_di7.Enabled = false;
                grp_di8.Enabled = false;
                grp_di9.Enabled = false;
                grp_di10.Enabled = false;
            }

            //入出力形態チャンネル番号変更不可
            if (io_mode < parent_form.IOMD_2IN1OUTD)
            {
                // Below IOMD_2IN1OUTD the channel pickers are only hidden. Their values stay in
                // di_ch and Writing still sends them.
                lbl_ch1.Hide();
                cmb_ch1.Hide();
                lbl_ch2.Hide();
                cmb_ch2.Hide();

                lbl_ch3.Hide();
                cmb_ch3.Hide();
                lbl_ch4.Hide();
                cmb_ch4.Hide();
                lbl_ch5.Hide();
                cmb_ch5.Hide();

                lbl_ch6.Hide();
                cmb_ch6.Hide();
                lbl_ch7.Hide();
                cmb_ch7.Hide();
                lbl_ch8.Hide();
                cmb_ch8.Hide();
                lbl_ch9.Hide();
                cmb_ch9.Hide();
                lbl_ch10.Hide();
                cmb_ch10.Hide();
            }

            //試運転中
            if (exe_flg == true)
            {
                // This step comes last so that no earlier step can re-enable a group while bit 0
                // of register 260 is set.
                grp_di1.Enabled = false;
                grp_di2.Enabled = false;
                grp_di3.Enabled = false;
                grp_di4.Enabled = false;
                grp_di5.Enabled = false;
                grp_di6.Enabled = false;
                grp_di7.Enabled = false;
                grp_di8.Enabled = false;
                grp_di9.Enabled = false;
                grp_di10.Enabled = false;
            }
        }

        /// <summary>
        /// btn_ok carries DialogResult.OK, so the dialog closes once this handler returns.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Every selection is copied back, including those of disabled or hidden combos. Inputs
            // claimed by a mode therefore carry the channel and DIMD_NOP mode the masks assigned.
            di_ch[0] = (short)cmb_ch1.SelectedIndex;
            di_ch[1] = (short)cmb_ch2.SelectedIndex;
            di_ch[2] = (short)cmb_ch3.SelectedIndex;
            di_ch[3] = (short)cmb_ch4.SelectedIndex;
            // SelectedValue is unboxed straight to short. Each mode combo must therefore have a
            // selection whose value is a boxed short, or the cast throws.
            di_mode[0] = (short)cmb_di1.SelectedValue;
            di_mode[1] = (short)cmb_di2.SelectedValue;
            di_mode[2] = (short)cmb_di3.SelectedValue;
            di_mode[3] = (short)cmb_di4.SelectedValue;

            di_ch[4] = (short)cmb_ch5.SelectedIndex;
            di_ch[5] = (short)cmb_ch6.SelectedIndex;
            di_ch[6] = (short)cmb_ch7.SelectedIndex;
            di_ch[7] = (short)cmb_ch8.SelectedIndex;
            di_ch[8] = (short)cmb_ch9.SelectedIndex;
            di_ch[9] = (short)cmb_ch10.SelectedIndex;
            di_mode[4] = (short)cmb_di5.SelectedValue;
            di_mode[5] = (short)cmb_di6.SelectedValue;            
            di_mode[6] = (short)cmb_di7.SelectedValue;
            di_mode[7] = (short)cmb_di8.SelectedValue;
            di_mode[8] = (short)cmb_di9.SelectedValue;
            di_mode[9] = (short)cmb_di10.SelectedValue;

            //通信開始
            ComExec(1, true);
        }

		/// <summary>
		/// Accepts a channel index that is 2 or that equals m_sub of the selected machine type
		/// minus one. For example, with m_sub 1, indexes 0 and 2 pass and 1 fails. Callers use the
		/// result only to enable or disable a mode combo.
		/// </summary>
		private bool channel_check(short ch)
		{
			if ( ch == 2 ) return (true);	// 外部ＳＶは有効？
			else
			{
				if ( ch == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub-1) ) return (true);	// 親機番号？
			}
			return (false);
		}

        /// <summary>
        /// Each channel handler keeps di_ch in step at once, because the mask methods read di_ch
        /// when they re-enable mode combos. The handler also runs when code assigns SelectedIndex,
        /// including the channel copies the masks make.
        /// </summary>
        private void cmb_ch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[0] = (short)cmb_ch1.SelectedIndex;
            cmb_di1.Enabled = channel_check(di_ch[0]);
        }

        private void cmb_ch2_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[1] = (short)cmb_ch2.SelectedIndex;
            cmb_di2.Enabled = channel_check(di_ch[1]);
        }

        private void cmb_ch3_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[2] = (short)cmb_ch3.SelectedIndex;
            cmb_di3.Enabled = channel_check(di_ch[2]);
        }

        private void cmb_ch4_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[3] = (short)cmb_ch4.SelectedIndex;
            cmb_di4.Enabled = channel_check(di_ch[3]);            
        }
       
        private void cmb_ch5_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[4] = (short)cmb_ch5.SelectedIndex;
            cmb_di5.Enabled = channel_check(di_ch[4]);
        }

        private void cmb_ch6_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[5] = (short)cmb_ch6.SelectedIndex;
            cmb_di6.Enabled = channel_check(di_ch[5]);
        }

        private void cmb_ch7_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[6] = (short)cmb_ch7.SelectedIndex;
            cmb_di7.Enabled = channel_check(di_ch[6]);
        }

        private void cmb_ch8_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[7] = (short)cmb_ch8.SelectedIndex;
            cmb_di8.Enabled = channel_check(di_ch[7]);
        }

        private void cmb_ch9_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[8] = (short)cmb_ch9.SelectedIndex;
            cmb_di9.Enabled = channel_check(di_ch[8]);
        }

        private void cmb_ch10_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch[9] = (short)cmb_ch10.SelectedIndex;
            cmb_di10.Enabled = channel_check(di_ch[9]);
        }


        /// <summary>
        /// DI2 mode 13 claims DI3 and mode 14 claims DI3 and DI4. Each claimed input gets DI2's
        /// channel and DIMD_NOP, and both of its combos are locked. Mode 12, like any mode outside
        /// 12 to 14, leaves DI3 and DI4 free, with each mode combo enabled only where channel_check
        /// accepts the stored channel.
        /// </summary>
        private void di2_chenge_mask(short vol)
        {
            di_mode[1] = vol;
            if (di_mode[1] >= 12 && di_mode[1] <= 14)
            {
                if (di_mode[1] == 14)
                {
                    // The channel is copied before the combos are disabled. The assignment fires
                    // cmb_ch3_SelectedIndexChanged, which sets cmb_di3.Enabled again, so the
                    // reverse order could leave cmb_di3 enabled.
                    cmb_ch3.SelectedIndex = cmb_ch2.SelectedIndex;
                    cmb_di3.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch3.Enabled = false;
                    cmb_di3.Enabled = false;

                    cmb_ch4.SelectedIndex = cmb_ch2.SelectedIndex;
                    cmb_di4.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch4.Enabled = false;
                    cmb_di4.Enabled = false;
                }
                if (di_mode[1] == 13)
                {
                    cmb_ch3.SelectedIndex = cmb_ch2.SelectedIndex;
                    cmb_di3.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch3.Enabled = false;
                    cmb_di3.Enabled = false;

                    cmb_ch4.Enabled = true;
                    cmb_di4.Enabled = true;
                    cmb_di4.Enabled = channel_check(di_ch[3]);
                }
                if (di_mode[1] == 12)
				{
					cmb_ch3.Enabled = true;
					cmb_di3.Enabled = true;
					cmb_ch4.Enabled = true;
					cmb_di4.Enabled = true;
					cmb_di3.Enabled = channel_check(di_ch[2]);
					cmb_di4.Enabled = channel_check(di_ch[3]);
				}

				return;
            }
            cmb_ch4.Enabled = true;
            cmb_di4.Enabled = true;
            cmb_ch3.Enabled = true;
            cmb_di3.Enabled = true;
            cmb_di3.Enabled = channel_check(di_ch[2]);
            cmb_di4.Enabled = channel_check(di_ch[3]);
        }

        /// <summary>
        /// Raised only when the user commits a choice, so the mask is not re-run by the
        /// SelectedValue assignments in FP23_DI_Load.
        /// </summary>
        private void cmb_di2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short vol = 0;
            vol = (short)cmb_di2.SelectedValue;
            di2_chenge_mask(vol);
        }


        /// <summary>
        /// Modes 8 to 11 claim DI6 through DI9 in a growing run, giving each claimed input DI5's
        /// channel and DIMD_NOP; this is the same rule Writing uses to skip registers. pre_di holds
        /// the mode from before this call. When stepping down from 10 or 11 to 9 or 8, it lets the
        /// method re-enable only the inputs the old mode locked that the new mode frees.
        /// </summary>
        private void di5_chenge_mask(short vol)
        {
            short pre_di= di_mode[4];
            di_mode[4] = vol;
            if(di_mode[4] >= 8 &&
               di_mode[4] <= 11)
            {
                if (di_mode[4] == 11)
                {
                    cmb_ch10.Enabled = true;
                    cmb_di10.Enabled = true;
                    // Mode 11 leaves DI10 free, so DI10's combos are enabled here even if DI8's
                    // mask had locked them.
                    cmb_ch9.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di9.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch9.Enabled = false;
                    cmb_di9.Enabled = false;

                    cmb_ch8.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di8.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch8.Enabled = false;
                    cmb_di8.Enabled = false;

                    cmb_ch7.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di7.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch7.Enabled = false;
                    cmb_di7.Enabled = false;

                    cmb_ch6.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di6.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch6.Enabled = false;
                    cmb_di6.Enabled = false;

                    cmb_di10.Enabled = channel_check(di_ch[9]);
                }
                if (di_mode[4] == 10)
                {
                    cmb_ch10.Enabled = true;
                    cmb_di10.Enabled = true;
                    cmb_ch9.Enabled = true;
                    cmb_di9.Enabled = true;

                    cmb_ch8.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di8.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch8.Enabled = false;
                    cmb_di8.Enabled = false;

                    cmb_ch7.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di7.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch7.Enabled = false;
                    cmb_di7.Enabled = false;

                    cmb_ch6.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di6.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch6.Enabled = false;
                    cmb_di6.Enabled = false;

                    cmb_di10.Enabled = channel_check(di_ch[9]);
                    cmb_di9.Enabled = channel_check(di_ch[8]);
                }
                if (di_mode[4] == 9)
                {
                    // Going from 11 to 9 frees DI8 and DI9; going from 10 to 9 frees only DI8.
                    // Earlier modes of 8, or outside 8 to 11, locked neither of them in this
                    // method, so nothing needs releasing.
                    if (pre_di == 11)
                    {
                        cmb_ch9.Enabled = true;
                        cmb_di9.Enabled = true;
                        cmb_ch8.Enabled = true;
                        cmb_di8.Enabled = true;

                        cmb_di9.Enabled = channel_check(di_ch[8]);
                        cmb_di8.Enabled = channel_check(di_ch[7]);
                    }
                    if (pre_di == 10)
                    {
                        cmb_ch8.Enabled = true;
                        cmb_di8.Enabled = true;
                        cmb_di8.Enabled = channel_check(di_ch[7]);
                    }

                    cmb_ch7.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di7.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch7.Enabled = false;
                    cmb_di7.Enabled = false;

                    cmb_ch6.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di6.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch6.Enabled = false;
                    cmb_di6.Enabled = false;
                }
                if (di_mode[4] == 8)
                {
                    if (pre_di == 11)
                    {
                        cmb_ch9.Enabled = true;
                        cmb_di9.Enabled = true;
                        cmb_ch8.Enabled = true;
                        cmb_di8.Enabled = true;

                        cmb_di9.Enabled = channel_check(di_ch[8]);
                        cmb_di8.Enabled = channel_check(di_ch[7]);
                    }
                    if (pre_di == 10)
                    {
                        cmb_ch8.Enabled = true;
                        cmb_di8.Enabled = true;
                        cmb_di8.Enabled = channel_check(di_ch[7]);
                    }

                    // Mode 8 frees DI7 in every case, which also covers a step down from 9.
                    cmb_ch7.Enabled = true;
                    cmb_di7.Enabled = true;
                    cmb_ch6.SelectedIndex = cmb_ch5.SelectedIndex;
                    cmb_di6.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch6.Enabled = false;
                    cmb_di6.Enabled = false;

                    cmb_di7.Enabled = channel_check(di_ch[6]);
                }

                return ;
            }

            // Any mode outside 8 to 11 frees DI6 to DI9 and leaves DI10 as it is.
            cmb_ch9.Enabled = true;
            cmb_di9.Enabled = true;
            cmb_ch8.Enabled = true;
            cmb_di8.Enabled = true;
            cmb_ch7.Enabled = true;
            cmb_di7.Enabled = true;
            cmb_ch6.Enabled = true;
            cmb_di6.Enabled = true;

            cmb_di9.Enabled = channel_check(di_ch[8]);
            cmb_di8.Enabled = channel_check(di_ch[7]);
            cmb_di7.Enabled = channel_check(di_ch[6]);
            cmb_di6.Enabled = channel_check(di_ch[5]);
        }

        private void cmb_di5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short vol = 0;
            vol = (short)cmb_di5.SelectedValue;
            di5_chenge_mask(vol);
        }

        /// <summary>
        /// Mode 9 claims DI9 and DI10 and mode 8 claims only DI9; each claimed input takes DI8's
        /// channel and DIMD_NOP. Any other mode frees both inputs, enabling their mode combos only
        /// for channels channel_check accepts.
        /// </summary>
        private void di8_chenge_mask(short vol)
        {
            di_mode[7] = vol;
            if (di_mode[7] >= 8 &&
                di_mode[7] <= 9)
            {
                if (di_mode[7] == 9)
                {
                    // The channel is copied before the locks are set, because the copy fires the
                    // channel handler, which would otherwise re-enable the mode combo.
                    cmb_ch10.SelectedIndex = cmb_ch8.SelectedIndex;
                    cmb_di10.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch10.Enabled = false;
                    cmb_di10.Enabled = false;

                    cmb_ch9.SelectedIndex = cmb_ch8.SelectedIndex;
                    cmb_di9.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch9.Enabled = false;
                    cmb_di9.Enabled = false;
                }
                if (di_mode[7] == 8)
                {
                    cmb_ch10.Enabled = true;
                    cmb_di10.Enabled = true;
                    cmb_ch9.SelectedIndex = cmb_ch8.SelectedIndex;
                    cmb_di9.SelectedValue = DI_FPMODE.DIMD_NOP;
                    cmb_ch9.Enabled = false;
                    cmb_di9.Enabled = false;

                    cmb_di10.Enabled = channel_check(di_ch[9]);
                }
                return;
            }
            cmb_ch10.Enabled = true;
            cmb_di10.Enabled = true;
            cmb_ch9.Enabled = true;
            cmb_di9.Enabled = true;

            cmb_di10.Enabled = channel_check(di_ch[9]);
            cmb_di9.Enabled = channel_check(di_ch[8]);
        }

        /// <summary>
        /// Only user choices reach this handler. When di5_chenge_mask sets DI8 to DIMD_NOP in code,
        /// di8_chenge_mask is not re-run and di_mode[7] keeps its earlier value until OK reads the
        /// combos.
        /// </summary>
        private void cmb_di8_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short vol = 0;
            vol = (short)cmb_di8.SelectedValue;
            di8_chenge_mask(vol);
        }
    }
}
