/*
 * Edits the settings of two alarm outputs for the selected machine: type, delay, OLIM time, Stby
 * and Err. Reading pulls each value from device addresses into the out_* fields, and FP33_ACT_Load
 * copies those fields into the controls after ComExec(0, true). btn_ok_Click copies the controls
 * back into the fields and calls ComExec(1, true), and Writing sends the fields to the same
 * addresses. The out2 values are read, shown and written only when bit 0 of the machine's m_op_flg
 * is set. Flags set during Reading lock an alarm-type combo when a DI entry claims that alarm, and
 * lock both groups while the device reports it is running.
 */
using System;
using System.Windows.Forms;

namespace priroza {
    public partial class FP33_ACT : BaseSetForm {
        private m_infomation w_infomation;  // 機種固有の情報

        private short out_act1;     // out1警報種別
        private short out_act2;     // out2警報種別
        private short out_c1;       // out1警報 遅延時間
        private short out_c2;       // out2警報 遅延時間
        private short out_soft1;    // out1警報 遅れ防止時間
        private short out_soft2;    // out2警報 遅れ防止時間
        private short out_rst1;     // out1警報 Stby
        private short out_rst2;     // out2警報　Stby
        private short out_err1;     // out1警報　Err
        private short out_err2;     // out2警報　Err

        /// <summary>
        /// Set only by Reading, when a DI entry read from address 1408 holds 12 (out1) or 13
        /// (out2). Nothing in this class sets them back to false.
        /// </summary>
        private bool di_act1 = false;   // DIによるout1警報設定禁止
        private bool di_act2 = false;   // DIによるout2警報設定禁止
        /// <summary>
        /// Set by Reading when bit 0 of the word at address 260 is 1. While it is true, Writing
        /// sends nothing and Load disables both groups.
        /// </summary>
        private bool exe_flg = false;   // 実行による警報設定禁止

        public FP33_ACT() {
            InitializeComponent();
        }
        public FP33_ACT(Priroza fm)
            : base(fm) {
            InitializeComponent();
        }

        public override void Reading() {
            // Scratch buffer shared by every multi-word read. The largest use is seven DI entries
            // when now_sv is 6. Any nonzero return from Read_data ends Reading at once, so every
            // later field and flag keeps its earlier value.
            short[] r_data = new short[10];

            // out1警報 警報種別
            if(Read_data(1536, ref r_data[0], 1, true, false, false, 1) != 0)
                return;
            // The read at 1536 gives the alarm type in r_data[0] and the delay in r_data[1].
            // Writing stores them separately, at 1536 and 1537.
            out_act1 = r_data[0];
            out_c1 = r_data[1];

            // out1 遅れ防止時間
            if(Read_data(1544, ref out_soft1, 0, true, false, false, 1) != 0)
                return;

            // out1警報stby・err
            if(Read_data(1561, ref r_data[0], 1, true, false, false, 1) != 0)
                return;
            // Stby and Err come from the pair at 1561, and Writing puts them back at 1561 and
            // 1562.
            out_rst1 = r_data[0];
            out_err1 = r_data[1];

            //op2対応機種の場合
            if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u) {
                // out2警報 警報種別
                if(Read_data(1540, ref out_c2, 0, true, false, false, 1) != 0)
                    return;
                // For out2 the delay (1540) and the type (1543) are not adjacent, so each is read
                // on its own.
                if(Read_data(1543, ref out_act2, 0, true, false, false, 1) != 0)
                    return;

                // out2 遅れ防止時間
                if(Read_data(1545, ref out_soft2, 0, true, false, false, 1) != 0)
                    return;

                // Same pair layout as out1: Stby at 1565 and Err at 1566.
                if(Read_data(1565, ref r_data[0], 1, true, false, false, 1) != 0)
                    return;
                out_rst2 = r_data[0];
                out_err2 = r_data[1];
            }

