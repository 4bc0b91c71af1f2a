/*
 * Dialog that loads output-action settings from the selected device, lets the user edit them, and
 * stores the edits for sending back. Reading fills the private fields from registers starting at
 * 1536, adding 1540, 1408 and 260 when they apply; the load handler shows those fields, the focus
 * handlers range-check each text box, and the OK handler copies the controls back into the fields
 * that Writing sends. Models whose type name starts with "FP9" use fewer registers, option bit
 * 0x0001 adds a second threshold pair, and bit 0x0800 can lock the output mode. When bit 0 of
 * register 260 is set, every input is disabled and Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR80_ACT : BaseSetForm
    {
        // In-program holding variables
        // Model type name
        private string type;
        // Output mode setting
        private short out_act;
        // Overcurrent detection
        private short out_c1;
        // Low load threshold
        private short out_e1;
        // Overcurrent detection (CT2)
        private short out_c2;
        // Low load threshold (CT2)
        private short out_e2;

        // DI function assigned flag
        private bool di_da;
        // Execution flag
        private bool exe_flg = false;

        /// <summary>
        /// Builds only the controls; unlike the overload below, no Priroza instance is passed to
        /// the base.
        /// </summary>
        public SR80_ACT()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the owning Priroza form to the base; the methods below reach the model list and
        /// selected index through parent_form.
        /// </summary>
        public SR80_ACT(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // A block read fills consecutive slots from para[0], so para[1] and para[2] line up
            // with 1537 and 1538, the addresses Writing later uses for the same fields.
            short[] para = new short[10];
            // Writing and the load handler both take this name's first three characters, so
            // Reading must get this far before either runs, and the name must be at least three
            // characters long.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;

            if (type.Substring(0, 3) != "FP9")
            {
                // Output action settings
                if (this.Read_data(1536, ref para[0], 2, true, false, false, 1) != 0) return;
                // Output mode setting
                out_act = para[0];
                // Overcurrent detection
                out_c1 = para[1];
                // Low load threshold
                out_e1 = para[2];

                // Option bit 0x0001 means a second pair exists; it is read from 1540 into para[0]
                // and para[1], reusing the buffer. Without the bit, out_c2 and out_e2 keep their
                // previous values.
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0001) == 0x0001)
                {
                    if (this.Read_data(1540, ref para[0], 1, true, false, false, 1) != 0) return;
                    // Overcurrent detection
                    out_c2 = para[0];
                    // Low load threshold
                    out_e2 = para[1];
                }
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0800) == 0x0800)
                {
                    // Two values are read from 1408; if either equals 5, the output mode counts as
                    // fixed, so Writing skips register 1536 and the combo box is disabled.
                    short[] opa = new short[2];
                    if (this.Read_data(1408, ref opa[0], 1, true, false, false, 1) != 0) return;
                    for (int ii = 0; ii < 2; ii++)
                    {
                        if (opa[ii] == 5)
                        {
                            di_da = true;
                        }
                    }
                }
            }
            else
            {
                // Output action settings
                if (this.Read_data(1536, ref para[0], 1, true, false, false, 1) != 0)
                    return;
                // Output mode setting
                out_act = para[0];
                // Overcurrent detection
                out_c1 = para[1];
            }

            // Execution confirmation
            if (this.Read_data(260, ref para[0], 0, true, false, false, 1) != 0) return;
            // Only bit 0 counts: 0x0003 sets exe_flg, 0x0002 does not. If any earlier read failed,
            // this check is skipped and exe_flg keeps its previous value.
            if ((para[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            // Nothing is written while exe_flg is set. Each write ends the method on a nonzero
            // result, so registers after a failing one are left unchanged.
            if (!exe_flg)
            {
                // For "FP9" models only the mode and the first detection value are sent; 1538 and
                // the second pair are never written for them.
                if (type.Substring(0, 3) != "FP9")
                {
                    // With the mode fixed by the DI function, 1536 is left as read, but the
                    // threshold registers are still written.
                    if (!di_da)
                    {
                        // Output mode setting
                        if (this.Write_data(1536, out_act, true, false) != 0) return;
                    }
                    // Overcurrent detection
                    if (this.Write_data(1537, out_c1, true, false) != 0) return;
                    // Low load threshold
                    if (this.Write_data(1538, out_e1, true, false) != 0) return;
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0001) == 0x0001)
                    {
                        // Overcurrent detection
                        if (this.Write_data(1540, out_c2, true, false) != 0) return;
                        // Low load threshold
                        if (this.Write_data(1541, out_e2, true, false) != 0) return;
                    }
                }
                else
                {
                    // Output mode setting
                    if (this.Write_data(1536, out_act, true, false) != 0) return;
                    // Overcurrent detection
                    this.Write_data(1537, out_c1, true, false);
                }
            }
        }

        private void SR80_OUT_Load(object sender, EventArgs e)
        {
            // Read data
            ComExec(0, true);

            // Combo box items
            this.cmb_act.Items.Clear();
            // Item order defines the stored value: index 0 is "rA" and 1 is "dA", and btn_ok_Click
            // writes the selected index back as out_act.
            this.cmb_act.Items.Add("rA");
            this.cmb_act.Items.Add("dA");
            // Set initial values
            this.cmb_act.SelectedIndex = (int)out_act;

            // Overcurrent detection threshold judgment
            this.txt_oc1.Text = parent_form.text_change(out_c1, 0);
            // Low load threshold judgment
            this.txt_oe1.Text = parent_form.text_change(out_e1, 1);
            // Overcurrent detection threshold judgment CT2
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0001) == 0x0001)
            {
                this.txt_oc2.Text = parent_form.text_change(out_c2, 0);
                this.txt_oe2.Text = parent_form.text_change(out_e2, 1);
            }
            else
            {
                // Without option bit 0x0001 the second pair has no registers to show, so the whole
                // group is hidden.
                this.groupBox1.Visible = false;
            }

            if (type.Substring(0, 3) == "FP9")
            {
                // Reading never fills out_e1 for these models, so its box and label are hidden.
                this.txt_oe1.Visible = false;
                this.label1.Visible = false;
            }

            // Output mode fixed by DI function
            if (di_da == true)
            {
                this.cmb_act.Enabled = false;
            }
            if (exe_flg == true)
            {
                // Matches Writing, which sends nothing while exe_flg is set.
                this.cmb_act.Enabled = false;
                this.txt_oc1.Enabled = false;
                this.txt_oe1.Enabled = false;
                this.groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Converts all four boxes, including hidden or disabled ones; Writing decides which values
        /// actually go out. The button's DialogResult is OK, so the dialog closes after this
        /// handler.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Output mode setting
            out_act = (short)this.cmb_act.SelectedIndex;
            // Overcurrent detection
            out_c1 = (short)parent_form.vol_change(this.txt_oc1.Text, 0); ;
            // Low load threshold
            out_e1 = (short)parent_form.vol_change(this.txt_oe1.Text, 1); ;
            // Overcurrent detection CT2
            out_c2 = (short)parent_form.vol_change(this.txt_oc2.Text, 0);
            // Low load threshold CT2
            out_e2 = (short)parent_form.vol_change(this.txt_oe2.Text, 1);

            // Transmission data
            this.ComExec(1, true);
        }

        private void txt_oc1_Leave(object sender, EventArgs e)
        {
            int val = 0;
            // Text is parsed with mode 0, checked against 1 to 120 by reference so the check can
            // change val, then shown again in text_change's form before the range hint is cleared.
            val = parent_form.vol_change(this.txt_oc1.Text, 0);
            // Range judgment
            parent_form.vol_check(ref val, 1, 120);
            this.txt_oc1.Text = parent_form.text_change((short)val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_oc1_Enter(object sender, EventArgs e)
        {
            // The hint stays up while the box has focus; the matching Leave handler clears it.
            parent_form.Para_Rang_Label("o_C (1 - 120 S)");
        }

        private void txt_oc2_Leave(object sender, EventArgs e)
        {
            int val = 0;
            val = parent_form.vol_change(this.txt_oc2.Text, 0);
            // Range judgment
            parent_form.vol_check(ref val, 1, 120);
            this.txt_oc2.Text = parent_form.text_change((short)val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_oc2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_C2 (1 - 120 S)");
        }

        private void txt_oe1_Leave(object sender, EventArgs e)
        {
            int val = 0;
            // Same flow as txt_oc1 but with mode 1 and a raw range of 0 to 1000, which the hint
            // presents as 0.0 to 100.0 %, so a raw 1000 corresponds to 100.0 %.
            val = parent_form.vol_change(this.txt_oe1.Text, 1);
            // Range judgment
            parent_form.vol_check(ref val, 0, 1000);
            this.txt_oe1.Text = parent_form.text_change((short)val, 1);

            parent_form.Para_Rang_Label("");
        }

        private void txt_oe1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_E (0.0 - 100.0 %)");
        }

        private void txt_oe2_Leave(object sender, EventArgs e)
        {
            int val = 0;
            // Same parse, check and redisplay as txt_oe1, applied to the second threshold.
            val = parent_form.vol_change(this.txt_oe2.Text, 1);
            // Range judgment
            parent_form.vol_check(ref val, 0, 1000);
            this.txt_oe2.Text = parent_form.text_change((short)val, 1);

            parent_form.Para_Rang_Label("");

        }

        private void txt_oe2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_2E (0.0 - 100.0 %)");
        }
    }
}
