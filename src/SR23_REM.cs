/*
 * Dialog that reads a block of REM settings with Read_data, lets the user edit them, and writes
 * them back. Reading fills the rem_ fields, the scale bounds sc_l and sc_h, and two status flags.
 * Load copies the fields into the controls and decides which controls are editable. OK copies the
 * controls back and calls ComExec(1, true). Each Leave handler parses, range-checks and reformats
 * one text box, while the mode and sequence combos enable or disable dependent controls as their
 * selection changes.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR23_REM : SR23_Form
    {
        /// <summary>
        /// These hold device words 788 to 794 in that order (l, h, b, f, t, pid, md). Reading fills
        /// them in one block read, and Writing puts them back one address at a time.
        /// </summary>
        short rem_l, rem_h, rem_b, rem_f, rem_t, rem_pid, rem_md;
        /// <summary>
        /// rem_rto, rem_sq and rem_lc sit at 799, 802 and 803. pv_m stays 0 unless the run-state
        /// read sets it.
        /// </summary>
        short rem_rto, rem_sq, rem_lc, pv_m;
        /// <summary>
        /// Holds the top three bits of the selected machine's m_op_flg. The values 0x80000000 and
        /// 0xa0000000 gate the run-state logic in Reading, Writing and Load.
        /// </summary>
        uint op_type;
        /// <summary>
        /// exe_flg is bit 0 of word 260 and blocks all editing and writing. run_flg is bit 2 of the
        /// same word, is checked only for the two gated op_type values, and lets L and H be edited
        /// and written.
        /// </summary>
        bool exe_flg, run_flg;

        public SR23_REM()
        {
            InitializeComponent();
        }

        public SR23_REM(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] rdata = new short[10];

            if (Read_data(95, ref rdata[0], 0, true, false, false, 1) != 0) return;
            m_op_flg = (ushort)rdata[0];
            if (Read_data(96, ref io_mode, 0, true, false, false, 1) != 0) return;
            if (io_mode >= parent_form.IOMD_2IN1OUTD)
            {
                if (Read_data_sub(273, ref range1, 0, 1) != 0) return;
                if (Read_data_sub(273, ref range2, 0, 2) != 0) return;
            }

            if (op_type == 0x80000000 || op_type == 0xa0000000)
            {
                if (Read_data(260, ref rdata[0], 0, true, false, false, 1) != 0) return;
                if ((rdata[0] & 0x0004) == 0x0004) run_flg = true;
                if (run_flg)
                {
                    // Word 1806 is read between writing 1 and then 0 to word 2457. If the read in
                    // between fails, the method returns with 2457 still holding 1.
                    if (Write_data(2457, 1, true, false) != 0) return;
                    if (Read_data(1806, ref pv_m, 0, false, false, false, 1) != 0) return;
                    if (Write_data(2457, 0, true, false) != 0) return;
                }
            }
            // The scale bounds come from 276, or from 1800 when that read fails; Reading stops
            // only if both reads fail.
            if (Read_data(276, ref rdata[0], 1, false, false, false, 1) != 0)
                if (Read_data(1800, ref rdata[0], 1, true, false, false, 1) != 0) return;
            sc_l = rdata[0];
            sc_h = rdata[1];
            // When pv_m is 3, the bounds go through sr23_abs before they limit the L and H boxes.
            if (pv_m == 3) parent_form.sr23_abs(ref sc_l, ref sc_h);
            if (Read_data(778, ref rdata[0], 1, true, false, false, 1) != 0) return;
            sv_l = rdata[0];
            sv_h = rdata[1];

            // Count 6 yields seven words here, rdata[0] to rdata[6], as the assignments below use.
            if (Read_data(788, ref rdata[0], 6, true, false, false, 1) != 0) return;
            rem_l = rdata[0];
            rem_h = rdata[1];
            rem_b = rdata[2];
            rem_f = rdata[3];
            rem_t = rdata[4];
            rem_pid = rdata[5];
            rem_md = rdata[6];
            // Words 799 to 803 are read, but 800 and 801 (rdata[1] and rdata[2]) are not kept.
            if (Read_data(799, ref rdata[0], 4, true, false, false, 1) != 0) return;
            rem_rto = rdata[0];
            rem_sq = rdata[3];
            rem_lc = rdata[4];
            if (Read_data(260, ref rdata[0], 0, true, false, false, 1) != 0) return;
            if ((rdata[0] & 0x0001) != 0) exe_flg = true;
        }

        public override void Writing()
        {
            short mod1;

            // Nothing is written while exe_flg is set or while the OP_REM bit is clear in
            // m_op_flg.
            if (exe_flg) return;
            if ((m_op_flg & OP_REM) == 0) return;
            if (Write_data(794, rem_md, true, false) != 0) return;
            // The mode is written first. If its channel does not apply to this machine's m_sub,
            // that is the only write; for example, rem_md 2 (channel 2) with m_sub 1.
            mod1 = rem_md_channel();
            if (mod1 != 3 && mod1 != parent_form.m_machine_type[parent_form.m_sel_index].m_sub) return;
            // For the two gated op_type values, L and H are written only when run_flg is set,
            // matching Load, which otherwise disables those boxes.
            if (op_type == 0x80000000 || op_type == 0xa0000000)
            {
                if (run_flg)
                {
                    if (Write_data(788, rem_l, true, false) != 0) return;
                    if (Write_data(789, rem_h, true, false) != 0) return;
                }
            }
            else
            {
                if (Write_data(788, rem_l, true, false) != 0) return;
                if (Write_data(789, rem_h, true, false) != 0) return;
            }
            if (Write_data(790, rem_b, true, false) != 0) return;
            if (Write_data(791, rem_f, true, false) != 0) return;
            if (Write_data(792, rem_t, true, false) != 0) return;
            if (Write_data(793, rem_pid, true, false) != 0) return;
            if (Write_data(799, rem_rto, true, false) != 0) return;
            if (Write_data(802, rem_sq, true, false) != 0) return;
            // rem_lc is written only when the sequence combo is on its second item, the same state
            // in which its box is enabled.
            if (rem_sq == 1)
            {
                Write_data(803, rem_lc, true, false);
            }
        }
         
        private void SR23_REM_Load(object sender, EventArgs e)
        {
            short rem_mod;

            // Reading and Writing branch on op_type, so it is set before ComExec(0, true).
            op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000;
            ComExec(0, true);
            make_remmd_cmb(ref cmb_remmd);
            for (int i = 0; i < 10; i++)
            {
                cmb_pid.Items.Add((i + 1).ToString());
            }
            cmb_remmd.SelectedValue = rem_md;
            cmb_trac.SelectedIndex = rem_t;
            // cmb_pid holds the items 1 to 10, so rem_pid 1 maps to index 0.
            cmb_pid.SelectedIndex = rem_pid - 1;
            txt_remb.Text = parent_form.text_change(rem_b, 99);
            txt_remf.Text = parent_form.text_change(rem_f, 0);
            txt_reml.Text = parent_form.text_change(rem_l, 99);
            txt_remh.Text = parent_form.text_change(rem_h, 99);
            // Each field uses the same second argument here with text_change as it does with
            // vol_change in btn_ok_Click and in its Leave handler.
            txt_remrto.Text = parent_form.text_change(rem_rto, 3);
            cmb_remsq.SelectedIndex = rem_sq;
            txt_remlc.Text = parent_form.text_change(rem_lc, 1);
            rem_mod = rem_md_channel();
            if (rem_mod != 3 && rem_mod != parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
            {
                grp_rem.Enabled = false;
            }
            if (rem_sq == 0)
            {
                txt_remlc.Enabled = false;
            }
            if (op_type == 0x80000000 || op_type == 0xa0000000)
            {
                if (!run_flg)
                {
                    txt_reml.Enabled = false;
                    txt_remh.Enabled = false;
                }
            }
            // This check comes last, so a set exe_flg overrides every enable decision made above.
            if (exe_flg)
            {
                cmb_remmd.Enabled = false;
                grp_rem.Enabled = false;
            }
        }

        /// <summary>
        /// Maps modes 0 and 1 to channel 1, modes 2 and 3 to channel 2, and any other mode to
        /// channel 3. Callers treat channel 3 as matching every m_sub; channels 1 and 2 must equal
        /// m_sub.
        /// </summary>
        public short rem_md_channel()
        {
            short mod_ch = 0;
            if (rem_md == 0 || rem_md == 1)
            {
                mod_ch = 1;
            }
            else if (rem_md == 2 || rem_md == 3)
            {
                mod_ch = 2;
            }
            else
            {
                mod_ch = 3;
            }
            return mod_ch;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            rem_md = (short)cmb_remmd.SelectedValue;
            rem_t = (short)cmb_trac.SelectedIndex;
            rem_pid = (short)(cmb_pid.SelectedIndex + 1);
            rem_b = (short)parent_form.vol_change(txt_remb.Text, 99);
            rem_f = (short)parent_form.vol_change(txt_remf.Text, 0);
            rem_l = (short)parent_form.vol_change(txt_reml.Text, 99);
            rem_h = (short)parent_form.vol_change(txt_remh.Text, 99);
            rem_rto = (short)parent_form.vol_change(txt_remrto.Text, 3);
            rem_sq = (short)cmb_remsq.SelectedIndex;
            rem_lc = (short)parent_form.vol_change(txt_remlc.Text, 1);
            ComExec(1, true);
        }

        private void cmb_remmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short mod1;
            rem_md = (short)cmb_remmd.SelectedValue;
            mod1 = rem_md_channel();
            // Applies the same channel rule as Load and Writing, and channel 3 always enables the
            // group.
            if (mod1 != 3)
            {
                if (mod1 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                {
                    grp_rem.Enabled = true;
                }
                else
                {
                    grp_rem.Enabled = false;
                }
            }
            else
            {
                grp_rem.Enabled = true;
            }
        }

        private void cmb_remsq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables the rem_lc box and any other index enables it, matching the rem_sq
            // == 1 test in Writing.
            rem_sq = (short)cmb_remsq.SelectedIndex;
            if (rem_sq == 0)
            {
                txt_remlc.Enabled = false;
            }
            else
            {
                txt_remlc.Enabled = true;
            }
        }

        private void txt_remb_Leave(object sender, EventArgs e)
        {
            int wk_num;
            wk_num = parent_form.vol_change(txt_remb.Text, 99);
            // vol_check gets the parsed value by reference, with the bounds shown in the Enter
            // label, and the result is reformatted into the box. The range label is cleared on
            // leaving.
            parent_form.vol_check(ref wk_num, -10000, 10000);
            txt_remb.Text = parent_form.text_change((short)wk_num, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remb_Enter(object sender, EventArgs e)
        {
            // Shows the allowed range while the box has focus; the matching Leave handler clears
            // it.
            parent_form.Para_Rang_Label("REM_b (-10000 - 10000 Unit)");
        }

        private void txt_remf_Leave(object sender, EventArgs e)
        {
            int wk_num;
            wk_num = parent_form.vol_change(txt_remf.Text, 0);
            parent_form.vol_check(ref wk_num, 0, 300);
            txt_remf.Text = parent_form.text_change((short)wk_num, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_f (0 - 300 S)");
        }

        private void txt_reml_Leave(object sender, EventArgs e)
        {
            int wk_l, wk_h;
            wk_l = parent_form.vol_change(txt_reml.Text, 99);
            // L is checked against sc_l to sc_h. If H then equals L, H moves one step into the
            // range: with bounds 0 to 1000, L = H = 1000 gives H = 999, and L = H = 500 gives H =
            // 501.
            parent_form.vol_check(ref wk_l, sc_l, sc_h);
            wk_h = parent_form.vol_change(txt_remh.Text, 99);
            if (wk_h == wk_l)
            {
                if (sc_h == wk_l)
                {
                    wk_h--;
                }
                else
                {
                    wk_h++;
                }
            }
            txt_reml.Text = parent_form.text_change((short)wk_l, 99);
            txt_remh.Text = parent_form.text_change((short)wk_h, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_reml_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_L (" + sc_l + " - " + sc_h + " Unit)");
        }

        private void txt_remh_Leave(object sender, EventArgs e)
        {
            int wk_l, wk_h;
            wk_h = parent_form.vol_change(txt_remh.Text, 99);
            // Mirrors the L handler. If L equals the checked H, L moves away from the bound: H = L
            // = sc_l gives L = sc_l + 1, and otherwise L = H - 1.
            parent_form.vol_check(ref wk_h, sc_l, sc_h);
            wk_l = parent_form.vol_change(txt_reml.Text, 99);
            if (wk_l == wk_h)
            {
                if (sc_l == wk_l)
                {
                    wk_l++;
                }
                else
                {
                    wk_l--;
                }
            }
            txt_remh.Text = parent_form.text_change((short)wk_h, 99);
            txt_reml.Text = parent_form.text_change((short)wk_l, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_H (" + sc_l + " - " + sc_h + " Unit)");
        }

        private void txt_remrto_Leave(object sender, EventArgs e)
        {
            int wk_num;
            wk_num = parent_form.vol_change(txt_remrto.Text, 3);
            // The raw range 1000 to 30000 matches the 1.000 to 30.000 shown in the Enter label.
            parent_form.vol_check(ref wk_num, 1000, 30000);
            txt_remrto.Text = parent_form.text_change((short)wk_num, 3);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remrto_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_R (1.000 - 30.000)");
        }

        private void txt_remlc_Leave(object sender, EventArgs e)
        {
            int wk_num;
            wk_num = parent_form.vol_change(txt_remlc.Text, 1);
            // The raw range 0 to 50 is shown with one decimal, as 0.0 to 5.0 percent.
            parent_form.vol_check(ref wk_num, 0, 50);
            txt_remlc.Text = parent_form.text_change((short)wk_num, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remlc_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RLcut (0.0 - 5.0 %)");
        }
    }
}
