/*
 * Edits the OUT1 and OUT2 output settings of the selected device in a fixed dialog. Reading fills
 * the short fields from device addresses, and SRS10A_ACT_Load copies those fields into the
 * controls. OK copies the controls back into the same fields before Writing sends them, so the
 * fields are the only hand-off between these steps. OUT2 is handled only when bit 0x1 of the
 * selected machine type's m_op_flg is set. Run mode and the DI function settings read from the
 * device lock parts of the dialog and skip the matching writes.
 */
using System;

namespace priroza
{
    public partial class SRS10A_ACT : BaseSetForm
    {
        //通信用変数
        short out_act1 = 0;
        /// <summary>
        /// Action index for each output: 0 shows "rA" and 1 shows "dA" in the action lists.
        /// </summary>
        short out_act2 = 0;
        /// <summary>
        /// Timer value for each output, edited in the 1 to 120 range that the range label shows.
        /// </summary>
        short out_c1 = 0;
        short out_c2 = 0;
        /// <summary>
        /// Soft alarm value for each output; 0 stands for OFF.
        /// </summary>
        short out_soft1 = 0;
        short out_soft2 = 0;
        /// <summary>
        /// Set when a DI function word reads 6 (OUT1) or 7 (OUT2). The action of that output is
        /// then locked in the dialog and is not written.
        /// </summary>
        bool di_act1 = false;
        bool di_act2 = false;
        /// <summary>
        /// Set when bit 0 of the run mode word at 260 is set; it blocks all editing and writing.
        /// </summary>
        bool exe_flg = false;

        public SRS10A_ACT()
        {
            InitializeComponent();
        }

