/*
 * Edits sw_p and sw_h together with a second input's range, unit, decimal point and scaling, using
 * device addresses passed to Read_data and Write_data. Reading fills the private fields. Load
 * copies them into the controls, and the Leave and range handlers keep the fields and text boxes
 * in step. Writing sends the fields back. scl_chk sets swp_flg and the band ov_l..ov_h, and
 * swp_flg decides whether txt_p is editable and which addresses Writing sends.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class MRM57_SwOver : BaseSetForm
    {
        private bool swp_flg;
        private short sw_p;
        private short sw_h;
        private short scl1;
        private short sch1;
        private short dp1;
        private short unit1;
        private short range1;
        private short scl2;
        private short sch2;
        private short dp2;
        private short unit2;
        private short range2;
        private short ov_l;
        private short ov_h;
        /// <summary>
        /// Indexed first by the unit combo index, then by the range combo index, to get min, max
        /// and dp for a range.
        /// </summary>
        private range_set_tbl[] range_tbl;
        /// <summary>
        /// Set true in Reading when bit 0x04 of the value at 260 is clear. It then locks the inputs
        /// and makes Writing do nothing, and nothing here resets it.
        /// </summary>
        private bool exe_flg;

        public MRM57_SwOver()
        {
            InitializeComponent();
        }

        public MRM57_SwOver(Priroza fm, range_set_tbl[] r_tbl) : base(fm)
        {
            range_tbl = r_tbl;
            InitializeComponent();
        }

        public override void Reading()
        {
            // In each read the code uses Buf[0] through Buf[count], so the count-5 reads need all
            // six slots. Buf[2] is skipped.
            short[] Buf = new short[6];

            // A failed read returns at once, so later fields keep their previous values.
            if (Read_data(817, ref Buf[0], 1, true, false, false, 1) != 0)
                return;
            sw_p = Buf[0];
            sw_h = Buf[1];

            if (Read_data(1796, ref Buf[0], 5, true, false, false, 1) != 0)
                return;
            unit1 = Buf[0];
            range1 = Buf[1];
            dp1 = Buf[3];
            scl1 = Buf[4];
            sch1 = Buf[5];

            if (Read_data(1840, ref Buf[0], 5, true, false, false, 1) != 0)
                return;
            unit2 = Buf[0];
            range2 = Buf[1];
            dp2 = Buf[3];
            scl2 = Buf[4];
            sch2 = Buf[5];

            if (Read_data(260, ref Buf[0], 0, true, false, false, 1) != 0)
                return;
            if ((Buf[0] & 0x04) == 0x00)
                exe_flg = true;
        }

        public override void Writing()
        {
            // With swp_flg clear, range2 goes first, then the scaling pair only for ranges 71 and
            // above, then sw_p. A failed write stops before sw_h.
            if (exe_flg == false)
            {
                if (swp_flg == false)
                {
                    if (Write_data(1841, range2, true, false) != 0)
                        return;
                    if (range2 >= 71)
                    {
                        if (Write_data(1844, scl2, true, false) != 0)
                            return;
                        if (Write_data(1845, sch2, true, false) != 0)
                            return;
                    }
                    if (Write_data(817, sw_p, true, false) != 0)
                        return;
                }
                // Written whenever exe_flg is clear, even when swp_flg skipped the block above.
                // Its result is ignored.
                Write_data(818, sw_h, true, false);
            }
        }

        //***************************
        //   フォームロード
        //***************************
        private void SD16A_Range_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            txt_p.Text = parent_form.text_change(sw_p, 99);
            txt_h.Text = parent_form.text_change(sw_h, 99);

            // cmb_unit is rebuilt below with only C and F, replacing the designer's five items, so
            // a unit of 2 is mapped to 0 before it indexes range_tbl and sets SelectedIndex.
            if (unit2 == 2)
                unit2 = 0;
            parent_form.make_cmb(ref cmb_range, range_tbl[unit2].cmb);

            if (range2 >= 71)
                parent_form.make_cmb_dp(ref cmb_dp, 3);     //小数点
            else
                parent_form.make_cmb_dp(ref cmb_dp, 1);     //小数点
            cmb_unit.Items.Clear();
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");

            cmb_range.SelectedValue = range2;
            cmb_unit.SelectedIndex = unit2;
            cmb_dp.SelectedValue = dp2;

            txt_inscl.Text = parent_form.text_change(scl2, dp2);
            txt_insch.Text = parent_form.text_change(sch2, dp2);

            range_change_mask(range2);

            scl_chk();
            if (exe_flg == true)
            {
                txt_p.Enabled = false;
                txt_h.Enabled = false;
                groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Ignores its parameter and reads cmb_range.SelectedValue, which must be a boxed short or
        /// the cast throws. Ranges 71 and above force unit index 0 and enable the scaling boxes.
        /// </summary>
        private void range_change_mask(short range)
        {
            if ((short)cmb_range.SelectedValue >= 71)
            {
                cmb_unit.SelectedIndex = 0;
                txt_inscl.Enabled = true;
                txt_insch.Enabled = true;
            }
            else
            {
                txt_inscl.Enabled = false;
                txt_insch.Enabled = false;
            }
        }

        //***************************
        //   ＯＫボタンクリック
        //***************************
        private void btn_ok_Click(object sender, EventArgs e)
        {
            sw_p = (short)parent_form.vol_change(txt_p.Text, 99);
            sw_h = (short)parent_form.vol_change(txt_h.Text, 99);
            ComExec(1, true);
        }

        //*******************************
        //  スイッチング制御領域の計算
        //*******************************
        private void scl_chk()
        {
            // A different unit or decimal point rules out a shared band. Otherwise the scales
            // overlap when each low is at or below the other's high, and the band runs from the
            // larger low to the smaller high. Example: scale1 0-500 and scale2 200-800 give ov_l
            // 200 and ov_h 500. Without overlap, ov_l and ov_h keep their earlier values.
            if (unit1 != unit2 || dp1 != dp2)
            {
                swp_flg = true;
                txt_p.Enabled = false;
            }
            else
            {
                if (scl1 <= sch2 && scl2 <= sch1)
                {
                    swp_flg = false;
                    txt_p.Enabled = true;
                    ov_l = (scl1 > scl2) ? scl1 : scl2;
                    if (sch1 <= sch2)
                        ov_h = sch1;
                    else
                        ov_h = sch2;
                }
                else
                {
                    swp_flg = true;
                    txt_p.Enabled = false;
                }
            }
        }
        private void txt_p_Leave(object sender, EventArgs e)
        {
            int n = 0;

            n = parent_form.vol_change(txt_p.Text, 99);
            // The bounds come from scl_chk, which Load runs before the box can be used.
            parent_form.vol_check(ref n, ov_l, ov_h);
            txt_p.Text = parent_form.text_change((short)n, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_p_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("sw_over (" + ov_l.ToString() + " - " + ov_h.ToString() + "Unit)");
        }

        private void txt_h_Leave(object sender, EventArgs e)
        {
            int n = 0;

            n = parent_form.vol_change(txt_h.Text, 99);
            parent_form.vol_check(ref n, 0, 1000);
            txt_h.Text = parent_form.text_change((short)n, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_h_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("sw_his (0 - 1000 Unit)");
        }

        //***************************
        //   レンジコンボボックス
        //***************************
        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Combo indexes, not the range value, pick the range_tbl entry, so both combos must
            // list items in the table's order.
            range2 = (short)cmb_range.SelectedValue;
            range_change_mask((short)cmb_range.SelectedValue);
            scl2 = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            sch2 = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            dp2 = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
            txt_inscl.Text = parent_form.text_change(scl2, dp2);
            txt_insch.Text = parent_form.text_change(sch2, dp2);

            if (range2 >= 71)
                parent_form.make_cmb_dp(ref cmb_dp, 3);     //小数点
            else
                parent_form.make_cmb_dp(ref cmb_dp, 1);     //小数点
            // Here dp2 is used as an item index, whereas Load sets it through SelectedValue.
            cmb_dp.SelectedIndex = dp2;
            scl_chk();
            // The overlap default is the middle of the band. Example: band 200-500 gives 350.
            sw_p = (short)(ov_l + (ov_h - ov_l) / 2);
            txt_p.Text = parent_form.text_change(sw_p, 99);
        }

        //***************************
        //   スケーリング下限
        //***************************
        private void txt_inscl_Leave(object sender, EventArgs e)
        {
            int n, m;
            short rL2, rh2;

            // The low value is held to -2000..9990, and the high is pushed to at least 10 above
            // it. Example: low 995 with high 1000 gives 995 >= 990, so the high becomes 1005.
            n = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue);
            m = parent_form.vol_change(txt_insch.Text, (short)cmb_dp.SelectedValue);
            rL2 = -2000;
            rh2 = 9990;
            parent_form.vol_check(ref n, rL2, rh2);
            scl2 = (short)n;
            txt_inscl.Text = parent_form.text_change((short)n, (short)cmb_dp.SelectedValue);
            if (n >= (m - 10))
                m = n + 10;
            sch2 = (short)m;
            txt_insch.Text = parent_form.text_change((short)m, (short)cmb_dp.SelectedValue);
            scl_chk();
            // Integer division drops the half unit. Example: band 200-501 gives 200 + 150 = 350.
            sw_p = (short)(ov_l + (ov_h - ov_l) / 2);
            txt_p.Text = parent_form.text_change(sw_p, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_inscl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Sc_L (-2000 - 9990 Unit)");
        }

        //****************************
        //   スケーリング上限
        //****************************
        private void txt_insch_Leave(object sender, EventArgs e)
        {
            int n, m;
            short rh2;

            n = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue);
            m = parent_form.vol_change(txt_insch.Text, (short)cmb_dp.SelectedValue);
            rh2 = (Int16)10000;
            // The lower bound is the parsed low plus 10, matching txt_inscl_Leave. scl2 is not
            // updated here.
            parent_form.vol_check(ref m, (short)(n + 10), rh2);
            sch2 = (short)m;
            txt_insch.Text = parent_form.text_change((short)m, (short)cmb_dp.SelectedValue);
            scl_chk();
            sw_p = (short)(ov_l + (ov_h - ov_l) / 2);
            txt_p.Text = parent_form.text_change(sw_p, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_insch_Enter(object sender, EventArgs e)
        {
            int n;

            // The hint's lower bound follows the current low box.
            n = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue) + 10;
            parent_form.Para_Rang_Label("Sc_H (" + n.ToString() + " - 10000 Unit)");
        }
    }
}