            // DEV・HBで設定禁止の警報（DI_UP）の確認
            byte now_sv = 1;
            // Machines with bit 0x02000000 set in m_op_flg have more DI entries to scan.
            if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x02000000u) == 0x02000000u)
                now_sv = 6;

            if(Read_data(1408, ref r_data[0], now_sv, true, false, false, 1) != 0)
                return;

            // The bound is inclusive. With now_sv 1 the loop checks r_data[0..1], and with now_sv
            // 6 it checks r_data[0..6].
            for(int cnt = 0; cnt <= now_sv; cnt++) {
                // out1警報(1)
                if(r_data[cnt] == 12) {
                    di_act1 = true;
                } else if( // out2警報(2)
                    r_data[cnt] == 13) {
                    di_act2 = true;
                }
            }

            // 運転状況の確認
            if(Read_data(260, ref r_data[0], 0, true, false, false, 1) != 0)
                return;
            // Only bit 0 of the status word is tested. A clear bit leaves exe_flg as it was rather
            // than resetting it.
            if((r_data[0] & 0x01) != 0) {
                this.exe_flg = true;
            }
        }

        /// <summary>
        /// Each value goes to its own address in turn. The first nonzero return from Write_data
        /// stops the sequence, so no value after it is written.
        /// </summary>
        public override void Writing() {
            // out1警報 警報種別
            if(this.exe_flg == false) {
                //out1警報 警報種別 非表示状態の場合は書き込みなし
                if(!this.di_act1) {
                    // When DI controls the type, it is not written and the device keeps its own
                    // value. Load has also disabled the combo in that case.
                    if(Write_data(1536, out_act1, true, false) != 0)
                        return;
                }
                if(Write_data(1537, out_c1, true, false) != 0)
                    return;
                // out1警報 遅れ防止時間
                if(Write_data(1544, out_soft1, true, false) != 0)
                    return;

                // out1警報stby・err
                if(Write_data(1561, out_rst1, true, false) != 0)
                    return;
                if(Write_data(1562, out_err1, true, false) != 0)
                    return;

                // Uses the same op2 bit test as Reading and Load, so out2 fields that were never
                // read on other machines are never sent.
                if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u) {
                    //out2警報 警報種別 非表示状態の場合は書き込みなし
                    if(!this.di_act2) {
                        if(Write_data(1543, out_act2, true, false) != 0)
                            return;
                    }
                    if(Write_data(1540, out_c2, true, false) != 0)
                        return;

                    // out2警報 遅れ防止時間
                    if(Write_data(1545, out_soft2, true, false) != 0)
                        return;

                    if(Write_data(1565, out_rst2, true, false) != 0)
                        return;
                    // This is the last write, so there is nothing left for its return value to
                    // stop.
                    Write_data(1566, out_err2, true, false);
                }
            }
        }

        private void FP33_ACT_Load(object sender, EventArgs e) {
            // 画面初期化

            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            // ComExec with mode 0 runs before any field is shown, so the controls display whatever
            // the out_* fields hold after that call.
            ComExec(0, true);

            //out1警報 
            cmb_act1.Items.Clear();
            cmb_act1.Items.Add("rA");
            cmb_act1.Items.Add("dA");
            // Index 0 is rA and index 1 is dA, so the stored type must be 0 or 1. ComboBox throws
            // ArgumentOutOfRangeException for any other index.
            cmb_act1.SelectedIndex = out_act1;

            // out1警報 遅延時間
            txt_oc1.Text = parent_form.text_change(out_c1, 0);

            // out1警報 遅れ防止時間
            if(out_soft1 == 0) {
                // A stored 0 means OFF and selects the first list item, which is loaded from
                // resources. Any other value is shown as text by text_change in mode 1, the same
                // mode used for Stby and Err.
                cmb_soft1.SelectedIndex = 0;
            } else {
                cmb_soft1.Text = parent_form.text_change(out_soft1, 1);
            }

            // out1警報 Stby・Err
            txt_rst1.Text = parent_form.text_change(out_rst1, 1);
            txt_err1.Text = parent_form.text_change(out_err1, 1);

            //op2対応機種の場合
            if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u) {
                // out2警報 警報種別
                cmb_act2.Items.Clear();
                cmb_act2.Items.Add("rA");
                cmb_act2.Items.Add("dA");
                cmb_act2.SelectedIndex = out_act2;

                // out2警報 遅延時間
                txt_oc2.Text = parent_form.text_change(out_c2, 0);

                // out2警報 遅れ防止時間
                if(out_soft2 == 0) {
                    cmb_soft2.SelectedIndex = 0;
                } else {
                    cmb_soft2.Text = parent_form.text_change(out_soft2, 1);
                }

                // out2警報 stby・err
                txt_rst2.Text = parent_form.text_change(out_rst2, 1);
                txt_err2.Text = parent_form.text_change(out_err2, 1);
            } else { //op2非対応機種の場合、out2欄を操作禁止
                // Disabling the group also disables every control inside it, including cmb_act2
                // and the three text boxes.
                grpB_out2.Enabled = false;
            }

            // Only the type combo is locked. Delay, OLIM, Stby and Err stay editable.
            if(di_act1) {   // DIによる警報変更禁止
                cmb_act1.Enabled = false;
            }
            if(di_act2) {   // DIによる警報変更禁止
                cmb_act2.Enabled = false;
            }

            // 実行中の場合
            if(this.exe_flg) {
                // While the device is running, both groups are disabled regardless of the earlier
                // rules. This matches Writing, which then writes nothing.
                grpB_out1.Enabled = false;
                grpB_out2.Enabled = false;
            }

        }

        private void btn_ok_Click(object sender, EventArgs e) {
            // Values are taken straight from the controls, and the int results of vol_change are
            // cast to short. Range checks happen only in the Leave handlers.
            out_act1 = (short)cmb_act1.SelectedIndex;
            out_c1 = (short)parent_form.vol_change(txt_oc1.Text, 0);
            // Index 0 is the OFF item and stores 0. A typed value leaves SelectedIndex at -1, so
            // it falls to the else-free branch and is parsed from the text.
            if(cmb_soft1.SelectedIndex != 0) {
                out_soft1 = (short)parent_form.vol_change(cmb_soft1.Text, 1);
            } else {
                out_soft1 = 0;
            }

            out_rst1 = (short)parent_form.vol_change(txt_rst1.Text, 1);
            out_err1 = (short)parent_form.vol_change(txt_err1.Text, 1);

            //op2対応機種の場合
            if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u) {
                out_act2 = (short)cmb_act2.SelectedIndex;
                out_c2 = (short)parent_form.vol_change(txt_oc2.Text, 0);
                if(cmb_soft2.SelectedIndex != 0) {
                    out_soft2 = (short)parent_form.vol_change(cmb_soft2.Text, 1);
                } else {
                    out_soft2 = 0;
                }

                out_rst2 = (short)parent_form.vol_change(txt_rst2.Text, 1);
                out_err2 = (short)parent_form.vol_change(txt_err2.Text, 1);
            }

            // ComExec with mode 1 runs after every field has been updated, so it sees the new
            // values.
            this.ComExec(1, true);
        }

        private void txt_oc1_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            wk_dt = parent_form.vol_change(txt_oc1.Text, 0);
            // vol_check gets the range 1..3000, matching the o_C prompt. The checked value is
            // written back to the box, so the user sees what will be stored.
            parent_form.vol_check(ref wk_dt, 1, 3000);
            txt_oc1.Text = parent_form.text_change((short)wk_dt, 0);
            // Clears the range hint that the Enter handler put up.
            parent_form.Para_Rang_Label("");
        }
        private void txt_oc1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("o_C (1 - 3000 S)");
        }

        private void txt_oc2_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            wk_dt = parent_form.vol_change(txt_oc2.Text, 0);
            parent_form.vol_check(ref wk_dt, 1, 3000);
            txt_oc2.Text = parent_form.text_change((short)wk_dt, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_oc2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("o_C (1 - 3000 S)");
        }

        private void cmb_soft1_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            // Only typed text (SelectedIndex -1) is parsed; picking the OFF item needs no check. A
            // typed value that converts to 0 snaps back to the OFF item and returns early.
            if(cmb_soft1.SelectedIndex == -1) {
                wk_dt = parent_form.vol_change(cmb_soft1.Text, 1);
                if(wk_dt == 0) {
                    cmb_soft1.SelectedIndex = 0;
                    return;
                }
                // The range 1..1000 pairs with the prompt's 0.1 - 100.0 S, so the raw value is
                // held in tenths. For example, 1000 is 100.0 S and 1 is 0.1 S.
                parent_form.vol_check(ref wk_dt, 1, 1000);
                cmb_soft1.Text = parent_form.text_change((short)wk_dt, 1);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_soft1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("oLiM (OFF, 0.1 - 100.0 S)");
        }

        /// <summary>
        /// Same rule as cmb_soft1_Leave, applied to out2.
        /// </summary>
        private void cmb_soft2_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            if(cmb_soft2.SelectedIndex == -1) {
                wk_dt = parent_form.vol_change(cmb_soft2.Text, 1);
                if(wk_dt == 0) {
                    cmb_soft2.SelectedIndex = 0;
                    return;
                }
                parent_form.vol_check(ref wk_dt, 1, 1000);
                cmb_soft2.Text = parent_form.text_change((short)wk_dt, 1);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_soft2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("oLiM2 (OFF, 0.1 - 100.0 S)");
        }

        private void txt_rst1_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            wk_dt = parent_form.vol_change(txt_rst1.Text, 1);
            // Stby and Err accept 0..1000, which the prompt shows as 0.0 - 100.0 %. Unlike the
            // delay and OLIM fields, 0 is allowed here.
            parent_form.vol_check(ref wk_dt, 0, 1000);
            txt_rst1.Text = parent_form.text_change((short)wk_dt, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_rst1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("Stby (0.0 - 100.0 %)");
        }

        /// <summary>
        /// Same 0..1000 check as txt_rst1_Leave.
        /// </summary>
        private void txt_rst2_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            wk_dt = parent_form.vol_change(txt_rst2.Text, 1);
            parent_form.vol_check(ref wk_dt, 0, 1000);
            txt_rst2.Text = parent_form.text_change((short)wk_dt, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_rst2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("Stby2 (0.0 - 100.0 %)");
        }

        private void txt_err1_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            wk_dt = parent_form.vol_change(txt_err1.Text, 1);
            parent_form.vol_check(ref wk_dt, 0, 1000);
            txt_err1.Text = parent_form.text_change((short)wk_dt, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_err1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("Err (0.0 - 100.0 %)");
        }
        
        /// <summary>
        /// Same 0..1000 check as txt_err1_Leave, applied to out2.
        /// </summary>
        private void txt_err2_Leave(object sender, EventArgs e) {
            int wk_dt = 0;
            wk_dt = parent_form.vol_change(txt_err2.Text, 1);
            parent_form.vol_check(ref wk_dt, 0, 1000);
            txt_err2.Text = parent_form.text_change((short)wk_dt, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_err2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("Err (0.0 - 100.0 %)");
        }
    }
}
