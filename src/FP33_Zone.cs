/*
 * Edits nine zone setpoints, a zone hysteresis and a three-choice zone mode held at device
 * addresses, using the host form's read, write, conversion and range-label helpers. On load the
 * form calls ComExec with the read code, then shows the fields; Reading and Writing move those
 * same fields from and to the device. Leaving a zone box clamps its value between the previous
 * zone and the upper limit sch, then lifts later zones so the nine setpoints stay non-decreasing.
 * When bit 0 of the word at 0x0104 is set, every input is disabled and Writing does nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_Zone : BaseSetForm
    {
        /// <summary>
        /// Hysteresis and mode come from the word at zhys_adr and the one after it; zone_pid also
        /// serves as the combo box selection index.
        /// </summary>
        short zone_hys;
        short zone_pid;
        /// <summary>
        /// Lower and upper setpoint limits, the two values read starting at 0x0114; zone 1 is
        /// clamped to scl..sch and every later zone to at most sch.
        /// </summary>
        short scl;
        short sch;

        /// <summary>
        /// Nine setpoints, written to zone_adr through zone_adr + 8 and kept non-decreasing by
        /// zone_vol_renew.
        /// </summary>
        short[] zone_sp = new short[9];
        /// <summary>
        /// Set from bit 0 of the word at 0x0104; nothing in this class clears it once true.
        /// </summary>
        bool   exe_flg;
        readonly short zone_adr = 0x04C0;
        readonly short zhys_adr = 0x04CA;

        /// <summary>
        /// Checked by the OK handler and on closing; each close attempt clears it.
        /// </summary>
        bool para_err;
        bool ent_flg;
        // ComExec の引数
        enum ComExe { READ_DATA = 0, WRITE_DATA = 1 }

        public FP33_Zone()
        {
            InitializeComponent();
        }

        public FP33_Zone(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any Read_data call returning nonzero ends Reading at once, and the fields after it keep
        /// their earlier values.
        /// </summary>
        public override void Reading()
        {
            short[] data = new short[2];

            if (Read_data(zone_adr, ref zone_sp[0], 8, true, false, false, 1) != 0) return;
            if (Read_data(zhys_adr, ref data[0], 1, true, false, false, 1) != 0) return;

            // The pair read at zhys_adr is the same two words Writing targets at zhys_adr and
            // zhys_adr + 1.
            zone_hys = data[0];
            zone_pid = data[1];

            if (Read_data(0x0114, ref data[0], 1, true, false, false, 1) != 0) return;

            scl = data[0];                 // SCL
            sch = data[1];                 // SCH

            // Only data[0] is used from this read; its bit 0 decides whether editing is locked.
            if (Read_data(0x0104, ref data[0], 0, true, false, false, 1) != 0) return;

            if ((data[0] & 0x0001) != 0)
                exe_flg = true;

        }

        /// <summary>
        /// Setpoints go out one register at a time from zone_adr upward, 100 ms apart. The first
        /// nonzero result stops all remaining writes, so hysteresis and mode are written only after
        /// all nine setpoints succeed.
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                for (int i = 0; i < 9; i++)
                {
                    if (Write_data((short)(zone_adr + i), zone_sp[i], true, false) != 0) return;
                    System.Threading.Thread.Sleep(100);
                }

                if (Write_data(zhys_adr, zone_hys, true, false) != 0) return;
                Write_data((short)(zhys_adr + 1), zone_pid, true, false);
            }
        }

        private void zone_disp()
        {
            txt_zone1.Text = parent_form.text_change(zone_sp[0],99);
            txt_zone2.Text = parent_form.text_change(zone_sp[1],99);
            txt_zone3.Text = parent_form.text_change(zone_sp[2],99);
            txt_zone4.Text = parent_form.text_change(zone_sp[3],99);
            txt_zone5.Text = parent_form.text_change(zone_sp[4],99);
            txt_zone6.Text = parent_form.text_change(zone_sp[5],99);
            txt_zone7.Text = parent_form.text_change(zone_sp[6],99);
            txt_zone8.Text = parent_form.text_change(zone_sp[7],99);
            txt_zone9.Text = parent_form.text_change(zone_sp[8],99);
        }

        private void FP33_Zone_Load(object sender, EventArgs e)
        {
            cmb_zpid.Items.Add(Properties.Resources.MSG_OFF);
            cmb_zpid.Items.Add(Properties.Resources.MSG_SV);
            cmb_zpid.Items.Add(Properties.Resources.MSG_PV);

            // The fields must be filled before they are shown, so the read runs before zone_disp
            // and the combo selection.
            ComExec((int)ComExe.READ_DATA, true);

            zone_disp();
            txt_hsys.Text = parent_form.text_change(zone_hys,99);
            // zone_pid indexes the three items in the order they were added: off, SV, PV.
            cmb_zpid.SelectedIndex = zone_pid;

            // Matches the exe_flg check in Writing, so a locked device shows its values but
            // accepts no edits.
            if (exe_flg)
            {
                txt_zone1.Enabled  = false;
                txt_zone2.Enabled  = false;
                txt_zone3.Enabled  = false;
                txt_zone4.Enabled  = false;
                txt_zone5.Enabled  = false;
                txt_zone6.Enabled  = false;
                txt_zone7.Enabled  = false;
                txt_zone8.Enabled  = false;
                txt_zone9.Enabled  = false;
                txt_hsys.Enabled   = false;
                cmb_zpid.Enabled   = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {

            ent_flg = true;
            // Moving focus to the button fires Leave on the box being edited. Its clamping and
            // zone ordering therefore run before the boxes are parsed below.
            btn_ok.Focus();

            if (para_err)
            {
                return;
            }

            zone_sp[0] = (short)parent_form.vol_change(txt_zone1.Text, 99);
            zone_sp[1] = (short)parent_form.vol_change(txt_zone2.Text, 99);
            zone_sp[2] = (short)parent_form.vol_change(txt_zone3.Text, 99);
            zone_sp[3] = (short)parent_form.vol_change(txt_zone4.Text, 99);
            zone_sp[4] = (short)parent_form.vol_change(txt_zone5.Text, 99);
            zone_sp[5] = (short)parent_form.vol_change(txt_zone6.Text, 99);
            zone_sp[6] = (short)parent_form.vol_change(txt_zone7.Text, 99);
            zone_sp[7] = (short)parent_form.vol_change(txt_zone8.Text, 99);
            zone_sp[8] = (short)parent_form.vol_change(txt_zone9.Text, 99);
            zone_hys   = (short)parent_form.vol_change(txt_hsys.Text, 99);
            zone_pid   = (short)cmb_zpid.SelectedIndex;

            ComExec((int)ComExe.WRITE_DATA, true);
        }

        /// <summary>
        /// Parses the box and lets vol_check adjust the value against min and max through ref. The
        /// result is written back, so the box shows exactly what is returned; callers cast it to
        /// short.
        /// </summary>
        private int zone_check(ref TextBox txt_zone, short min, short max)
        {
            int sp = parent_form.vol_change(txt_zone.Text, 99);
            parent_form.vol_check(ref sp, min, max);

            txt_zone.Text = 
                parent_form.text_change((short)sp, 99);

            return sp;
        }

        /// <summary>
        /// One forward pass lifts each zone to at least its predecessor, which is already settled,
        /// so the array ends non-decreasing: {30, 10, 20, ...} becomes {30, 30, 30, ...}. All boxes
        /// are then redisplayed and the range label cleared.
        /// </summary>
        private void zone_vol_renew()
        {
            for (int i = 0; i < 8; i++)
            {
                if (zone_sp[i] > zone_sp[i + 1])
                
                    zone_sp[i + 1] = zone_sp[i];
            }


            zone_disp();
            parent_form.Para_Rang_Label("");
        }

        private void txt_zone1_Leave(object sender, EventArgs e)
        {
            // Only zone 1 uses scl as its lower bound; zones 2 to 9 use the previous zone's stored
            // setpoint.
            zone_sp[0] = (short)zone_check(ref txt_zone1, scl, sch);
            zone_vol_renew();
        }

        private void txt_zone1_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone2_Leave(object sender, EventArgs e)
        {
            // Zone 2 cannot go below zone 1; each later handler follows the same pattern with its
            // predecessor.
            zone_sp[1] = (short)zone_check(ref txt_zone2,zone_sp[0], sch);
            zone_vol_renew();
        }

        private void txt_zone2_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone3_Leave(object sender, EventArgs e)
        {
            zone_sp[2] = (short)zone_check(ref txt_zone3, zone_sp[1], sch);
            zone_vol_renew();
        }

        private void txt_zone3_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone4_Leave(object sender, EventArgs e)
        {
            zone_sp[3] = (short)zone_check(ref txt_zone4, zone_sp[2], sch);
            zone_vol_renew();
        }

        private void txt_zone4_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone5_Leave(object sender, EventArgs e)
        {
            zone_sp[4] = (short)zone_check(ref txt_zone5, zone_sp[3], sch);
            zone_vol_renew();
        }

        private void txt_zone5_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone6_Leave(object sender, EventArgs e)
        {
            zone_sp[5] = (short)zone_check(ref txt_zone6, zone_sp[4], sch);
            zone_vol_renew();
        }

        private void txt_zone6_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone7_Leave(object sender, EventArgs e)
        {
            zone_sp[6] = (short)zone_check(ref txt_zone7, zone_sp[5], sch);
            zone_vol_renew();
        }

        private void txt_zone7_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone8_Leave(object sender, EventArgs e)
        {
            zone_sp[7] = (short)zone_check(ref txt_zone8, zone_sp[6], sch);
            zone_vol_renew();
        }

        private void txt_zone8_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone9_Leave(object sender, EventArgs e)
        {
            zone_sp[8] = (short)zone_check(ref txt_zone9, zone_sp[7], sch);
            zone_vol_renew();
        }

        private void txt_zone9_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        /// <summary>
        /// The hint shows scl to sch for every zone, although zones 2 to 9 are also bounded below
        /// by the previous zone.
        /// </summary>
        private void zone_sp_hint()
        {
            parent_form.Para_Rang_Label("Z SP (" + scl.ToString() + "- " + sch.ToString() + " Unit)");
        }
        /// <summary>
        /// Only clamps to 0..10000 and redisplays; zone_hys itself is taken from this box when OK
        /// is clicked.
        /// </summary>
        private void txt_hsys_Leave(object sender, EventArgs e)
        {
            int hsys = parent_form.vol_change(txt_hsys.Text, 99);
            parent_form.vol_check(ref hsys,0,10000);

            txt_hsys.Text = parent_form.text_change((short)hsys, 99);
        }

        private void txt_hsys_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("ZHYS (0 - 10000 Unit)");
        }

        /// <summary>
        /// A pending parameter error cancels this close; clearing the flag lets the next attempt
        /// proceed.
        /// </summary>
        private void FP33_Zone_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (para_err)
                e.Cancel = true;

            para_err = false;
        }
    }
}
