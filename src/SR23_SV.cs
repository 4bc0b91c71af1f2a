/*
 * Edits ten SV values and an SV number on a settings dialog that reads and writes numbered data
 * addresses through the base form. Reading loads the SV number, the ten values, a low/high range
 * and three flags derived from other addresses. The load handler then fills the combo and text
 * boxes from those fields. Each text box shows the svl–svh range on Enter and checks its value
 * against that range on Leave. The OK click copies the controls back into svno and sv_vol before
 * calling ComExec(1, true), and Writing sends them to 384 and 768–777 unless exe_flg is set,
 * skipping svno when di_svno is set.
 */
using System;
using System.Windows.Forms;


namespace priroza
{
    public partial class SR23_SV : BaseSetForm
    {
        /// <summary>
        /// SV number read from address 262 and written back to address 384, and shown as the
        /// combo's selected value.
        /// </summary>
        short svno;
        /// <summary>
        /// svl and svh are the lower and upper bounds read as two consecutive words from 778; every
        /// Enter handler displays them and every Leave handler checks input against them.
        /// </summary>
        short svl;
        short svh;
        /// <summary>
        /// Passed to make_sr23svno_cmb when the combo is built; Reading only ever sets it to true.
        /// </summary>
        bool rem_mod;
        /// <summary>
        /// When true the SV number combo is disabled and Writing leaves address 384 untouched.
        /// </summary>
        bool di_svno;
        /// <summary>
        /// When true every input control is disabled and Writing sends nothing.
        /// </summary>
        bool exe_flg;
        public SR23_SV()
        {
            InitializeComponent();
        }
        public SR23_SV(Priroza fm):base(fm)
        {
            InitializeComponent();
        }
        public override void Reading()
        {
            Int16[] temp = new Int16[10];
            // Each read returns on a nonzero result, so the fields read after a failure keep their
            // previous values.
            if (Read_data(262, ref svno, 0, true, false, false, 1)!=0)return;
            // Fills sv_vol from 768 onward; the loop in Writing sends the same ten entries back to
            // 768 through 777.
            if (Read_data(768, ref sv_vol[0], 9, true, false, false, 1)!=0)return;

            // temp[0] and temp[1] become the low and high bounds.
            if (Read_data(778, ref temp[0], 1, true, false, false, 1)!=0)return;
            svl = temp[0];
            svh = temp[1];


            if (Read_data(794, ref temp[0], 0, true, false, false, 1) != 0) return;
            // Example: a word of 3 is below 4, but 3 >> 1 = 1, so it matches when m_sub is 2.
            if (temp[0] >= 4 || temp[0] >> 1 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)
            {
                rem_mod = true;
            }

            Byte di_num = 3;
            // Bit 0x0400 of m_op_flg widens the scan from indices 0–3 to 0–9; temp has exactly ten
            // slots, so 9 is the largest index it can hold.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0400) == 0x0400)
            {
                di_num += 6;
            }
            if (Read_data(1408, ref temp[0], (byte)(di_num), true, false, false, 1) != 0) return;
            Int16 mode=0;
            for (Int16 i = 0; i <= di_num; ++i)
            {
                // An entry whose low byte is 12 carries a mode in its high byte. Example: 0x010C
                // gives low byte 12 and mode 1, which matches when m_sub is 2.
                if ((temp[i] & 0x00ff) == 12)
                {
                    mode = (Int16)(temp[i] >> 8);
                    if (mode == 2 || mode == parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)
                    {
                        di_svno = true;
                    }
                }
            }

            if (Read_data(260, ref temp[0], 0, true, false, false, 1) != 0) return;
            // Bit 0 of the word at 260 locks the whole dialog.
            if ((temp[0] & 0x0001) != 0)
            {
                exe_flg = true;
            }


        }
        public override void Writing()
        {
            if (!exe_flg)
            {
                if (!di_svno)
                {
                    // A nonzero result stops the write before any SV values are sent.
                    if (Write_data(384, svno, true, false) != 0)
                    {
                        return;
                    }
                }
                for (Int16 i = 0; i < 10; ++i)
                {
                    // Stops at the first failed write, so earlier addresses may already hold new
                    // values while later ones keep their old ones.
                    if (Write_data((Int16)(768 + i), sv_vol[i], true, false) != 0) return;
                }

            }
        }

        /// <summary>
        /// Ten SV values, indexed 0–9 to match txt_sv1 through txt_sv10 and addresses 768–777.
        /// </summary>
        short[] sv_vol = new short[10];

