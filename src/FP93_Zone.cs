/*
 * Edits three zone set points, a zone hysteresis and an OFF/ON zone PID choice. Reading loads them
 * with the scl/sch limits and a status word. Load shows the values and disables every input when
 * bit 0 of that word is set. Leave handlers keep each set point within scl..sch and the hysteresis
 * within 0..999. OK parses the inputs back and runs Writing, which sends all five values unless
 * that bit was set.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP93_Zone : BaseSetForm
    {
        /// <summary>
        /// Filled by one read starting at 0x04C0 and written back to 0x04C0, 0x04C1 and 0x04C2.
        /// </summary>
        Int16[] zone_sp = new Int16[3];
        /// <summary>
        /// zone_pid is the combo index: 0 for the OFF item and 1 for ON, in the order Load adds
        /// them.
        /// </summary>
        Int16 zone_hys, zone_pid, scl, sch;
        bool exe_flg = false;

        public FP93_Zone()
            : base()
        {
            InitializeComponent();
        }
        public FP93_Zone(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            Int16[] w_data_re = { 0, 0 };

            // zone_sp[0] is passed by reference, so this one read fills all three set points in
            // place.
            if (Read_data(0x04C0, ref zone_sp[0], 2, msg: true) != 0) { return; }
            if (Read_data(0x04ca, ref w_data_re[0], 1, msg: true) != 0) { return; }
            zone_hys = w_data_re[0];
            zone_pid = w_data_re[1];

            // Unlike FP93_Misc, no fallback address is tried here. If this read fails, Reading
            // returns before the status word is read.
            if (Read_data(0x0114, ref w_data_re[0], 1, msg: true) != 0) { return; }
            scl = w_data_re[0];
            sch = w_data_re[1];

            if (Read_data(0x0104, ref w_data_re[0], 0, msg: true) != 0) { return; }
            if ((w_data_re[0] & (Int16)0x0001) != 0) { exe_flg = true; }

            return;
        }

        public override void Writing()
        {
            // A nonzero result stops the remaining writes; scl and sch are never written.
            if (!exe_flg)
            {
                if (Write_data(0x04C0, zone_sp[0], msg: true) != 0) { return; }
                if (Write_data(0x04C1, zone_sp[1], msg: true) != 0) { return; }
                if (Write_data(0x04C2, zone_sp[2], msg: true) != 0) { return; }
                if (Write_data(0x04CA, zone_hys, msg: true) != 0) { return; }
                if (Write_data(0x04CB, zone_pid, msg: true) != 0) { return; }

            }
            return;
        }



        private void FP93_Zone_Load(object sender, EventArgs e)
        {
            // The items must exist before SelectedIndex is set below. A zone_pid other than 0 or 1
            // makes that assignment throw ArgumentOutOfRangeException.
            cmb_zpid.Items.Add(priroza.Properties.Resources.MSG_OFF);
            cmb_zpid.Items.Add(priroza.Properties.Resources.MSG_ON);

            ComExec(0, com: true);//0:Read

            //Dispの設定
            txt_zone1.Text = parent_form.text_change(zone_sp[0], 99);
            txt_zone2.Text = parent_form.text_change(zone_sp[1], 99);
            txt_zone3.Text = parent_form.text_change(zone_sp[2], 99);
            // Set points are shown through text_change alone. The hysteresis goes through
            // vol_dp_change and the machine's format string.
            txt_hsys.Text = parent_form.vol_dp_change(parent_form.m_sel_index, zone_hys, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            cmb_zpid.SelectedIndex = zone_pid;

            if (exe_flg)
            {
                txt_zone1.Enabled = false;
                txt_zone2.Enabled = false;
                txt_zone3.Enabled = false;
                txt_hsys.Enabled = false;
                cmb_zpid.Enabled = false;
            }
        }

        /// <summary>
        /// Int32.Parse throws on non-numeric text, and the Int16 cast keeps only the low 16 bits.
        /// zone_pid takes the combo index directly.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //データ変換
            zone_sp[0] = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_zone1.Text, 99));
            zone_sp[1] = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_zone2.Text, 99));
            zone_sp[2] = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_zone3.Text, 99));
            zone_hys = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_hsys.Text, 99));
            zone_pid = (Int16)cmb_zpid.SelectedIndex;

            ComExec(1, com: true);//1:Write
        }

        private void txt_zone1_Leave(object sender, EventArgs e)
        {
            int w_data = parent_form.vol_change(txt_zone1.Text, 99);
            // Each zone set point is checked against scl..sch on its own; no order between the
            // three zones is enforced.
            parent_form.vol_check(ref w_data, scl, sch);
            txt_zone1.Text = parent_form.text_change((Int16)w_data, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_zone1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Z SP (" + scl + "- " + sch + " Unit)");
            return;
        }

        private void txt_zone2_Leave(object sender, EventArgs e)
        {
            int w_data = parent_form.vol_change(txt_zone2.Text, 99);
            parent_form.vol_check(ref w_data, scl, sch);
            txt_zone2.Text = parent_form.text_change((Int16)w_data, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_zone2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Z SP (" + scl + "- " + sch + " Unit)");
            return;
        }

        private void txt_zone3_Leave(object sender, EventArgs e)
        {
            int w_data = parent_form.vol_change(txt_zone3.Text, 99);
            parent_form.vol_check(ref w_data, scl, sch);
            txt_zone3.Text = parent_form.text_change((Int16)w_data, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_zone3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Z SP (" + scl + "- " + sch + " Unit)");
            return;
        }

        private void txt_hsys_Leave(object sender, EventArgs e)
        {
            int w_data = parent_form.vol_change(txt_hsys.Text, 99);
            // The hysteresis range is fixed at 0 to 999 and does not depend on scl or sch.
            parent_form.vol_check(ref w_data, 0, 999);
            txt_hsys.Text = parent_form.text_change((Int16)w_data, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_hsys_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("ZHYS (0 - 999 Unit)");
            return;
        }
    }
}
