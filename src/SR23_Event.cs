/*
 * Edits the SR23's event outputs, or its DO outputs through SR23_DO1, with one column of controls
 * per output. Reading loads the option word, I/O mode, scale and SV limits into the SR23_Form
 * fields. It then loads each output's block into the ev_* arrays, and last the run flag. Load
 * renders these values, and OK copies them back before ComExec(1). A column is editable, and more
 * than its packed first word is written, only when the output's channel matches the selected
 * machine's m_sub.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// EV1-3 設定画面(SR23)。出力ごとに8ワードのブロック(アドレス1280から)：
    /// +0 ch(上位8bit)/動作種類(下位8bit), +1 レベル, +2 不感帯, +3 待機動作, +4 遅延時間, +5 動作, +6 待機時出力
    /// </summary>
    public class SR23_Event : SR23_Form
    {
        private short first;            // 先頭ブロック番号(EV1=0, DO1=3)
        private short count;            // 出力数
        private string name;            // 表示名(E, DO)
        private bool exe_flg;           // 運転中は設定不可

        private Button btn_ok;
        private Button btn_cancel;
        /// <summary>
        /// Per-output control arrays, indexed like the ev_* arrays and sized to count in
        /// InitializeComponent.
        /// </summary>
        private GroupBox[] grp_ev;
        private Label[] lbl_ch;
        private ComboBox[] cmb_ch;
        private ComboBox[] cmb_evmd;
        private TextBox[] txt_evlvl;
        private TextBox[] txt_evdf;
        private ComboBox[] cmb_wait;
        private ComboBox[] cmb_delay;
        private ComboBox[] cmb_act;
        private ComboBox[] cmb_stby;

        public SR23_Event()
            : this(null, 0, 3, "E")
        {
        }

        public SR23_Event(Priroza fm)
            : this(fm, 0, 3, "E")
        {
        }

        /// <summary>
        /// count and name must be set before InitializeComponent, which sizes the control arrays by
        /// count and picks the title from name.
        /// </summary>
        protected SR23_Event(Priroza fm, short first_blk, short cnt, string str)
            : base(fm)
        {
            first = first_blk;
            count = cnt;
            name = str;
            InitializeComponent();
        }

        /// <summary>
        /// Block address of output inx, computed as 1280 + (first + inx) * 8. For example, EV3 is
        /// 1296, DO1 is 1304 and DO5 is 1336.
        /// </summary>
        private short blk_adr(int inx)
        {
            return (short)(1280 + (first + inx) * 8);
        }

        /*----------------------------------------------------------------------*/
        /*			パラメータ読み出し											*/
        /*----------------------------------------------------------------------*/
        public override void Reading()
        {
            short[] buf = new short[10];

            // Any failed read ends Reading early and leaves the remaining fields as they were.
            if (Read_data(95, ref buf[0], 0, true, false) != 0)
                return;
            m_op_flg = (ushort)buf[0];

            if (Read_data(96, ref io_mode, 0, true, false) != 0)
                return;

            // If the two-word read at 276 fails, the same pair is read from 0x708, and Reading
            // stops only when both fail. buf[0] then holds the scale low limit and buf[1] the high
            // limit.
            if (Read_data(276, ref buf[0], 1, false) != 0)
                if (Read_data(0x708, ref buf[0], 1, true, false) != 0)
                    return;
            sc_l = buf[0];
            sc_h = buf[1];
            if (Read_data(778, ref buf[0], 1, true, false) != 0)
                return;
            sv_l = buf[0];
            sv_h = buf[1];

            for (int i = 0; i < count; i++)
            {
                // Loads the output's block into buf; the code then uses buf[0] through buf[6], one
                // word more than the length argument.
                if (Read_data(blk_adr(i), ref buf[0], 6, true, false) != 0)
                    return;
                // The first word packs the channel into the high byte and the mode into the low
                // byte. For example, 0x0105 gives channel 1 and mode 5.
                ev_ch[i] = (short)(buf[0] >> 8);
                ev_md[i] = (short)(buf[0] & 0x00FF);
                ev_lvl[i] = buf[1];
                ev_df[i] = buf[2];
                ev_wt[i] = buf[3];
                ev_dely[i] = buf[4];
                ev_act[i] = buf[5];
                ev_stby[i] = buf[6];
            }
            if (Read_data(260, ref buf[0], 0, true, false) != 0)
                return;
            // Bit 0 of address 260 sets exe_flg, which makes Writing return at once and disables
            // every column on load.
            if ((buf[0] & 1) != 0)
                exe_flg = true;
        }

        /*----------------------------------------------------------------------*/
        /*			パラメータ書き込み											*/
        /*----------------------------------------------------------------------*/
        public override void Writing()
        {
            short adr;

            if (exe_flg)
                return;

            for (int i = 0; i < count; i++)
            {
                adr = blk_adr(i);
                // Packs the channel back into the high byte (channel 1 with mode 5 gives 0x0105);
                // this word is sent for every output.
                if (Write_data(adr, (short)((ev_ch[i] << 8) | ev_md[i]), true, false) != 0)
                    return;
                // 他chの出力は動作種類のみ
                if (ev_ch[i] + 1 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                {
                    // Waits 100 ms after the packed word before sending the rest of the block.
                    System.Threading.Thread.Sleep(100);
                    if (Write_data((short)(adr + 1), ev_lvl[i], true, false) != 0)
                        return;
                    // A hysteresis of 0 or less is not sent.
                    if (ev_df[i] > 0)
                        if (Write_data((short)(adr + 2), ev_df[i], true, false) != 0)
                            return;
                    if (Write_data((short)(adr + 3), ev_wt[i], true, false) != 0)
                        return;
                    if (Write_data((short)(adr + 4), ev_dely[i], true, false) != 0)
                        return;
                    if (Write_data((short)(adr + 5), ev_act[i], true, false) != 0)
                        return;
                    if (Write_data((short)(adr + 6), ev_stby[i], true, false) != 0)
                        return;
                }
            }
        }

        /*======================================================================*/
        /*		ダイアログ初期化(Form_Load)					*/
        /*----------------------------------------------------------------------*/
        private void SR23_Event_Load(object sender, EventArgs e)
        {
            short from;

            // Fills the fields and the ev_* arrays through Reading before any control is set.
            ComExec(0);

            for (int i = 0; i < count; i++)
            {
                make_SR23evdo_cmb(ref cmb_evmd[i]);
                cmb_ch[i].SelectedIndex = ev_ch[i];
                if (io_mode < parent_form.IOMD_2IN1OUTD)
                {
                    cmb_ch[i].Hide();
                    lbl_ch[i].Hide();
                }
                cmb_evmd[i].SelectedValue = ev_md[i];
                from = 99;
                lvl_data_get(ev_md[i], ref from);
                txt_evlvl[i].Text = parent_form.text_change(ev_lvl[i], from);
                txt_evdf[i].Text = parent_form.text_change(ev_df[i], 99);
                // A delay of 0 selects the OFF entry; any other value is put into the editable
                // combo as text.
                if (ev_dely[i] == 0)
                    cmb_delay[i].SelectedIndex = 0;
                else
                    cmb_delay[i].Text = parent_form.text_change(ev_dely[i], 0);
                cmb_wait[i].SelectedIndex = ev_wt[i];
                cmb_act[i].SelectedIndex = ev_act[i];
                cmb_stby[i].SelectedIndex = ev_stby[i];
                // Passed false so the read level and hysteresis are kept; the call only sets which
                // fields are enabled and applies the channel mask.
                evmd_change(i, false);
                // Must come after evmd_change, because its event_mask call sets grp_ev[i].Enabled
                // and would otherwise undo this disabling.
                if (exe_flg)
                {
                    cmb_ch[i].Enabled = false;
                    grp_ev[i].Enabled = false;
                }
            }
        }

        /*======================================================================*/
        /*		｢設定｣ボタンﾌﾟｯｼｭ				*/
        /*----------------------------------------------------------------------*/
        private void btn_ok_Click(object sender, EventArgs e)
        {
            short from;

            for (int i = 0; i < count; i++)
            {
                ev_md[i] = (short)cmb_evmd[i].SelectedValue;
                from = 99;
                lvl_data_get(ev_md[i], ref from);
                ev_lvl[i] = (short)parent_form.vol_change(txt_evlvl[i].Text, from);
                ev_df[i] = (short)parent_form.vol_change(txt_evdf[i].Text, 99);
                ev_wt[i] = (short)cmb_wait[i].SelectedIndex;
                ev_dely[i] = cmb_Leave(ref cmb_delay[i], 0, 9999);
                ev_act[i] = (short)cmb_act[i].SelectedIndex;
                ev_stby[i] = (short)cmb_stby[i].SelectedIndex;
            }
            // Writes the collected values; the OK button's DialogResult then closes the dialog.
            ComExec(1);
        }

        //	動作種類変更後処理(flg:レベル、不感帯を初期値にする)
        private void evmd_change(int i, bool flg)
        {
            short lvl, from = 99;
            short md = (short)cmb_evmd[i].SelectedValue;

            // When the user picks a new mode, the level is reset to that mode's default from
            // lvl_data_get. The hysteresis is reset to 1 (dp 0) for modes 20 and 21, and to 20 (dp
            // 99) for every other mode.
            if (flg)
            {
                ev_md[i] = md;
                lvl = lvl_data_get(md, ref from);
                txt_evlvl[i].Text = parent_form.text_change(lvl, from);
                if ((md == 20) || (md == 21))
                    txt_evdf[i].Text = parent_form.text_change(1, 0);
                else
                    txt_evdf[i].Text = parent_form.text_change(20, 99);
            }
            // レベル等は1-8のみ
            bool lvl_flg = (md > 0) && (md <= 8);
            // cmb_act is left enabled for every mode.
            txt_evlvl[i].Enabled = lvl_flg;
            txt_evdf[i].Enabled = lvl_flg;
            cmb_wait[i].Enabled = lvl_flg;
            cmb_delay[i].Enabled = lvl_flg;
            cmb_stby[i].Enabled = lvl_flg;

            // The channel mask runs last, so an output on another channel stays disabled whatever
            // its mode.
            event_mask(i, grp_ev[i]);
        }

        private void cmb_evmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Tag holds the output index set in InitializeComponent. Only user commits raise this
            // event, so setting SelectedValue on load does not reset the level.
            evmd_change((int)((Control)sender).Tag, true);
        }

        private void cmb_ch_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            // Also fires when Load sets SelectedIndex; it then stores the read channel again and
            // applies the mask early.
            ev_ch[i] = (short)cmb_ch[i].SelectedIndex;
            event_mask(i, grp_ev[i]);
        }

        private string ev_txt(int i)
        {
            return name + (i + 1).ToString();
        }

        private void txt_evlvl_Enter(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            txt_evlvl_hint(ev_txt(i), ev_md[i], cmb_evmd[i].Text);
        }

        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            // The bounds come from the current ev_md, which evmd_change updates as soon as a new
            // mode is committed; modes above 8 skip the check.
            int vol = parent_form.vol_change(txt_evlvl[i].Text, 99);
            txt_evlvl_check(ev_md[i], ref vol);
            txt_evlvl[i].Text = parent_form.text_change((Int16)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_evdf_Enter(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            parent_form.Para_Rang_Label(ev_txt(i) + "_d (1 - 9999 Unit)");
        }

        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            int vol = parent_form.vol_change(txt_evdf[i].Text, 99);
            parent_form.vol_check(ref vol, 1, 9999);
            txt_evdf[i].Text = parent_form.text_change((Int16)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void cmb_delay_Enter(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            parent_form.Para_Rang_Label(ev_txt(i) + "_dL (Off, 1 - 9999 Sec)");
        }

        private void cmb_delay_Leave(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            ev_dely[i] = cmb_Leave(ref cmb_delay[i], 0, 9999);
            parent_form.Para_Rang_Label("");
        }

        private ComboBox new_cmb(GroupBox grp, int i, int y, bool list)
        {
            ComboBox cmb = new ComboBox();
            // Passing false gives an editable combo, used for the delay so that a number can be
            // typed besides OFF.
            cmb.DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            cmb.Location = new Point(102, y);
            cmb.Size = new Size(94, 20);
            cmb.Tag = i;
            grp.Controls.Add(cmb);
            return cmb;
        }

        private void new_lbl(Control parent, string str, int x, int y)
        {
            Label lbl = new Label();
            lbl.Text = str;
            lbl.Location = new Point(x, y + 3);
            lbl.Size = new Size(92, 15);
            parent.Controls.Add(lbl);
        }

        /// <summary>
        /// Each output gets a 214-pixel column, so three outputs give a form 654 wide and five give
        /// 1082. Label rows start at y 22 and are 28 px apart, and each combo is placed at its
        /// row's y, not in creation order.
        /// </summary>
        private void InitializeComponent()
        {
            string[] lbl_str = { "Mode", "Level", "Hysteresis (d)", "Delay time (dL)", "Standby", "Output at error", "Output action" };

            grp_ev = new GroupBox[count];
            lbl_ch = new Label[count];
            cmb_ch = new ComboBox[count];
            cmb_evmd = new ComboBox[count];
            txt_evlvl = new TextBox[count];
            txt_evdf = new TextBox[count];
            cmb_wait = new ComboBox[count];
            cmb_delay = new ComboBox[count];
            cmb_act = new ComboBox[count];
            cmb_stby = new ComboBox[count];
            this.SuspendLayout();
            for (int i = 0; i < count; i++)
            {
                int x = 12 + i * 214;

                lbl_ch[i] = new Label();
                lbl_ch[i].Text = "Channel";
                lbl_ch[i].Location = new Point(x + 8, 15);
                lbl_ch[i].Size = new Size(92, 15);
                cmb_ch[i] = new ComboBox();
                cmb_ch[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cmb_ch[i].Items.AddRange(new object[] { "CH1", "CH2" });
                cmb_ch[i].Location = new Point(x + 102, 12);
                cmb_ch[i].Size = new Size(94, 20);
                cmb_ch[i].Tag = i;
                cmb_ch[i].SelectedIndexChanged += new EventHandler(cmb_ch_SelectedIndexChanged);
                this.Controls.Add(lbl_ch[i]);
                this.Controls.Add(cmb_ch[i]);

                grp_ev[i] = new GroupBox();
                grp_ev[i].Text = ev_txt(i);
                grp_ev[i].Location = new Point(x, 40);
                grp_ev[i].Size = new Size(206, 222);
                for (int j = 0; j < lbl_str.Length; j++)
                {
                    new_lbl(grp_ev[i], lbl_str[j], 8, 22 + j * 28);
                }
                cmb_evmd[i] = new_cmb(grp_ev[i], i, 22, true);
                cmb_evmd[i].SelectionChangeCommitted += new EventHandler(cmb_evmd_SelectionChangeCommitted);
                txt_evlvl[i] = new TextBox();
                txt_evdf[i] = new TextBox();
                TextBox[] txt = { txt_evlvl[i], txt_evdf[i] };
                for (int j = 0; j < 2; j++)
                {
                    txt[j].Location = new Point(102, 50 + j * 28);
                    txt[j].Size = new Size(94, 19);
                    txt[j].TextAlign = HorizontalAlignment.Right;
                    txt[j].Tag = i;
                    grp_ev[i].Controls.Add(txt[j]);
                }
                txt_evlvl[i].Enter += new EventHandler(txt_evlvl_Enter);
                txt_evlvl[i].Leave += new EventHandler(txt_evlvl_Leave);
                txt_evdf[i].Enter += new EventHandler(txt_evdf_Enter);
                txt_evdf[i].Leave += new EventHandler(txt_evdf_Leave);
                cmb_wait[i] = new_cmb(grp_ev[i], i, 134, true);
                cmb_wait[i].Items.AddRange(new object[] { "0", "1", "2", "3" });
                cmb_delay[i] = new_cmb(grp_ev[i], i, 106, false);
                cmb_delay[i].Items.Add("OFF");
                cmb_delay[i].Enter += new EventHandler(cmb_delay_Enter);
                cmb_delay[i].Leave += new EventHandler(cmb_delay_Leave);
                cmb_act[i] = new_cmb(grp_ev[i], i, 190, true);
                cmb_act[i].Items.AddRange(new object[] { "Normal", "Reverse" });
                cmb_stby[i] = new_cmb(grp_ev[i], i, 162, true);
                cmb_stby[i].Items.AddRange(new object[] { "OFF", "ON" });
                this.Controls.Add(grp_ev[i]);
            }
            int w = 12 + count * 214;

            btn_ok = new Button();
            btn_ok.Text = "OK";
            btn_ok.DialogResult = DialogResult.OK;
            btn_ok.Location = new Point(w - 176, 274);
            btn_ok.Size = new Size(75, 25);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            btn_cancel = new Button();
            btn_cancel.Text = "Cancel";
            btn_cancel.DialogResult = DialogResult.Cancel;
            btn_cancel.Location = new Point(w - 89, 274);
            btn_cancel.Size = new Size(75, 25);
            this.Controls.Add(btn_ok);
            this.Controls.Add(btn_cancel);

            this.CancelButton = btn_cancel;
            this.ClientSize = new Size(w, 311);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = this.GetType().Name;
            this.Text = (name == "E") ? Properties.Resources.MSG_EVENT_SET : Properties.Resources.MSG_DO_SET;
            this.Load += new EventHandler(SR23_Event_Load);
            this.ResumeLayout(false);
        }
    }
}
