/*
 * A settings dialog for five outputs, built on SR23_Form, whose Read_data, Write_data and ComExec
 * do the transfers. Reading fills the shared ev_ arrays from the device, and Load calls ComExec(0)
 * and then shows those arrays in each output's column. OK copies the controls back into the arrays
 * and calls ComExec(1), and Writing sends each output's words. Channel and delay edits update the
 * arrays as soon as they change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// FP23 DO1-5 設定(FP23_DO2 と同じ構成、モードブロックは1304から8ワード毎、レベルは2099から)
    /// </summary>
    public class FP23_DO1 : SR23_Form
    {
        private readonly short DO_COUNT = 5;

        /// <summary>
        /// Each output's block starts 8 words after the previous one. Reading takes its words into
        /// temp_buf[0] to [6], and Writing addresses the fields at offsets +2 to +5.
        /// </summary>
        short[] mod_adr = { 1304, 1312, 1320, 1328, 1336 };
        /// <summary>
        /// Level values sit in consecutive words, apart from the mode blocks.
        /// </summary>
        short[] lvl_adr = { 2099, 2100, 2101, 2102, 2103 };

        /// <summary>
        /// Set when bit 0 of the word at 260 is on. It then makes Writing return without sending
        /// and makes Load disable every output's controls; nothing in this class clears it.
        /// </summary>
        private bool exe_flg;

        private Button btn_ok;
        private Button btn_cancel;
        private GroupBox[] grp_do;
        private Label[] lbl_ch;
        private ComboBox[] cmb_ch;
        private ComboBox[] cmb_domd;
        private TextBox[] txt_dolvl;
        private TextBox[] txt_dodf;
        private ComboBox[] cmb_wait;
        private ComboBox[] cmb_delay;
        private ComboBox[] cmb_act;

        public FP23_DO1()
        {
            InitializeComponent();
        }

        public FP23_DO1(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any failed read returns at once and leaves the remaining fields at their earlier values.
        /// </summary>
        public override void Reading()          /* 読み出し */
        {
            short[] temp_buf = new short[10];

            if (Read_data(95, ref temp_buf[0], 0) != 0)
            {
                return;
            }
            m_op_flg = (ushort)(temp_buf[0]);

            if (Read_data(96, ref io_mode, 0) != 0)
            {
                return;
            }
            // sc_l and sc_h come from 276, or from 1800 when that read fails.
            if (Read_data(276, ref temp_buf[0], 1, false, false, false, 1) != 0)
            {
                if (Read_data(1800, ref temp_buf[0], 1) != 0)
                {
                    return;
                }
            }
            sc_l = temp_buf[0];
            sc_h = temp_buf[1];
            if (Read_data(778, ref temp_buf[0], 1) != 0)
            {
                return;
            }
            sv_l = temp_buf[0];
            sv_h = temp_buf[1];

            for (int i = 0; i < DO_COUNT; i++)
            {
                // モード、チャンネル、レベル、幅、動作ディレイ、動作、動作出力状態
                if (Read_data(mod_adr[i], ref temp_buf[0], 6) != 0)
                {
                    return;
                }
                // The mode word packs the channel into the high byte and the mode into the low
                // byte; for example, 0x0105 gives channel 1 and mode 5.
                ev_ch[i] = (short)(temp_buf[0] >> 8);
                ev_md[i] = (short)(temp_buf[0] & 0xff);
                ev_df[i] = temp_buf[2];
                ev_wt[i] = temp_buf[3];
                ev_dely[i] = temp_buf[4];
                ev_act[i] = temp_buf[5];
                ev_stby[i] = temp_buf[6];

                // レベル設定値
                if (Read_data(lvl_adr[i], ref temp_buf[0], 0) != 0)
                {
                    return;
                }
                ev_lvl[i] = temp_buf[0];
            }

            if (Read_data(260, ref temp_buf[0], 0) != 0)
            {
                return;
            }
            if ((temp_buf[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()          /* 書き込み */
        {
            if (exe_flg)
            {
                return;
            }

            for (int i = 0; i < DO_COUNT; i++)
            {
                // The combined word rebuilds the format Reading unpacked, and it is sent for every
                // output.
                if (Write_data(mod_adr[i], (short)((ev_ch[i] << 8) | ev_md[i])) != 0)
                {
                    return;
                }
                // 他chの出力は動作(ch)のみ
                if ((ev_ch[i] + 1) != parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                {
                    continue;
                }
                System.Threading.Thread.Sleep(100);
                if (Write_data(lvl_adr[i], ev_lvl[i]) != 0)
                {
                    return;
                }
                // Width is sent only when it is positive, so a zero leaves the device's value
                // unchanged.
                if (ev_df[i] > 0)
                {
                    if (Write_data((short)(mod_adr[i] + 2), ev_df[i]) != 0)
                    {
                        return;
                    }
                }
                if (Write_data((short)(mod_adr[i] + 3), ev_wt[i]) != 0)
                {
                    return;
                }
                if (Write_data((short)(mod_adr[i] + 4), ev_dely[i]) != 0)
                {
                    return;
                }
                if (Write_data((short)(mod_adr[i] + 5), ev_act[i]) != 0)
                {
                    return;
                }
            }
        }

        private void FP23_DO1_Load(object sender, EventArgs e)
        {
            short max;

            this.ComExec(0);

            for (int i = 0; i < DO_COUNT; i++)
            {
                this.make_FP23evdo_cmb(ref cmb_domd[i], true);
                cmb_ch[i].SelectedIndex = ev_ch[i];
                // The channel selector is hidden below IOMD_2IN1OUTD, but the channel read from
                // the device is still shown in it and kept.
                if (io_mode < parent_form.IOMD_2IN1OUTD)
                {
                    cmb_ch[i].Hide();
                    lbl_ch[i].Hide();
                }
                cmb_domd[i].SelectedValue = ev_md[i];
                // lvl_fp_data_get may replace max through the ref argument for this mode, and that
                // value is the format argument used for the level here and in btn_ok_Click.
                max = 99;
                lvl_fp_data_get(ev_md[i], ref max);
                txt_dolvl[i].Text = parent_form.text_change(ev_lvl[i], max);
                txt_dodf[i].Text = parent_form.text_change(ev_df[i], 99);
                // A delay of 0 shows as the Off item, and any other value is typed into the
                // editable combo.
                if (ev_dely[i] == 0)
                {
                    cmb_delay[i].SelectedIndex = 0;
                }
                else
                {
                    cmb_delay[i].Text = parent_form.text_change(ev_dely[i], 0);
                }
                cmb_wait[i].SelectedIndex = ev_wt[i];
                cmb_act[i].SelectedIndex = ev_act[i];
                // With false, the level and width read from the device are kept and only the
                // enabled states are set.
                domd_change(i, false);
                if (exe_flg)        // 起動中
                {
                    cmb_ch[i].Enabled = false;
                    grp_do[i].Enabled = false;
                }
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            short max;

            // ev_ch is not collected here; cmb_ch_SelectedIndexChanged keeps it current.
            for (int i = 0; i < DO_COUNT; i++)
            {
                // The cast unboxes SelectedValue, so the mode combo's values must be boxed shorts.
                ev_md[i] = (short)cmb_domd[i].SelectedValue;
                max = 99;
                lvl_fp_data_get(ev_md[i], ref max);
                ev_lvl[i] = (short)parent_form.vol_change(txt_dolvl[i].Text, max);
                ev_df[i] = (short)parent_form.vol_change(txt_dodf[i].Text, 99);
                ev_wt[i] = (short)cmb_wait[i].SelectedIndex;
                ev_dely[i] = (short)cmb_Leave(ref cmb_delay[i], 0, 9999, 0);
                ev_act[i] = (short)cmb_act[i].SelectedIndex;
            }
            this.ComExec(1);      /* Send */
        }

        //	モード変更(flg:レベル、幅を初期値にする)
        private void domd_change(int i, bool flg)
        {
            short val;
            short max = 99;
            short md = (short)cmb_domd[i].SelectedValue;

            // With flg set, the stored mode changes and the level is reset to lvl_fp_data_get's
            // value. The width becomes 1 for modes 25 and 26 and 20 otherwise.
            if (flg)
            {
                ev_md[i] = md;
                val = lvl_fp_data_get(md, ref max);
                txt_dolvl[i].Text = parent_form.text_change(val, max);
                if (md == 25 || md == 26)// Deivation,Band
                {
                    txt_dodf[i].Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf[i].Text = parent_form.text_change(20, 99);   // default 2.0℃
                }
            }
            // Level, width, standby and delay apply only to modes 1 to 6; mode 0 or 25 disables
            // them, while the action combo stays enabled.
            bool lvl_flg = (md <= 6) && (md > 0);
            txt_dolvl[i].Enabled = lvl_flg;
            txt_dodf[i].Enabled = lvl_flg;
            cmb_wait[i].Enabled = lvl_flg;
            cmb_delay[i].Enabled = lvl_flg;
            this.event_fp_mask(i, grp_do[i], null);
        }

        private void cmb_domd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The Tag set when the control was created holds the output index.
            domd_change((int)((Control)sender).Tag, true);
        }

        private void cmb_ch_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            // A channel change is stored at once, unlike most fields, which wait for OK.
            ev_ch[i] = (short)cmb_ch[i].SelectedIndex;
            this.event_fp_mask(i, grp_do[i], null);
        }

        private void txt_dolvl_Enter(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            txt_evlvl_hint("DO" + (i + 1).ToString(), ev_md[i], cmb_domd[i].Text);
        }

        private void txt_dolvl_Leave(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            // The value is parsed and shown again with 99, and txt_evlvl_check may adjust it
            // through ref for the output's current mode.
            int val = parent_form.vol_change(txt_dolvl[i].Text, 99);
            txt_evlvl_check(ev_md[i], ref val);
            txt_dolvl[i].Text = parent_form.text_change((short)val, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_dodf_Enter(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            parent_form.Para_Rang_Label("DO" + (i + 1).ToString() + "_d (1 - 9999 Unit)");
        }

        private void txt_dodf_Leave(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            int tmp = parent_form.vol_change(txt_dodf[i].Text, 99);
            // vol_check brings the width into 1 to 9999 before it is shown again.
            parent_form.vol_check(ref tmp, 1, 9999);
            txt_dodf[i].Text = parent_form.text_change((short)tmp, 99);
            parent_form.Para_Rang_Label("");
        }

        private void cmb_delay_Enter(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            parent_form.Para_Rang_Label("DO" + (i + 1).ToString() + "_dL (Off, 1 - 9999 Sec)");
        }

        private void cmb_delay_Leave(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            // Stored at once on Leave, and btn_ok_Click converts it again.
            ev_dely[i] = (short)this.cmb_Leave(ref this.cmb_delay[i], 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// With list true the combo offers choices only; with false the user can type, which the
        /// delay combo needs. Tag carries the output index for the shared handlers.
        /// </summary>
        private ComboBox new_cmb(GroupBox grp, int i, int y, bool list)
        {
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            cmb.Location = new Point(90, y);
            cmb.Size = new Size(100, 20);
            cmb.Tag = i;
            grp.Controls.Add(cmb);
            return cmb;
        }

        /// <summary>
        /// Each output takes a 206-pixel column, so the form is 12 + 5 * 206 = 1042 pixels wide,
        /// and label rows inside a group are 28 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            string[] lbl_str = { "Mode", "Level", "Hysteresis", "Standby", "Delay", "Action" };

            grp_do = new GroupBox[DO_COUNT];
            lbl_ch = new Label[DO_COUNT];
            cmb_ch = new ComboBox[DO_COUNT];
            cmb_domd = new ComboBox[DO_COUNT];
            txt_dolvl = new TextBox[DO_COUNT];
            txt_dodf = new TextBox[DO_COUNT];
            cmb_wait = new ComboBox[DO_COUNT];
            cmb_delay = new ComboBox[DO_COUNT];
            cmb_act = new ComboBox[DO_COUNT];
            this.SuspendLayout();
            for (int i = 0; i < DO_COUNT; i++)
            {
                int x = 12 + i * 206;

                lbl_ch[i] = new Label();
                lbl_ch[i].Text = "Channel";
                lbl_ch[i].Location = new Point(x + 8, 15);
                lbl_ch[i].Size = new Size(76, 15);
                cmb_ch[i] = new ComboBox();
                cmb_ch[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cmb_ch[i].Items.AddRange(new object[] { "CH1", "CH2" });
                cmb_ch[i].Location = new Point(x + 90, 12);
                cmb_ch[i].Size = new Size(100, 20);
                cmb_ch[i].Tag = i;
                cmb_ch[i].SelectedIndexChanged += new EventHandler(cmb_ch_SelectedIndexChanged);
                this.Controls.Add(lbl_ch[i]);
                this.Controls.Add(cmb_ch[i]);

                grp_do[i] = new GroupBox();
                grp_do[i].Text = "DO" + (i + 1).ToString();
                grp_do[i].Location = new Point(x, 40);
                grp_do[i].Size = new Size(198, 194);
                for (int j = 0; j < lbl_str.Length; j++)
                {
                    Label lbl = new Label();
                    lbl.Text = lbl_str[j];
                    lbl.Location = new Point(8, 25 + j * 28);
                    lbl.Size = new Size(80, 15);
                    grp_do[i].Controls.Add(lbl);
                }
                cmb_domd[i] = new_cmb(grp_do[i], i, 22, true);
                cmb_domd[i].SelectionChangeCommitted += new EventHandler(cmb_domd_SelectionChangeCommitted);
                txt_dolvl[i] = new TextBox();
                txt_dodf[i] = new TextBox();
                TextBox[] txt = { txt_dolvl[i], txt_dodf[i] };
                for (int j = 0; j < 2; j++)
                {
                    txt[j].Location = new Point(90, 50 + j * 28);
                    txt[j].Size = new Size(100, 19);
                    txt[j].TextAlign = HorizontalAlignment.Right;
                    txt[j].Tag = i;
                    grp_do[i].Controls.Add(txt[j]);
                }
                txt_dolvl[i].Enter += new EventHandler(txt_dolvl_Enter);
                txt_dolvl[i].Leave += new EventHandler(txt_dolvl_Leave);
                txt_dodf[i].Enter += new EventHandler(txt_dodf_Enter);
                txt_dodf[i].Leave += new EventHandler(txt_dodf_Leave);
                cmb_wait[i] = new_cmb(grp_do[i], i, 106, true);
                cmb_wait[i].Items.AddRange(new object[] { "0", "1", "2", "3" });
                cmb_delay[i] = new_cmb(grp_do[i], i, 134, false);
                cmb_delay[i].Items.Add("Off");
                cmb_delay[i].Enter += new EventHandler(cmb_delay_Enter);
                cmb_delay[i].Leave += new EventHandler(cmb_delay_Leave);
                cmb_act[i] = new_cmb(grp_do[i], i, 162, true);
                cmb_act[i].Items.AddRange(new object[] { "Normal open", "Normal close" });
                this.Controls.Add(grp_do[i]);
            }
            int w = 12 + DO_COUNT * 206;

            btn_ok = new Button();
            btn_ok.Text = "OK";
            btn_ok.DialogResult = DialogResult.OK;
            btn_ok.Location = new Point(w - 176, 246);
            btn_ok.Size = new Size(75, 25);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            btn_cancel = new Button();
            btn_cancel.Text = "Cancel";
            btn_cancel.DialogResult = DialogResult.Cancel;
            btn_cancel.Location = new Point(w - 89, 246);
            btn_cancel.Size = new Size(75, 25);
            this.Controls.Add(btn_ok);
            this.Controls.Add(btn_cancel);

            this.CancelButton = btn_cancel;
            this.ClientSize = new Size(w, 283);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FP23_DO1";
            this.Text = Properties.Resources.MSG_DO + "1-5" + Properties.Resources.MSG_SET;
            this.Load += new EventHandler(FP23_DO1_Load);
            this.ResumeLayout(false);
        }
    }
}
