/*
 * Reads a device's range settings into fields, shows them in a dialog where the user edits them,
 * and writes them back. Reading fills unit, range, dp, scl, sch and exe_flg; the Load handler
 * turns these into control contents; the selection and text handlers keep the controls and fields
 * consistent with range_tbl; OK copies the controls back into the fields and calls ComExec(1,
 * ...), and Writing sends the fields out. When exe_flg is set, every input is disabled and Writing
 * sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class MRM57_Range : BaseSetForm
    {
        m_infomation w_infomation;
        short range;
        short unit;
        short dp;
        short scl;
        short sch;

        /// <summary>
        /// Row index into the mnmx table for the chosen range; only set in the OK handler, and
        /// Writing uses it to look up the decimal point.
        /// </summary>
        short range_inx = 0;

        /// <summary>
        /// Indexed first by unit (0 or 1), then mnmx[range index, column], where column 0 holds the
        /// default scale and column 1 is used when the decimal point is set to 0.
        /// </summary>
        range_set_tbl[] range_tbl;

        /// <summary>
        /// Set by Reading when the status bit tested there is clear; nothing in this form clears it
        /// again.
        /// </summary>
        Boolean exe_flg = false;

        /// <summary>
        /// Buffer for Read_data; r_data[i] holds the value at address 0x704 + i, the same addresses
        /// Writing uses for unit, range, dp, scl and sch.
        /// </summary>
        short[] r_data = new short[7];
        //-----------------------------------------------
        //
        //-----------------------------------------------
        public MRM57_Range()
        {
            InitializeComponent();
        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        public MRM57_Range(Priroza fm, range_set_tbl[] r_tbl) : base(fm)
        {
            // The table is stored before InitializeComponent, so it is ready for any handler that
            // runs later.
            range_tbl = r_tbl;

            InitializeComponent();

        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        public override void Reading()
        {
            UInt32 err_info;
            //range
            err_info = Read_data(0x704, ref r_data[0], 5, true, false, false, 1);
            if (err_info != 0)
            {
                return;
            }

            // Index 2 (address 0x706) is read with the others but not kept.
            unit = r_data[0];
            range = r_data[1];
            dp = r_data[3];
            scl = r_data[4];
            sch = r_data[5];
            //
            err_info = Read_data(0x104, ref r_data[0], 0, true, false, false, 1);
            if (err_info != 0)
            {
                return;
            }

            // Mask 4 tests a single bit of the value at 0x104; exe_flg becomes true only when that
            // bit is 0.
            if ((r_data[0] & 4) == 0)
            {
                exe_flg = true;
            }
        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        public override void Writing()
        {
            UInt32 err_info;

            // When exe_flg is true nothing is written. Each write that returns a nonzero error
            // stops the remaining writes.
            if (exe_flg == false)
            {
                //unit and range
                err_info = Write_data(0x705, range, true, false);
                if (err_info != 0)
                {
                    return;
                }

                // Waits 200 ms after the range write before any further write.
                System.Threading.Thread.Sleep(200);

                // Ranges 15 to 18 skip the unit write; range_change_mask also disables the unit
                // box for these ranges.
                if ((range < 15) ||
                    (range > 18))
                {
                    err_info = Write_data(0x704, unit, true, false);
                    if (err_info != 0)
                    {
                        return;
                    }
                }

                //decimal point
                short w_dp = 0;
                // Uses range_inx from the OK handler and column 0 of the table; dp is written only
                // when the table gives that range a nonzero decimal point.
                w_dp = range_tbl[unit].mnmx[range_inx, 0].dp;
                    if (w_dp != 0)
                    {
                        err_info = Write_data(0x707, dp, true, false);
                        if (err_info != 0)
                        {
                            return;
                        }
                    }

                // Ranges 71 and above are the user ranges, the only ones whose scale limits are
                // written.
                if (range >= 71)
                {
                    //User range information
                    err_info = Write_data(0x708, scl, true, false);
                    if (err_info != 0)
                    {
                        return;
                    }
                    err_info = Write_data(0x709, sch, true, false);
                }

            }
        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void SD16A_Range_Load(object sender, EventArgs e)
        {
            // The copy taken here is written back to the parent's list in the OK handler.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

            //Reading
            ComExec(0, true);

            //Unit 2 is shown as °C.
            if (unit == 2)
            {
                // The unit box has only two entries, C and F, so unit 2 must become index 0;
                // SelectedIndex = 2 would throw, and range_tbl is indexed by unit as well.
                unit = 0;
            }

            //range
            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);
            // Selects by value, so the range code read from the device must appear in the list
            // built from range_tbl[unit].cmb.
            cmb_range.SelectedValue = range;

            if (range >= 71)
            {
                parent_form.make_cmb_dp(ref cmb_dp, 3);
            }
            else
            {
                parent_form.make_cmb_dp(ref cmb_dp, 1);
            }

            //temperature unit
            cmb_unit.Items.Clear();
            // These two items replace the ones loaded from resources, so index 0 is C and index 1
            // is F.
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");
            cmb_unit.SelectedIndex = unit;

            //decimal point
            cmb_dp.SelectedValue = dp;

            //scl
            txt_scl.Text = parent_form.text_change(scl, dp);
            //sch
            txt_sch.Text = parent_form.text_change(sch, dp);
            //Setting of mask
            range_change_mask(range);

            // Runs last, after range_change_mask, so the masking cannot enable a control again.
            if (exe_flg == true)
            {
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
            }

        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // This stores dp as it stands before the controls are read below, so it is the value
            // left by Load or the last dp or selection handler.
            w_infomation.m_disp_dp = dp;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();


            range = (short)cmb_range.SelectedValue;
            unit = (short)cmb_unit.SelectedIndex;
            dp = (short)cmb_dp.SelectedValue;
            scl = (short)parent_form.vol_change(txt_scl.Text, 99);
            sch = (short)parent_form.vol_change(txt_sch.Text, 99);
            //
            range_inx = (short)cmb_range.SelectedIndex;
            //
            ComExec(1, true);
        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        void range_change_mask(short range)
        {
            // The parameter range shadows the field; the branch tests the combo's current value
            // instead.
            if ((short)cmb_range.SelectedValue >= 71)
            {
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // unit handler does not run again here.
                cmb_unit.SelectedIndex = 0;
                cmb_unit.Enabled = false;

                // User ranges are always listed from the unit 0 table, so the list is rebuilt and
                // the same range value reselected.
                parent_form.make_cmb(ref cmb_range, range_tbl[0].cmb);
                cmb_range.SelectedValue = range;

                txt_scl.Enabled = true;
                txt_sch.Enabled = true;

                cmb_dp.Enabled = true;
            }
            else
            {
                cmb_unit.Enabled = true;

                txt_scl.Enabled = false;
                txt_sch.Enabled = false;

                if ((range >= 15) &&
                    (range <= 18))
                {
                    cmb_unit.Enabled = false;
                }

                //dp
                short dp_w = 0;
                // The decimal point box is enabled only when column 0 for this unit and range has
                // a nonzero dp.
                dp_w = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;

                if (dp_w > 0)
                {
                    cmb_dp.Enabled = true;
                }
                else
                {
                    cmb_dp.Enabled = false;
                }
            }
        }

        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            range = (short)cmb_range.SelectedValue;
            range_change_mask((short)cmb_range.SelectedValue);

            // New ranges start from the table's default scale in column 0, so values typed earlier
            // are dropped.
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
            //
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

            if (range >= 71)
            {
                parent_form.make_cmb_dp(ref cmb_dp, 3);
            }
            else
            {
                parent_form.make_cmb_dp(ref cmb_dp, 1);
            }
            // The table dp is used as the combo index, so entry n of the list built by make_cmb_dp
            // must mean n decimal places.
            cmb_dp.SelectedIndex = dp;

        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void cmb_unit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void cmb_unit_SelectionChangeCommitted(object sender, EventArgs e)
        {

            unit = (short)cmb_unit.SelectedIndex;

            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);
            // Keeps the same range code in the new unit's list, then loads that range's defaults
            // for the new unit.
            cmb_range.SelectedValue = range;

            range_change_mask((short)cmb_range.SelectedValue);

            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
            //
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
            //
            cmb_dp.SelectedIndex = dp;

        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void cmb_dp_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //-----------------------------------------------
        //
        //-----------------------------------------------
        private void cmb_dp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dp = (short)cmb_dp.SelectedIndex;

            //User ranges (71 and above) keep their scale.
            if (range < 71)
            {
                short dp_sel = 0;
                // Decimal point 0 picks column 1 and any other choice picks column 0; for example
                // choosing 1 reads column 0's min, max and dp, and dp is then replaced by the
                // table's value.
                if (dp == 0)
                {
                    dp_sel = 1;
                }
                scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_sel].min;
                sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_sel].max;
                dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_sel].dp;
            }

            // For user ranges scl and sch stay the same and are only shown again with the new
            // decimal point.
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

        }
        //--------------------------------------------------------
        //--------------------------------------------------------
        private void txt_scl_Leave(object sender, EventArgs e)
        {
            int vol_scl;
            int vol_sch;
            // Both boxes are parsed with the current decimal point, so values are compared as raw
            // integers.
            vol_scl = parent_form.vol_change(txt_scl.Text, (short)cmb_dp.SelectedValue);
            vol_sch = parent_form.vol_change(txt_sch.Text, (short)cmb_dp.SelectedValue);

            short B_vol_L = -2000;
            short B_vol_H = 9990;


            // The bounds given to vol_check are the ones shown by txt_scl_Enter.
            parent_form.vol_check(ref vol_scl, B_vol_L, B_vol_H);

            txt_scl.Text = parent_form.text_change((short)vol_scl, (short)cmb_dp.SelectedValue);

            // Keeps sch at least 10 above scl and no more than 10000 above it. For example scl
            // 9990 with sch 5000 gives sch 10000; scl -2000 with sch 9000 gives a span of 11000,
            // so sch becomes 8000.
            if (vol_scl >= (vol_sch - 10))
            {
                vol_sch = (vol_scl + 10);
            }
            else if ((vol_sch - vol_scl) > 10000)
            {
                vol_sch = (vol_scl + 10000);
            }
            txt_sch.Text = parent_form.text_change((short)vol_sch, (short)cmb_dp.SelectedValue);
            parent_form.Para_Rang_Label("");

        }
        //--------------------------------------------------------
        //--------------------------------------------------------
        private void txt_scl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Sc_L (-2000 - 9990 Unit)");
        }
        //--------------------------------------------------------
        //--------------------------------------------------------
        private void txt_sch_Leave(object sender, EventArgs e)
        {
            int vol_scl;
            int vol_sch;
            vol_scl = parent_form.vol_change(txt_scl.Text, (short)cmb_dp.SelectedValue);
            vol_sch = parent_form.vol_change(txt_sch.Text, (short)cmb_dp.SelectedValue);
            short B_vol_H = 10000;


            // The lower bound follows the current scl, so sch can never be set within 10 of it.
            parent_form.vol_check(ref vol_sch, (short)(vol_scl + 10), B_vol_H);

            txt_sch.Text = parent_form.text_change((short)vol_sch, (short)cmb_dp.SelectedValue);
            // When the span is over 10000, scl moves up instead; for example scl -2000 and sch
            // 9000 give scl -1000.
            if ((vol_sch - vol_scl) > 10000)
            {
                vol_scl = vol_sch - 10000;
            }
            txt_scl.Text = parent_form.text_change((short)vol_scl, (short)cmb_dp.SelectedValue);
            parent_form.Para_Rang_Label("");
        }
        //--------------------------------------------------------
        //--------------------------------------------------------
        private void txt_sch_Enter(object sender, EventArgs e)
        {
            int w_sch;

            // The hint shows the raw integer scl + 10, not the formatted text; for example scl
            // parsed as 500 shows 510 - 10000.
            w_sch = parent_form.vol_change(txt_scl.Text, (short)cmb_dp.SelectedValue);
            w_sch = w_sch + 10;
            parent_form.Para_Rang_Label("Sc_H (" + w_sch.ToString() + " - 10000 Unit)");
        }
    }
}
