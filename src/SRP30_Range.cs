/*
 * Display-only dialog that reads a block of range settings from the device, shows unit, range,
 * decimal point, scale limits, input limits and cj, and disables every control. On OK it stores
 * the display decimal point in the selected machine entry and saves it with IniTypeWrite, then
 * copies the control contents into the fields. OK does not call ComExec.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SRP30_Range : BaseSetForm
    {
        m_infomation w_infomation;
        /// <summary>
        /// Both reads in Reading use this array, so the second read overwrites r_data[0] and
        /// r_data[1].
        /// </summary>
        short[] r_data = new short[7];
        short range, unit, dp, scl, sch, inl, inh, cj;
        short range_inx;
        bool exe_flg;
        /// <summary>
        /// Supplied by the caller; the entry at index unit gives the items of cmb_range.
        /// </summary>
        range_set_tbl[] range_tbl;
        public SRP30_Range()
        {
            InitializeComponent();
        }
        public SRP30_Range(Priroza fm, range_set_tbl[] r_tbl)
            : base(fm)
        {
            this.range_tbl = r_tbl;
            InitializeComponent();
        }

        public override void Reading()
        {
            // Six values are taken in the order unit, range, cj, dp, scl, sch; a failure here
            // leaves inl and inh unread.
            if (Read_data(0x110, ref r_data[0], 5, true, false, false, 1) != 0)
                return;
            unit = r_data[0];
            range = r_data[1];
            cj = r_data[2];
            dp = r_data[3];
            scl = r_data[4];
            sch = r_data[5];
            if (Read_data(0x11c, ref r_data[0], 1, true, false, false, 1) != 0)
                return;
            inl = r_data[0];
            inh = r_data[1];
        }
        //--------------------------------------
        public override void Writing()
        {
            if (exe_flg)
                return;
        }
        //-------------------------------------------------------
        private void SD16A_Range_Load(object sender, EventArgs e)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

            ComExec(0, true);
            // cmb_unit only gets the two items C and F, and range_tbl is indexed by unit, so a
            // unit of 2 is shown and looked up as 0.
            if (unit == 2)
                unit = (short)0;

            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);
            parent_form.make_cmb_dp(ref cmb_dp, 3);
            cmb_unit.Items.Clear();
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");

            // Range and dp are selected by value, unit and cj by index.
            cmb_range.SelectedValue = range;
            cmb_unit.SelectedIndex  = unit;
            cmb_dp.SelectedValue    = dp;
            cmb_cj.SelectedIndex    = cj;
            txt_scl.Text=parent_form.text_change(scl,dp);
            txt_sch.Text=parent_form.text_change(sch,dp);
            // The decimals for the input limits depend on range: below 71 they follow dp, 71 to 80
            // and 91 upward use 0, and 81 to 90 use 1, so range 85 shows inl and inh with argument
            // 1.
            if (range < 71)
            {
                txt_inl.Text = parent_form.text_change(inl, dp);
                txt_inh.Text = parent_form.text_change(inh, dp);
            }
            else if ((range >= 71) && (range < 81))
            {
                txt_inl.Text = parent_form.text_change(inl, 0);
                txt_inh.Text = parent_form.text_change(inh, 0);
            }
            else if ((range >= 81) && (range < 91))
            {
                txt_inl.Text = parent_form.text_change(inl, 1);
                txt_inh.Text = parent_form.text_change(inh, 1);
            }
            else
            {
                txt_inl.Text = parent_form.text_change(inl, 0);
                txt_inh.Text = parent_form.text_change(inh, 0);
            }
            // Every control is disabled here whatever exe_flg holds, so the dialog only displays
            // values.
            cmb_range.Enabled = false;
            cmb_unit.Enabled = false;
            cmb_dp.Enabled = false;
            txt_scl.Enabled = false;
            txt_sch.Enabled = false;
            txt_inl.Enabled = false;
            txt_inh.Enabled = false;
            cmb_cj.Enabled = false;

            if (exe_flg)
            {
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                txt_inl.Enabled = false;
                txt_inh.Enabled = false;
                cmb_cj.Enabled = false;
            }
        }
        //-----------------------------------------------------------

      
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // dp is still the value from Reading when it is saved, since it is taken from cmb_dp
            // only further down; cmb_dp is disabled, so both agree.
            w_infomation.m_disp_dp = dp;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
            range = (short)cmb_range.SelectedValue;
            unit = (short)cmb_unit.SelectedIndex;
            cj = (short)cmb_cj.SelectedIndex;
            dp = (short)cmb_dp.SelectedValue;
            // All four limits are parsed with second argument 99, unlike the dp and fixed scales
            // used to show inl and inh.
            scl = (short)parent_form.vol_change(txt_scl.Text, 99);
            sch = (short)parent_form.vol_change(txt_sch.Text, 99);
            inl = (short)parent_form.vol_change(txt_inl.Text, 99);
            inh = (short)parent_form.vol_change(txt_inh.Text, 99);
            range_inx = (short)cmb_range.SelectedIndex;

        }
    }
}
