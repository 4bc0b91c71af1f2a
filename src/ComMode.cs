/*
 * Presents one on/off setting as a pair of radio buttons and moves it between the form and an
 * address space reached through the inherited Read_data and Write_data helpers. The constructor
 * takes a com_bit that supplies the captions, the addresses and the bit mask. Load fills the
 * captions, calls ComExec(0, ...) and then picks a radio button from r_data. Reading is the only
 * shown code that sets r_data and the four blocking flags, branching on write_adr and on the first
 * three characters of the selected machine type name. Load disables the group when any flag is
 * set, and Writing skips the write in the same case, so the flags gate both display and output.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class ComMode : BaseSetForm
    {
        private IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
        private RadioButton rdo_on_txt;
        private RadioButton rdo_off_text;
        private GroupBox grpBox;
        /// <summary>
        /// Descriptor passed in by the two-argument constructor. Load, Reading and Writing all
        /// dereference it, so they need that constructor rather than the parameterless one.
        /// </summary>
        private com_bit data_onoff;
        /// <summary>
        /// Set by Reading when the values read meet one of the per-model conditions. No shown code
        /// sets it back to false, so once set it holds for the life of the form.
        /// </summary>
        private bool exe_flg = false;
        /// <summary>
        /// di_stb, di_rem and di_at are set from the values read at 0x580 for particular write_adr
        /// and model combinations. Like exe_flg, they only ever go from false to true.
        /// </summary>
        private bool di_stb = false;
        private bool di_rem = false;
        private bool di_at = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComMode));
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.rdo_on_txt = new RadioButton();
            this.rdo_off_text = new RadioButton();
            this.grpBox = new GroupBox();
            this.grpBox.SuspendLayout();
            this.SuspendLayout();
            this.btn_ok.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            resources.ApplyResources(this.rdo_on_txt, "rdo_on_txt");
            this.rdo_on_txt.Name = "rdo_on_txt";
            this.rdo_on_txt.TabStop = true;
            this.rdo_on_txt.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rdo_off_text, "rdo_off_text");
            this.rdo_off_text.Name = "rdo_off_text";
            this.rdo_off_text.TabStop = true;
            this.rdo_off_text.UseVisualStyleBackColor = true;
            this.grpBox.Controls.Add(this.rdo_off_text);
            this.grpBox.Controls.Add(this.rdo_on_txt);
            resources.ApplyResources(this.grpBox, "grpBox");
            this.grpBox.Name = "grpBox";
            this.grpBox.TabStop = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grpBox);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComMode";
            this.Load += new EventHandler(this.ComMode_Load);
            this.grpBox.ResumeLayout(false);
            this.grpBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Leaves data_onoff null, so Load would fail on a form built this way.
        /// </summary>
        public ComMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the descriptor before building the controls; the captions from it are applied
        /// later in Load, not here.
        /// </summary>
        public ComMode(Priroza fm, com_bit data)
            :base(fm)
        {
            data_onoff = data;
            InitializeComponent();
        }

        /// <summary>
        /// Passes 1 and the descriptor's com_cntl to ComExec, as Load does with 0. The button's
        /// DialogResult is OK, so the dialog closes after this handler returns.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.ComExec(1, data_onoff.com_cntl);
        }

        /// <summary>
        /// Turns the radio choice into 1 for on or 0 for off and writes that value to write_adr as
        /// a whole; data_bit and r_data play no part in the value written.
        /// </summary>
        public override void Writing()
        {
            string m_name = this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_type_name;
            short data_buf = 0;
            if (this.rdo_on_txt.Checked == true)
            {
                data_buf = 1;
            }
            else
            {
                data_buf = 0;
            }
            // Any flag set by Reading blocks the write, matching the disabled group box in Load.
            if ((exe_flg == false) && (di_stb == false) && (di_at == false) && (di_rem == false))
            {
                this.Write_data(data_onoff.write_adr, data_buf, true, false);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {

        }

        private void ComMode_Load(object sender, EventArgs e)
        {
            this.Text = data_onoff.title_name;
            grpBox.Text = data_onoff.title_name;
            rdo_on_txt.Text = data_onoff.on_str;
            rdo_off_text.Text = data_onoff.off_str;
            // The radio choice and the group state below depend on r_data and the flags, which
            // Reading sets; this call comes before those tests.
            this.ComExec(0, data_onoff.com_cntl);

            // On is chosen only when every bit of data_bit is set in r_data. With data_bit 0x04,
            // an r_data of 0x06 gives on and 0x02 gives off; a data_bit of 0 always gives on.
            if ((data_onoff.r_data & data_onoff.data_bit) == data_onoff.data_bit)
            {
                rdo_on_txt.Checked = true;
            }
            else
            {
                rdo_off_text.Checked = true;
            }
            // Together these two tests give the same result as the single condition in Writing:
            // any flag set leaves the group disabled.
            if (exe_flg == true)
            {
                grpBox.Enabled = false;
            }
            if ((di_stb == true) || (di_at == true) || (di_rem == true))
            {
                grpBox.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the value at com_adr into r_data, then evaluates the lock conditions. Any later
        /// read that returns non-zero ends the method at once, keeping whatever flags were already
        /// set.
        /// </summary>
        public override void Reading()
        {
            short chk_data = 0;
            this.Read_data(data_onoff.com_adr, ref chk_data, 0, true, false, false, 1);
            data_onoff.r_data = chk_data;
            // Every branch below is chosen by this name; most tests compare only its first three
            // characters, while SR23 and FP23 must match in full.
            string m_name = this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_type_name;
            // For write_adr 0x186 on SR8 models with bit 0x800 of m_op_flg set, a value of 1 in
            // either of the two entries read from 0x580 sets di_stb.
            if ((data_onoff.write_adr == 0x186) && (m_name.Substring(0, 3) == "SR8") && ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x800) == 0x800))
            {
                short[] di_data = new short[2];

                if (this.Read_data(0x580, ref di_data[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
                for (int i = 0; i < 2; i++)
                {
                    if (di_data[i] == 1)
                    {
                        di_stb = true;
                    }
                }
            }
            // For write_adr 0x187 on SR8, bit 0 of r_data sets exe_flg. With op flag 0x800, a
            // value of 7 in either 0x580 entry also sets di_rem.
            if ((data_onoff.write_adr == 0x187) && (m_name.Substring(0, 3) == "SR8"))
            {
                if ((data_onoff.r_data & 1) != 0)
                {
                    exe_flg = true;
                }
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x800) == 0x800)
                {
                    short[] di_data = new short[2];

                    if (this.Read_data(0x580, ref di_data[0], 1, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        if (di_data[i] == 7)
                        {
                            di_rem = true;
                        }
                    }
                }
            }

            // Write address 0x184 has the longest rule set: a model-specific else-if chain, then
            // separate SR8, SR9, SRS and FP3 checks, and finally a test at 0x100 shared by every
            // model.
            if (data_onoff.write_adr == 0x184)
            {
                // SR8, SR9, SRS and FP3 share the r_data mask 0x06 here; their further reads come
                // after the else-if chain.
                if ((m_name.Substring(0, 3) == "SR8") || (m_name.Substring(0, 3) == "SR9") ||
                    (m_name.Substring(0, 3) == "SRS") || (m_name.Substring(0, 3) == "FP3"))
                {
                    if ((data_onoff.r_data & 0x06) != 0)
                    {
                        exe_flg = true;
                    }
                }
                else if (m_name.Substring(0, 3) == "FP9")
                {
                    // FP9 uses mask 0x02. A clear bit 0 in the value at 0x120 also sets exe_flg.
                    if ((data_onoff.r_data & 0x02) != 0)
                    {
                        exe_flg = true;
                    }
                    chk_data = 0;
                    if (this.Read_data(0x120, ref chk_data, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if ((chk_data & 1) == 0)
                    {
                        exe_flg = true;
                    }
                    // The value at 0x107 is skipped when it equals 0x7ffe. Otherwise it is
                    // decremented and selects a slot 8 apart from 0x400, so 3 becomes 2 and reads
                    // 0x410; a zero in that slot sets exe_flg.
                    short disp_sp = 0;
                    if (this.Read_data(0x107, ref disp_sp, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if (disp_sp != 0x7ffe)
                    {
                        disp_sp--;
                        chk_data = 0;
                        if (this.Read_data((short)(0x400 + (0x08 * disp_sp)), ref chk_data, 0, true, false, false, 1) != 0)
                        {
                            return;
                        }
                        if (chk_data == 0)
                        {
                            exe_flg = true;
                        }
                    }
                }
                else if (m_name.Substring(0, 3) == "MR1")
                {
                    // MR1 uses mask 0x20. For sub type 1 with op flag 0x04000000, bit 15 of the
                    // value at 0x120 picks the path: clear checks the slot at 0x400, set checks
                    // bit 0 and then the slot for the bank read from 0x126.
                    short mr1_sub_type = parent_form.m_machine_type[parent_form.m_sel_index].m_sub;
                    if ((data_onoff.r_data & 0x20) != 0)
                    {
                        exe_flg = true;
                    }
                    if (mr1_sub_type == 1)
                    {
                        if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x04000000) != 0)
                        {
                            chk_data = 0;
                            if (this.Read_data(0x120, ref chk_data, 0, true, false, false, 1) != 0)
                            {
                                return;
                            }
                            if ((chk_data & 0x8000) == 0)
                            {
                                chk_data = 0;
                                if (this.Read_data(0x400, ref chk_data, 0, true, false, false, 1) != 0)
                                {
                                    return;
                                }
                                if (chk_data == 0)
                                {
                                    exe_flg = true;
                                }
                            }
                            else
                            {
                                if ((chk_data & 1) == 0)
                                {
                                    exe_flg = true;
                                }
                                else
                                {
                                    short dsp_graph_bank = 0;
                                    chk_data = 0;
                                    if (this.Read_data(0x126, ref chk_data, 0, true, false, false, 1) != 0)
                                    {
                                        return;
                                    }
                                    // The bank is used without the decrement applied to 0x107, so
                                    // bank 2 reads 0x410. A bank of 4 or more ends the method
                                    // without setting exe_flg.
                                    dsp_graph_bank = chk_data;
                                    if (dsp_graph_bank < 4)
                                    {
                                        chk_data = 0;
                                        if (this.Read_data((short)(0x400 + (0x08 * dsp_graph_bank)), ref chk_data, 0, true, false, false, 1) != 0)
                                        {
                                            return;
                                        }
                                        if (chk_data == 0)
                                        {
                                            exe_flg = true;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without op flag 0x04000000, and for any other sub type below, only a
                            // zero slot at 0x400 sets exe_flg.
                            chk_data = 0;
                            if (this.Read_data(0x400, ref chk_data, 0, true, false, false, 1) != 0)
                            {
                                return;
                            }
                            if (chk_data == 0)
                            {
                                exe_flg = true;
                            }
                        }
                    }
                    else
                    {
                        chk_data = 0;
                        if (this.Read_data(0x400, ref chk_data, 0, true, false, false, 1) != 0)
                        {
                            return;
                        }
                        if (chk_data == 0)
                        {
                            exe_flg = true;
                        }
                    }
                }
                else if (m_name == "SR23")
                {
                    
                    // SR23 is matched by its full name and uses mask 0x46.
                    if ((data_onoff.r_data & 0x46) != 0)
                    {
                        exe_flg = true;
                    }
                    short[] di_data = new short[10];
                    // The loop below covers indices 0 through di_cnt: 4 entries normally and 10
                    // when op flag 0x400 is set, which the 10-element array holds.
                    byte di_cnt = 3;
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x400) == 0x400)
                    {
                        di_cnt = 9;
                    }
                    if (this.Read_data(0x580, ref di_data[0], di_cnt, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    for (int i = 0; i <= di_cnt; i++)
                    {
                        // Only the low byte is compared, so 0x0103 counts as 3 and sets di_at.
                        if ((short)(di_data[i] & 0xff) == 3)
                        {
                            di_at = true;
                        }
                    }
                    chk_data = 0;
                    if (this.Read_data(0x32e, ref chk_data, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    // A value of exactly 1 at 0x32e also sets exe_flg.
                    if (chk_data == 1)
                    {
                        exe_flg = true;
                    }
                }
                else if (m_name == "FP23")
                {
                    // FP23 is matched by its full name and applies the same 0x02 mask and 0x120
                    // bit 0 test as FP9, without FP9's 0x107 slot check.
                    if ((data_onoff.r_data & 0x02) != 0)
                    {
                        exe_flg = true;
                    }
                    chk_data = 0;
                    if (this.Read_data(0x120, ref chk_data, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if ((chk_data & 1) == 0)
                    {
                        exe_flg = true;
                    }
                }
                else if (m_name.Substring(0, 3) == "MRM")
                {
                    // MRM uses mask 0x06 and the same 0x107 slot lookup as FP9.
                    if ((data_onoff.r_data & 0x06) != 0)
                    {
                        exe_flg = true;
                    }
                    short disp_sp = 0;
                    if (this.Read_data(0x107, ref disp_sp, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if (disp_sp != 0x7ffe)
                    {
                        disp_sp--;
                        chk_data = 0;
                        if (this.Read_data((short)(0x400 + (0x08 * disp_sp)), ref chk_data, 0, true, false, false, 1) != 0)
                        {
                            return;
                        }
                        if (chk_data == 0)
                        {
                            exe_flg = true;
                        }
                    }
                }
                // These checks sit outside the else-if chain, so they run after the shared 0x06
                // mask test for the same prefixes. Here a value of 3 in either 0x580 entry sets
                // di_at.
                if ((m_name.Substring(0, 3) == "SR8") && ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x800) == 0x800))
                {
                    short[] di_data = new short[2];

                    if (this.Read_data(0x580, ref di_data[0], 1, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        if (di_data[i] == 3)
                        {
                            di_at = true;
                        }
                    }
                }
                // For SR9, a zero at 0x400 sets exe_flg.
                if (m_name.Substring(0, 3) == "SR9")
                {
                    if (this.Read_data(0x400, ref chk_data, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if (chk_data == 0)
                    {
                        exe_flg = true;
                    }
                }
                // SRS repeats the 0x107 slot lookup used for FP9 and MRM.
                if (m_name.Substring(0, 3) == "SRS")
                {
                    short disp_sp = 0;
                    if (this.Read_data(0x107, ref disp_sp, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if (disp_sp != 0x7ffe)
                    {
                        disp_sp--;
                        chk_data = 0;
                        if (this.Read_data((short)(0x400 + (0x08 * disp_sp)), ref chk_data, 0, true, false, false, 1) != 0)
                        {
                            return;
                        }
                        if (chk_data == 0)
                        {
                            exe_flg = true;
                        }
                    }
                }
                // FP3 performs the 0x107 slot lookup only while bit 15 of the value at 0x120 is
                // clear.
                if (m_name.Substring(0, 3) == "FP3")
                {
                    chk_data = 0;
                    if (this.Read_data(0x120, ref chk_data, 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if ((chk_data & 0x8000) == 0)
                    {
                        short disp_sp = 0;
                        if (this.Read_data(0x107, ref disp_sp, 0, true, false, false, 1) != 0)
                        {
                            return;
                        }
                        if (disp_sp != 0x7ffe)
                        {
                            disp_sp--;
                            chk_data = 0;
                            if (this.Read_data((short)(0x400 + (0x08 * disp_sp)), ref chk_data, 0, true, false, false, 1) != 0)
                            {
                                return;
                            }
                            if (chk_data == 0)
                            {
                                exe_flg = true;
                            }
                        }
                    }
                }
                // Every model under write_adr 0x184 that has not returned early reaches this test.
                // A value of 0x7fff or -32768 (0x8000 as a short) at 0x100 sets exe_flg.
                chk_data = 0;
                if (this.Read_data(0x100, ref chk_data, 0, true, false, false, 1) != 0)
                {
                    return;
                }
                if ((chk_data == 0x7fff) || (chk_data == -32768))
                {
                    exe_flg = true;
                }
            }
        }
    }
}
