/*
 * Edits the EV1–EV3 and DO1–DO13 values of one pattern. Load copies each ptn_form value into its
 * text box, then enables only the boxes whose mode in prog_form passes evdo_disp_check, and
 * disables the grp_dio and grp_do groups when prog_form.m_op_flg lacks the matching option bit.
 * While the dialog is open, Enter on a box shows its allowed range through
 * parent_form.Para_Rang_Label. Leave parses the text, runs it through ev_Lvl_chk or do_Lvl_chk,
 * writes it back and clears the label. OK copies all sixteen boxes back into ptn_form. Every
 * text/value conversion in the form passes the same argument 99.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_Ptn_Event : BaseSetForm
    {
	    /// <summary>
	    /// Source of ev_mode, do_mode, sc_l, sc_h, m_op_flg and the OP_DIO/OP_DO masks; only the
	    /// three-argument constructor sets it, yet Load and every Enter/Leave handler dereference
	    /// it.
	    /// </summary>
	    FP23_PROG prog_form;
	    /// <summary>
	    /// Pattern whose ptn_ev1..3 and ptn_do1..13 fields are read in Load and overwritten in
	    /// btn_ok_Click; like prog_form, it is set only by the three-argument constructor.
	    /// </summary>
	    FP23_Pattern ptn_form;
        /// <summary>
        /// Indexed by the low byte of an ev_mode/do_mode entry; the hint methods index it only for
        /// codes 0–6, so every index stays inside its seven entries, e.g. code 5 selects "PV Hi".
        /// </summary>
        String[] evcmb_str = { "None", "DEV Hi", "DEV Low", "DEV Out", "DEV In", "PV Hi", "PV Low" };

        /// <summary>
        /// Builds the controls only; prog_form and ptn_form stay null, so Load would fail if the
        /// form were shown from this constructor.
        /// </summary>
        public FP23_Ptn_Event()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores both forms before InitializeComponent, which wires the Load handler that reads
        /// them.
        /// </summary>
        public FP23_Ptn_Event(Priroza fm, FP23_PROG pm, FP23_Pattern ptn)
	        : base(fm)
        {
            prog_form = pm;
            ptn_form = ptn;

            InitializeComponent();
        }
        /// <summary>
        /// Returns 1 when the mode's high byte equals the selected machine type's m_sub minus one
        /// and the low byte is a trigger code 1–6, else 0; e.g. mode 0x0103 with m_sub 2 gives id 1
        /// and trg 3, so 1, while 0x0100 gives trg 0 ("None") and 0.
        /// </summary>
        int evdo_disp_check(int flg, int inx)
        {
            short id;
            short trg;
            short data;

            // flg 0 reads the EV table; any other flg reads the DO table, with inx as the
            // zero-based channel.
            if (flg == 0) // EV
                data = prog_form.ev_mode[inx];
            else
                data = prog_form.do_mode[inx];

            // The high byte holds the id compared against m_sub-1; the low byte holds the trigger
            // code that also indexes evcmb_str.
            id = (short)(data >> 8);
            trg = (short)(data & 0xff);

	        if ( id == parent_form.m_machine_type[parent_form.m_sel_index].m_sub-1 &&
			    trg >=1 && trg <= 6 )
				return 1;

	        return 0;
        }
        /// <summary>
        /// Values are filled before enabling is decided, so disabled boxes still show their stored
        /// values.
        /// </summary>
        private void FP23_Ptn_Event_Load(object sender, EventArgs e)
        {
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

            // Each box is checked against its own mode entry, at index box number minus one, for
            // example txt_do13 against do_mode[12].
            if (evdo_disp_check(0, 0) != 0)
                txt_ev1.Enabled = true;
            else
                txt_ev1.Enabled = false;
            if (evdo_disp_check(0, 1) != 0)
                txt_ev2.Enabled = true;
            else
                txt_ev2.Enabled = false;
            if (evdo_disp_check(0, 2) != 0)
                txt_ev3.Enabled = true;
            else
                txt_ev3.Enabled = false;
            if (evdo_disp_check(1, 0) != 0)
                txt_do1.Enabled = true;
            else
                txt_do1.Enabled = false;
            if (evdo_disp_check(1, 1) != 0)
                txt_do2.Enabled = true;
            else
                txt_do2.Enabled = false;
            if (evdo_disp_check(1, 2) != 0)
                txt_do3.Enabled = true;
            else
                txt_do3.Enabled = false;
            if (evdo_disp_check(1, 3) != 0)
                txt_do4.Enabled = true;
            else
                txt_do4.Enabled = false;
            if (evdo_disp_check(1, 4) != 0)
                txt_do5.Enabled = true;
            else
                txt_do5.Enabled = false;
            if (evdo_disp_check(1, 5) != 0)
                txt_do6.Enabled = true;
            else
                txt_do6.Enabled = false;
            if (evdo_disp_check(1, 6) != 0)
                txt_do7.Enabled = true;
            else
                txt_do7.Enabled = false;
            if (evdo_disp_check(1, 7) != 0)
                txt_do8.Enabled = true;
            else
                txt_do8.Enabled = false;
            if (evdo_disp_check(1, 8) != 0)
                txt_do9.Enabled = true;
            else
                txt_do9.Enabled = false;
            if (evdo_disp_check(1, 9) != 0)
                txt_do10.Enabled = true;
            else
                txt_do10.Enabled = false;
            if (evdo_disp_check(1, 10) != 0)
                txt_do11.Enabled = true;
            else
                txt_do11.Enabled = false;
            if (evdo_disp_check(1, 11) != 0)
                txt_do12.Enabled = true;
            else
                txt_do12.Enabled = false;
            if (evdo_disp_check(1, 12) != 0)
                txt_do13.Enabled = true;
            else
                txt_do13.Enabled = false;
	        // Runs after the per-box checks; a disabled group also disables its child boxes,
	        // whatever their own Enabled was set to. grp_dio holds txt_do6–do9 and grp_do holds
	        // txt_do10–do13; groupBox1 and groupBox2 are never disabled here.
	        if ((prog_form.m_op_flg & prog_form.OP_DIO) != prog_form.OP_DIO)
		        grp_dio.Enabled = false;
	        if ((prog_form.m_op_flg & prog_form.OP_DO) != prog_form.OP_DO)
		        grp_do.Enabled = false;
        }

        /// <summary>
        /// Writes every box back, disabled ones included, with a short cast and no range check;
        /// values are limited only when a box loses focus. The dialog closes through the button's
        /// DialogResult of OK.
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
        /// Modes 0–4 are checked against row mode of parent_form.lvl_sr23mnmx, where column 0 is
        /// the low bound and column 1 the high. Modes 5 and 6 use the program scale sc_l..sc_h. Any
        /// higher code leaves vol untouched.
        /// </summary>
        public void ev_Lvl_chk(int ev_inx, ref int vol)
        {
            short low_lvl;
            short hi_lvl;
            // Masking with 0xff drops the id byte, so only the trigger code chooses the limits.
            short ev_mode = (short)(prog_form.ev_mode[ev_inx] & 0xff);

            if (ev_mode < 5)
            {
                // Code 0 ("None") also goes through row 0 of the limit table.
                parent_form.vol_check(ref vol, parent_form.lvl_sr23mnmx[ev_mode, 0], parent_form.lvl_sr23mnmx[ev_mode, 1]);
            }
            else if (ev_mode < 7) /* PV01L, PV02L */
            {
                low_lvl = prog_form.sc_l;
                hi_lvl = prog_form.sc_h;
                parent_form.vol_check(ref vol, low_lvl, hi_lvl);
            }
        }
        /// <summary>
        /// Same rule as ev_Lvl_chk, applied to do_mode for the thirteen DO channels.
        /// </summary>
        public void do_Lvl_chk(int do_inx, ref int vol)
        {
            short low_lvl;
            short hi_lvl;
            short do_mode = (short)(prog_form.do_mode[do_inx] & 0xff);

            if (do_mode < 5)
            {
                parent_form.vol_check(ref vol, parent_form.lvl_sr23mnmx[do_mode, 0], parent_form.lvl_sr23mnmx[do_mode, 1]);
            }
            else if (do_mode < 7) /* PV01L, PV02L */
            {
                low_lvl = prog_form.sc_l;
                hi_lvl = prog_form.sc_h;
                parent_form.vol_check(ref vol, low_lvl, hi_lvl);
            }
        }
        /// <summary>
        /// Builds the range hint for one EV box; e.g. ev_inx 1 with code 5, sc_l 0 and sc_h 1000
        /// gives "E2PV Hi (0 - 1000 Unit)", with no space between the number and the mode text. A
        /// code of 7 or more sets no label, so earlier text stays.
        /// </summary>
        private void ev_hint(int ev_inx)
        {
            int sc_low = (int)prog_form.sc_l;
            int sc_hi = (int)prog_form.sc_h;
            short ev_mode = (short)(prog_form.ev_mode[ev_inx] & 0xff);

            if (ev_mode < 5)
                parent_form.Para_Rang_Label("E" + (ev_inx+1).ToString() + evcmb_str[ev_mode] + " ("
                    + parent_form.lvl_sr23mnmx[ev_mode, 0] + " - " + parent_form.lvl_sr23mnmx[ev_mode, 1] + " Unit)");
            else if (ev_mode < 7) /* PV01L, PV02L */
                parent_form.Para_Rang_Label("E" + (ev_inx+1).ToString() + evcmb_str[ev_mode] + " ("
                    + sc_low.ToString() + " - " + sc_hi.ToString() + " Unit)");
	    }
        /// <summary>
        /// Same label format as ev_hint with a "DO" prefix, e.g. do_inx 0 gives "DO1...".
        /// </summary>
        private void do_hint(int do_inx)
        {
            int sc_low = (int)prog_form.sc_l;
            int sc_hi = (int)prog_form.sc_h;
            short do_mode = (short)(prog_form.do_mode[do_inx] & 0xff);

            if (do_mode < 5)
                parent_form.Para_Rang_Label("DO" + (do_inx+1).ToString() + evcmb_str[do_mode] + " ("
                    + parent_form.lvl_sr23mnmx[do_mode, 0] + " - " + parent_form.lvl_sr23mnmx[do_mode, 1] + " Unit)");
            else if (do_mode < 7) /* PV01L, PV02L */
                parent_form.Para_Rang_Label("DO" + (do_inx + 1).ToString() + evcmb_str[do_mode] + " ("
                    + sc_low.ToString() + " - " + sc_hi.ToString() + " Unit)");
        }

        /// <summary>
        /// The check runs before the write-back, so the box shows the value after vol_check, and
        /// the hint set on Enter is cleared last.
        /// </summary>
        private void txt_ev1_Leave(object sender, EventArgs e)
        {
            int vol=0;

            vol = (int)parent_form.vol_change(txt_ev1.Text, 99);
            ev_Lvl_chk(0, ref vol);
            txt_ev1.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// The EV index passed here must match the one used in the Leave handler, so hint and check
        /// use the same mode.
        /// </summary>
        private void txt_ev1_Enter(object sender, EventArgs e)
        {
            ev_hint(0);
        }

        /// <summary>
        /// Same parse, check, redisplay and clear sequence for EV2, using ev_mode[1].
        /// </summary>
        private void txt_ev2_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = (int)parent_form.vol_change(txt_ev2.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_ev3.Text, 99);
            ev_Lvl_chk(2, ref vol);
            txt_ev3.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_ev3_Enter(object sender, EventArgs e)
        {
            ev_hint(2);
        }

        /// <summary>
        /// DO handlers follow the EV pattern, but call do_Lvl_chk and do_hint with index box number
        /// minus one.
        /// </summary>
        private void txt_do1_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = (int)parent_form.vol_change(txt_do1.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do2.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do3.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do4.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do5.Text, 99);
            do_Lvl_chk(4, ref vol);
            txt_do5.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do5_Enter(object sender, EventArgs e)
        {
            do_hint(4);
        }

        /// <summary>
        /// txt_do6 through txt_do9 sit in grp_dio, so they get focus only when OP_DIO is set and
        /// their own mode check passed in Load.
        /// </summary>
        private void txt_do6_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = (int)parent_form.vol_change(txt_do6.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do7.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do8.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do9.Text, 99);
            do_Lvl_chk(8, ref vol);
            txt_do9.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do9_Enter(object sender, EventArgs e)
        {
            do_hint(8);
        }

        /// <summary>
        /// txt_do10 through txt_do13 sit in grp_do and depend on the OP_DO bit in the same way.
        /// </summary>
        private void txt_do10_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = (int)parent_form.vol_change(txt_do10.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do11.Text, 99);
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

            vol = (int)parent_form.vol_change(txt_do12.Text, 99);
            do_Lvl_chk(11, ref vol);
            txt_do12.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_do12_Enter(object sender, EventArgs e)
        {
            do_hint(11);
        }

        private void txt_do13_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = (int)parent_form.vol_change(txt_do13.Text, 99);
            do_Lvl_chk(12, ref vol);
            txt_do13.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// txt_do13 maps to index 12, the highest do_mode entry this form reads.
        /// </summary>
        private void txt_do13_Enter(object sender, EventArgs e)
        {
            do_hint(12);
        }
    }
}
