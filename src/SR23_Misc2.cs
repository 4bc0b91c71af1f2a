/*
 * Edits one group of device parameters in a fixed dialog. Load runs ComExec(0, true), the call the
 * code marks as the read, and then shows the fields that Reading fills; OK copies the controls
 * back into the same fields and runs ComExec(1, true), marked as the write, which goes with
 * Writing. The short fields are the only copy shared by reading, display and writing. Tuning and
 * hunting are handled only for the "SR23" type, and a set status bit locks every input and stops
 * all writes.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR23_Misc2 : BaseSetForm
    {
        /// <summary>
        /// Type name of the selected entry; the "SR23" comparison in Reading, Writing and Load
        /// decides whether tuning and hunting are used.
        /// </summary>
        private string type;
        private short at_p;
        private short key_l;
        private short com_m;
        private short tun_m;
        private short hunt;
        private uint op_type;
        private short sub_adr;
        /// <summary>
        /// Set in Reading when bit 0 of the value read at 260 is 1; it blocks every write and
        /// disables all inputs.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Set in Load from op_type and sub_adr; when true the tune combo is locked and Writing
        /// skips tun_m.
        /// </summary>
        private bool tun_flg;	

        public SR23_Misc2()
        {
            InitializeComponent();
        }

        public SR23_Misc2(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        //読み込み
        public override void Reading()
        {
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;

            // A read that returns nonzero ends Reading at once, so later fields keep their
            // previous values (0 on the first run) and the exe_flg check is never reached.
            if (Read_data(1552, ref at_p, 0, true, false, false, 1) != 0)
                return;

            if (Read_data(1553, ref key_l, 0, true, false,  false,1) != 0)
                return;

            if (Read_data(1456, ref com_m, 0, true, false,  false,1) != 0)
                return;

            // Other types never read tun_m and hunt, so both stay 0, and Load still shows them in
            // disabled controls.
            if (type == "SR23")
            {
                if (Read_data(814, ref tun_m, 0, true, false, false, 1) != 0)
                    return;

                if (Read_data(815, ref hunt, 0, true, false, false, 1) != 0)
                    return;
            }
            short data = 0;
            if (Read_data(260, ref data, 0, true, false, false, 1) != 0)
            {
                return;
            }
            // Only bit 0 counts: a value of 1 or 3 sets the flag, 2 does not.
            if ((data & 1) != 0)
            {
                exe_flg = true;
            }
        }

        //書き込み
        public override void Writing()
        {
            if (!exe_flg)
            {
                if (Write_data(1552, at_p, true, false) != 0)
                    return;

                if (Write_data(1553, key_l, true, false) != 0)
                    return;

                if (Write_data(1456, com_m, true, false) != 0)
                    return;

                if (type == "SR23")
                {
                    // hunt is written even when tuning is locked, but tun_m is skipped when
                    // tun_flg is set, so a locked value is never sent back.
                    if (Write_data(815, hunt, true, false) != 0)
                        return;

                    if (!tun_flg)
                    {
                        if (Write_data(814, tun_m, true, false) != 0)
                            return;
                    }
                }
                // Reached only when every write returned 0; an early return skips this half-second
                // pause.
                System.Threading.Thread.Sleep(500);
            }
        }

        //Load
        private void MR13_Misc2_Load(object sender, EventArgs e)
        {
            // Keeps only the top three bits, e.g. 0xA0001234 becomes 0xA0000000, so the tests
            // below match on those bits alone.
            op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000;// パラメータの種類
            sub_adr = parent_form.m_machine_type[parent_form.m_sel_index].m_sub;

            // Must come before the controls are filled. SelectedIndex throws
            // ArgumentOutOfRangeException outside -1 to Count-1, so key_l must be 0 to 3, com_m 0
            // to 2 and tun_m 0 or 1.
            ComExec(0, true);//読み込み
            txt_atp.Text = parent_form.vol_dp_change(parent_form.m_sel_index,at_p, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            cmb_kyl.SelectedIndex = key_l;
            cmb_comm.SelectedIndex = com_m;
            cmb_tune.SelectedIndex = tun_m;

            // Tuning is locked for top bits 0x20000000 or 0xA0000000, and for 0x60000000 only when
            // sub_adr is 2.
            if ((op_type == 0x20000000) || (op_type == 0xA0000000))
            {
                tun_flg = true;
            }
            else if ((op_type == 0x60000000) && sub_adr == 2)
            {
                tun_flg = true;
            }
            if (tun_flg)
            {
                cmb_tune.Enabled = false;
            }
            txt_hunt.Text = parent_form.text_change(hunt, 1);
            if (type != "SR23")
            {
                cmb_tune.Enabled = false;
                txt_hunt.Enabled = false;
            }
            // Comes last, so it overrides every enable state set above.
            if (exe_flg)
            {
                cmb_kyl.Enabled = false;
                cmb_comm.Enabled = false;
                cmb_tune.Enabled = false;
                txt_hunt.Enabled = false;
                txt_atp.Enabled = false;
            }
        }

        //OKボタン
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // dpdel with 99 pairs with the vol_dp_change display in Load; Int32.Parse throws
            // FormatException on text it cannot parse. The button's DialogResult of OK closes the
            // dialog after this handler returns.
            at_p = (Int16)(Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_atp.Text, 99)));
            key_l = (short)cmb_kyl.SelectedIndex;
            com_m = (short)cmb_comm.SelectedIndex;
            tun_m = (short)cmb_tune.SelectedIndex;
            hunt = (Int16)parent_form.vol_change(txt_hunt.Text, 1);
            ComExec(1, true);//書込み
        }

        //At_P フォーカスアウト
        private void txt_atp_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            // The bounds 0 and 10000 match the range shown by txt_atp_Enter.
            vol = parent_form.vol_change(txt_atp.Text, 99);  //小数点を除去する(sr90)
            parent_form.vol_check(ref vol, 0, 10000);
            txt_atp.Text = parent_form.text_change((Int16)vol, 99);
            // Clears the hint that Enter shows, so the hint is visible only while the field has
            // focus.
            parent_form.Para_Rang_Label("");
        }
        //At_P フォーカスイン
        private void txt_atp_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("At_P (0 - 10000 Unit)");
        }

        //hunting フォーカスアウト
        private void txt_hunt_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_hunt.Text, 1);  //小数点を除去する(sr90)
            // The bounds 1 and 1000 stand for the 0.1 - 100.0 % shown on entry, a factor of ten.
            parent_form.vol_check(ref vol, 1, 1000);
            txt_hunt.Text = parent_form.text_change((Int16)vol, 1);
            parent_form.Para_Rang_Label("");
        }
        //hunting フォーカスイン
        private void txt_hunt_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("HUNTING (0.1 - 100.0 %)");
        }
    }
}
