/*
 * Loads the range settings (unit, range, decimal point, low and high scale) into fields, lets the
 * user edit them, and sends them back. Load calls ComExec(0, true) and then fills the controls
 * from the fields unit, range, dp, scl and sch. OK copies the control values back into those
 * fields before ComExec(1, true), and Writing sends them from the fields. Range values of 71 and
 * above fix the unit at index 0 and make dp and both scale boxes editable. Below 71, the scale
 * limits and dp come from range_tbl, looked up by unit index and range combo index.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
    public partial class SRS10A_Range : BaseSetForm
    {
        /// <summary>
        /// Entry of parent_form.m_machine_type at m_sel_index, taken on Load; OK sets its m_disp_dp
        /// and stores it back at the same index.
        /// </summary>
        private m_infomation w_infomation;
        private short range;
        private short unit;
        private short dp;
        private short scl;
        private short sch;
        /// <summary>
        /// Set only in btn_ok_Click from cmb_range.SelectedIndex; Writing uses it as the row into
        /// range_tbl[unit].mnmx, so it stays 0 until OK is pressed.
        /// </summary>
        private short range_inx;
        private range_set_tbl[] range_tbl;
        /// <summary>
        /// Set true by Reading when the bit with value 4 is clear; then Writing sends nothing and
        /// Load disables every editing control.
        /// </summary>
        private bool exe_flg;

        /// <summary>
        /// Buffer that both Read_data calls fill starting at r_data[0]; Reading takes indices 0, 1,
        /// 3, 4 and 5 and skips index 2.
        /// </summary>
        private short[] r_data = new short[7];

        public SRS10A_Range()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 内部窗体
        /// </summary>
        /// <param name="fm"></param>
        /// <param name="r_tbl"></param>
        public SRS10A_Range(Priroza fm, range_set_tbl[] r_tbl)
            : base(fm)
        {
            // Stored before InitializeComponent; indexed by unit index, then mnmx by range combo
            // index and a second index of 0 or 1.
            this.range_tbl = r_tbl;
            InitializeComponent();
        }

        /// <summary>
        /// 读
        /// </summary>
        public override void Reading()
        {

            // A nonzero return leaves every field unchanged and skips the second read, so exe_flg
            // keeps its previous value.
            if (Read_data(1796, ref r_data[0], 5, true, false, false, 1) != 0)
            {
                return;
            }
            unit = r_data[0];
            range = r_data[1];
            dp = r_data[3];
            scl = r_data[4];
            sch = r_data[5];

            // The second read overwrites r_data[0] only after the first read's values were copied
            // out. Example: 6 & 4 = 4 leaves exe_flg unchanged, while 3 & 4 = 0 sets it.
            if (Read_data(0x104, ref r_data[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            if ((r_data[0] & (4)) == 0)
            {
                exe_flg = true;
            }

        }

        /// <summary>
        /// 写
        /// </summary>
        public override void Writing()
        {
            // Order matters: range goes first, then a 200 ms pause, then unit, dp and scale
            // values. Any failed write returns at once, so the values after it are not sent.
            if (!exe_flg)
            {
                if (Write_data(1797, range, true, false) != 0){//关键点
                    return;
                }
                Thread.Sleep(200);
                
                // For ranges 15 to 18 unit is not written; these are the ranges where
                // range_change_mask disables cmb_unit. Example: range 16 skips this write, range
                // 20 performs it.
                if (range < 15 || range > 18)
                {
                    if (Write_data(1796, unit, true, false) != 0)
                    {
                        return;
                    }
                }

                // At 71 and above, dp, scl and sch go to 1799, 1800 and 1801 in that order.
                if (range >= 71)
                {
                    if (Write_data(1799, dp, true, false) != 0)
                    {
                        return;
                    }

                    if (Write_data(1800, scl, true, false) != 0)
                    {
                        return;
                    }
                    if (Write_data(1801, sch, true, false) != 0)
                    {
                        return;
                    }
                }
                else
                {
                    // Below 71, scl and sch are never written, and dp is written only when the
                    // table dp for this unit and range_inx is nonzero, the same test that enables
                    // cmb_dp.
                    short w_dp = 0;
                    w_dp = range_tbl[unit].mnmx[range_inx, 0].dp;
                    if (w_dp == 0)
                    {
                        return;
                    }
                    Write_data(1799, dp, true, false);
                }
            }

        }

        private void SD16A_Range_Load(object sender, EventArgs e)
        {

            // Taken before ComExec so that btn_ok_Click can update and store it later.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

            ComExec(0, true);

            // cmb_unit below gets only the two items C and F, so a unit of 2 is mapped to index 0
            // before it is used as SelectedIndex and as a range_tbl index.
            if (unit == 2)
            {
                unit = 0;
            }

            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);

            // Built with option 3 first, then rebuilt with option 1 when the selected range is
            // below 71, matching cmb_range_SelectionChangeCommitted.
            parent_form.make_cmb_dp(ref cmb_dp, 3);
            cmb_range.SelectedValue = range;
            if ((short)cmb_range.SelectedValue < 71)
            {
                parent_form.make_cmb_dp(ref cmb_dp, 1);
            }

            // The designer's resource items are replaced by the two entries C and F, whose indices
            // are the unit values used throughout.
            cmb_unit.Items.Clear();
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");
            cmb_unit.SelectedIndex = unit;
            cmb_dp.SelectedValue = dp;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

            // Runs before the exe_flg block, so that block can override whatever enabling
            // range_change_mask sets.
            range_change_mask(range);

            if (exe_flg)
            {
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // m_disp_dp gets the dp field as it stands before the controls are copied in below,
            // and IniTypeWrite is called before ComExec.
            w_infomation.m_disp_dp = dp;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
            range = (short)cmb_range.SelectedValue;
            unit = (short)cmb_unit.SelectedIndex;
            dp = (short)cmb_dp.SelectedValue;
            // The scale texts are converted back to raw shorts through vol_change with the
            // argument 99.
            scl = (short)parent_form.vol_change(txt_scl.Text, 99);
            sch = (short)parent_form.vol_change(txt_sch.Text, 99);
            // Stored so that Writing can find the table row for the chosen range.
            range_inx = (short)cmb_range.SelectedIndex;
            ComExec(1, true);
        }


        /// <summary>
        /// 根据不同的输入范围变更共通组件的激活
        /// </summary>
        /// <param name="range"></param>
        private void range_change_mask(short range)
        {

            // The 71 test uses cmb_range's current value; the parameter is used only to reselect
            // the range after a rebuild and for the 15 to 18 test.
            if ((short)cmb_range.SelectedValue >= 71)
            {
                cmb_unit.SelectedIndex = 0;
                cmb_unit.Enabled = false;
                // Free-scale ranges force unit index 0, so the range list is rebuilt from
                // range_tbl[0] and the previous range value is selected again.
                parent_form.make_cmb(ref cmb_range, range_tbl[0].cmb);
                cmb_range.SelectedValue = range;
                cmb_dp.Enabled = true;
                txt_scl.Enabled = true;
                txt_sch.Enabled = true;

            }
            else
            {
                cmb_unit.Enabled = true;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;

                if (range >= 15 && range <= 18)
                {
                    cmb_unit.Enabled = false;
                }

                short w_dp = 0;
                // cmb_dp is enabled only when column 0 of the current row has dp greater than 0;
                // for example, dp 0 disables it.
                w_dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
                if (w_dp > 0)
                {
                    cmb_dp.Enabled = true;
                }
                else
                {
                    cmb_dp.Enabled = false;
                }

            }
        }


        /// <summary>
        /// 【范围】选择框修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The mask runs first because it may reset the unit to 0 and rebuild cmb_range; then
            // scl, sch and dp take the defaults from column 0 of the row now selected.
            range = (short)cmb_range.SelectedValue;
            range_change_mask((short)cmb_range.SelectedValue);
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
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
            // The dp value is used as the item position in the freshly built cmb_dp.
            cmb_dp.SelectedIndex = (int)dp;

        }

        private void cmb_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 【单位】选择框发生选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_unit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The range list is rebuilt for the new unit, the same range value is reselected, and
            // the defaults are reloaded exactly as on a range change.
            unit = (short)cmb_unit.SelectedIndex;
            parent_form.make_cmb(ref cmb_range, range_tbl[(int)unit].cmb);
            cmb_range.SelectedValue = range;
            range_change_mask((short)cmb_range.SelectedValue);
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].min;
            sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
            cmb_dp.SelectedIndex = dp;

        }

        private void cmb_dp_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 【小数点位置】选择框发生选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_dp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Below 71, index 0 reads column 1 and any other index reads column 0, and dp is then
            // replaced by that row's dp. At 71 and above, only the texts are reformatted with the
            // new dp, and the raw scl and sch stay unchanged.
            dp = (short)cmb_dp.SelectedIndex;
            if (range < 71)
            {
                short ir = 0;
                if (dp == 0)
                {
                    ir = 1;
                }
                else
                {
                    ir = 0;
                }
                scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, ir].min;
                sch = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, ir].max;
                dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, ir].dp;
            }
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);

        }

        /// <summary>
        /// 离开刻度下限textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_scl_Leave(object sender, EventArgs e)
        {

            // Low is clamped to -1999 to 9989, then high is kept at least 10 and at most 10000
            // above it. Example: low 500 and high 505 gives high 510; low -1999 and high 9000
            // gives high 8001.
            short scl_min, scl_max;
            int w_sc_l = parent_form.vol_change(txt_scl.Text, (short)(cmb_dp.SelectedValue));
            int w_sc_h = parent_form.vol_change(txt_sch.Text, (short)(cmb_dp.SelectedValue));

            scl_min = -1999;
            scl_max = 9989;
            parent_form.vol_check(ref w_sc_l, scl_min, scl_max);
            txt_scl.Text = parent_form.text_change((short)w_sc_l, (short)(cmb_dp.SelectedValue));

            if (w_sc_l >= w_sc_h - 10)
            {
                w_sc_h = w_sc_l + 10;
            }
            else if (w_sc_h - w_sc_l > 10000)
            {
                w_sc_h = w_sc_l + 10000;
            }
            txt_sch.Text = parent_form.text_change((short)w_sc_h, (short)(cmb_dp.SelectedValue));
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// 进入scl定义输入范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_scl_Enter(object sender, EventArgs e)
        {
            // The hint stays shown while editing, and the Leave handler clears it with an empty
            // string.
            parent_form.Para_Rang_Label("Sc_L (-1999 - 9989 Unit)");
        }

        /// <summary>
        /// sch离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_sch_Leave(object sender, EventArgs e)
        {
            // High is clamped between low + 10 and 9999, and then low is raised if the span
            // exceeds 10000. Example: low -1999 and high 9999 gives low -1.
            short w_sch_min, w_sch_max;
            int w_sc_l = parent_form.vol_change(txt_scl.Text, (short)(cmb_dp.SelectedValue));
            int w_sc_h = parent_form.vol_change(txt_sch.Text, (short)(cmb_dp.SelectedValue));

            w_sch_max = 9999;
            parent_form.vol_check(ref w_sc_h, (short)(w_sc_l + 10), w_sch_max);
            txt_sch.Text = parent_form.text_change((short)w_sc_h, (short)(cmb_dp.SelectedValue));

            if (w_sc_h - w_sc_l > 10000)
            {
                w_sc_l = w_sc_h - 10000;
            }
            txt_scl.Text = parent_form.text_change((short)w_sc_l, (short)(cmb_dp.SelectedValue));
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// 进入sch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_sch_Enter(object sender, EventArgs e)
        {
            // The hint shows the raw low value plus 10 as its minimum; for example, a raw low of
            // 100 shows "Sc_H (110 - 9999 Unit)".
            int w_sc_l = parent_form.vol_change(txt_scl.Text, (short)(cmb_dp.SelectedValue));
            w_sc_l = w_sc_l + 10;
            parent_form.Para_Rang_Label("Sc_H (" + w_sc_l.ToString() + " - 9999 Unit)");
        }
    }
}
