/*
 * Dialog that reads five parameters and a pair of SV limits from the device, shows them in text
 * boxes, checks each edit when its box is left, and writes the five values back on OK. The Load
 * handler sets op and then calls ComExec(0, true); the fields set in Reading are what the boxes
 * show and what Writing sends. If bit 0 of the value at 0x104 is set, every box is disabled and
 * Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class MRM57_Misc2 : BaseSetForm
    {
        /// <summary>
        /// pv_g, pv_b, pv_f, sv_l and sv_h are read and written back; scl and sch are only read,
        /// and serve as the bounds for SV_L and SV_H in the Leave handlers.
        /// </summary>
        short pv_b, pv_f,pv_g, sv_l, sv_h, scl, sch;
        /// <summary>
        /// Set by Reading when bit 0 of the value at 0x104 is 1; it then stops Writing and disables
        /// the boxes, and nothing in this class clears it.
        /// </summary>
        bool exe_flg;
        /// <summary>
        /// Option flags of the selected machine, copied in the Load handler; Reading uses its top
        /// two bits to choose the register for scl and sch.
        /// </summary>
        uint op;
        public MRM57_Misc2()
        {
            InitializeComponent();
        }
        public MRM57_Misc2(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        public override void Reading()
        {
            short[] r_data = new short[3];

            // Three values are taken from r_data in the order g, b, f, matching the addresses
            // 0x700, 0x701 and 0x702 that Writing uses; a non-zero result ends Reading and leaves
            // the later fields as they were.
            if (Read_data( 0x700, ref r_data[0], 2, true, false, false, 1) != 0)
                return;

            pv_g=r_data[0];
            pv_b=r_data[1];
            pv_f=r_data[2];
            // Two values, matching the addresses 0x30A and 0x30B that Writing uses.
            if (Read_data(0x30A, ref r_data[0], 1, true, false, false, 1) != 0)
                return;
            sv_l = r_data[0];
            sv_h = r_data[1];

            // Only when both bits 30 and 31 of op are set is 0x734 used; with either bit clear,
            // for example op = 0x80000000, the pair comes from 0x708.
            if ((op & 0xc0000000) != 0xc0000000)
            {
                if (Read_data(0x708, ref r_data[0], 1, true, false, false, 1) != 0)
                    return;
            }
            else
            {
                if (Read_data(0x734, ref r_data[0], 1, true, false, false, 1) != 0)
                    return;
            }
            scl = r_data[0];
            sch = r_data[1];

            if (Read_data(0x104, ref r_data[0], 0, true, false, false, 1) != 0)
                return;
            // Only bit 0 of this value is tested.
            if ((r_data[0] & 1) !=0)
            {
                exe_flg=true;
                return;
            }
        }
        //--------------------------------------
        public override void Writing()
        {
            // Values are written one register at a time in this order, and the first non-zero
            // result stops the rest; a failure at 0x701, for example, leaves 0x702, 0x30A and
            // 0x30B unsent.
            if (exe_flg)
                return;
            if (Write_data(0x700, pv_g, true,false) != 0)
                return;
            if (Write_data(0x701, pv_b, true,false) != 0)
                return;
            if (Write_data(0x702, pv_f, true,false) != 0)
                return;
            if (Write_data(0x30A, sv_l, true, false) != 0)
                return;
            Write_data(0x30B, sv_h, true, false);
        }
        //-------------------------------------------------------
        private void FP93_Ｍisc_Load(object sender, EventArgs e)
        {
            // op is set before ComExec because Reading branches on it, and nothing else in this
            // class assigns it.
            op= parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            ComExec(0, true);
            // Each value keeps the same second argument to text_change and vol_change in Load, the
            // Leave handlers and OK: 2 for PV_G, 0 for PV_F and 99 for the rest; with 2, the
            // checked range -500 to 500 matches the shown -5.00 to 5.00.
            txt_pvg.Text=parent_form.text_change(pv_g,2);
            txt_pvb.Text=parent_form.text_change(pv_b,99);
            txt_pvf.Text=parent_form.text_change(pv_f,0);
            txt_svl.Text=parent_form.text_change(sv_l,99);
            txt_svh.Text=parent_form.text_change(sv_h,99);
            // The values stay visible but can't be edited when the device reported bit 0 of 0x104
            // set.
            if (exe_flg)
            {
                txt_pvb.Enabled = false;
                txt_pvg.Enabled = false;
                txt_pvf.Enabled = false;
                txt_svl.Enabled = false;
                txt_svh.Enabled = false;
            }
        }
        //-----------------------------------------------------------

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The text is parsed back with the same second arguments used for display, and each
            // result is cast to short; Writing then sends these fields unless exe_flg is set.
            pv_g=(short)parent_form.vol_change(txt_pvg.Text,2);
            pv_b=(short)parent_form.vol_change(txt_pvb.Text,99);
            pv_f=(short)parent_form.vol_change(txt_pvf.Text,0);
            sv_l=(short)parent_form.vol_change(txt_svl.Text,99);
            sv_h=(short)parent_form.vol_change(txt_svh.Text,99);
            ComExec(1, true);
        }
        //---------------------------------------------
        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            int w1 = 0;
            w1 =  parent_form.vol_change(txt_pvb.Text,99);
            // vol_check gets the allowed bounds and can change w1 through ref; the box is then
            // rewritten from w1, so it shows the checked value.
            parent_form.vol_check(ref w1,-2000,2000);
            txt_pvb.Text=parent_form.text_change((short)w1,99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_b (-2000 - 2000 Unit)");
        }
        //----
        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int w1 = 0;
            w1 =  parent_form.vol_change(txt_pvf.Text,0);
            parent_form.vol_check(ref w1,0,10000);
            txt_pvf.Text=parent_form.text_change((short)w1,0);
            parent_form.Para_Rang_Label("");
        }
        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F (0 - 10000 Sec)");
        }
        //----
        private void txt_svl_Leave(object sender, EventArgs e)
        {
            int w1 = 0,w2=0;
            w1 =  parent_form.vol_change(txt_svl.Text,99);
            // SV_L is bounded to scl through sch-1 so that SV_H has room above it, and SV_H is
            // then checked again against w1+1 through sch; with scl = 0 and sch = 1000, an SV_L of
            // 999 forces SV_H to 1000.
            parent_form.vol_check(ref w1,scl,(short)(sch-1));
            txt_svl.Text=parent_form.text_change((short)w1,99);
            w2 =  parent_form.vol_change(txt_svh.Text,99);
            parent_form.vol_check(ref w2,(short)(w1+1),sch);
            txt_svh.Text=parent_form.text_change((short)w2,99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_svl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_L (" + scl.ToString() + " - " + (sch-1).ToString() + " Unit)");
        }
        //----
        private void txt_svh_Leave(object sender, EventArgs e)
        {
            int w1 = 0, w2 = 0;
            // SV_L is read again from its box, so SV_H stays at least one above the SV_L currently
            // shown.
            w1 = parent_form.vol_change(txt_svl.Text, 99);
            w2 = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref w2, (short)(w1 + 1), sch);
            txt_svh.Text = parent_form.text_change((short)w2, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_svh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_H (SV_L+1 - " + sch.ToString() +" Unit)");
        }
        //----
        private void txt_pvg_Leave(object sender, EventArgs e)
        {
            int w1 = 0;
            w1 = parent_form.vol_change(txt_pvg.Text, 2);
            parent_form.vol_check(ref w1, -500, 500);
            txt_pvg.Text = parent_form.text_change((short)w1, 2);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvg_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_G (-5.00 - 5.00 %)");
        }
    }
}
