/*
 * Reads the unit's REM settings into fields, shows them in the dialog and writes edited values
 * back to the unit. The first three characters of the unit type name choose between two layouts:
 * "SR8" units edit bias, filter, L/H, tracking and outputs P and D, while other units add a REM
 * input channel list and hide the output controls. Load fetches the data through ComExec(0, ...)
 * and fills the controls from the fields, and OK copies the control text back into the same fields
 * before ComExec(1, ...). The fields therefore carry values across reading, display and writing.
 * When the unit reports it is running, every edit control is disabled and Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR80_REM : priroza.BaseSetForm
    {
        public SR80_REM()
        {
            InitializeComponent();
        }

        public SR80_REM(priroza.Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unit type name taken in Reading; Load, the OK handler and several Leave/Enter handlers
        /// test its first three characters, so it must be set before any of them run.
        /// </summary>
        private String type;
        /// <summary>
        /// rem_ch follows the user's channel choice, while rem_ch_load keeps the channel as read
        /// from the unit so Load can tell whether REM values were read. sc_l and sc_h are the scale
        /// limits that bound REM L/H. s_fl is a bit mask of channels hidden from the channel list.
        /// </summary>
        private short rem_ch, rem_ch_load, rem_p, rem_d, rem_t, rem_b, rem_f, rem_l, rem_h, sc_l, sc_h, s_fl;
        /// <summary>
        /// Set by Reading when bit 0 of the status word at 260 is 1; no shown code clears it, so
        /// once true it stays true for this form.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Each Read_data call that returns non-zero ends the method at once, so later fields keep
        /// their previous values.
        /// </summary>
        public override void Reading()
        {
            const short read_size = 10;
            short[] read_data = new short[read_size];


            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;       //ユニットタイプの取得

            if (type.Substring(0, 3) == "SR8")
            {
                // The third argument is one less than the number of words the code then uses: 4
                // here gives read_data[0..4], five consecutive values starting at 788.
                if (Read_data(788, ref read_data[0], 4, true, false, false, 1) != 0) return;//REM設定値
                rem_l = read_data[0];                                     //REM設定値L
                rem_h = read_data[1];                                     //REM設定値H
                rem_b = read_data[2];                                     //REMバイアス
                rem_f = read_data[3];                                     //REM第１ＰＶフィルタ
                rem_t = read_data[4];                                     //REM出力ﾄﾗｯｷﾝｸﾞ機能

                if (Read_data(797, ref read_data[0], 1, true, false, false, 1) != 0) return;//REM出力設定
                rem_p = read_data[0];                                    //REM出力(P)
                rem_d = read_data[1];                                     //REM出力(D)
            }
            else
            {
                //MR13時(0:入力値表示,0:表示,0:操作,1:通信)
                if (Read_data(2048, ref read_data[0], 0, true, false, true, 1) != 0) return;
                // Bit 0 of s_fl comes from this read; the next two reads add bits 1 and 2 from the
                // low bit of each result, e.g. results 1, 1, 0 give s_fl = 1 | 2 = 3.
                s_fl = read_data[0];

                //ch1REM入力使用時(0:入力値表示,0:表示,1:操作,1:通信)
                if (Read_data(800, ref read_data[0], 0, true, false, true, 2) != 0) return;
                s_fl |= (short)((read_data[0] << 1) & 0x0002);

                //ch2REM入力使用時(0:入力値表示,0:表示,2:操作,1:通信)
                if (Read_data(800, ref read_data[0], 0, true, false, true, 3) != 0) return;
                s_fl |= (short)((read_data[0] << 2) & 0x0004);

                if (Read_data(794, ref read_data[0], 0, true, false, false, 1) != 0) return;//CH選択
                // Both fields start from the same value; only rem_ch changes later when the user
                // picks another channel.
                rem_ch_load = rem_ch = read_data[0];                                     // REM入力ch番号
                // REM values are read only when the selected channel equals this unit's m_sub;
                // otherwise rem_l, rem_h, rem_b and rem_f are not read here.
                if (rem_ch_load == parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                {
                    if (Read_data(788, ref read_data[0], 3, true, false, false, 1) != 0) return;//REM設定値
                    rem_l = read_data[0];                                     //REM設定値L
                    rem_h = read_data[1];                                     //REM設定値H
                    rem_b = read_data[2];                                     //REMバイアス
                    rem_f = read_data[3];                                     //REM第１ＰＶフィルタ
                }
            }

            // Scale low and high (276 and 277) serve as the input range for REM L/H and are shown
            // in their place when another channel is selected.
            if (Read_data(276, ref read_data[0], 1, true, false, false, 1) != 0) return;
            sc_l = read_data[0];
            sc_h = read_data[1];

            if (Read_data(260, ref read_data[0], 0, true, false, false, 1) != 0) return;//動作状態
            if ((read_data[0] & 0x0001) != 0x0000)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// Builds the channel list: "OFF" is always added, and entry i (1 to 3) only when bit i-1
        /// of sfl_flg is clear. For example sfl_flg = 3 leaves "OFF" and "3".
        /// </summary>
        public void make_mr13rem_cmb(ref ComboBox cmb, short sfl_flg)
        {
            anacmd_tbl[] mr13_table ={
				new anacmd_tbl(0,0x0000,"OFF"),
				new anacmd_tbl(1,0x0000,"1"),
				new anacmd_tbl(2,0x0000,"2"),
				new anacmd_tbl(3,0x0000,"3")
			};

            // Sized for all four entries; slots after the last kept entry stay at their default
            // value.
            struct_cmbbox[] cmdbx = new struct_cmbbox[mr13_table.Length];

            short j = 0;
            for (int i = 0; i < mr13_table.Length; i++)
            {
                // Entry 0 needs no mask test; for i >= 1 the entry is hidden when bit i-1 of
                // sfl_flg is set.
                if (i == 0 || (sfl_flg & (1 << (i - 1))) == 0)
                {
                    cmdbx[j] = new struct_cmbbox(mr13_table[i].di_md, mr13_table[i].md_str);
                    j++;
                }
            }
            parent_form.make_cmb(ref cmb, cmdbx);
        }

        /// <summary>
        /// Each Write_data call that returns non-zero ends the method, so later addresses are not
        /// written.
        /// </summary>
        public override void Writing()
        {
            // While the unit is running, nothing is written even if OK was pressed.
            if (exe_flg == true)
            {
                return;
            }

            if (type.Substring(0, 3) == "SR8")
            {
                // Addresses 788 to 792 match the block read at 788 in Reading, in the same order.
                if (Write_data(788, rem_l, true, false) != 0) return;
                if (Write_data(789, rem_h, true, false) != 0) return;
                if (Write_data(790, rem_b, true, false) != 0) return;
                if (Write_data(791, rem_f, true, false) != 0) return;
                if (Write_data(792, rem_t, true, false) != 0) return;

                if (Write_data(797, rem_p, true, false) != 0) return;
                if (Write_data(798, rem_d, true, false) != 0) return;
            }
            else
            {
                // The channel is written first; the REM values below follow only when that channel
                // belongs to this unit, matching the read condition in Reading.
                if (Write_data(794, rem_ch, true, false) != 0) return;
                if (rem_ch != parent_form.m_machine_type[parent_form.m_sel_index].m_sub) return;
                if (Write_data(788, rem_l, true, false) != 0) return;
                if (Write_data(789, rem_h, true, false) != 0) return;
                if (Write_data(790, rem_b, true, false) != 0) return;
                Write_data(791, rem_f, true, false);
            }
        }

        private void SR80_REM_Load(object sender, EventArgs e)
        {
            // Load fills the controls from the fields, so this device read must come first.
            ComExec(0, true);	//本体->PC 読み込み

            // Disables editing while the unit runs; cmb_remch_SelectionChangeCommitted cannot
            // re-enable these fields because the channel list is disabled too.
            if (exe_flg == true)
            {
                cmb_remch.Enabled = false;
                txt_remb.Enabled = false;
                cmb_remf.Enabled = false;
                txt_reml.Enabled = false;
                txt_remh.Enabled = false;

                cmb_remt.Enabled = false;
                cmb_remp.Enabled = false;
                txt_remd.Enabled = false;
            }

            if (type.Substring(0, 3) == "SR8")
            {
                // The format argument given to text_change here (99, 0 or 1) is passed again to
                // vol_change in the OK handler, so the same value round-trips.
                txt_remb.Text = parent_form.text_change(rem_b, 99);     //REMバイアス
                //REM第１ＰＶフィルタ
                if (rem_f == 0)
                {
                    // Item 0 is the "OFF" entry, used when the filter value is 0; any other value
                    // is shown as free text.
                    cmb_remf.SelectedIndex = 0;
                }
                else
                {
                    cmb_remf.Text = parent_form.text_change(rem_f, 0);
                }
                txt_reml.Text = parent_form.text_change(rem_l, 99);     //REM設定値L
                txt_remh.Text = parent_form.text_change(rem_h, 99);     //REM設定値H

                // The designer items are replaced by "no" and "yES", so index 0 or 1 maps directly
                // to rem_t; a value outside 0..1 makes the SelectedIndex assignment throw.
                cmb_remt.Items.Clear();
                cmb_remt.Items.Add("no");
                cmb_remt.Items.Add("yES");

                cmb_remt.SelectedIndex = rem_t;                  //REM出力ﾄﾗｯｷﾝｸﾞ機能
                //REM出力(P)
                if (rem_p == 0)
                {
                    cmb_remp.SelectedIndex = 0;
                }
                else
                {
                    cmb_remp.Text = parent_form.text_change(rem_p, 1);
                }
                txt_remd.Text = parent_form.text_change(rem_d, 1);     //REM出力(D)

                label9.Visible = false;
                cmb_remch.Visible = false;
            }
            else
            {
                // Channels whose bit is set in s_fl are left out of the list before the unit's
                // channel is selected.
                make_mr13rem_cmb(ref cmb_remch, s_fl);
                cmb_remch.SelectedValue = rem_ch;

                txt_remb.Text = parent_form.text_change(rem_b, 99);     //REMバイアス

                if (rem_f == 0)
                {
                    cmb_remf.SelectedIndex = 0;
                }
                else
                {
                    cmb_remf.Text = parent_form.text_change(rem_f, 0);
                }
                txt_reml.Text = parent_form.text_change(rem_l, 99);     //REM設定値L
                txt_remh.Text = parent_form.text_change(rem_h, 99);     //REM設定値H

                label8.Visible = false;
                cmb_remt.Visible = false;
                label7.Visible = false;
                cmb_remp.Visible = false;
                label1.Visible = false;
                txt_remd.Visible = false;
                // When the unit's channel is not this unit's own, no REM values were read; L/H
                // show the scale limits instead and the REM fields cannot be edited.
                if (rem_ch_load != parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                {
                    txt_reml.Text = parent_form.text_change(sc_l, 99);
                    txt_remh.Text = parent_form.text_change(sc_h, 99);
                    txt_remb.Enabled = false;
                    cmb_remf.Enabled = false;
                    txt_reml.Enabled = false;
                    txt_remh.Enabled = false;
                }
            }
        }

        /// <summary>
        /// btn_ok has DialogResult.OK, so the dialog closes once this handler returns.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (type.Substring(0, 3) == "SR8")
            {
                rem_b = (short)parent_form.vol_change(txt_remb.Text, 99);		//REMバイアス
                //REM第１ＰＶフィルタ
                if (cmb_remf.SelectedIndex != 0)
                {
                    rem_f = (short)parent_form.vol_change(cmb_remf.Text, 0);
                }
                else
                {
                    rem_f = 0;
                }
                rem_l = (short)parent_form.vol_change(txt_reml.Text, 99);		//REM設定値L
                rem_h = (short)parent_form.vol_change(txt_remh.Text, 99);		//REM設定値H

                // Index 0 or 1 is stored directly, matching the "no"/"yES" list built in Load.
                rem_t = (short)cmb_remt.SelectedIndex;				   //REM出力ﾄﾗｯｷﾝｸﾞ機能
                                                                       //REM出力(P)
                if (cmb_remp.SelectedIndex != 0)
                {
                    rem_p = (short)parent_form.vol_change(cmb_remp.Text, 1);
                }
                else
                {
                    rem_p = 0;
                }
                rem_d = (short)parent_form.vol_change(txt_remd.Text, 1);		//REM出力(D)

            }
            else
            {
                rem_ch = (short)cmb_remch.SelectedValue;
                rem_b = (short)parent_form.vol_change(txt_remb.Text, 99);		//REMバイアス
                //REM第１フィルタ
                if (cmb_remf.SelectedIndex != 0)
                {
                    rem_f = (short)parent_form.vol_change(cmb_remf.Text, 0);
                }
                else
                {
                    rem_f = 0;
                }
                rem_l = (short)parent_form.vol_change(txt_reml.Text, 99);		//REM設定値L
                rem_h = (short)parent_form.vol_change(txt_remh.Text, 99);		//REM設定値H
            }
            // All fields are updated before this device write runs.
            ComExec(1, true);	//Pc->本体
        }

        /// <summary>
        /// The bias bound depends on the type: -1999..1999 for "SR8", -1999..5000 otherwise,
        /// matching the text shown on Enter.
        /// </summary>
        private void txt_remb_Leave(object sender, EventArgs e)
        {
            int data = 0;
            short rem_min, rem_max;

            if (type.Substring(0, 3) == "SR8")
            {
                rem_min = (short)-1999;
                rem_max = (short)1999;
            }
            else
            {
                rem_min = (short)-1999;
                rem_max = (short)5000;
            }

            data = parent_form.vol_change(txt_remb.Text, 99);
            parent_form.vol_check(ref data, rem_min, rem_max);
            txt_remb.Text = parent_form.text_change((short)data, 99);
            // Clears the range hint set by the matching Enter handler.
            parent_form.Para_Rang_Label("");
        }

        private void txt_remb_Enter(object sender, EventArgs e)
        {
            if (type.Substring(0, 3) == "SR8")
            {
                parent_form.Para_Rang_Label("rE_b (-1999 - 1999 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("rE_b (-1999 - 5000 Unit)");
            }
        }

        private void cmb_remf_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = parent_form.vol_change(cmb_remf.Text, 0);
            // A value of 0 selects the "OFF" item; any other value drops the selection so the
            // typed text stays, checked against 1..100.
            if (data == 0)
            {
                cmb_remf.SelectedIndex = 0;
                cmb_remf.Text = "OFF";
            }
            else
            {
                cmb_remf.SelectedIndex = -1;
                parent_form.vol_check(ref data, 1, 100);
                cmb_remf.Text = parent_form.text_change((short)data, 0);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_remf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rE_F (oFF, 1 - 100 Sec)");
        }

        /// <summary>
        /// Checks L against sc_l..sc_h, then keeps H distinct from L. With scale 0..1000 and L = H
        /// = 500, H becomes 501; with L = H = 1000 (sc_h), H becomes 999.
        /// </summary>
        private void txt_reml_Leave(object sender, EventArgs e)
        {
            int data = 0;
            int data1 = 0;
            data = parent_form.vol_change(txt_reml.Text, 99);
            parent_form.vol_check(ref data, sc_l, sc_h);
            data1 = parent_form.vol_change(txt_remh.Text, 99);
            if (data1 == data)
            {
                if (sc_h == data)
                {
                    data1--;
                }
                else
                {
                    data1++;
                }
            }
            txt_reml.Text = parent_form.text_change((short)data, 99);
            txt_remh.Text = parent_form.text_change((short)data1, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_reml_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rE_L (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
        }

        /// <summary>
        /// Mirror of txt_reml_Leave: checks H against the scale, then moves L off H. With L = H = 0
        /// (sc_l), L becomes 1; with L = H = 500, L becomes 499.
        /// </summary>
        private void txt_remh_Leave(object sender, EventArgs e)
        {
            int data = 0;
            int data1 = 0;
            data1 = parent_form.vol_change(txt_remh.Text, 99);
            parent_form.vol_check(ref data1, sc_l, sc_h);
            data = parent_form.vol_change(txt_reml.Text, 99);
            if (data == data1)
            {
                if (sc_l == data)
                {
                    data++;
                }
                else
                {
                    data--;
                }
            }
            txt_remh.Text = parent_form.text_change((short)data1, 99);
            txt_reml.Text = parent_form.text_change((short)data, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rE_H (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
        }

        /// <summary>
        /// Raw bound 1..500 with format argument 1, while the Enter hint shows 0.1 - 50.0 %; a
        /// value of 0 selects the "OFF" item.
        /// </summary>
        private void cmb_remp_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = parent_form.vol_change(cmb_remp.Text, 1);
            if (data == 0)
            {
                cmb_remp.SelectedIndex = 0;
                cmb_remp.Text = "OFF";
            }
            else
            {
                cmb_remp.SelectedIndex = -1;
                parent_form.vol_check(ref data, 1, 500);
                cmb_remp.Text = parent_form.text_change((short)data, 1);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_remp_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rE_P (oFF, 0.1 - 50.0 %)");
        }

        /// <summary>
        /// Unlike P, D has no "OFF" item, so any input goes through the 1..100 check.
        /// </summary>
        private void txt_remd_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = parent_form.vol_change(txt_remd.Text, 1);
            parent_form.vol_check(ref data, 1, 100);
            txt_remd.Text = parent_form.text_change((short)data, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remd_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rE_d (0.1 - 10.0 %)");
        }

        /// <summary>
        /// REM fields are editable only for this unit's own channel, the same rule Load and Writing
        /// use; rem_ch is updated at once and again by the OK handler.
        /// </summary>
        private void cmb_remch_SelectionChangeCommitted(object sender, EventArgs e)
        {
            rem_ch = (short)cmb_remch.SelectedValue;
            if (rem_ch != parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
            {
                txt_remb.Enabled = false;
                cmb_remf.Enabled = false;
                txt_reml.Enabled = false;
                txt_remh.Enabled = false;
            }
            else
            {
                txt_remb.Enabled = true;
                cmb_remf.Enabled = true;
                txt_reml.Enabled = true;
                txt_remh.Enabled = true;
            }

        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
