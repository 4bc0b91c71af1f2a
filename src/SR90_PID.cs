/*
 * Edits the PID settings of one or two control outputs on the selected instrument and writes them
 * back. Reading fills the per-output arrays from eight-word blocks whose base addresses come from
 * out1_adr and out2_adr at pid_inx, and it also reads a status word whose bit 0 marks control as
 * running. The Load handler runs ComExec(0), formats the arrays into the controls and disables
 * everything while running. Each Enter handler shows the allowed range, and each Leave handler
 * parses, limits, reformats and stores the value back into its array. OK copies the arrays into
 * w_data1 and w_data2 and calls ComExec(1), and Writing sends those buffers; output 2 is touched
 * only when bit 0 of the machine's m_op_flg is set.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR90_PID : priroza.BaseSetForm
    {
        private short[] pp = new short[2]; //制御出力1,2 比例帯設定
        private short[] ii = new short[2]; //制御出力1,2 積分時間設定
        private short[] dd = new short[2]; //制御出力1,2 微分時間設定
        private short[] df = new short[2]; //制御出力1,2 ON-OFF動作幅設定
        private short[] mr = new short[2]; //制御出力1 手動リセット設定 / 制御出力2 デッドバンド設定
        private short[] sf = new short[2]; //制御出力1,2 SF設定
        private short[] ol = new short[2]; //制御出力1,2 出力リミッタ低設定
        private short[] oh = new short[2]; //制御出力1,2 出力リミッタ高設定
        /// <summary>
        /// Staging buffers in the same slot order that Reading unpacks. btn_ok_Click fills them
        /// from the arrays and Writing sends them; w_data2 is refreshed only when the model has
        /// output 2.
        /// </summary>
        private short[] w_data1 = new short[8];
        private short[] w_data2 = new short[8];

        /// <summary>
        /// One base address per pid_inx, so pid_inx must stay in 0 to 5. Blocks sit 8 apart,
        /// matching the eight words per output: pid_inx 2 uses 1040 to 1047 for output 1 and 1136
        /// to 1143 for output 2.
        /// </summary>
        public short[] out1_adr = { 1024, 1032, 1040, 1048, 1056, 1064 };
        public short[] out2_adr = { 1120, 1128, 1136, 1144, 1152, 1160 };

        /// <summary>
        /// Machine entry cached at load; its model name feeds type, whose first three characters
        /// choose the dF upper limit.
        /// </summary>
        private m_infomation w_infomation;
        private string type;
        private short pid_inx;
        /// <summary>
        /// Set to 1 only by the constructor when no index is given; Load then keeps the title from
        /// the resources.
        /// </summary>
        private short pid1_flg;
        /// <summary>
        /// Set by Reading when status bit 0 is on and never cleared here; while true, Writing sends
        /// nothing and both groups are disabled.
        /// </summary>
        private bool exe_flg;

        public SR90_PID()
            : base()
        {
            // This constructor sets no index, so pid_inx stays 0 and pid1_flg stays 0.
            InitializeComponent();
        }

        public SR90_PID(Priroza fm, short inx = -1)
            : base(fm)
        {
            // A negative inx (the default) selects block 0 and marks the single-PID title; any
            // other value is used directly as an index into the address tables.
            if (inx < 0)
            {
                pid1_flg = 1;
                pid_inx = 0;
            }
            else
            {
                pid_inx = inx;
            }
             InitializeComponent();
        }

        //---------------------------------------------------------------------
        //      リード処理専用
        //---------------------------------------------------------------------
        public override void Reading()
        {
            // Eight slots, one per parameter, reused for output 2 and for the status word.
            short[] in_buf = new short[8];

            //制御動作１
            if (Read_data(out1_adr[pid_inx], ref in_buf[0], 7) != 0) return;	//pp,ii,dd,mr,df,ol,oh,sf

            // Reached only if the read succeeded; on a nonzero result the method returns earlier,
            // leaving the arrays as they were (zeros at first) and skipping the status read, so
            // exe_flg keeps its value.
            pp[0] = in_buf[0];
            ii[0] = in_buf[1];
            dd[0] = in_buf[2];
            mr[0] = in_buf[3];
            df[0] = in_buf[4];
            ol[0] = in_buf[5];
            oh[0] = in_buf[6];
            sf[0] = in_buf[7];

            //制御動作２
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                // Output 2 uses the same slot layout from its own block.
                if (Read_data(out2_adr[pid_inx], ref in_buf[0], 7) != 0) return;

                pp[1] = in_buf[0];
                ii[1] = in_buf[1];
                dd[1] = in_buf[2];
                mr[1] = in_buf[3];
                df[1] = in_buf[4];
                ol[1] = in_buf[5];
                oh[1] = in_buf[6];
                sf[1] = in_buf[7];
            }

            //制御中
            if (Read_data(0x104, ref in_buf[0], 0) != 0) return;
            // Only bit 0 of the status word at 0x104 is tested; any other bit is ignored.
            if ((in_buf[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        //---------------------------------------------------------------------
        //      ライト処理
        //---------------------------------------------------------------------
        public override void Writing()
        {
            short i;

            // The flag comes from the last Reading, so a running state seen at load blocks every
            // write from this dialog.
            if (!exe_flg)		//実行中は書かない
            {
                //制御動作１

                for (i = 0; i < 8; i++)
                {
                    // Words go out one at a time to consecutive addresses, e.g. 1024 to 1031 for
                    // pid_inx 0. The first nonzero result ends the method, so later words and all
                    // of output 2 are not sent.
                    if (Write_data((short)(out1_adr[pid_inx] + i), w_data1[i]) != 0) return;
                }

                //制御動作２

                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) != 1) return;

                for (i = 0; i < 8; i++)
                {
                    // Output 2 follows only after output 1 has been fully written.
                    if (Write_data((short)(out2_adr[pid_inx] + i), w_data2[i]) != 0) return;
                }
            }
        }
        private void SR90_PID_Load(object sender, EventArgs e)
        {
            // The other lookups below index m_machine_type again rather than using this cached
            // entry.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

            type = w_infomation.m_type_name;

            // Must run before the controls are filled: Reading is the override that loads the
            // arrays these text boxes are formatted from.
            ComExec(0);

            if (pid1_flg != 1)
            {
                // The PID number shown is one-based, so pid_inx 2 gives MSG_PID followed by "3", a
                // space and MSG_SET.
                this.Text = priroza.Properties.Resources.MSG_PID + (pid_inx + 1).ToString() + " " + priroza.Properties.Resources.MSG_SET;
            }

            //制御動作１
            // dF
            txt_df1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, df[0], 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);

            // mr
            txt_mr1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, mr[0], 1).ToString("F" + 1);

            // o-L
            txt_ol1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ol[0], 1).ToString("F" + 1);

            // o-H
            txt_oh1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, oh[0], 1).ToString("F" + 1);

            // P
            if (pp[0] == 0)
            {
                // A raw P of 0 means OFF, item 0 of the combo. Then only dF is editable and i, d,
                // SF and mr are disabled; cmb_pp1_Leave applies the same rule after an edit.
                cmb_pp1.SelectedIndex = 0;
                txt_df1.Enabled = true;
                cmb_ii1.Enabled = false;
                cmb_dd1.Enabled = false;
                cmb_sf1.Enabled = false;
                txt_mr1.Enabled = false;
                txt_df1.Focus();
            }
            else
            {
                // A nonzero P is shown with one decimal place, and the PID terms are enabled
                // instead of dF.
                cmb_pp1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pp[0], 1).ToString("F" + 1);

                txt_df1.Enabled = false;
                cmb_ii1.Enabled = true;
                cmb_dd1.Enabled = true;
                cmb_sf1.Enabled = true;
                txt_mr1.Enabled = true;
                cmb_ii1.Focus();
            }

            // i
            if (ii[0] == 0)
            {
                // For i, d and SF a raw 0 likewise shows the OFF item instead of a number.
                cmb_ii1.SelectedIndex = 0;
            }
            else
            {
                cmb_ii1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ii[0], 0).ToString("F" + 0);
            }

            // d
            if (dd[0] == 0)
            {
                cmb_dd1.SelectedIndex = 0;
            }
            else
            {
                cmb_dd1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, dd[0], 0).ToString("F" + 0);
            }

            // SF
            if (sf[0] == 0)
            {
                cmb_sf1.SelectedIndex = 0;
            }
            else
            {
                // SF is formatted with two decimal places, matching the dp of 2 used when it is
                // edited.
                cmb_sf1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sf[0], 2).ToString("F" + 2);
            }

            //制御動作２

            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) != 1)
            {
                // Single-output model: the group is disabled and its controls keep their designer
                // values.
                grp_out2.Enabled = false;
            }
            else
            {
                // Output 2 mirrors output 1 except that txt_db shows mr[1] in the machine's own
                // decimal places rather than one decimal.
                grp_out2.Enabled = true;

                // dF
                txt_df2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, df[1], 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);

                // mr
                txt_db.Text = parent_form.vol_dp_change(parent_form.m_sel_index, mr[1], 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);

                // o-L
                txt_ol2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ol[1], 1).ToString("F" + 1);

                // o-H
                txt_oh2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, oh[1], 1).ToString("F" + 1);

                // P
                if (pp[1] == 0)
                {
                    // With P2 OFF the dead band box is disabled along with i, d and SF.
                    cmb_pp2.SelectedIndex = 0;
                    txt_df2.Enabled = true;
                    cmb_ii2.Enabled = false;
                    cmb_dd2.Enabled = false;
                    cmb_sf2.Enabled = false;
                    txt_db.Enabled = false;
                    txt_df2.Focus();
                }
                else
                {
                    cmb_pp2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pp[1], 1).ToString("F" + 1);

                    txt_df2.Enabled = false;
                    cmb_ii2.Enabled = true;
                    cmb_dd2.Enabled = true;
                    cmb_sf2.Enabled = true;
                    txt_db.Enabled = true;
                    cmb_ii2.Focus();
                }

                // i
                if (ii[1] == 0)
                {
                    cmb_ii2.SelectedIndex = 0;
                }
                else
                {
                    cmb_ii2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ii[1], 0).ToString("F" + 0);
                }

                // d
                if (dd[1] == 0)
                {
                    cmb_dd2.SelectedIndex = 0;
                }
                else
                {
                    cmb_dd2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, dd[1], 0).ToString("F" + 0);
                }

                // SF
                if (sf[1] == 0)
                {
                    cmb_sf2.SelectedIndex = 0;
                }
                else
                {
                    cmb_sf2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sf[1], 2).ToString("F" + 2);
                }
            }

            //実行中はDISABLE
            if (exe_flg)
            {
                // Applied after all values are filled, so the current settings stay visible but
                // cannot be edited.
                grp_out1.Enabled = false;
                grp_out2.Enabled = false;
            }

        }

        /// <summary>
        /// Each Leave handler has already stored its validated value in the arrays, so OK only
        /// copies them into the staging buffers and runs ComExec(1).
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //制御動作１
            w_data1[0] = pp[0];
            w_data1[1] = ii[0];
            w_data1[2] = dd[0];
            w_data1[3] = mr[0];
            w_data1[4] = df[0];
            w_data1[5] = ol[0];
            w_data1[6] = oh[0];
            w_data1[7] = sf[0];

            //制御動作２
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                w_data2[0] = pp[1];
                w_data2[1] = ii[1];
                w_data2[2] = dd[1];
                w_data2[3] = mr[1];
                w_data2[4] = df[1];
                w_data2[5] = ol[1];
                w_data2[6] = oh[1];
                w_data2[7] = sf[1];
            }

            ComExec(1);
        }
        /// <summary>
        /// Shared Leave logic for the combos that offer OFF. vol_change turns the text into a raw
        /// integer at dp decimal places; zero selects OFF, anything else is limited to min..max and
        /// redisplayed through text_change. The result is what the caller stores.
        /// </summary>
        private short cmb_Leave(ref ComboBox cmb, short min, short max, short dp = 99)
        {
            int w_vol = 0;

            // OFF & 数値入力を許可
            w_vol = parent_form.vol_change(cmb.Text, dp);
            // Zero always becomes OFF, so even with min 0, as for SF, the smallest stored number
            // other than OFF is 1.
            if (w_vol == 0)
            {
                cmb.SelectedIndex = 0;
                cmb.Text = "OFF";
            }
            else
            {
                // Clearing the selection keeps a typed number from staying tied to the OFF item
                // before it is limited and reformatted.
                cmb.SelectedIndex = -1;
                parent_form.vol_check(ref w_vol, min, max);
                cmb.Text = parent_form.text_change((short)w_vol, dp);
            }

            // Returns 0 for OFF, the same raw value Load treats as OFF.
            return (short)w_vol;
        }

        //制御動作１
        private void cmb_pp1_Leave(object sender, EventArgs e)
        {
            // Limits 1 to 9999 at one decimal place match the 0.1 to 999.9 % shown on entry.
            pp[0] = cmb_Leave(ref cmb_pp1, 1, 9999, 1);

            // Re-decides which fields are editable because P may have switched between OFF and a
            // number.
            if (cmb_pp1.SelectedIndex == 0)
            {
                txt_df1.Enabled = true;
                cmb_ii1.Enabled = false;
                cmb_dd1.Enabled = false;
                cmb_sf1.Enabled = false;
                txt_mr1.Enabled = false;
                txt_df1.Focus();
            }
            else
            {
                txt_df1.Enabled = false;
                cmb_ii1.Enabled = true;
                cmb_dd1.Enabled = true;
                cmb_sf1.Enabled = true;
                txt_mr1.Enabled = true;
                cmb_ii1.Focus();
            }
            // Clears the range hint that the Enter handler showed.
            parent_form.Para_Rang_Label("");

        }
        private void cmb_pp1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("P (Off, 0.1 - 999.9 %)");
        }
        private void cmb_pp2_Leave(object sender, EventArgs e)
        {
            pp[1] = cmb_Leave(ref cmb_pp2, 1, 9999, 1);

            if (cmb_pp2.SelectedIndex == 0)
            {
                txt_df2.Enabled = true;
                cmb_ii2.Enabled = false;
                cmb_dd2.Enabled = false;
                cmb_sf2.Enabled = false;
                txt_db.Enabled = false;
                txt_df2.Focus();
            }
            else
            {
                txt_df2.Enabled = false;
                cmb_ii2.Enabled = true;
                cmb_dd2.Enabled = true;
                cmb_sf2.Enabled = true;
                txt_db.Enabled = true;
                cmb_ii2.Focus();
            }
            parent_form.Para_Rang_Label("");
        }
        private void cmb_pp2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("P 2 (Off, 0.1 - 999.9 %)");
        }
        private void cmb_ii1_Leave(object sender, EventArgs e)
        {
            // Whole seconds, 1 to 6000; 0 means OFF.
            ii[0] = cmb_Leave(ref cmb_ii1, 1, 6000, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_ii1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("i (Off, 1 - 6000 Sec)");
        }
        private void cmb_ii2_Leave(object sender, EventArgs e)
        {
            ii[1] = cmb_Leave(ref cmb_ii2, 1, 6000, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_ii2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("i 2 (Off, 1 - 6000 Sec)");
        }
        private void cmb_dd1_Leave(object sender, EventArgs e)
        {
            // Whole seconds, 1 to 3600; 0 means OFF.
            dd[0] = cmb_Leave(ref cmb_dd1, 1, 3600, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_dd1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("d (Off, 1 - 3600 Sec)");
        }
        private void cmb_dd2_Leave(object sender, EventArgs e)
        {
            dd[1] = cmb_Leave(ref cmb_dd2, 1, 3600, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_dd2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("d 2 (Off, 1 - 3600 Sec)");
        }
        private void txt_df1_Leave(object sender, EventArgs e)
        {
            int w_vol = 0;
            short max = 999;

            // Models whose name starts with SR8 allow dF up to 1000, others up to 999; the Enter
            // handler shows the same split. dF has no OFF, so the lower bound is 1.
            if (type.Substring(0, 3) == "SR8")
            {
                max = 1000;
            }

            w_vol = parent_form.vol_change(txt_df1.Text, 99);
            parent_form.vol_check(ref w_vol, 1, max);
            txt_df1.Text = parent_form.text_change((short)w_vol, 99);

            df[0] = (short)w_vol;
            parent_form.Para_Rang_Label("");

        }
        private void txt_df1_Enter(object sender, EventArgs e)
        {
            if (type.Substring(0, 3) == "SR8")
            {
                parent_form.Para_Rang_Label("dF (1 - 1000 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("dF (1 - 999 Unit)");
            }
        }
        private void txt_df2_Leave(object sender, EventArgs e)
        {
            int w_vol = 0;
            short max = 999;
            // Same limits as output 1, chosen again from the model name.
            if (type.Substring(0, 3) == "SR8")
            {
                max = 1000;
            }

            w_vol = parent_form.vol_change(txt_df2.Text, 99);
            parent_form.vol_check(ref w_vol, 1, max);
            txt_df2.Text = parent_form.text_change((short)w_vol, 99);

            df[1] = (short)w_vol;
            parent_form.Para_Rang_Label("");

        }
        private void txt_df2_Enter(object sender, EventArgs e)
        {
            if (type.Substring(0, 3) == "SR8")
            {
                parent_form.Para_Rang_Label("dF 2 (1 - 1000 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("dF 2 (1 - 999 Unit)");
            }
        }
        private void txt_mr1_Leave(object sender, EventArgs e)
        {
            int w_vol = 0;

            // One decimal place, so the limits -500 and 500 are -50.0 and 50.0 %.
            w_vol = parent_form.vol_change(txt_mr1.Text, 1);
            parent_form.vol_check(ref w_vol, -500, 500);
            txt_mr1.Text = parent_form.text_change((short)w_vol, 1);

            mr[0] = (short)w_vol;
            parent_form.Para_Rang_Label("");

        }
        private void txt_mr1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("mr (-50.0 - 50.0 %)");
        }
        private void txt_db_Leave(object sender, EventArgs e)
        {
            int w_vol = 0;

            w_vol = parent_form.vol_change(txt_db.Text, 99);
            // The dead band is clamped to -1999..5000 raw units. It is parsed with the machine's
            // decimal places, as on load.
            parent_form.vol_check(ref w_vol, -1999, 5000);
            txt_db.Text = parent_form.text_change((short)w_vol, 99);

            // The dead band of output 2 is kept in the mr slot, so it is written where output 1
            // keeps its manual reset.
            mr[1] = (short)w_vol;
            parent_form.Para_Rang_Label("");
        }
        private void txt_db_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("db 2 (-1999 - 5000 Unit)");
        }

        private void cmb_sf1_Leave(object sender, EventArgs e)
        {
            // SF uses two decimals, so 0 to 100 covers 0.00 to 1.00, and 0 becomes OFF.
            sf[0] = cmb_Leave(ref cmb_sf1, 0, 100, 2);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_sf1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SF (Off, 0.01 - 1.00)");
        }
        private void cmb_sf2_Leave(object sender, EventArgs e)
        {
            sf[1] = cmb_Leave(ref cmb_sf2, 0, 100, 2);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_sf2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SF 2 (Off, 0.01 - 1.00)");
        }
        private void txt_ol1_Leave(object sender, EventArgs e)
        {
            int w_vol_l = 0;
            int w_vol_h = 0;

            // o-L is limited to 0 to 999 raw, that is 0.0 to 99.9 %, before it is compared with
            // o-H.
            w_vol_l = parent_form.vol_change(txt_ol1.Text, 1);
            parent_form.vol_check(ref w_vol_l, 0, 999);
            txt_ol1.Text = parent_form.text_change((short)w_vol_l, 1);

            // o-H is read afresh from its text box, not from oh[0], so an unsaved edit there is
            // taken into account.
            w_vol_h = parent_form.vol_change(txt_oh1.Text, 1);

            // Example: o-L 60.0 (600) with o-H 50.0 (500) makes o-H 601, shown as 60.1. The
            // highest o-L, 999, gives o-H 1000, the top of the o-H range.
            if (w_vol_l >= w_vol_h)
            {
                // o-L入力時に、o-Hより大きい場合は、o-Hを更新する。
                w_vol_h = w_vol_l + 1;
            }
            // o-H is rewritten and both array entries are updated together so the pair stays
            // ordered.
            txt_oh1.Text = parent_form.text_change((short)w_vol_h, 1);
            ol[0] = (short)w_vol_l;
            oh[0] = (short)w_vol_h;
            parent_form.Para_Rang_Label("");
        }
        private void txt_ol1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_L (0.0 - 99.9 %)");
        }
        private void txt_ol2_Leave(object sender, EventArgs e)
        {
            int w_vol_l = 0;
            int w_vol_h = 0;

            // Output 2 applies the same ordering rule between its own o-L and o-H.
            w_vol_l = parent_form.vol_change(txt_ol2.Text, 1);
            parent_form.vol_check(ref w_vol_l, 0, 999);
            txt_ol2.Text = parent_form.text_change((short)w_vol_l, 1);

            w_vol_h = parent_form.vol_change(txt_oh2.Text, 1);

            if (w_vol_l >= w_vol_h)
            {
                // o-L入力時に、o-Hより大きい場合は、o-Hを更新する。
                w_vol_h = w_vol_l + 1;
            }
            txt_oh2.Text = parent_form.text_change((short)w_vol_h, 1);
            ol[1] = (short)w_vol_l;
            oh[1] = (short)w_vol_h;
            parent_form.Para_Rang_Label("");
        }
        private void txt_ol2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_L2 (0.0 - 99.9 %)");
        }
        private void txt_oh1_Leave(object sender, EventArgs e)
        {
            int w_vol_l = 0;
            int w_vol_h = 0;

            // The lower bound is the current o-L plus one raw step: o-L 20.0 (200) allows o-H from
            // 201 (20.1) to 1000 (100.0).
            w_vol_h = parent_form.vol_change(txt_oh1.Text, 1);
            w_vol_l = parent_form.vol_change(txt_ol1.Text, 1);

            parent_form.vol_check(ref w_vol_h, (short)(w_vol_l + 1), 1000);
            txt_oh1.Text = parent_form.text_change((short)w_vol_h, 1);
            oh[0] = (short)w_vol_h;
            parent_form.Para_Rang_Label("");
        }
        private void txt_oh1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_H (o_L+0.1 - 100.0 %)");
        }
        private void txt_oh2_Leave(object sender, EventArgs e)
        {
            int w_vol_l = 0;
            int w_vol_h = 0;

            // Output 2 uses the same bounds, taken from its own o-L box.
            w_vol_h = parent_form.vol_change(txt_oh2.Text, 1);
            w_vol_l = parent_form.vol_change(txt_ol2.Text, 1);

            parent_form.vol_check(ref w_vol_h, (short)(w_vol_l + 1), 1000);
            txt_oh2.Text = parent_form.text_change((short)w_vol_h, 1);
            oh[1] = (short)w_vol_h;
            parent_form.Para_Rang_Label("");
        }
        private void txt_oh2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_H2 (o_L2+0.1 - 100.0 %)");
        }
    }
}
