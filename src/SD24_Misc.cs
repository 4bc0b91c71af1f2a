/*
 * Edits four device parameters in a fixed dialog: pv_b, pv_f and pv_s in text boxes and key_l in a
 * three-item combo box. Reading fills the fields from the device and Writing sends them back. Load
 * calls ComExec(0, true) and then shows the fields; OK copies the boxes into the fields and calls
 * ComExec(1, true). The range value gates pv_s both ways: below 70 its box is disabled and its
 * write is skipped.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SD24_Misc : BaseSetForm
    {
        public SD24_Misc()
        {
            InitializeComponent();
        }
        public SD24_Misc(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // The first read fills all three slots from 0x700 upward, and the copies below map
            // 0x700 to pv_s, 0x701 to pv_b and 0x702 to pv_f, the same addresses Writing uses.
            short[] data = new short[3];

            if (Read_data(0x700, ref data[0], 2, true, false, false,1) != SUB_CALL_OK)
            {
                return;
            }
            pv_s = data[0];
            pv_b = data[1];
            pv_f = data[2];

            // Each failed read returns at once, so the fields after it, including range, keep
            // whatever they held before.
            if (Read_data(0x611, ref key_l, 0, true, false, false, 1) != SUB_CALL_OK)
            {
                return;
            }

            Read_data(0x705, ref range, 0, true, false, false, 1);
        }

        public override void Writing()
        {
            // Writes go one at a time and stop at the first failure, so the values after it are
            // not sent.
            if (Write_data(0x701, pv_b, true, false) != SUB_CALL_OK)
            {
                return;
            }

            if (Write_data(0x702, pv_f, true, false) != SUB_CALL_OK)
            {
                return;
            }

            if (Write_data(0x611, key_l, true, false) != SUB_CALL_OK)
            {
                return;
            }
            // pv_s at 0x700 is written last, and only when range is 70 or more, which matches when
            // Load enables its box.
            if (range < 70)
            {
                return;
            }
            Write_data(0x700, pv_s, true, false);
        }

        private void FP93_Ｍisc_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            // Each field uses the same second argument (99, 0 or 3) here, in btn_ok_Click and in
            // its Leave handler, so showing and parsing a value stay paired.
            txt_pvb.Text = parent_form.text_change(pv_b, 99);
            txt_pvf.Text = parent_form.text_change(pv_f , 0);
            txt_pvs.Text = parent_form.text_change(pv_s , 3);
            if (range >= 70)
            {
                txt_pvs.Enabled = true;
            }
            else
            {
                txt_pvs.Enabled = false;
            }
            // key_l must be 0, 1 or 2, the indexes of the three combo items, because any other
            // value makes SelectedIndex throw.
            cmb_kyl.SelectedIndex = key_l;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            pv_b = (short)parent_form.vol_change(txt_pvb.Text, 99);
            pv_f = (short)parent_form.vol_change(txt_pvf.Text, 0);
            pv_s = (short)parent_form.vol_change(txt_pvs.Text, 3);
            key_l = (short)cmb_kyl.SelectedIndex;
            ComExec(1, true);
        }

        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            int para = 0;

            // Each Leave handler parses its box and passes the value to vol_check with the limits
            // shown in its Enter hint. It then rewrites the box from the result and clears the
            // hint.
            para = parent_form.vol_change(txt_pvb.Text, 99);
            parent_form.vol_check(ref para, -9999, 10000);
            txt_pvb.Text = parent_form.text_change((short)para, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_b (-9999 - 10000 Unit)");
        }

        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int para;

            para = parent_form.vol_change(txt_pvf.Text, 0);
            parent_form.vol_check(ref para, 0, 100);
            txt_pvf.Text = parent_form.text_change((short)para, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F (0 - 100 Sec)");
        }

        private void txt_pvs_Leave(object sender, EventArgs e)
        {
            int para;

            para = parent_form.vol_change(txt_pvs.Text, 3);
            parent_form.vol_check(ref para, 500, 1500);
            txt_pvs.Text = parent_form.text_change((short)para, 3);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvs_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_S (0.500 - 1.500)");
        }
    }
}