        private void SR23_SV_Load(object sender, EventArgs e)
        {

            // The fields shown below are the ones Reading fills; ComExec is called with 0 here and
            // with 1 after OK.
            ComExec(0, true);


            // The combo is built first so that svno can then be selected among its items.
            parent_form.make_sr23svno_cmb(ref cmb_svno, rem_mod);
            cmb_svno.SelectedValue = svno;

            txt_sv1.Text = parent_form.text_change(sv_vol[0], 99);
            txt_sv2.Text = parent_form.text_change(sv_vol[1], 99);
            txt_sv3.Text = parent_form.text_change(sv_vol[2], 99);
            txt_sv4.Text = parent_form.text_change(sv_vol[3], 99);
            txt_sv5.Text = parent_form.text_change(sv_vol[4], 99);
            txt_sv6.Text = parent_form.text_change(sv_vol[5], 99);
            txt_sv7.Text = parent_form.text_change(sv_vol[6], 99);
            txt_sv8.Text = parent_form.text_change(sv_vol[7], 99);
            txt_sv9.Text = parent_form.text_change(sv_vol[8], 99);
            txt_sv10.Text = parent_form.text_change(sv_vol[9], 99);

            // di_svno alone locks only the combo; exe_flg below locks the combo and all ten boxes.
            if(di_svno==true)
            {
                cmb_svno.Enabled = false;
            }
            if (exe_flg == true)
            {
                cmb_svno.Enabled = false;

                txt_sv1.Enabled = false;
                txt_sv2.Enabled = false;
                txt_sv3.Enabled = false;
                txt_sv4.Enabled = false;
                txt_sv5.Enabled = false;
                txt_sv6.Enabled = false;
                txt_sv7.Enabled = false;
                txt_sv8.Enabled = false;
                txt_sv9.Enabled = false;
                txt_sv10.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // btn_ok has DialogResult.OK, so the dialog closes after this handler returns; the
            // controls are copied back into the fields before ComExec(1, true) is called.
            svno = (short)cmb_svno.SelectedValue;
            sv_vol[0] = (short)parent_form.vol_change(txt_sv1.Text, 99);
            sv_vol[1] = (short)parent_form.vol_change(txt_sv2.Text, 99);
            sv_vol[2] = (short)parent_form.vol_change(txt_sv3.Text, 99);
            sv_vol[3] = (short)parent_form.vol_change(txt_sv4.Text, 99);
            sv_vol[4] = (short)parent_form.vol_change(txt_sv5.Text, 99);
            sv_vol[5] = (short)parent_form.vol_change(txt_sv6.Text, 99);
            sv_vol[6] = (short)parent_form.vol_change(txt_sv7.Text, 99);
            sv_vol[7] = (short)parent_form.vol_change(txt_sv8.Text, 99);
            sv_vol[8] = (short)parent_form.vol_change(txt_sv9.Text, 99);
            sv_vol[9] = (short)parent_form.vol_change(txt_sv10.Text, 99);

            ComExec(1, true);
        }

        private void txt_sv1_Leave(object sender, EventArgs e)
        {
            // Parses the text, passes the number through vol_check with svl and svh, and rewrites
            // the box in the same format. It then clears the range label that Enter set. The other
            // nine Leave handlers do the same for their own box.
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv1.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv1.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            // Shows the allowed range while the box has focus. For example, it shows "SV (0 - 50
            // Unit)" when svl is 0 and svh is 50.
            parent_form.Para_Rang_Label("SV ("+ svl .ToString()+ " - "+ svh.ToString()+ " Unit)");
        }

        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv2.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv2.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv3.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv3.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv4_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv4.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv4.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv5_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv5.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv5.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv5_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv6_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv6.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv6.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv6_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv7_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv7.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv7.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv8_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv8.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv8.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv8_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv9_Leave(object sender, EventArgs e)
        {
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv9.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv9.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv9_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv10_Leave(object sender, EventArgs e)
        {
            // Same pattern as txt_sv1_Leave, applied to the tenth box, whose value maps to
            // sv_vol[9] and address 777.
            int l_cnt;
            l_cnt = parent_form.vol_change(txt_sv10.Text, 99);
            parent_form.vol_check(ref l_cnt, svl, svh);
            txt_sv10.Text = parent_form.text_change((short)l_cnt, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv10_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }
    }
}