        public SRS10A_ACT(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // One buffer is reused for every read. The DI block read uses data[0] to data[2].
            short[] data = new short[10];
            //OUT1動作の読み込み
            if (0 < Read_data(1536, ref data[0], 1, true, false,false,1))
                return;
            // The code takes data[0] as the action and data[1] as the timer from the single read
            // at 1536, matching the separate writes to 1536 and 1537 in Writing. A positive result
            // from Read_data returns at once, so later fields keep their previous values.
            out_act1 = data[0];
            out_c1 = data[1];           
            //OUT1ソフト警報設定値の読み込み
            if (0 < Read_data(1546, ref out_soft1, 0, true, false, false, 1))
                return;
            //OUT2動作の読み込み
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1)
            {
                // The OUT2 timer and action are not adjacent (1540 and 1543), so each is read on
                // its own.
                if (0 < Read_data(1540, ref out_c2, 0, true, false, false, 1))
                    return;
                if (0 < Read_data(1543, ref out_act2, 0, true, false, false, 1))
                    return;
                //OUT2ソフト警報設定値の読み込み
                if (0 < Read_data(1547, ref out_soft2, 0, true, false, false, 1))
                    return;
            }
            //DI1,2,3機能出力の読み込み
            if (0 == Read_data(1408, ref data[0], 2, false, false, false, 1))
            {
                // Any of the three DI function words equal to 6 sets di_act1, and any equal to 7
                // sets di_act2; other values leave the flags unchanged. Unlike the OUT reads, a
                // failed read here does not stop Reading, because only a result of 0 is acted on.
                for (int i = 0; i < 3; i++)
                {
                    if (data[i] == 6)
                        di_act1 = true;
                    else if (data[i] == 7)
                        di_act2 = true;
                }
            }
            //DI5機能出力の読み込み
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1000000) == 0x1000000)
            {
                // DI5 is read only when bit 0x1000000 is set, and it uses the same 6/7 rule.
                if (0 == Read_data(1411, ref data[0], 0, false, false, false, 1))
                {
                    if (data[0] == 6)
                        di_act1 = true;
                    else if (data[0] == 7)
                        di_act2 = true;
                }
            }


            //Runモードの読み込み
            if (0 < Read_data(260, ref data[0], 0, true, false, false, 1))
                return;
            //1bitめが立っていたら実行中
            if ((data[0] & 0x1) > 0)
                exe_flg = true;
        }

        public override void Writing()
        {
            // In run mode nothing at all is written.
            if (!exe_flg)
            {
                //OUT1動作の書き込み
                if (!di_act1 && 0 < Write_data(1536, out_act1, true, false))
                    return;
                // The timer is still written when di_act1 has skipped the action write.
                if (0 < Write_data(1537, out_c1, true, false))
                    return;
                //OUT1ソフト警報設定値の書き込み
                if (0 < Write_data(1546, out_soft1, true, false))
                    return;
                //OUT2動作の書き込み
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1)
                {
                    // Inside this branch the m_op_flg test is already true, so the conditionals
                    // pick 1543, 1540 and 1547, the same addresses Reading used.
                    if (!di_act2 && 0 < Write_data((short)((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1 ? 1543 : 1542), out_act2, true, false))
                        return;
                    if (0 < Write_data((short)((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1 ? 1540 : 1539), out_c2, true, false))
                        return;
                    //OUT2ソフト警報設定値の書き込み
                    Write_data((short)((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1 ? 1547 : 1550), out_soft2, true, false);
                }
            }
        }

        private void SRS10A_ACT_Load(object sender, EventArgs e)
        {
            //各種データをデバイスから再取得してテキストボックスに入れる
            ComExec(0, true);
            //OUT1の設定
            cmb_act1.Items.Clear();
            cmb_act1.Items.Add("rA");
            cmb_act1.Items.Add("dA");
            // Only two items exist, so an out_act1 outside 0 to 1 makes the SelectedIndex setter
            // throw ArgumentOutOfRangeException.
            cmb_act1.SelectedIndex = out_act1;
            txt_oc1.Text = parent_form.text_change(out_c1);
            //ソフト警報値の設定
            if (0 == out_soft1)
                cmb_soft1.SelectedIndex = 0;
            else
                cmb_soft1.Text = parent_form.text_change(out_soft1);
            //出力2がOUT動作でない場合、アウト2を無効化
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1)
            {
                //OUT2の設定
                cmb_act2.Items.Clear();
                cmb_act2.Items.Add("rA");
                cmb_act2.Items.Add("dA");
                cmb_act2.SelectedIndex = out_act2;
                txt_oc2.Text = parent_form.text_change(out_c2);
                //ソフト警報値の設定
                if (0 == out_soft2)
                     cmb_soft2.SelectedIndex = 0;
                else
                     cmb_soft2.Text = parent_form.text_change(out_soft2);
            }
           else
                 grp_out2.Enabled = false;
            //DIの設定により変更を無効にする
            if (di_act1)
                cmb_act1.Enabled = false;

            if (di_act2)
                cmb_act2.Enabled = false;
            //RUN中はグループ事変更不可にする
            if (exe_flg)
            {
                // Disabling a group also disables its child controls, so run mode overrides every
                // per-control setting above.
                grp_out1.Enabled = false;
                grp_out2.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            //OUT1の取得
            out_act1 = (short)cmb_act1.SelectedIndex;
            // A typed soft alarm leaves SelectedIndex at -1 after the Leave handler, so it is
            // parsed from the text. For example, typing 30 gives index -1 and the text from 30,
            // and that text is parsed here; index 0 (OFF) stores 0.
            out_c1 = (short)parent_form.vol_change(txt_oc1.Text);
            //ソフト警報の取得
            if (0 != cmb_soft1.SelectedIndex)
                out_soft1 = (short)parent_form.vol_change(cmb_soft1.Text);
            else
                out_soft1 = 0;
            //OUT2がOUT動作ではない場合、取得しない
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 1)
            {
                //OUT2の取得
                out_act2 = (short)cmb_act2.SelectedIndex;
                // When OUT2 is absent, its fields keep the values Reading left, and Writing skips
                // them anyway.
                out_c2 = (short)parent_form.vol_change(txt_oc2.Text);

                //ソフト警報の取得
                if (0 != cmb_soft2.SelectedIndex)
                    out_soft2 = (short)parent_form.vol_change(cmb_soft2.Text);
                else
                    out_soft2 = 0;
            }
            //データ保存する
            ComExec(1, true);
        }

        private void txt_oc1_Leave(object sender, EventArgs e)
        {
            int output = 0;
            output = parent_form.vol_change(txt_oc1.Text);
            // The parsed value is checked against the bounds 1 and 120, the same range the Enter
            // handler shows. It is then written back as text so the box shows the checked value.
            parent_form.vol_check(ref output, 1, 120);
            txt_oc1.Text = parent_form.text_change((short)output);
            // Clearing the label here pairs with the Enter handler that set it.
            parent_form.Para_Rang_Label("");
        }

        private void txt_oc1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_C1 (1 - 120 S)");
        }

        private void txt_oc2_Leave(object sender, EventArgs e)
        {
            int output = 0;
            output = parent_form.vol_change(txt_oc2.Text);
            parent_form.vol_check(ref output, 1, 120);
            txt_oc2.Text = parent_form.text_change((short)output);
            parent_form.Para_Rang_Label("");
        }

        private void txt_oc2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_C2 (1 - 120 S)");
        }

        private void cmb_soft1_Leave(object sender, EventArgs e)
        {
            int output = 0;
            output = parent_form.vol_change(cmb_soft1.Text);
            // A parsed 0 means OFF: the box selects item 0 and shows "OFF", which btn_ok_Click
            // reads as 0. Any other value clears the selection so btn_ok_Click parses the text,
            // after a check against 1 and 120.
            if (0 == output)
            {
                cmb_soft1.SelectedIndex = 0;
                cmb_soft1.Text = "OFF";
            }
            else
            {
                cmb_soft1.SelectedIndex = -1;
                parent_form.vol_check(ref output, 1, 120);
                cmb_soft1.Text = parent_form.text_change((short)output);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_soft1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SoF1 (OFF, 1 - 120 S)");
        }

        private void cmb_soft2_Leave(object sender, EventArgs e)
        {
            int output = 0;
            output = parent_form.vol_change(cmb_soft2.Text);
            // Same OFF-or-range rule as cmb_soft1_Leave, applied to OUT2.
            if (0 == output)
            {
                cmb_soft2.SelectedIndex = 0;
                cmb_soft2.Text = "OFF";
            }
            else
            {
                cmb_soft2.SelectedIndex = -1;
                parent_form.vol_check(ref output, 1, 120);
                cmb_soft2.Text = parent_form.text_change((short)output);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_soft2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SoF2 (OFF, 1 - 120 S)");
        }
    }
} 
