/*
 * Edits four event slots of a connected device, held in the public ev_* arrays with one index per
 * slot. Reading fetches option bits, two scale pairs and each slot's registers from the device.
 * The load handler assigns op from the selected machine type, calls ComExec(0), builds the combo
 * lists by op bits and copies the arrays into the controls. The OK handler copies the controls
 * back into the arrays before ComExec(1), and Writing sends six registers per slot. The fourth
 * slot is used only when EVOP_ON is set, and a set exe_flg blocks both editing and writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_Event : priroza.FP33_Form
    {
        /// <summary>
        /// Slot blocks are 8 addresses apart (1280, 1288, 1296, 1304). The def, sty, del and act
        /// addresses sit at offsets +2, +3, +4 and +5 from the matching mod_adr entry, which is why
        /// Reading can fetch a whole slot with one block read starting at mod_adr.
        /// </summary>
        private short[] mod_adr = new short[4] { 1280, 1288, 1296, 1304 };
        /// <summary>
        /// Level registers lie outside the slot blocks, at four consecutive addresses, so Reading
        /// fetches them as a separate block and Writing writes each one on its own.
        /// </summary>
        private short[] lvl_adr = new short[4] { 2096, 2097, 2098, 2099 };
        private short[] def_adr = new short[4] { 1282, 1290, 1298, 1306 };
        private short[] sty_adr = new short[4] { 1283, 1291, 1299, 1307 };
        private short[] del_adr = new short[4] { 1284, 1292, 1300, 1308 };
        private short[] act_adr = new short[4] { 1285, 1293, 1301, 1309 };
        /// <summary>
        /// Index 0 to 3 is the slot; it matches the address arrays above and the controls whose
        /// names end in 1 to 4.
        /// </summary>
        public short[] ev_md = new short[4];
        public short[] ev_lvl = new short[4];
        public short[] ev_df = new short[4];
        public short[] ev_wt = new short[4];
        /// <summary>
        /// ev_lch and ev_act are stored apart but travel in one register, ev_lch in the high byte
        /// and ev_act in the low byte. Both are used as combo indexes into lists with two designer
        /// items, so each is expected to be 0 or 1.
        /// </summary>
        public short[] ev_lch = new short[4];
        public short[] ev_act = new short[4];
        public short[] ev_dely = new short[4];
        /// <summary>
        /// Loop counter shared by Reading and Writing; after Reading its value also records whether
        /// the fourth slot was read (4) or skipped (3).
        /// </summary>
        public short ev_inx;
        /// <summary>
        /// Set by Reading when bit 0 of register 260 is on; once true, Writing sends nothing and
        /// the load handler disables all four groups. No code here sets it back to false.
        /// </summary>
        bool exe_flg = false;
        /// <summary>
        /// Option bits of the selected machine type, assigned in the load handler. Bit 0x0100
        /// switches the mode ranges and the level format flag; bit 0x04000000 lets Reading fetch
        /// the fourth slot.
        /// </summary>
        uint op;

        public FP33_Event()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hands fm to the base form; the rest of this class reaches shared helpers and the
        /// selected machine type through parent_form.
        /// </summary>
        public FP33_Event(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the fields from the device in a fixed order. Every failure returns at once with no
        /// error value, so fields from later steps keep whatever they held before.
        /// </summary>
        public override void Reading()
        {
            // Ten entries cover the largest use below, a slot block whose indexes 0 to 5 are read
            // back.
            short[] read_data_bff = new short[10];
            uint ret;

            // Register 2457 is set to 1 around the read of register 95 and back to 0 afterwards;
            // the failure path of that read also writes 0 so the register is not left at 1.
            ret = Write_data(2457, 1);
            if (ret != 0)
            {
                return;
            }
            ret = Read_data(95, ref read_data_bff[0], 0);
            if (ret != 0)
            {
                Write_data(2457, 0);
                return;
            }
            // Each tested bit only adds a flag to m_op_flg and nothing here clears one, so flags
            // set earlier stay set. Example: a value of 0x0821 has bits 0, 5 and 11 on and adds
            // all three flags.
            if ((read_data_bff[0] & 1) == 1) { m_op_flg |= OUT2OP_ON; }
            if ((read_data_bff[0] & 32) == 32) { m_op_flg |= HBOP_ON; }
            if ((read_data_bff[0] & 2048) == 2048) { m_op_flg |= REMOP_ON; }
            ret = Write_data(2457, 0);
            if (ret != 0)
            {
                return;
            }
            // Register 276 is tried first with an extra false argument; if it fails, 1800 is read
            // with the same count, and only the failure of both ends Reading. Either way entries 0
            // and 1 become sc_l and sc_h.
            ret = Read_data(276, ref read_data_bff[0], 1, false);
            if (ret != 0)
            {
                ret = Read_data(1800, ref read_data_bff[0], 1);
                if (ret != 0)
                {
                    return;
                }
            }
            sc_l = read_data_bff[0];
            sc_h = read_data_bff[1];
            // Same pattern for sv_l and sv_h from register 778, with no fallback address.
            ret = Read_data(778, ref read_data_bff[0], 1);
            if (ret != 0)
            {
                return;
            }
            sv_l = read_data_bff[0];
            sv_h = read_data_bff[1];
            // One block read per slot starting at its mod_adr. The fourth slot is read only when
            // op has bit 0x04000000; otherwise the loop breaks with ev_inx at 3 and the ev_*[3]
            // entries keep their prior values.
            for (ev_inx = 0; ev_inx < 4; ev_inx++)
            {
                if (ev_inx == 3)
                {
                    if ((op & 0x04000000) == 0)
                    {
                        break;
                    }
                    // Both branches issue the same block read; they differ only in the op test
                    // that may skip it.
                    ret = Read_data(mod_adr[ev_inx], ref read_data_bff[0], 5);
                    if (ret != 0)
                    {
                        return;
                    }
                }
                else
                {
                    ret = Read_data(mod_adr[ev_inx], ref read_data_bff[0], 5);
                    if (ret != 0)
                    {
                        return;
                    }
                }
                // Entry i of the block holds address mod_adr+i: 0 goes to ev_md, 2 to ev_df, 3 to
                // ev_wt, 4 to ev_dely and 5 to ev_lch and ev_act; entry 1 is not kept. Entry 5 is
                // split into bytes, e.g. 0x0100 gives ev_lch 1 and ev_act 0.
                ev_md[ev_inx] = read_data_bff[0];
                ev_df[ev_inx] = read_data_bff[2];
                ev_wt[ev_inx] = read_data_bff[3];
                ev_dely[ev_inx] = read_data_bff[4];
                ev_lch[ev_inx] = (short)(read_data_bff[5] >> 8);
                ev_act[ev_inx] = (short)(read_data_bff[5] & 0x00ff);
            }
            // ev_inx reaches 4 only when the loop ran through all four slots, so EVOP_ON here
            // marks that the fourth slot was read; it is never cleared in this method.
            if (ev_inx == 4) { m_op_flg |= EVOP_ON; }
            // The count is 3 when EVOP_ON is set and 2 otherwise, so the fourth level register is
            // requested only when the fourth slot exists.
            byte get_num = 2;
            if ((m_op_flg & EVOP_ON) == EVOP_ON) { get_num = 3; }
            ret = Read_data(lvl_adr[0], ref read_data_bff[0], get_num);
            if (ret != 0)
            {
                return;
            }
            ev_lvl[0] = read_data_bff[0];
            ev_lvl[1] = read_data_bff[1];
            ev_lvl[2] = read_data_bff[2];
            ev_lvl[3] = read_data_bff[3];

            // Bit 0 of register 260 sets exe_flg; a failed read returns with exe_flg unchanged.
            ret = Read_data(260, ref read_data_bff[0], 0);
            if (ret != 0) { return; }
            if ((read_data_bff[0] & 1) != 0) { exe_flg = true; }
        }

        /// <summary>
        /// Sends the ev_* arrays back slot by slot, in the order mode, level, def, sty, del, then
        /// the packed lch/act word. The first failed write returns silently, so the rest of that
        /// slot and all later slots keep their device values.
        /// </summary>
        public override void Writing()
        {
            short write_data;
            uint ret;

            if (exe_flg == false)
            {
                for (ev_inx = 0; ev_inx < 4; ev_inx++)
                {
                    // Without EVOP_ON the loop returns before the fourth slot, matching Reading,
                    // which did not fetch it.
                    if ((ev_inx == 3) && ((m_op_flg & EVOP_ON) != EVOP_ON))
                    {
                        return;
                    }
                    // The other five registers of a slot are written only after its mode write
                    // succeeds.
                    ret = Write_data(mod_adr[ev_inx], ev_md[ev_inx]);
                    if (ret != 0)
                    {
                        return;
                    }
                    else
                    {
                        ret = Write_data(lvl_adr[ev_inx], ev_lvl[ev_inx]);
                        if (ret != 0)
                        {
                            return;
                        }
                        ret = Write_data(def_adr[ev_inx], ev_df[ev_inx]);
                        if (ret != 0)
                        {
                            return;
                        }
                        ret = Write_data(sty_adr[ev_inx], ev_wt[ev_inx]);
                        if (ret != 0)
                        {
                            return;
                        }
                        ret = Write_data(del_adr[ev_inx], ev_dely[ev_inx]);
                        if (ret != 0)
                        {
                            return;
                        }
                        // Packs ev_lch into the high byte and ev_act into the low byte, the
                        // reverse of the split in Reading; e.g. ev_lch 1 and ev_act 1 give 0x0101
                        // (257).
                        write_data = (short)((short)(ev_lch[ev_inx] << 8) | ev_act[ev_inx]);
                        ret = Write_data(act_adr[ev_inx], write_data);
                        if (ret != 0)
                        {
                            return;
                        }
                    }
                }
            }
            return;
        }
        /// <summary>
        /// op is assigned before ComExec(0) and before the mode lists are built, because Reading
        /// and the rest of this handler test its bits. Everything after ComExec(0) turns the ev_*
        /// arrays into control contents.
        /// </summary>
        private void FP33_Event_Load(object sender, EventArgs e)
        {
            int i;
            // Level format flag per slot: 99 by default, 1 for a slot whose mode is 7 to 10 when
            // op has bit 0x0100. The same rule appears in btn_ok_Click and each cmb_evmdN_change
            // and must stay in step with them.
            short[] evlvlf = new short[4] { 99, 99, 99, 99 };

            op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;

            ComExec(0);
            // Bit 0x0100 chooses which list-building helper fills the four mode combos; the mode
            // numbers that enable the other controls also differ between the two cases, as
            // cmb_evmd1_change shows.
            if ((op & 0x0100) != 0)
            {
                make_SRP30evdo_cmb(ref cmb_evmd1);
                make_SRP30evdo_cmb(ref cmb_evmd2);
                make_SRP30evdo_cmb(ref cmb_evmd3);
                make_SRP30evdo_cmb(ref cmb_evmd4);
            }
            else
            {
                make_FP33evdo_cmb(ref cmb_evmd1);
                make_FP33evdo_cmb(ref cmb_evmd2);
                make_FP33evdo_cmb(ref cmb_evmd3);
                make_FP33evdo_cmb(ref cmb_evmd4);
            }

            // Builds each wait list as OFF, 1, 2, 3, so an item's index equals the stored ev_wt
            // value; a value outside 0 to 3 makes the SelectedIndex assignments below throw.
            cmb_wait1.Items.Add("OFF");
            cmb_wait2.Items.Add("OFF");
            cmb_wait3.Items.Add("OFF");
            cmb_wait4.Items.Add("OFF");

            for (i = 1; i < 4; i++)
            {
                cmb_wait1.Items.Add(i.ToString());
                cmb_wait2.Items.Add(i.ToString());
                cmb_wait3.Items.Add(i.ToString());
                cmb_wait4.Items.Add(i.ToString());
            }
            
            cmb_wait1.SelectedIndex = ev_wt[0];
            cmb_wait2.SelectedIndex = ev_wt[1];
            cmb_wait3.SelectedIndex = ev_wt[2];
            cmb_wait4.SelectedIndex = ev_wt[3];

            // Modes are matched by value, not index, so the combos must be filled first. The
            // cmb_evmdN_change calls below unbox SelectedValue to short, which throws unless it
            // holds a boxed short.
            cmb_evmd1.SelectedValue = ev_md[0];
            cmb_evmd2.SelectedValue = ev_md[1];
            cmb_evmd3.SelectedValue = ev_md[2];
            cmb_evmd4.SelectedValue = ev_md[3];

            for (int num = 0; num < 4; num++)
            {
                if (((op & 0x0100) != 0) && ((ev_md[num] > 6) && (ev_md[num] <= 10))) { evlvlf[num] = 1; }
            }

            txt_evlvl1.Text = parent_form.text_change(ev_lvl[0], evlvlf[0]);
            txt_evlvl2.Text = parent_form.text_change(ev_lvl[1], evlvlf[1]);
            txt_evlvl3.Text = parent_form.text_change(ev_lvl[2], evlvlf[2]);
            txt_evlvl4.Text = parent_form.text_change(ev_lvl[3], evlvlf[3]);

            txt_evdf1.Text = parent_form.text_change(ev_df[0]);
            txt_evdf2.Text = parent_form.text_change(ev_df[1]);
            txt_evdf3.Text = parent_form.text_change(ev_df[2]);
            txt_evdf4.Text = parent_form.text_change(ev_df[3]);
            // A delay of 0 selects the combo's single designer item; any other value is written as
            // formatted text into the editable combo instead of matching a list item.
            if (ev_dely[0] == 0)
            {
                cmb_delay1.SelectedIndex = (int)ev_dely[0];
            }
            else
            {
                cmb_delay1.Text = parent_form.text_change(ev_dely[0], 0);
            }
            if (ev_dely[1] == 0)
            {
                cmb_delay2.SelectedIndex = (int)ev_dely[1];
            }
            else
            {
                cmb_delay2.Text = parent_form.text_change(ev_dely[1], 0);
            }
            if (ev_dely[2] == 0)
            {
                cmb_delay3.SelectedIndex = (int)ev_dely[2];
            }
            else
            {
                cmb_delay3.Text = parent_form.text_change(ev_dely[2], 0);
            }
            if (ev_dely[3] == 0)
            {
                cmb_delay4.SelectedIndex = (int)ev_dely[3];
            }
            else
            {
                cmb_delay4.Text = parent_form.text_change(ev_dely[3], 0);
            }
            // Each of these lists has two designer items, so only 0 and 1 are valid indexes here.
            cmb_lch1.SelectedIndex = ev_lch[0];
            cmb_lch2.SelectedIndex = ev_lch[1];
            cmb_lch3.SelectedIndex = ev_lch[2];
            cmb_lch4.SelectedIndex = ev_lch[3];
            cmb_act1.SelectedIndex = ev_act[0];
            cmb_act2.SelectedIndex = ev_act[1];
            cmb_act3.SelectedIndex = ev_act[2];
            cmb_act4.SelectedIndex = ev_act[3];

            // false keeps the values just loaded and only sets enabled states and trims or extends
            // the wait lists; true would overwrite the level and df boxes with defaults.
            cmb_evmd1_change(false);
            cmb_evmd2_change(false);
            cmb_evmd3_change(false);
            cmb_evmd4_change(false);
            // The fourth group is disabled when Reading did not fetch that slot. A set exe_flg
            // then disables all four groups, overriding anything the change methods enabled.
            if ((m_op_flg & EVOP_ON) != EVOP_ON)
            {
                grp_ev4.Enabled = false;
            }
            if (exe_flg == true)
            {
                grp_ev1.Enabled = false;
                grp_ev2.Enabled = false;
                grp_ev3.Enabled = false;
                grp_ev4.Enabled = false;
            }
        }

        /// <summary>
        /// btn_ok has DialogResult OK, so the form closes after this handler returns. Controls are
        /// copied back into the ev_* arrays, then ComExec(1) is called, and Writing sends these
        /// arrays.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            short[] evlvlf = new short[4] { 99, 99, 99, 99 };

            // Modes are taken first because the level format flags computed next depend on them.
            ev_md[0] = (short)cmb_evmd1.SelectedValue;
            ev_md[1] = (short)cmb_evmd2.SelectedValue;
            ev_md[2] = (short)cmb_evmd3.SelectedValue;
            ev_md[3] = (short)cmb_evmd4.SelectedValue;
            for (int num = 0; num < 4; num++)
            {
                if (((op & 0x0100) != 0) && ((ev_md[num] > 6) && (ev_md[num] <= 10))) { evlvlf[num] = 1; }
            }
            // Levels are parsed with the same flag rule used to display them, so a slot in mode 7
            // to 10 on an 0x0100 machine is read back with flag 1, as it was shown.
            ev_lvl[0] = (short)parent_form.vol_change(txt_evlvl1.Text, evlvlf[0]);
            ev_lvl[1] = (short)parent_form.vol_change(txt_evlvl2.Text, evlvlf[1]);
            ev_lvl[2] = (short)parent_form.vol_change(txt_evlvl3.Text, evlvlf[2]);
            ev_lvl[3] = (short)parent_form.vol_change(txt_evlvl4.Text, evlvlf[3]);

            ev_df[0] = (short)parent_form.vol_change(txt_evdf1.Text);
            ev_df[1] = (short)parent_form.vol_change(txt_evdf2.Text);
            ev_df[2] = (short)parent_form.vol_change(txt_evdf3.Text);
            ev_df[3] = (short)parent_form.vol_change(txt_evdf4.Text);
            ev_wt[0] = (short)cmb_wait1.SelectedIndex;
            ev_wt[1] = (short)cmb_wait2.SelectedIndex;
            ev_wt[2] = (short)cmb_wait3.SelectedIndex;
            ev_wt[3] = (short)cmb_wait4.SelectedIndex;
            // The same call and 0 to 9999 limits as the delay Leave handlers, repeated so ev_dely
            // reflects the final combo contents.
            ev_dely[0] = parent_form.cmb_Leave(ref cmb_delay1, 0, 9999, 0);
            ev_dely[1] = parent_form.cmb_Leave(ref cmb_delay2, 0, 9999, 0);
            ev_dely[2] = parent_form.cmb_Leave(ref cmb_delay3, 0, 9999, 0);
            ev_dely[3] = parent_form.cmb_Leave(ref cmb_delay4, 0, 9999, 0);
            ev_lch[0] = (short)cmb_lch1.SelectedIndex;
            ev_lch[1] = (short)cmb_lch2.SelectedIndex;
            ev_lch[2] = (short)cmb_lch3.SelectedIndex;
            ev_lch[3] = (short)cmb_lch4.SelectedIndex;
            ev_act[0] = (short)cmb_act1.SelectedIndex;
            ev_act[1] = (short)cmb_act2.SelectedIndex;
            ev_act[2] = (short)cmb_act3.SelectedIndex;
            ev_act[3] = (short)cmb_act4.SelectedIndex;
            ComExec(1);
        }

        /// <summary>
        /// Wired only to txt_evlvl1 despite its name. Parses the text with the format flag for the
        /// current ev_md[0], applies the mode-dependent check, rewrites the box in the same format
        /// and clears the range hint. ev_md[0] is current because cmb_evmd1_change(true) stores
        /// each committed mode.
        /// </summary>
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evlvl1.Text, evlvl_flg(op, ev_md[0]));
            // tdata is passed by ref, so the value shown afterwards is whatever the check leaves
            // in it.
            txt_evlvl_check(ev_md[0], ref tdata);
            txt_evlvl1.Text = parent_form.text_change((short)tdata, evlvl_flg(op, ev_md[0]));
            parent_form.Para_Rang_Label("");
        }
        /// <summary>
        /// The range hint is chosen from the slot's current mode value and the mode combo's display
        /// text.
        /// </summary>
        private void txt_evlvl1_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E1", ev_md[0], cmb_evmd1.Text);
        }
        /// <summary>
        /// Same steps as txt_evlvl_Leave, applied to slot 2 with ev_md[1].
        /// </summary>
        private void txt_evlvl2_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evlvl2.Text, evlvl_flg(op, ev_md[1]));
            txt_evlvl_check(ev_md[1], ref tdata);
            txt_evlvl2.Text = parent_form.text_change((short)tdata, evlvl_flg(op, ev_md[1]));
            parent_form.Para_Rang_Label("");
        }
        private void txt_evlvl2_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E2", ev_md[1], cmb_evmd2.Text);
        }
        /// <summary>
        /// Same steps for slot 3 with ev_md[2].
        /// </summary>
        private void txt_evlvl3_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evlvl3.Text, evlvl_flg(op, ev_md[2]));
            txt_evlvl_check(ev_md[2], ref tdata);
            txt_evlvl3.Text = parent_form.text_change((short)tdata, evlvl_flg(op, ev_md[2]));
            parent_form.Para_Rang_Label("");
        }
        private void txt_evlvl3_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E3", ev_md[2], cmb_evmd3.Text);
        }
        /// <summary>
        /// Same steps for slot 4 with ev_md[3].
        /// </summary>
        private void txt_evlvl4_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evlvl4.Text, evlvl_flg(op, ev_md[3]));
            txt_evlvl_check(ev_md[3], ref tdata);
            txt_evlvl4.Text = parent_form.text_change((short)tdata, evlvl_flg(op, ev_md[3]));
            parent_form.Para_Rang_Label("");
        }
        private void txt_evlvl4_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E4", ev_md[3], cmb_evmd4.Text);
        }
        /// <summary>
        /// Wired to txt_evdf1. Parses the text, passes it through vol_check with limits 1 and 9999,
        /// rewrites the box and clears the hint; unlike the delay, 0 is not within these limits.
        /// </summary>
        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evdf1.Text);
            parent_form.vol_check(ref tdata, 1, 9999);
            txt_evdf1.Text = parent_form.text_change((short)tdata);
            parent_form.Para_Rang_Label("");
        }
        /// <summary>
        /// The hint states the same 1 to 9999 range that the Leave handler applies.
        /// </summary>
        private void txt_evdf1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E1_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Same steps as txt_evdf_Leave for slot 2.
        /// </summary>
        private void txt_evdf2_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evdf2.Text);
            parent_form.vol_check(ref tdata, 1, 9999);
            txt_evdf2.Text = parent_form.text_change((short)tdata);
            parent_form.Para_Rang_Label("");
        }
        private void txt_evdf2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E2_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Same steps for slot 3.
        /// </summary>
        private void txt_evdf3_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evdf3.Text);
            parent_form.vol_check(ref tdata, 1, 9999);
            txt_evdf3.Text = parent_form.text_change((short)tdata);
            parent_form.Para_Rang_Label("");
        }
        private void txt_evdf3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E3_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Same steps for slot 4.
        /// </summary>
        private void txt_evdf4_Leave(object sender, EventArgs e)
        {
            int tdata;

            tdata = parent_form.vol_change(txt_evdf4.Text);
            parent_form.vol_check(ref tdata, 1, 9999);
            txt_evdf4.Text = parent_form.text_change((short)tdata);
            parent_form.Para_Rang_Label("");
        }
        private void txt_evdf4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E4_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Updates ev_dely[0] as soon as focus leaves, so the array follows the combo before OK;
        /// the limits 0 to 9999 match the hint, where 0 is shown as Off.
        /// </summary>
        private void cmb_delay1_Leave(object sender, EventArgs e)
        {
            ev_dely[0] = parent_form.cmb_Leave(ref cmb_delay1, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E1_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Same as cmb_delay1_Leave for slot 2.
        /// </summary>
        private void cmb_delay2_Leave(object sender, EventArgs e)
        {
            ev_dely[1] = parent_form.cmb_Leave(ref cmb_delay2, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E2_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Same for slot 3.
        /// </summary>
        private void cmb_delay3_Leave(object sender, EventArgs e)
        {
            ev_dely[2] = parent_form.cmb_Leave(ref cmb_delay3, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E3_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Same for slot 4.
        /// </summary>
        private void cmb_delay4_Leave(object sender, EventArgs e)
        {
            ev_dely[3] = parent_form.cmb_Leave(ref cmb_delay4, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E4_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Applies a mode choice for slot 1. With flg true it stores the new mode in ev_md[0],
        /// resets the level box to ini_ev_data_get's value for that mode and the df box to 20; with
        /// false it keeps current values. It then enables controls by mode: with op bit 0x0100,
        /// modes 1 to 10 enable all five and 33 to 38 only wait and lch; without the bit the ranges
        /// are 1 to 6 and 29 to 34. Any other mode, 0 included, disables all five.
        /// </summary>
        public void cmb_evmd1_change(bool flg = true)
        {
            short evlvl = 0;
            short evlvlf = 99;

            if (flg != false)
            {
                ev_md[0] = (short)cmb_evmd1.SelectedValue;
                // Same flag rule as the load and OK handlers, so the default level is formatted
                // the way it will be parsed.
                if (((op & 0x0100) != 0) && ((ev_md[0] > 6) && (ev_md[0] <= 10)))
                {
                    evlvlf = 1;
                }
                evlvl = ini_ev_data_get(ev_md[0]);
                txt_evlvl1.Text = parent_form.text_change(evlvl, evlvlf);
                txt_evdf1.Text = parent_form.text_change(20);
            }
            if ((op & 0x0100) != 0)
            {
                if ((((short)cmb_evmd1.SelectedValue > 0) && ((short)cmb_evmd1.SelectedValue <= 10)))
                {
                    txt_evlvl1.Enabled = true;
                    txt_evdf1.Enabled = true;
                    // A count of 2 means a limited mode trimmed the list earlier; 2 and 3 are
                    // added back so all four wait values are offered again.
                    if (cmb_wait1.Items.Count == 2)
                    {
                        cmb_wait1.Items.Add("2");
                        cmb_wait1.Items.Add("3");
                    }
                    cmb_wait1.Enabled = true;
                    cmb_delay1.Enabled = true;
                    cmb_lch1.Enabled = true;
                }
                else
                {
                    txt_evlvl1.Enabled = false;
                    txt_evdf1.Enabled = false;
                    cmb_wait1.Enabled = false;
                    cmb_delay1.Enabled = false;
                    cmb_lch1.Enabled = false;
                    // Limited modes keep only OFF and 1 in the wait list. A selection of 2 or 3 is
                    // moved to 0 before removal so it stays on an item that remains. Example: mode
                    // 35 with wait 3 leaves wait at OFF with two items; choosing mode 5 afterwards
                    // restores four items.
                    if (((short)cmb_evmd1.SelectedValue >= 33) && ((short)cmb_evmd1.SelectedValue <= 38))
                    {
                        if (cmb_wait1.Items.Count == 4)
                        {
                            if ((short)cmb_wait1.SelectedIndex >= 2)
                            {
                                cmb_wait1.SelectedIndex = 0;
                            }
                            cmb_wait1.Items.Remove("2");
                            cmb_wait1.Items.Remove("3");
                        }
                        // Only wait and lch are re-enabled; level, df and delay stay disabled for
                        // limited modes.
                        cmb_wait1.Enabled = true;
                        cmb_lch1.Enabled = true;
                    }
                }
            }
            else
            {
                // Without bit 0x0100 the same layout applies, with full modes 1 to 6 and limited
                // modes 29 to 34.
                if ((((short)cmb_evmd1.SelectedValue > 0) && ((short)cmb_evmd1.SelectedValue <= 6)))
                {
                    txt_evlvl1.Enabled = true;
                    txt_evdf1.Enabled = true;
                    if (cmb_wait1.Items.Count == 2)
                    {
                        cmb_wait1.Items.Add("2");
                        cmb_wait1.Items.Add("3");
                    }
                    cmb_wait1.Enabled = true;
                    cmb_delay1.Enabled = true;
                    cmb_lch1.Enabled = true;
                }
                else
                {
                    txt_evlvl1.Enabled = false;
                    txt_evdf1.Enabled = false;
                    cmb_wait1.Enabled = false;
                    cmb_delay1.Enabled = false;
                    cmb_lch1.Enabled = false;
                    if (((short)cmb_evmd1.SelectedValue >= 29) && ((short)cmb_evmd1.SelectedValue <= 34))
                    {
                        if (cmb_wait1.Items.Count == 4)
                        {
                            if ((short)cmb_wait1.SelectedIndex >= 2)
                            {
                                cmb_wait1.SelectedIndex = 0;
                            }
                            cmb_wait1.Items.Remove("2");
                            cmb_wait1.Items.Remove("3");
                        }
                        cmb_wait1.Enabled = true;
                        cmb_lch1.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// SelectionChangeCommitted fires only on user choices, not when code sets SelectedValue,
        /// so the load handler's values are not reset by its own assignments.
        /// </summary>
        private void cmb_evmd1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd1_change(true);
        }
        /// <summary>
        /// Same rules as cmb_evmd1_change, applied to slot 2's controls and ev_md[1].
        /// </summary>
        public void cmb_evmd2_change(bool flg = true)
        {
            short evlvl = 0;
            short evlvlf = 99;
            if (flg != false)
            {
                ev_md[1] = (short)cmb_evmd2.SelectedValue;
                if (((op & 0x0100) != 0) && ((ev_md[1] > 6) && (ev_md[1] <= 10)))
                {
                    evlvlf = 1;
                }
                evlvl = ini_ev_data_get(ev_md[1]);
                txt_evlvl2.Text = parent_form.text_change(evlvl, evlvlf);
                txt_evdf2.Text = parent_form.text_change(20);
            }
            if ((op & 0x0100) != 0)
            {
                if ((((short)cmb_evmd2.SelectedValue > 0) && ((short)cmb_evmd2.SelectedValue <= 10)))
                {
                    txt_evlvl2.Enabled = true;
                    txt_evdf2.Enabled = true;
                    if (cmb_wait2.Items.Count == 2)
                    {
                        cmb_wait2.Items.Add("2");
                        cmb_wait2.Items.Add("3");
                    }
                    cmb_wait2.Enabled = true;
                    cmb_delay2.Enabled = true;
                    cmb_lch2.Enabled = true;
                }
                else
                {
                    txt_evlvl2.Enabled = false;
                    txt_evdf2.Enabled = false;
                    cmb_wait2.Enabled = false;
                    cmb_delay2.Enabled = false;
                    cmb_lch2.Enabled = false;
                    if (((short)cmb_evmd2.SelectedValue >= 33) && ((short)cmb_evmd2.SelectedValue <= 38))
                    {
                        if (cmb_wait2.Items.Count == 4)
                        {
                            if ((short)cmb_wait2.SelectedIndex >= 2)
                            {
                                cmb_wait2.SelectedIndex = 0;
                            }
                            cmb_wait2.Items.Remove("2");
                            cmb_wait2.Items.Remove("3");
                        }
                        cmb_wait2.Enabled = true;
                        cmb_lch2.Enabled = true;
                    }
                }
            }
            else
            {
                if ((((short)cmb_evmd2.SelectedValue > 0) && ((short)cmb_evmd2.SelectedValue <= 6)))
                {
                    txt_evlvl2.Enabled = true;
                    txt_evdf2.Enabled = true;
                    if (cmb_wait2.Items.Count == 2)
                    {
                        cmb_wait2.Items.Add("2");
                        cmb_wait2.Items.Add("3");
                    }
                    cmb_wait2.Enabled = true;
                    cmb_delay2.Enabled = true;
                    cmb_lch2.Enabled = true;
                }
                else
                {
                    txt_evlvl2.Enabled = false;
                    txt_evdf2.Enabled = false;
                    cmb_wait2.Enabled = false;
                    cmb_delay2.Enabled = false;
                    cmb_lch2.Enabled = false;
                    if (((short)cmb_evmd2.SelectedValue >= 29) && ((short)cmb_evmd2.SelectedValue <= 34))
                    {
                        if (cmb_wait2.Items.Count == 4)
                        {
                            if ((short)cmb_wait2.SelectedIndex >= 2)
                            {
                                cmb_wait2.SelectedIndex = 0;
                            }
                            cmb_wait2.Items.Remove("2");
                            cmb_wait2.Items.Remove("3");
                        }
                        cmb_wait2.Enabled = true;
                        cmb_lch2.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Resets slot 2's level and df defaults only on a user commit.
        /// </summary>
        private void cmb_evmd2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd2_change(true);
        }
        /// <summary>
        /// Same rules as cmb_evmd1_change, applied to slot 3's controls and ev_md[2].
        /// </summary>
        public void cmb_evmd3_change(bool flg = true)
        {
            short evlvl = 0;
            short evlvlf = 99;
			
            if (flg != false)
            {
                ev_md[2] = (short)cmb_evmd3.SelectedValue;
                if (((op & 0x0100) != 0) && ((ev_md[2] > 6) && (ev_md[2] <= 10)))
                {
                    evlvlf = 1;
                }
                evlvl = ini_ev_data_get(ev_md[2]);
                txt_evlvl3.Text = parent_form.text_change(evlvl, evlvlf);
                txt_evdf3.Text = parent_form.text_change(20);
            }
            if ((op & 0x0100) != 0)
            {
                if ((((short)cmb_evmd3.SelectedValue > 0) && ((short)cmb_evmd3.SelectedValue <= 10)))
                {
                    txt_evlvl3.Enabled = true;
                    txt_evdf3.Enabled = true;
                    if (cmb_wait3.Items.Count == 2)
                    {
                        cmb_wait3.Items.Add("2");
                        cmb_wait3.Items.Add("3");
                    }
                    cmb_wait3.Enabled = true;
                    cmb_delay3.Enabled = true;
                    cmb_lch3.Enabled = true;
                }
                else
                {
                    txt_evlvl3.Enabled = false;
                    txt_evdf3.Enabled = false;
                    cmb_wait3.Enabled = false;
                    cmb_delay3.Enabled = false;
                    cmb_lch3.Enabled = false;
                    if (((short)cmb_evmd3.SelectedValue >= 33) && ((short)cmb_evmd3.SelectedValue <= 38))
                    {
                        if (cmb_wait3.Items.Count == 4)
                        {
                            if ((short)cmb_wait3.SelectedIndex >= 2)
                            {
                                cmb_wait3.SelectedIndex = 0;
                            }
                            cmb_wait3.Items.Remove("2");
                            cmb_wait3.Items.Remove("3");
                        }
                        cmb_wait3.Enabled = true;
                        cmb_lch3.Enabled = true;
                    }
                }
            }
            else
            {
                if ((((short)cmb_evmd3.SelectedValue > 0) && ((short)cmb_evmd3.SelectedValue <= 6)))
                {
                    txt_evlvl3.Enabled = true;
                    txt_evdf3.Enabled = true;
                    if (cmb_wait3.Items.Count == 2)
                    {
                        cmb_wait3.Items.Add("2");
                        cmb_wait3.Items.Add("3");
                    }
                    cmb_wait3.Enabled = true;
                    cmb_delay3.Enabled = true;
                    cmb_lch3.Enabled = true;
                }
                else
                {
                    txt_evlvl3.Enabled = false;
                    txt_evdf3.Enabled = false;
                    cmb_wait3.Enabled = false;
                    cmb_delay3.Enabled = false;
                    cmb_lch3.Enabled = false;
                    if (((short)cmb_evmd3.SelectedValue >= 29) && ((short)cmb_evmd3.SelectedValue <= 34))
                    {
                        if (cmb_wait3.Items.Count == 4)
                        {
                            if ((short)cmb_wait3.SelectedIndex >= 2)
                            {
                                cmb_wait3.SelectedIndex = 0;
                            }
                            cmb_wait3.Items.Remove("2");
                            cmb_wait3.Items.Remove("3");
                        }
                        cmb_wait3.Enabled = true;
                        cmb_lch3.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Resets slot 3's level and df defaults only on a user commit.
        /// </summary>
        private void cmb_evmd3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd3_change(true);
        }
        /// <summary>
        /// Same rules as cmb_evmd1_change for slot 4 and ev_md[3]; evlvl is an int here and is cast
        /// back to short before formatting.
        /// </summary>
        public void cmb_evmd4_change(bool flg = true)
        {
            int evlvl = 0;
            short evlvlf = 99;
			
            if (flg != false)
            {
                ev_md[3] = (short)cmb_evmd4.SelectedValue;
                if (((op & 0x0100) != 0) && ((ev_md[3] > 6) && (ev_md[3] <= 10)))
                {
                    evlvlf = 1;
                }
                evlvl = ini_ev_data_get(ev_md[3]);
                txt_evlvl4.Text = parent_form.text_change((short)evlvl, evlvlf);
                txt_evdf4.Text = parent_form.text_change(20);
            }
            if ((op & 0x0100) != 0)
            {
                if ((((short)cmb_evmd4.SelectedValue > 0) && ((short)cmb_evmd4.SelectedValue <= 10)))
                {
                    txt_evlvl4.Enabled = true;
                    txt_evdf4.Enabled = true;
                    if (cmb_wait4.Items.Count == 2)
                    {
                        cmb_wait4.Items.Add("2");
                        cmb_wait4.Items.Add("3");
                    }
                    cmb_wait4.Enabled = true;
                    cmb_delay4.Enabled = true;
                    cmb_lch4.Enabled = true;
                }
                else
                {
                    txt_evlvl4.Enabled = false;
                    txt_evdf4.Enabled = false;
                    cmb_wait4.Enabled = false;
                    cmb_delay4.Enabled = false;
                    cmb_lch4.Enabled = false;
                    if (((short)cmb_evmd4.SelectedValue >= 33) && ((short)cmb_evmd4.SelectedValue <= 38))
                    {
                        if (cmb_wait4.Items.Count == 4)
                        {
                            if ((short)cmb_wait4.SelectedIndex >= 2)
                            {
                                cmb_wait4.SelectedIndex = 0;
                            }
                            cmb_wait4.Items.Remove("2");
                            cmb_wait4.Items.Remove("3");
                        }
                        cmb_wait4.Enabled = true;
                        cmb_lch4.Enabled = true;
                    }
                }
            }
            else
            {
                if ((((short)cmb_evmd4.SelectedValue > 0) && ((short)cmb_evmd4.SelectedValue <= 6)))
                {
                    txt_evlvl4.Enabled = true;
                    txt_evdf4.Enabled = true;
                    if (cmb_wait4.Items.Count == 2)
                    {
                        cmb_wait4.Items.Add("2");
                        cmb_wait4.Items.Add("3");
                    }
                    cmb_wait4.Enabled = true;
                    cmb_delay4.Enabled = true;
                    cmb_lch4.Enabled = true;
                }
                else
                {
                    txt_evlvl4.Enabled = false;
                    txt_evdf4.Enabled = false;
                    cmb_wait4.Enabled = false;
                    cmb_delay4.Enabled = false;
                    cmb_lch4.Enabled = false;
                    if (((short)cmb_evmd4.SelectedValue >= 29) && ((short)cmb_evmd4.SelectedValue <= 34))
                    {
                        if (cmb_wait4.Items.Count == 4)
                        {
                            if ((short)cmb_wait4.SelectedIndex >= 2)
                            {
                                cmb_wait4.SelectedIndex = 0;
                            }
                            cmb_wait4.Items.Remove("2");
                            cmb_wait4.Items.Remove("3");
                        }
                        cmb_wait4.Enabled = true;
                        cmb_lch4.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Resets slot 4's level and df defaults only on a user commit; grp_ev4 may be disabled, in
        /// which case no commit can arrive.
        /// </summary>
        private void cmb_evmd4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd4_change(true);
        }
    }
}
