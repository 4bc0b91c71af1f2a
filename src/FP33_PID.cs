/*
 * Edits nine PID parameter sets for one or two outputs. Values are read from device addresses into
 * per-field arrays, shown one set at a time, checked as each control loses focus, and copied into
 * write buffers when OK is clicked. Each array is indexed by [PID number − 1, output], where
 * output 0 is the first group and output 1 the second. The second output is read, shown, buffered
 * and written only when bit 0 of the selected machine type's m_op_flg is set. When bit 0 of the
 * word read from 0x104 is set, both groups are disabled and Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza {
    public partial class FP33_PID : BaseSetForm {
        /// <summary>
        /// Set from bit 0 of address 0x104 in Reading, and the shown code only ever sets it to
        /// true. While it is true, Writing skips all writes and the Load handler disables both
        /// groups.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Selected PID number, 1 to 9. Every Leave handler stores into row pid_no - 1, so edits
        /// land in the set chosen in cmb_pidno.
        /// </summary>
        private short pid_no = 1;
        /// <summary>
        /// Row is the PID number minus one (0-8). Column 0 is output 1 and column 1 is output 2. A
        /// zero in pp, ii, dd or sf is the off value, shown as the first combo item.
        /// </summary>
        private short[,] pp = new short[9, 2];
        private short[,] ii = new short[9, 2];
        private short[,] dd = new short[9, 2];
        private short[,] df = new short[9, 2];
        /// <summary>
        /// Column 0 holds mr, while column 1 holds the db value edited in txt_db.
        /// </summary>
        private short[,] mr = new short[9, 2];
        private short[,] sf = new short[9, 2];
        private short[,] ol = new short[9, 2];
        private short[,] oh = new short[9, 2];
        /// <summary>
        /// Eight words per PID in device order pp, ii, dd, mr, df, ol, oh, sf. Reading unpacks the
        /// same order, so both must change together.
        /// </summary>
        private short[,] w_data1 = new short[9, 8];
        private short[,] w_data2 = new short[9, 8];
        /// <summary>
        /// Base address of each PID's eight-word block for output 1. The blocks are eight apart, so
        /// block 0 spans 0x400 to 0x407 and block 1 starts at 0x408.
        /// </summary>
        public short[] out1_adr = new short[] { 0x400, 0x408, 0x410, 0x418, 0x420, 0x428, 0x430, 0x438, 0x440 };
        public short[] out2_adr = new short[] { 0x460, 0x468, 0x470, 0x478, 0x480, 0x488, 0x490, 0x498, 0x4A0 };
        public FP33_PID() {
            InitializeComponent();
        }
        public FP33_PID(Priroza fm) : base(fm) {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the arrays from the device, one PID at a time. A nonzero return from Read_data
        /// stops at once, leaving later rows and exe_flg as they were. Each block is then unpacked
        /// from data[0] through data[7].
        /// </summary>
        public override void Reading() {
            var data = new short[8];
            for (int i = 0; i <= 8; i++) {
                if (Read_data(out1_adr[i], ref data[0], 7) != 0) {
                    return;
                }
                pp[i, 0] = data[0];
                ii[i, 0] = data[1];
                dd[i, 0] = data[2];
                mr[i, 0] = data[3];
                df[i, 0] = data[4];
                ol[i, 0] = data[5];
                oh[i, 0] = data[6];
                sf[i, 0] = data[7];
                // Output 2 is read only when option bit 0 is set. Otherwise column 1 keeps its
                // earlier contents, which are zero for a new form.
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1) {
                    if (Read_data(out2_adr[i], ref data[0], 7) != 0) {
                        return;
                    }
                    pp[i, 1] = data[0];
                    ii[i, 1] = data[1];
                    dd[i, 1] = data[2];
                    mr[i, 1] = data[3];
                    df[i, 1] = data[4];
                    ol[i, 1] = data[5];
                    oh[i, 1] = data[6];
                    sf[i, 1] = data[7];
                }
            }
            // Only data[0] of this read is used, and its bit 0 decides exe_flg.
            if (Read_data(0x104, ref data[0], 0) != 0) {
                return;
            }
            if ((data[0] & 0x001) != 0) {
                exe_flg = true;
            }
        }
        /// <summary>
        /// Sends the buffers filled by btn_ok_Click one word at a time. For PID i, output 1 goes to
        /// out1_adr[i] + j for j from 0 to 7; for example, PID 2's sf goes to 0x408 + 7 = 0x40F.
        /// The first failing write ends the whole pass, so earlier addresses hold new values and
        /// later ones keep old values.
        /// </summary>
        public override void Writing() {
            if (!exe_flg) {
                for (int i = 0; i <= 8; i++) {
                    for (int j = 0; j <= 7; j++) {
                        if (Write_data((short)(out1_adr[i] + j), w_data1[i, j]) != 0) {
                            return;
                        }
                    }
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1) {
                        for (int j = 0; j <= 7; j++) {
                            if (Write_data((short)(out2_adr[i] + j), w_data2[i, j]) != 0) {
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Items must exist before SelectedIndex is set, or the assignment throws. ComExec(0) runs
        /// before the arrays are first displayed.
        /// </summary>
        private void FP33_PID_Load(object sender, EventArgs e) {
            short start_pid = 0;
            make_pidno_cmb(ref cmb_pidno);
            ComExec(0);
            start_pid = (short)(pid_no - 1);
            // Assigning 0 here also raises cmb_pidno_SelectedIndexChanged, which sets pid_no to 1
            // and shows the same set.
            cmb_pidno.SelectedIndex = start_pid;
            Text = priroza.Properties.Resources.MSG_PID_SET;
            ViewPID(start_pid);
            if (exe_flg) {
                grp_out1.Enabled = false;
                grp_out2.Enabled = false;
            }
        }
        /// <summary>
        /// Copies one PID's values into the controls and decides which controls are editable. With
        /// P at zero, dF is enabled and i, d, SF and mr are disabled; with P nonzero it is the
        /// reverse. A nonzero combo value is shown with SelectedIndex -1, so the text stands alone
        /// rather than as a list item.
        /// </summary>
        private void ViewPID(int p_inx) {
            txt_df1.Text = parent_form.text_change(df[p_inx, 0]);
            txt_mr1.Text = parent_form.text_change(mr[p_inx, 0], 1);
            txt_ol1.Text = parent_form.text_change(ol[p_inx, 0], 1);
            txt_oh1.Text = parent_form.text_change(oh[p_inx, 0], 1);
            if (pp[p_inx, 0] == 0) {
                cmb_pp1.SelectedIndex = 0;
                txt_df1.Enabled = true;
                cmb_ii1.Enabled = false;
                cmb_dd1.Enabled = false;
                cmb_sf1.Enabled = false;
                txt_mr1.Enabled = false;
            } else {
                cmb_pp1.SelectedIndex = -1;
                cmb_pp1.Text = parent_form.text_change(pp[p_inx, 0], 1);
                txt_df1.Enabled = false;
                cmb_ii1.Enabled = true;
                cmb_dd1.Enabled = true;
                cmb_sf1.Enabled = true;
                txt_mr1.Enabled = true;
            }
            if (ii[p_inx, 0] == 0) {
                cmb_ii1.SelectedIndex = 0;
            } else {
                cmb_ii1.SelectedIndex = -1;
                cmb_ii1.Text = parent_form.text_change(ii[p_inx, 0], 0);
            }
            if (dd[p_inx, 0] == 0) {
                cmb_dd1.SelectedIndex = 0;
            } else {
                cmb_dd1.SelectedIndex = -1;
                cmb_dd1.Text = parent_form.text_change(dd[p_inx, 0], 0);
            }
            if (sf[p_inx, 0] == 0) {
                cmb_sf1.SelectedIndex = 0;
            } else {
                cmb_sf1.SelectedIndex = -1;
                cmb_sf1.Text = parent_form.text_change(sf[p_inx, 0], 2);
            }

            // Without option bit 0, the second group is disabled and keeps showing its previous
            // text, because the method returns before filling it.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) != 1) {
                grp_out2.Enabled = false;
                return;
            }
            grp_out2.Enabled = true;
            txt_df2.Text = parent_form.text_change(df[p_inx, 1]);
            // db is kept in mr column 1 and is shown without the decimal argument used for mr.
            txt_db.Text = parent_form.text_change(mr[p_inx, 1]);
            txt_ol2.Text = parent_form.text_change(ol[p_inx, 1], 1);
            txt_oh2.Text = parent_form.text_change(oh[p_inx, 1], 1);
            if (pp[p_inx, 1] == 0) {
                cmb_pp2.SelectedIndex = 0;
                txt_df2.Enabled = true;
                cmb_ii2.Enabled = false;
                cmb_dd2.Enabled = false;
                cmb_sf2.Enabled = false;
                txt_db.Enabled = false;
            } else {
                cmb_pp2.SelectedIndex = -1;
                cmb_pp2.Text = parent_form.text_change(pp[p_inx, 1], 1);
                txt_df2.Enabled = false;
                cmb_ii2.Enabled = true;
                cmb_dd2.Enabled = true;
                cmb_sf2.Enabled = true;
                txt_db.Enabled = true;
            }
            if (ii[p_inx, 1] == 0) {
                cmb_ii2.SelectedIndex = 0;
            } else {
                cmb_ii2.SelectedIndex = -1;
                cmb_ii2.Text = parent_form.text_change(ii[p_inx, 1], 0);
            }
            if (dd[p_inx, 1] == 0) {
                cmb_dd2.SelectedIndex = 0;
            } else {
                cmb_dd2.SelectedIndex = -1;
                cmb_dd2.Text = parent_form.text_change(dd[p_inx, 1], 0);
            }
            if (sf[p_inx, 1] == 0) {
                cmb_sf2.SelectedIndex = 0;
            } else {
                cmb_sf2.SelectedIndex = -1;
                cmb_sf2.Text = parent_form.text_change(sf[p_inx, 1], 2);
            }
        }
        /// <summary>
        /// Only copies the edited arrays into the write buffers. Column 0 feeds w_data1 and, when
        /// option bit 0 is set, column 1 feeds w_data2, both in the word order Reading uses.
        /// ComExec(1) is called only after both buffers are complete.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e) {
            int set_data = 0;
            for (int i = 0; i <= 8; i++) {
                w_data1[i, 0] = pp[i, set_data];
                w_data1[i, 1] = ii[i, set_data];
                w_data1[i, 2] = dd[i, set_data];
                w_data1[i, 3] = mr[i, set_data];
                w_data1[i, 4] = df[i, set_data];
                w_data1[i, 5] = ol[i, set_data];
                w_data1[i, 6] = oh[i, set_data];
                w_data1[i, 7] = sf[i, set_data];
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1) {
                    w_data2[i, 0] = pp[i, 1];
                    w_data2[i, 1] = ii[i, 1];
                    w_data2[i, 2] = dd[i, 1];
                    w_data2[i, 3] = mr[i, 1];
                    w_data2[i, 4] = df[i, 1];
                    w_data2[i, 5] = ol[i, 1];
                    w_data2[i, 6] = oh[i, 1];
                    w_data2[i, 7] = sf[i, 1];
                }
            }
            ComExec(1);
        }
        /// <summary>
        /// Parses the combo text with dp decimals. A zero result selects item 0 and shows OFF
        /// without any range check, so zero is always accepted as off. Any other value goes through
        /// vol_check with min and max, is redisplayed, and is returned for the caller to store. For
        /// SF this means the min of 0 is never met by a zero.
        /// </summary>
        private short cmb_Leave(ref ComboBox cmb, short min, short max, short dp = 99) {
            int dat = 0;
            dat = parent_form.vol_change(cmb.Text, dp);
            if (dat == 0) {
                cmb.SelectedIndex = 0;
                cmb.Text = "OFF";
                return (short)dat;
            }
            cmb.SelectedIndex = -1;
            parent_form.vol_check(ref dat, min, max);
            cmb.Text = parent_form.text_change((short)dat, dp);
            return (short)dat;
        }

        /// <summary>
        /// ViewPID must run before focus moves, because it enables the field the next Focus call
        /// targets. With P off focus goes to dF; otherwise it goes to i.
        /// </summary>
        private void cmb_pp1_Leave(object sender, EventArgs e) {
            pp[pid_no - 1, 0] = cmb_Leave(ref cmb_pp1, 1, 9999, 1);
            ViewPID(pid_no - 1);
            if (cmb_pp1.SelectedIndex == 0) {
                txt_df1.Focus();
            } else {
                cmb_ii1.Focus();
            }
            parent_form.Para_Rang_Label("");
        }
        private void cmb_pp1_Enter(object sender, EventArgs e) {
            // The hint shows the stored range with one decimal: a stored 1 to 9999 is entered and
            // shown as 0.1 to 999.9.
            parent_form.Para_Rang_Label("P (Off, 0.1 - 999.9 %)");
        }
        private void cmb_pp2_Leave(object sender, EventArgs e) {
            pp[pid_no - 1, 1] = cmb_Leave(ref cmb_pp2, 1, 9999, 1);
            ViewPID(pid_no - 1);
            if (cmb_pp2.SelectedIndex == 0) {
                txt_df2.Focus();
            } else {
                cmb_ii2.Focus();
            }

            parent_form.Para_Rang_Label("");
        }
        private void cmb_pp2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("P 2 (Off, 0.1 - 999.9 %)");
        }
        /// <summary>
        /// i is parsed with no decimals and limited to 1-6000, with zero meaning off.
        /// </summary>
        private void cmb_ii1_Leave(object sender, EventArgs e) {
            ii[pid_no - 1, 0] = cmb_Leave(ref cmb_ii1, 1, 6000, 0);

            parent_form.Para_Rang_Label("");
        }
        private void cmb_ii1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("i (Off, 1 - 6000 Sec)");
        }
        private void cmb_ii2_Leave(object sender, EventArgs e) {
            ii[pid_no - 1, 1] = cmb_Leave(ref cmb_ii2, 1, 6000, 0);

            parent_form.Para_Rang_Label("");
        }
        private void cmb_ii2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("i 2 (Off, 1 - 6000 Sec)");
        }
        /// <summary>
        /// d works like i, with zero as off and 1-3600 as the range.
        /// </summary>
        private void cmb_dd1_Leave(object sender, EventArgs e) {
            dd[pid_no - 1, 0] = cmb_Leave(ref cmb_dd1, 1, 3600, 0);
            
            parent_form.Para_Rang_Label("");
        }
        private void cmb_dd1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("d (Off, 1 - 3600 Sec)");
        }
        private void cmb_dd2_Leave(object sender, EventArgs e) {
            dd[pid_no - 1, 1] = cmb_Leave(ref cmb_dd2, 1, 3600, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_dd2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("d 2 (Off, 1 - 3600 Sec)");
        }
        /// <summary>
        /// dF has no off value, so every entry goes through vol_check with 1 to 10000 before it is
        /// stored.
        /// </summary>
        private void txt_df1_Leave(object sender, EventArgs e) {
            int dat = 0;
            dat = parent_form.vol_change(txt_df1.Text);
            parent_form.vol_check(ref dat, 1, 10000);
            txt_df1.Text = parent_form.text_change((short)dat);
            df[pid_no - 1, 0] = (short)dat;
            parent_form.Para_Rang_Label("");
        }
        private void txt_df1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("dF (1 - 10000 Unit)");
        }
        private void txt_df2_Leave(object sender, EventArgs e) {
            int dat = 0;
            dat = parent_form.vol_change(txt_df2.Text);
            parent_form.vol_check(ref dat, 1, 10000);
            txt_df2.Text = parent_form.text_change((short)dat);
            df[pid_no - 1, 1] = (short)dat;
            parent_form.Para_Rang_Label("");
        }
        private void txt_df2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("dF 2 (1 - 10000 Unit)");
        }
        /// <summary>
        /// mr uses one decimal, so the stored -500 to 500 matches the hint's -50.0 to 50.0.
        /// </summary>
        private void txt_mr1_Leave(object sender, EventArgs e) {
            int dat = 0;
            dat = parent_form.vol_change(txt_mr1.Text, 1);
            parent_form.vol_check(ref dat, -500, 500);
            txt_mr1.Text = parent_form.text_change((short)dat, 1);
            mr[pid_no - 1, 0] = (short)dat;

            parent_form.Para_Rang_Label("");
        }
        private void txt_mr1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("mr (-50.0 - 50.0 %)");
        }
        /// <summary>
        /// Stored in mr column 1 rather than a field of its own, so it goes out as word 3 of the
        /// output-2 block.
        /// </summary>
        private void txt_db_Leave(object sender, EventArgs e) {
            int dat = 0;
            dat = parent_form.vol_change(txt_db.Text);
            parent_form.vol_check(ref dat, -19999, 30000);
            txt_db.Text = parent_form.text_change((short)dat);
            mr[pid_no - 1, 1] = (short)dat;

            parent_form.Para_Rang_Label("");
        }
        private void txt_db_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("db 2 (-19999 - 30000 Unit)");
        }
        /// <summary>
        /// SF uses two decimals, so a stored 1 to 100 corresponds to 0.01 to 1.00.
        /// </summary>
        private void cmb_sf1_Leave(object sender, EventArgs e) {
            sf[pid_no - 1, 0] = cmb_Leave(ref cmb_sf1, 0, 100, 2);

            parent_form.Para_Rang_Label("");
        }
        private void cmb_sf1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("SF (Off, 0.01 - 1.00)");
        }
        private void cmb_sf2_Leave(object sender, EventArgs e) {
            sf[pid_no - 1, 1] = cmb_Leave(ref cmb_sf2, 0, 100, 2);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_sf2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("SF 2 (Off, 0.01 - 1.00)");
        }
        /// <summary>
        /// After o_L is clamped to 0-999, o_H is pushed up to o_L + 1 whenever it is not already
        /// above it. For example, o_L 500 with o_H 400 gives o_H 501. Since o_L tops out at 999,
        /// the raised o_H never passes 1000.
        /// </summary>
        private void txt_ol1_Leave(object sender, EventArgs e) {
            int dat = 0;
            int dat2 = 0;
            dat = parent_form.vol_change(txt_ol1.Text, 1);
            parent_form.vol_check(ref dat, 0, 999);
            txt_ol1.Text = parent_form.text_change((short)dat, 1);
            ol[pid_no - 1, 0] = (short)dat;
            dat2 = parent_form.vol_change(txt_oh1.Text, 1);
            if (dat >= dat2) {
                dat2 = dat + 1;
            }
            txt_oh1.Text = parent_form.text_change((short)dat2, 1);
            oh[pid_no - 1, 0] = (short)dat2;
            parent_form.Para_Rang_Label("");
        }
        private void txt_ol1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("o_L (0.0 - 99.9 %)");
        }
        /// <summary>
        /// Applies the same o_L/o_H rule to output 2's limits.
        /// </summary>
        private void txt_ol2_Leave(object sender, EventArgs e) {
            int dat = 0;
            int dat2 = 0;
            dat = parent_form.vol_change(txt_ol2.Text, 1);
            parent_form.vol_check(ref dat, 0, 999);
            txt_ol2.Text = parent_form.text_change((short)dat, 1);
            ol[pid_no - 1, 1] = (short)dat;
            dat2 = parent_form.vol_change(txt_oh2.Text, 1);
            if (dat >= dat2) {
                dat2 = dat + 1;
            }
            txt_oh2.Text = parent_form.text_change((short)dat2, 1);
            oh[pid_no - 1, 1] = (short)dat2;
            parent_form.Para_Rang_Label("");
        }
        private void txt_ol2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("o_L2 (0.0 - 99.9 %)");
        }
        /// <summary>
        /// The lower bound comes from the current o_L text, so with o_L at 300 the accepted o_H is
        /// 301 to 1000.
        /// </summary>
        private void txt_oh1_Leave(object sender, EventArgs e) {
            int dat = 0;
            int dat2 = 0;
            dat = parent_form.vol_change(txt_oh1.Text, 1);
            dat2 = parent_form.vol_change(txt_ol1.Text, 1);
            parent_form.vol_check(ref dat, (short)(dat2 + 1), 1000);
            txt_oh1.Text = parent_form.text_change((short)dat, 1);
            oh[pid_no - 1, 0] = (short)dat;
            parent_form.Para_Rang_Label("");
        }
        private void txt_oh1_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("o_H (o_L+0.1 - 100.0 %)");
        }
        /// <summary>
        /// Applies the same bound to output 2, taken from txt_ol2.
        /// </summary>
        private void txt_oh2_Leave(object sender, EventArgs e) {
            int dat = 0;
            int dat2 = 0;
            dat = parent_form.vol_change(txt_oh2.Text, 1);
            dat2 = parent_form.vol_change(txt_ol2.Text, 1);
            parent_form.vol_check(ref dat, (short)(dat2 + 1), 1000);
            txt_oh2.Text = parent_form.text_change((short)dat, 1);
            oh[pid_no - 1, 1] = (short)dat;
            parent_form.Para_Rang_Label("");
        }
        private void txt_oh2_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("o_H2 (o_L2+0.1 - 100.0 %)");
        }
        /// <summary>
        /// Adds items 1 through 9, so item index i maps to pid_no i + 1 and to row i of the arrays.
        /// </summary>
        public void make_pidno_cmb(ref ComboBox cmb) {
            for (int p_inx = 1; p_inx <= 9; p_inx++) {
                cmb.Items.Add(p_inx.ToString());
            }
        }

        /// <summary>
        /// Switching sets only changes which row the Leave handlers write to. Each row keeps its
        /// edits until OK copies them to the buffers.
        /// </summary>
        private void cmb_pidno_SelectedIndexChanged(object sender, EventArgs e) {
            pid_no = (short)(cmb_pidno.SelectedIndex + 1);
            ViewPID(pid_no - 1);
        }
    }
}
