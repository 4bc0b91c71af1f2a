/*
 * Edits PID parameters for up to six channels of a connected device. Reading loads eight words per
 * channel from a block at 0x400 into one array per parameter, plus a flag word at 0x104. The
 * channel combo shows one channel's values, and each control's Leave handler converts and clamps
 * the typed value, then stores it back at the selected channel index. On OK the arrays are copied
 * into w_data in device word order, and Writing sends that buffer word by word unless the flag bit
 * was set. Enter handlers show a range hint through the parent form, and Leave handlers clear it.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP93_PID : BaseSetForm
    {
        /// <summary>
        /// Each array holds one value per channel index 0 to 5. Reading fills them, and the Leave
        /// handlers update them at cmb_pidno.SelectedIndex. pid_count must stay at or below 6, the
        /// length of every array.
        /// </summary>
        private short[] pp = new short[6];
        private short[] ii = new short[6];
        private short[] dd = new short[6];
        private short[] df = new short[6];
        private short[] mr = new short[6];
        private short[] sf = new short[6];
        private short[] ol = new short[6];
        private short[] oh = new short[6];
        /// <summary>
        /// Number of channels read and written. The parameterless constructor leaves it 0, so
        /// Reading and Writing then loop over no channels.
        /// </summary>
        private short pid_count;
        /// <summary>
        /// Set when bit 0 of the word at 0x104 is 1. Nothing in this form clears it, and while it
        /// is set Writing skips every write and Load disables the group box.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Write buffer with one row per channel and one column per device word, in the same order
        /// Reading unpacks: pp, ii, dd, mr, df, ol, oh, sf.
        /// </summary>
        private short[,] w_data = new short[6, 8];

        //コンストラクタ
        public FP93_PID()
        {
            InitializeComponent();
        }
        //コンストラクタ
        public FP93_PID(Priroza fm, short pcnt = 6)
            : base(fm)
        {
            // The default of 6 covers every channel. A count of 1 also hides the channel selector
            // in Load.
            pid_count = pcnt;
            InitializeComponent();
        }

        //設定状態を読み込む
        public override void Reading()
        {
            short[] dat = new short[8];

            for (int i = 0; i < pid_count; i++)
            {
                // Channel i occupies eight consecutive words from 0x400 + 8*i, so channel index 2
                // starts at 0x410. A nonzero return from Read_data stops reading and leaves later
                // channels and exe_flg unchanged.
                if (Read_data((short)(0x400 + 0x8 * i), ref dat[0], 7, true) != 0) return;
                pp[i] = dat[0];
                ii[i] = dat[1];
                dd[i] = dat[2];
                mr[i] = dat[3];
                df[i] = dat[4];
                ol[i] = dat[5];
                oh[i] = dat[6];
                sf[i] = dat[7];
            }
            // The flag word is read only after every channel read succeeds, and only its bit 0 is
            // tested.
            if (Read_data((short)0x104, ref dat[0], 0) != 0) return;
            if ((dat[0] & 0x1) != 0) exe_flg = true;
        }

        //機器に値を書きこむ
        public override void Writing()
        {
            if (exe_flg == false)
            {
                for (int j = 0; j < pid_count; j++)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Word i of channel j goes to 0x400 + 8*j + i, mirroring the read layout.
                        // The first failed write returns and leaves the remaining words unwritten.
                        if (Write_data((short)(0x400 + i + 0x8 * j), w_data[j, i]) != 0) return;
                    }
                }
            }
        }

        private void FP93_PID_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            // The list always holds 1 to 6, whatever pid_count is. Item k-1 stands for channel k.
            for (int i = 1; i <= 6; i++)
            {
                cmb_pidno.Items.Add(i.ToString());
            }
            // Going from no selection to index 0 raises SelectedIndexChanged, which fills every
            // control from the arrays for the first channel as they stand at this point.
            cmb_pidno.SelectedIndex = 0;

            // With one channel the selector stays at index 0 and is hidden together with its
            // label.
            if (pid_count == 1)
            {
                cmb_pidno.Hide();
                lbl_pidno.Hide();
            }

            if (exe_flg)
            {
                groupBox1.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Only the first pid_count rows are refreshed. Other rows of w_data keep their earlier
            // contents.
            for (i = 0; i < pid_count; i++)
            {
                w_data[i, 0] = pp[i];
                w_data[i, 1] = ii[i];
                w_data[i, 2] = dd[i];
                w_data[i, 3] = mr[i];
                w_data[i, 4] = df[i];
                w_data[i, 5] = ol[i];
                w_data[i, 6] = oh[i];
                w_data[i, 7] = sf[i];
            }
            ComExec(1, true);
        }

        private void cmb_pidno_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each value is shown with the same decimal code its Leave handler uses. dF uses code
            // 99 with the machine type's display decimals, while mr, o_L and o_H use one decimal.
            txt_df.Text = parent_form.vol_dp_change(parent_form.m_sel_index, df[cmb_pidno.SelectedIndex], 99)
                .ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
            txt_mr.Text = parent_form.vol_dp_change(parent_form.m_sel_index, mr[cmb_pidno.SelectedIndex], 1)
                .ToString("F1");
            txt_ol.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ol[cmb_pidno.SelectedIndex], 1)
                .ToString("F1");
            txt_oh.Text = parent_form.vol_dp_change(parent_form.m_sel_index, oh[cmb_pidno.SelectedIndex], 1)
                .ToString("F1");

            // A P of 0 means OFF: the first list item is selected, dF becomes editable, and i, d,
            // SF and mr are disabled. Any nonzero P reverses this, and leaving cmb_pp applies the
            // same split.
            if (pp[cmb_pidno.SelectedIndex] == 0)
            {
                cmb_pp.SelectedIndex = 0;
                txt_df.Enabled = true;
                cmb_ii.Enabled = false;
                cmb_dd.Enabled = false;
                cmb_sf.Enabled = false;
                txt_mr.Enabled = false;
            }
            else
            {
                cmb_pp.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pp[cmb_pidno.SelectedIndex], 1)
                .ToString("F1");
                txt_df.Enabled = false;
                cmb_ii.Enabled = true;
                cmb_dd.Enabled = true;
                cmb_sf.Enabled = true;
                txt_mr.Enabled = true;
            }

            // For i, d and SF, 0 also selects the first list item. Otherwise the value is written
            // into the combo text with 0, 0 and 2 decimals.
            if (ii[cmb_pidno.SelectedIndex] == 0)
            {
                cmb_ii.SelectedIndex = 0;
            }
            else
            {
                cmb_ii.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ii[cmb_pidno.SelectedIndex], 0)
                .ToString("F0");
            }

            if (dd[cmb_pidno.SelectedIndex] == 0)
            {
                cmb_dd.SelectedIndex = 0;
            }
            else
            {
                cmb_dd.Text = parent_form.vol_dp_change(parent_form.m_sel_index, dd[cmb_pidno.SelectedIndex], 0)
                .ToString("F0");
            }

            if (sf[cmb_pidno.SelectedIndex] == 0)
            {
                cmb_sf.SelectedIndex = 0;
            }
            else
            {
                cmb_sf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sf[cmb_pidno.SelectedIndex], 2)
                .ToString("F2");
            }
        }

        private void cmb_pp_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            // A converted value of 0 turns P off. Any other value is clamped to 1..9999, which the
            // Enter hint shows as 0.1 to 999.9, and is rewritten in one-decimal form.
            tmp = parent_form.vol_change(cmb_pp.Text, 1);

            if (tmp == 0)
            {
                cmb_pp.SelectedIndex = 0;
                cmb_pp.Text = "OFF";
            }
            else
            {
                // Index -1 marks a numeric P for the check that follows, while index 0 marks OFF.
                cmb_pp.SelectedIndex = -1;
                parent_form.vol_check(ref tmp, 1, 9999);
                cmb_pp.Text = parent_form.text_change((short)tmp, 1);
            }

            // Enable states and focus change only when P moves to a different value. Re-entering
            // the same value leaves focus where the user sent it.
            if (cmb_pp.SelectedIndex == 0)
            {
                if (pp[cmb_pidno.SelectedIndex] != 0)
                {
                    pp[cmb_pidno.SelectedIndex] = 0;
                    txt_df.Enabled = true;
                    cmb_ii.Enabled = false;
                    cmb_dd.Enabled = false;
                    cmb_sf.Enabled = false;
                    txt_mr.Enabled = false;
                    txt_df.Focus();
                }
            }
            else
            {
                // Unlike the other handlers, P is stored by parsing the reformatted text through
                // dpdel rather than from tmp.
                if (pp[cmb_pidno.SelectedIndex] != (short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_pp.Text, 1)))
                {
                    pp[cmb_pidno.SelectedIndex] = (short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_pp.Text, 1));
                    txt_df.Enabled = false;
                    cmb_ii.Enabled = true;
                    cmb_dd.Enabled = true;
                    cmb_sf.Enabled = true;
                    txt_mr.Enabled = true;
                    cmb_ii.Focus();
                }
            }
            // Clears the range hint that the Enter handler showed. Every other Leave handler ends
            // the same way.
            parent_form.Para_Rang_Label("");
        }

        private void cmb_pp_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("P (Off, 0.1 - 999.9 %)");
        }

        private void cmb_ii_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            // A value of 0 means OFF and is stored as 0. Anything else is held to 1..6000 seconds.
            tmp = parent_form.vol_change(cmb_ii.Text, 0);

            if (tmp == 0)
            {
                cmb_ii.SelectedIndex = 0;
                cmb_ii.Text = "OFF";
            }
            else
            {
                cmb_ii.SelectedIndex = -1;
                parent_form.vol_check(ref tmp, 1, 6000);
                cmb_ii.Text = parent_form.text_change((short)tmp, 0);
            }
            // The value is stored every time, whether or not it changed, unlike P.
            ii[cmb_pidno.SelectedIndex] = (short)tmp;
            parent_form.Para_Rang_Label("");
        }

        private void cmb_ii_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("i (Off, 1 - 6000 Sec)");
        }

        private void cmb_dd_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            // Same OFF rule as i, with an upper limit of 3600 seconds.
            tmp = parent_form.vol_change(cmb_dd.Text, 0);

            if (tmp == 0)
            {
                cmb_dd.SelectedIndex = 0;
                cmb_dd.Text = "OFF";
            }
            else
            {
                cmb_dd.SelectedIndex = -1;
                parent_form.vol_check(ref tmp, 1, 3600);
                cmb_dd.Text = parent_form.text_change((short)tmp, 0);
            }
            dd[cmb_pidno.SelectedIndex] = (short)tmp;
            parent_form.Para_Rang_Label("");
        }

        private void cmb_dd_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("d (Off, 1 - 3600 Sec)");
        }

        private void txt_df_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            // dF has no OFF branch, so every value goes through the 1..999 limit under decimal
            // code 99.
            tmp = parent_form.vol_change(txt_df.Text, 99);
            parent_form.vol_check(ref tmp, 1, 999);
            txt_df.Text = parent_form.text_change((short)tmp, 99);
            df[cmb_pidno.SelectedIndex] = (short)tmp;
            parent_form.Para_Rang_Label("");
        }

        private void txt_df_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("dF (1 - 999 Unit)");
        }

        private void txt_mr_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            // mr may be negative. The limits -500..500 pair with the hint -50.0 to 50.0 %.
            tmp = parent_form.vol_change(txt_mr.Text, 1);
            parent_form.vol_check(ref tmp, -500, 500);
            txt_mr.Text = parent_form.text_change((short)tmp, 1);
            mr[cmb_pidno.SelectedIndex] = (short)tmp;
            parent_form.Para_Rang_Label("");
        }

        private void txt_mr_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("mr (-50.0 - 50.0 %)");
        }

        private void cmb_sf_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            // SF uses two decimals, so the limits 1..100 pair with the hint 0.01 to 1.00. A value
            // of 0 means OFF.
            tmp = parent_form.vol_change(cmb_sf.Text, 2);

            if (tmp == 0)
            {
                cmb_sf.SelectedIndex = 0;
                cmb_sf.Text = "OFF";
            }
            else
            {
                cmb_sf.SelectedIndex = -1;
                parent_form.vol_check(ref tmp, 1, 100);
                cmb_sf.Text = parent_form.text_change((short)tmp, 2);
            }
            sf[cmb_pidno.SelectedIndex] = (short)tmp;
            parent_form.Para_Rang_Label("");
        }

        private void cmb_sf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SF (Off, 0.01 - 1.00)");
        }

        private void txt_ol_Leave(object sender, EventArgs e)
        {
            int tmp_ol = 0;
            int tmp_oh = 0;
            // o_L is limited to 0..999 before it is compared with the current o_H text.
            tmp_ol = parent_form.vol_change(txt_ol.Text, 1);
            parent_form.vol_check(ref tmp_ol, 0, 999);
            txt_ol.Text = parent_form.text_change((short)tmp_ol, 1);

            tmp_oh = parent_form.vol_change(txt_oh.Text, 1);

            // OH is kept at least one tenth above OL. Example: with OL 50.0 and OH 40.0, OH
            // becomes 50.1. The adjusted OH is stored in oh[] as well as shown in the OH text.
            if (tmp_ol >= tmp_oh) { tmp_oh = tmp_ol + 1; oh[cmb_pidno.SelectedIndex] = (short)tmp_oh; }

            // The o_H text is rewritten even when o_H keeps its value, so its format is normalized
            // either way.
            txt_oh.Text = parent_form.text_change((short)tmp_oh, 1);

            ol[cmb_pidno.SelectedIndex] = (short)tmp_ol;
            parent_form.Para_Rang_Label("");
        }

        private void txt_ol_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_L (0.0 - 99.9 %)");
        }

        private void txt_oh_Leave(object sender, EventArgs e)
        {
            int tmp_ol = 0;
            int tmp_oh = 0;
            tmp_oh = parent_form.vol_change(txt_oh.Text, 1);
            tmp_ol = parent_form.vol_change(txt_ol.Text, 1);
            // The lower limit follows the current o_L text. With o_L 50.0 the limit is 501, shown
            // as 50.1, and the upper limit 1000 is the 100.0 in the hint.
            parent_form.vol_check(ref tmp_oh, (short)(tmp_ol + 1), 1000);
            txt_oh.Text = parent_form.text_change((short)tmp_oh, 1);
            oh[cmb_pidno.SelectedIndex] = (short)tmp_oh;
            parent_form.Para_Rang_Label("");
        }

        private void txt_oh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_H (o_L+0.1 - 100.0 %)");
        }

        private void FP93_PID_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
