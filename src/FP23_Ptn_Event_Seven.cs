/*
 * Edits the event and digital-output values of one pattern in a fixed dialog with three event
 * boxes and thirteen output boxes. On load each value is copied from the pattern form into its box
 * through parent_form.text_change. A box is enabled only when the matching mode word of the
 * program form names the current sub-unit and a stage from 1 to 6. Entering a box shows its
 * allowed range on the parent form; leaving it parses, limits and reformats the text, then clears
 * that label. OK parses all sixteen boxes back into the pattern form; Cancel writes nothing, since
 * no other path here changes the pattern form.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_Ptn_Event_Seven : BaseSetForm
    {
        /// <summary>
        /// Source of the ev_mode and do_mode words, the scale range sc_l to sc_h, and the option
        /// flags in m_op_flg; this class only reads from it.
        /// </summary>
        private FP23_PROG prog_form;
        /// <summary>
        /// Holds the sixteen pattern values: Load reads them and btn_ok_Click writes them back.
        /// </summary>
        private FP23_Pattern_Seven ptn_form;
        /// <summary>
        /// Mode names indexed by the low byte of a mode word; the hint methods index it only after
        /// checking the mode is below 7, which keeps the lookup inside these seven entries.
        /// </summary>
        private string[] evcmb_str = { "None", "DEV Hi", "DEV Low", "DEV Out", "DEV In", "PV Hi", "PV Low" };

        /// <summary>
        /// Leaves prog_form and ptn_form null and calls the parameterless BaseSetForm constructor.
        /// </summary>
        public FP23_Ptn_Event_Seven()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the program and pattern forms; fm is handed to the BaseSetForm constructor. Load
        /// runs only when the form is shown, so both fields are set before anything reads them.
        /// </summary>
        public FP23_Ptn_Event_Seven(Priroza fm, FP23_PROG pm, FP23_Pattern_Seven ptn)
            : base(fm)
        {
            prog_form = pm;
            ptn_form = ptn;
            InitializeComponent();
        }

        /// <summary>
        /// Decides whether one box is editable. A flg of 0 reads ev_mode; any other flg reads
        /// do_mode, both at index inx. The high byte must equal m_sub - 1 of the selected machine
        /// type, and the low byte must be from 1 to 6. Example: a mode word of 0x0103 gives dio 1
        /// and stage 3, so the box is enabled only when m_sub is 2; 0x0100 fails because stage 0 is
        /// out of range.
        /// </summary>
        bool evdo_disp_check(int flg, int inx)
        {
            short dio = 0;
            short stage = 0;
            short mode = 0;

            if (flg == 0)
            {
                mode = prog_form.ev_mode[inx];
            }
            else
            {
                mode = prog_form.do_mode[inx];
            }
            dio = (short)(mode >> 8);
            stage = (short)(mode & 0xff);

            if (dio == parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)
            {
                if (stage >= 1 && stage <= 6)
                {
                    return true;
                }
            }
            return false;
        }

        private void FP23_Ptn_Event_Seven_Load(object sender, EventArgs e)
        {
            // Every text_change and vol_change call in this class passes 99 as the second
            // argument, so display and parsing use the same setting.
            txt_ev1.Text = parent_form.text_change(ptn_form.ptn_ev1, 99);
            txt_ev2.Text = parent_form.text_change(ptn_form.ptn_ev2, 99);
            txt_ev3.Text = parent_form.text_change(ptn_form.ptn_ev3, 99);
            txt_do1.Text = parent_form.text_change(ptn_form.ptn_do1, 99);
            txt_do2.Text = parent_form.text_change(ptn_form.ptn_do2, 99);
            txt_do3.Text = parent_form.text_change(ptn_form.ptn_do3, 99);
            txt_do4.Text = parent_form.text_change(ptn_form.ptn_do4, 99);
            txt_do5.Text = parent_form.text_change(ptn_form.ptn_do5, 99);
            txt_do6.Text = parent_form.text_change(ptn_form.ptn_do6, 99);
            txt_do7.Text = parent_form.text_change(ptn_form.ptn_do7, 99);
            txt_do8.Text = parent_form.text_change(ptn_form.ptn_do8, 99);
            txt_do9.Text = parent_form.text_change(ptn_form.ptn_do9, 99);
            txt_do10.Text = parent_form.text_change(ptn_form.ptn_do10, 99);
            txt_do11.Text = parent_form.text_change(ptn_form.ptn_do11, 99);
            txt_do12.Text = parent_form.text_change(ptn_form.ptn_do12, 99);
            txt_do13.Text = parent_form.text_change(ptn_form.ptn_do13, 99);
            // Event boxes use flg 0 with indices 0 to 2, output boxes flg 1 with indices 0 to 12;
            // each index is one less than the number in the box name.
            if (evdo_disp_check(0, 0)) txt_ev1.Enabled = true; else txt_ev1.Enabled = false;
            if (evdo_disp_check(0, 1)) txt_ev2.Enabled = true; else txt_ev2.Enabled = false;
            if (evdo_disp_check(0, 2)) txt_ev3.Enabled = true; else txt_ev3.Enabled = false;
            if (evdo_disp_check(1, 0)) txt_do1.Enabled = true; else txt_do1.Enabled = false;
            if (evdo_disp_check(1, 1)) txt_do2.Enabled = true; else txt_do2.Enabled = false;
            if (evdo_disp_check(1, 2)) txt_do3.Enabled = true; else txt_do3.Enabled = false;
            if (evdo_disp_check(1, 3)) txt_do4.Enabled = true; else txt_do4.Enabled = false;
            if (evdo_disp_check(1, 4)) txt_do5.Enabled = true; else txt_do5.Enabled = false;
            if (evdo_disp_check(1, 5)) txt_do6.Enabled = true; else txt_do6.Enabled = false;
            if (evdo_disp_check(1, 6)) txt_do7.Enabled = true; else txt_do7.Enabled = false;
            if (evdo_disp_check(1, 7)) txt_do8.Enabled = true; else txt_do8.Enabled = false;
            if (evdo_disp_check(1, 8)) txt_do9.Enabled = true; else txt_do9.Enabled = false;
            if (evdo_disp_check(1, 9)) txt_do10.Enabled = true; else txt_do10.Enabled = false;
            if (evdo_disp_check(1, 10)) txt_do11.Enabled = true; else txt_do11.Enabled = false;
            if (evdo_disp_check(1, 11)) txt_do12.Enabled = true; else txt_do12.Enabled = false;
            if (evdo_disp_check(1, 12)) txt_do13.Enabled = true; else txt_do13.Enabled = false;
            // Disabling a GroupBox disables every child, so this overrides the per-field checks
            // above for txt_do6 to txt_do9 when the OP_DIO bit is clear.
            if ((prog_form.m_op_flg & prog_form.OP_DIO) != prog_form.OP_DIO)
            {
                grp_dio.Enabled = false;
            }
            // When the OP_DO bit is clear, this disables txt_do10 to txt_do13 in the same way.
            if ((prog_form.m_op_flg & prog_form.OP_DO) != prog_form.OP_DO)
            {
                grp_do.Enabled = false;
            }
        }

        /// <summary>
        /// The OK button's DialogResult closes the dialog after this runs. Every box is parsed,
        /// disabled ones included; their text is still what Load put there. No limit is applied
        /// here; the typed values were limited by the Leave handlers when focus moved away.
        /// vol_change returns int, narrowed to short for the pattern fields.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            ptn_form.ptn_ev1 = (short)parent_form.vol_change(txt_ev1.Text, 99);
            ptn_form.ptn_ev2 = (short)parent_form.vol_change(txt_ev2.Text, 99);
            ptn_form.ptn_ev3 = (short)parent_form.vol_change(txt_ev3.Text, 99);
            ptn_form.ptn_do1 = (short)parent_form.vol_change(txt_do1.Text, 99);
            ptn_form.ptn_do2 = (short)parent_form.vol_change(txt_do2.Text, 99);
            ptn_form.ptn_do3 = (short)parent_form.vol_change(txt_do3.Text, 99);
            ptn_form.ptn_do4 = (short)parent_form.vol_change(txt_do4.Text, 99);
            ptn_form.ptn_do5 = (short)parent_form.vol_change(txt_do5.Text, 99);
            ptn_form.ptn_do6 = (short)parent_form.vol_change(txt_do6.Text, 99);
            ptn_form.ptn_do7 = (short)parent_form.vol_change(txt_do7.Text, 99);
            ptn_form.ptn_do8 = (short)parent_form.vol_change(txt_do8.Text, 99);
            ptn_form.ptn_do9 = (short)parent_form.vol_change(txt_do9.Text, 99);
            ptn_form.ptn_do10 = (short)parent_form.vol_change(txt_do10.Text, 99);
            ptn_form.ptn_do11 = (short)parent_form.vol_change(txt_do11.Text, 99);
            ptn_form.ptn_do12 = (short)parent_form.vol_change(txt_do12.Text, 99);
            ptn_form.ptn_do13 = (short)parent_form.vol_change(txt_do13.Text, 99);
        }

        /// <summary>
        /// Clamps vol in place to the range for this event's mode. Modes 0 to 4 take their limits
        /// from row mode of lvl_sr23mnmx. Modes 5 and 6 use the scale range sc_l to sc_h. Any other
        /// mode leaves vol unchanged. Only the low byte of the mode word is used as the index.
        /// </summary>
        public void ev_Lvl_chk(int ev_inx, ref int vol)
        {
            // Example: an ev_mode of 0x0105 masks to 5 and takes the scale-range branch.
            short mode = (short)(prog_form.ev_mode[ev_inx] & 0xff);
            if (mode < 5)
            {
                parent_form.vol_check(ref vol, parent_form.lvl_sr23mnmx[mode, 0], parent_form.lvl_sr23mnmx[mode, 1]);
            }
            else if (mode < 7)
            {
                parent_form.vol_check(ref vol, prog_form.sc_l, prog_form.sc_h);
            }
        }

        /// <summary>
        /// Same split as ev_Lvl_chk, but reading do_mode. Example: a do_mode of 0x0002 gives mode
        /// 2, so vol is limited to lvl_sr23mnmx[2, 0] to lvl_sr23mnmx[2, 1]; a low byte of 7 or
        /// more, such as in 0x0009, leaves vol as typed.
        /// </summary>
        public void do_Lvl_chk(int do_inx, ref int vol)
        {
            short mode = (short)(prog_form.do_mode[do_inx] & 0xff);
            if (mode < 5)
            {
                parent_form.vol_check(ref vol, parent_form.lvl_sr23mnmx[mode, 0], parent_form.lvl_sr23mnmx[mode, 1]);
            }
            else if (mode < 7)
            {
                parent_form.vol_check(ref vol, prog_form.sc_l, prog_form.sc_h);
            }
        }

        /// <summary>
        /// Shows the range for event ev_inx on the parent form's range label, with the same mode
        /// split as ev_Lvl_chk so the hint matches the check. Example: ev_inx 1 with mode 5 gives
        /// "E2PV Hi (" followed by sc_l, " - ", sc_h and " Unit)"; no space separates the number
        /// from the mode name. Modes of 7 or more set nothing, leaving the label as it was.
        /// </summary>
        private void ev_hint(int ev_inx)
        {
            short pvl = prog_form.sc_l;
            short pvh = prog_form.sc_h;
            short mode = (short)(prog_form.ev_mode[ev_inx] & 0xff);

            if (mode < 5)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1).ToString() + evcmb_str[mode] + " (" + parent_form.lvl_sr23mnmx[mode, 0] + " - " + parent_form.lvl_sr23mnmx[mode, 1] + " Unit)");
            }
            else if (mode < 7)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1).ToString() + evcmb_str[mode] + " (" + pvl.ToString() + " - " + pvh.ToString() + " Unit)");
            }
        }

        /// <summary>
        /// Output version of ev_hint: it reads do_mode and uses a "DO" prefix. Example: do_inx 12
        /// with mode 1 gives "DO13DEV Hi" followed by row 1 of lvl_sr23mnmx as the range.
        /// </summary>
        private void do_hint(int do_inx)
        {
            short pvl = prog_form.sc_l;
            short pvh = prog_form.sc_h;
            short mode = (short)(prog_form.do_mode[do_inx] & 0xff);

            if (mode < 5)
            {
                parent_form.Para_Rang_Label("DO" + (do_inx + 1).ToString() + evcmb_str[mode] + " (" + parent_form.lvl_sr23mnmx[mode, 0] + " - " + parent_form.lvl_sr23mnmx[mode, 1] + " Unit)");
            }
            else if (mode < 7)
            {
                parent_form.Para_Rang_Label("DO" + (do_inx + 1).ToString() + evcmb_str[mode] + " (" + pvl.ToString() + " - " + pvh.ToString() + " Unit)");
            }
        }

        /// <summary>
        /// Each Leave handler follows the same steps. It parses the text, passes the value through
        /// the range check for this box's mode and writes it back in display form, so the box shows
        /// the checked value. It then blanks the range label set by the matching Enter handler.
        /// </summary>
        private void txt_ev1_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_ev1.Text, 99);
            ev_Lvl_chk(0, ref vol);
            txt_ev1.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Shows the hint for event index 0 while this box has focus; txt_ev1_Leave clears it
        /// again.
        /// </summary>
        private void txt_ev1_Enter(object sender, EventArgs e)
        {
            ev_hint(0);
        }

        private void txt_ev2_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_ev2.Text, 99);
            ev_Lvl_chk(1, ref vol);
            txt_ev2.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_ev2_Enter(object sender, EventArgs e)
        {
            ev_hint(1);
        }

        private void txt_ev3_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_ev3.Text, 99);
            ev_Lvl_chk(2, ref vol);
            txt_ev3.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_ev3_Enter(object sender, EventArgs e)
        {
            ev_hint(2);
        }

        /// <summary>
        /// Output boxes repeat the event steps with do_Lvl_chk; txt_do1 maps to output index 0.
        /// </summary>
        private void txt_do1_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do1.Text, 99);
            do_Lvl_chk(0, ref vol);
            txt_do1.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do1_Enter(object sender, EventArgs e)
        {
            do_hint(0);
        }

        private void txt_do2_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do2.Text, 99);
            do_Lvl_chk(1, ref vol);
            txt_do2.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do2_Enter(object sender, EventArgs e)
        {
            do_hint(1);
        }

        private void txt_do3_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do3.Text, 99);
            do_Lvl_chk(2, ref vol);
            txt_do3.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do3_Enter(object sender, EventArgs e)
        {
            do_hint(2);
        }

        private void txt_do4_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do4.Text, 99);
            do_Lvl_chk(3, ref vol);
            txt_do4.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do4_Enter(object sender, EventArgs e)
        {
            do_hint(3);
        }

        private void txt_do5_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do5.Text, 99);
            do_Lvl_chk(4, ref vol);
            txt_do5.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do5_Enter(object sender, EventArgs e)
        {
            do_hint(4);
        }

        /// <summary>
        /// txt_do6 to txt_do9 sit in grp_dio; when Load disables that group they cannot take focus,
        /// so these Enter and Leave handlers do not run.
        /// </summary>
        private void txt_do6_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do6.Text, 99);
            do_Lvl_chk(5, ref vol);
            txt_do6.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do6_Enter(object sender, EventArgs e)
        {
            do_hint(5);
        }

        private void txt_do7_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do7.Text, 99);
            do_Lvl_chk(6, ref vol);
            txt_do7.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do7_Enter(object sender, EventArgs e)
        {
            do_hint(6);
        }

        private void txt_do8_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do8.Text, 99);
            do_Lvl_chk(7, ref vol);
            txt_do8.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do8_Enter(object sender, EventArgs e)
        {
            do_hint(7);
        }

        private void txt_do9_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do9.Text, 99);
            do_Lvl_chk(8, ref vol);
            txt_do9.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do9_Enter(object sender, EventArgs e)
        {
            do_hint(8);
        }

        /// <summary>
        /// txt_do10 to txt_do13 sit in grp_do, so the OP_DO flag check in Load decides whether
        /// these handlers can run at all.
        /// </summary>
        private void txt_do10_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do10.Text, 99);
            do_Lvl_chk(9, ref vol);
            txt_do10.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do10_Enter(object sender, EventArgs e)
        {
            do_hint(9);
        }

        private void txt_do11_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do11.Text, 99);
            do_Lvl_chk(10, ref vol);
            txt_do11.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do11_Enter(object sender, EventArgs e)
        {
            do_hint(10);
        }

        private void txt_do12_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do12.Text, 99);
            do_Lvl_chk(11, ref vol);
            txt_do12.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do12_Enter(object sender, EventArgs e)
        {
            do_hint(11);
        }

        /// <summary>
        /// Index 12 is the highest do_mode index this dialog reads or checks.
        /// </summary>
        private void txt_do13_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_do13.Text, 99);
            do_Lvl_chk(12, ref vol);
            txt_do13.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do13_Enter(object sender, EventArgs e)
        {
            do_hint(12);
        }
    }
}
