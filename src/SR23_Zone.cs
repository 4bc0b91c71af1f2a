/*
 * Edits ten ascending zone set points, a hysteresis value and a three-way selection for one
 * channel of a device. Reading picks the channel's addresses and loads the set points, hysteresis,
 * selection, the limits scl and sch, and a status bit that sets exe_flg. Load fills the boxes
 * after ComExec(0, true). Each Leave handler checks one box against its limits, and zone_vol_renew
 * keeps the set points non-decreasing. OK copies every box into the fields and calls ComExec(1,
 * true). When exe_flg is set, every input is disabled and Writing sends nothing.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    public partial class SR23_Zone : BaseSetForm
    {

        public SR23_Zone()
        {
            InitializeComponent();
        }
        public SR23_Zone(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }
        public override void Reading()
        {
            short[] data = new short[2];

            // When the selected machine's m_sub is 2, ch_inx is raised by one, from 0 to 1 on a
            // first call. Reading and Writing then both use the second entries of zone_adr and
            // zhys_adr, 0x4CC and 0x4D6.
            if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
            {
               ch_inx++;
            }
            // Reads the ten set points into zone_sp from the channel's base address. Each failed
            // read returns at once, so the fields after it keep their earlier values.
            if (Read_data(zone_adr[ch_inx], ref zone_sp[0], 9, true, false ,false,1) != SUB_CALL_OK)
            {
                return;
            }
            // Hysteresis and selection sit in two consecutive words, which is why Writing sends
            // zone_pid to zhys_adr + 1.
            if (Read_data(zhys_adr[ch_inx], ref data[0], 1, true, false, false,1) != SUB_CALL_OK)
            {
                return;
            }
            zone_hys = data[0];
            zone_pid = data[1];

            // scl and sch become the lower and upper bounds used by the set point Leave handlers
            // and by the range hint.
            if (Read_data(0x114, ref data[0], 1, true, false, false,1) != SUB_CALL_OK)//SP LIMT /
            {
                return;
            }
            scl = data[0];
            sch = data[1];

            if (Read_data(0x104, ref data[0], 0, true, false, false, 1) != SUB_CALL_OK)
            {
                return;
            }
            // Only bit 0 of the word at 0x104 is tested. When it is set, the dialog becomes
            // read-only and Writing does nothing.
            if ((data[0] & 0x01) != 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (exe_flg == false)
            {
                // Each set point goes to its own address, base + i, with a 100 ms pause after each
                // write. The first failed write ends the method, so hysteresis and selection are
                // sent only after all ten set points succeed.
                for (int i = 0; i < 10; i++)
                {
                    if (Write_data((short)(zone_adr[ch_inx] + i), zone_sp[i], true, false) != SUB_CALL_OK)
                   {
                       return;
                   }
                    Thread.Sleep(100);
                }
                if (Write_data(zhys_adr[ch_inx], zone_hys, true, false) != SUB_CALL_OK)
                {
                    return;
                }
                Write_data((short)(zhys_adr[ch_inx] + 1), zone_pid, true, false);
            }
        }
        private void zone_disp()
        {
            // Every box uses 99 as the second argument, as vol_change does in btn_ok_Click and
            // zone_check, so display and parsing stay paired.
            txt_zone1.Text = parent_form.text_change(zone_sp[0], 99);
            txt_zone2.Text = parent_form.text_change(zone_sp[1], 99);
            txt_zone3.Text = parent_form.text_change(zone_sp[2], 99);
            txt_zone4.Text = parent_form.text_change(zone_sp[3], 99);
            txt_zone5.Text = parent_form.text_change(zone_sp[4], 99);
            txt_zone6.Text = parent_form.text_change(zone_sp[5], 99);
            txt_zone7.Text = parent_form.text_change(zone_sp[6], 99);
            txt_zone8.Text = parent_form.text_change(zone_sp[7], 99);
            txt_zone9.Text = parent_form.text_change(zone_sp[8], 99);
            txt_zone10.Text = parent_form.text_change(zone_sp[9], 99);
        }

        private void SR23_Zone_Load(object sender, EventArgs e)
        {
            // The three items give cmb_zpid the indexes 0 to 2, so zone_pid from the device must
            // fall in that range when it is assigned to SelectedIndex below.
            cmb_zpid.Items.Add(priroza.Properties.Resources.MSG_OFF);  //OFF 
            cmb_zpid.Items.Add(priroza.Properties.Resources.MSG_SV);   //SV 
            cmb_zpid.Items.Add(priroza.Properties.Resources.MSG_PV);   //PV 

            ComExec(0, true);
            zone_disp();
            txt_hsys.Text = parent_form.text_change(zone_hys, 99);
            cmb_zpid.SelectedIndex = zone_pid;
            if (exe_flg == true)
            {
                txt_zone1.Enabled = false;
                txt_zone2.Enabled = false;
                txt_zone3.Enabled = false;
                txt_zone4.Enabled = false;
                txt_zone5.Enabled = false;
                txt_zone6.Enabled = false;
                txt_zone7.Enabled = false;
                txt_zone8.Enabled = false;
                txt_zone9.Enabled = false;
                txt_zone10.Enabled = false;
                txt_hsys.Enabled = false;
                cmb_zpid.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Values are taken straight from the boxes, so whatever the Leave handlers last wrote
            // into them is what gets sent.
            zone_sp[0] = (short)parent_form.vol_change(txt_zone1.Text, 99);
            zone_sp[1] = (short)parent_form.vol_change(txt_zone2.Text, 99);
            zone_sp[2] = (short)parent_form.vol_change(txt_zone3.Text, 99);
            zone_sp[3] = (short)parent_form.vol_change(txt_zone4.Text, 99);
            zone_sp[4] = (short)parent_form.vol_change(txt_zone5.Text, 99);
            zone_sp[5] = (short)parent_form.vol_change(txt_zone6.Text, 99);
            zone_sp[6] = (short)parent_form.vol_change(txt_zone7.Text, 99);
            zone_sp[7] = (short)parent_form.vol_change(txt_zone8.Text, 99);
            zone_sp[8] = (short)parent_form.vol_change(txt_zone9.Text, 99);
            zone_sp[9] = (short)parent_form.vol_change(txt_zone10.Text, 99);

            zone_hys = (short)parent_form.vol_change(txt_hsys.Text, 99);
            zone_pid = (short)cmb_zpid.SelectedIndex;
            ComExec(1, true);
        }

        /// <summary>
        /// Parses the box, has vol_check compare the value with min and max, writes the resulting
        /// value back to the box and returns it, so the caller's array slot and the box agree.
        /// </summary>
        private int zone_check(ref TextBox txt_zone, short min, short max)
        {
            int para;

            para = parent_form.vol_change(txt_zone.Text, 99);
            parent_form.vol_check(ref para, min, max);
            txt_zone.Text = parent_form.text_change((short)para, 99);

            return para;
        }

        private void zone_vol_renew()
        {
            // One forward pass raises each set point to at least the one before it, leaving
            // zone_sp non-decreasing. Each raised value is then compared with the next, so {100,
            // 50, 200, 150, ...} becomes {100, 100, 200, 200, ...}.
            for (int cnt = 0; cnt < 9; cnt++)
            {
                if (zone_sp[cnt] > zone_sp[cnt + 1])
                {
                    zone_sp[cnt + 1] = zone_sp[cnt];
                }
            }
            // All ten boxes are redrawn because the pass may have changed any later set point, not
            // only the edited one.
            zone_disp();
            parent_form.Para_Rang_Label("");
        }
                
        private void txt_zone1_Leave(object sender, EventArgs e)
        {
            // The first zone is bounded by scl and sch. Each later zone's lower bound is the zone
            // before it, so these limits follow the same order that zone_vol_renew keeps.
            zone_sp[0] = (short)zone_check(ref txt_zone1, scl, sch);
            zone_vol_renew();
        }

        private void txt_zone1_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void txt_zone2_Leave(object sender, EventArgs e)
        {
            zone_sp[1] = (short)zone_check(ref txt_zone2, zone_sp[0], sch);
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

        private void txt_zone10_Leave(object sender, EventArgs e)
        {
            zone_sp[9] = (short)zone_check(ref txt_zone10, zone_sp[8], sch);
            zone_vol_renew();
        }

        private void txt_zone10_Enter(object sender, EventArgs e)
        {
            zone_sp_hint();
        }

        private void zone_sp_hint()
        {
            // The hint shows scl and sch as raw numbers, without passing them through text_change
            // as the boxes do.
            parent_form.Para_Rang_Label("Z SP (" + scl.ToString() + "- " + sch.ToString() + " Unit)");
        }

        private void txt_hsys_Leave(object sender, EventArgs e)
        {
            int para;
            para = parent_form.vol_change(txt_hsys.Text, 99);
            // Hysteresis is checked against a fixed 0 to 10000, independent of scl and sch.
            parent_form.vol_check(ref para, 0, 10000);
            txt_hsys.Text = parent_form.text_change((short)para, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_hsys_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("ZHYS (0 - 10000 Unit)");
        }
    }
}
