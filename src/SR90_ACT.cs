/*
 * Runs a settings dialog for four output values and moves them between Read_data and Write_data
 * addresses and the form's controls. Reading fills the out_ fields and sets exe_flg from bit 0 of
 * the value at 0x0104. The Load handler shows those fields and disables the controls when exe_flg
 * is set. btn_ok_Click copies the controls back into the fields, and Writing sends them unless
 * exe_flg is set. The value at 0x0604 is read, shown and written only when bit 0 of m_op_flg of
 * the m_machine_type entry at m_sel_index is set.
 */
using System;

namespace priroza
{
        public class SR90_ACT : BaseSetForm
        {
                private System.ComponentModel.IContainer components;
                private System.Windows.Forms.Button btn_cancel;
                private System.Windows.Forms.Button btn_ok;
                private System.Windows.Forms.Label label2;
                private System.Windows.Forms.TextBox txt_oc2;
                private System.Windows.Forms.Label label3;
                private System.Windows.Forms.Label label9;
                private System.Windows.Forms.ComboBox cmb_act;
                private System.Windows.Forms.TextBox txt_oc1;
                private System.Windows.Forms.Label label11;
                private System.Windows.Forms.ComboBox cmb_soft;
                /// <summary>
                /// out_act is the index into cmb_act, 0 for rA and 1 for dA, and an out_soft of 0
                /// stands for the OFF item of cmb_soft.
                /// </summary>
                short out_act;
                short out_c1;
                short out_c2;
                short out_soft;
                /// <summary>
                /// Becomes true when bit 0 of the value at 0x0104 is 1, and nothing in this class
                /// sets it back. While it is true the controls are disabled and Writing sends
                /// nothing.
                /// </summary>
                bool exe_flg = false;

                protected override void Dispose(bool disposing)
                {
                        if (disposing && (components != null))
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                /// <summary>
                /// cmb_act is a DropDownList, so only rA or dA can be picked. cmb_soft keeps the
                /// editable default style, so a number can be typed beside its single resource
                /// item. btn_ok carries DialogResult.OK, so when the form is shown modally a click
                /// runs btn_ok_Click and then closes the dialog with OK.
                /// </summary>
                private void InitializeComponent()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR90_ACT));
                        this.btn_cancel = new System.Windows.Forms.Button();
                        this.btn_ok = new System.Windows.Forms.Button();
                        this.label2 = new System.Windows.Forms.Label();
                        this.txt_oc2 = new System.Windows.Forms.TextBox();
                        this.label3 = new System.Windows.Forms.Label();
                        this.label9 = new System.Windows.Forms.Label();
                        this.cmb_act = new System.Windows.Forms.ComboBox();
                        this.txt_oc1 = new System.Windows.Forms.TextBox();
                        this.label11 = new System.Windows.Forms.Label();
                        this.cmb_soft = new System.Windows.Forms.ComboBox();
                        this.SuspendLayout();
                        // 
                        // btn_cancel
                        // 
                        this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        resources.ApplyResources(this.btn_cancel, "btn_cancel");
                        this.btn_cancel.Name = "btn_cancel";
                        this.btn_cancel.UseVisualStyleBackColor = true;
                        // 
                        // btn_ok
                        // 
                        this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
                        resources.ApplyResources(this.btn_ok, "btn_ok");
                        this.btn_ok.Name = "btn_ok";
                        this.btn_ok.UseVisualStyleBackColor = true;
                        this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
                        // 
                        // label2
                        // 
                        resources.ApplyResources(this.label2, "label2");
                        this.label2.Name = "label2";
                        // 
                        // txt_oc2
                        // 
                        resources.ApplyResources(this.txt_oc2, "txt_oc2");
                        this.txt_oc2.Name = "txt_oc2";
                        this.txt_oc2.Enter += new System.EventHandler(this.txt_oc2_Enter);
                        this.txt_oc2.Leave += new System.EventHandler(this.txt_oc2_Leave);
                        // 
                        // label3
                        // 
                        resources.ApplyResources(this.label3, "label3");
                        this.label3.Name = "label3";
                        // 
                        // label9
                        // 
                        resources.ApplyResources(this.label9, "label9");
                        this.label9.Name = "label9";
                        // 
                        // cmb_act
                        // 
                        this.cmb_act.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.cmb_act.FormattingEnabled = true;
                        resources.ApplyResources(this.cmb_act, "cmb_act");
                        this.cmb_act.Name = "cmb_act";
                        // 
                        // txt_oc1
                        // 
                        resources.ApplyResources(this.txt_oc1, "txt_oc1");
                        this.txt_oc1.Name = "txt_oc1";
                        this.txt_oc1.Enter += new System.EventHandler(this.txt_oc1_Enter);
                        this.txt_oc1.Leave += new System.EventHandler(this.txt_oc1_Leave);
                        // 
                        // label11
                        // 
                        resources.ApplyResources(this.label11, "label11");
                        this.label11.Name = "label11";
                        // 
                        // cmb_soft
                        // 
                        this.cmb_soft.FormattingEnabled = true;
                        this.cmb_soft.Items.AddRange(new object[] {
            resources.GetString("cmb_soft.Items")});
                        resources.ApplyResources(this.cmb_soft, "cmb_soft");
                        this.cmb_soft.Name = "cmb_soft";
                        this.cmb_soft.Enter += new System.EventHandler(this.cmb_soft_Enter);
                        this.cmb_soft.Leave += new System.EventHandler(this.cmb_soft_Leave);
                        // 
                        // SR90_ACT
                        // 
                        resources.ApplyResources(this, "$this");
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.CancelButton = this.btn_cancel;
                        this.Controls.Add(this.cmb_soft);
                        this.Controls.Add(this.btn_cancel);
                        this.Controls.Add(this.btn_ok);
                        this.Controls.Add(this.label2);
                        this.Controls.Add(this.txt_oc2);
                        this.Controls.Add(this.label3);
                        this.Controls.Add(this.label9);
                        this.Controls.Add(this.cmb_act);
                        this.Controls.Add(this.txt_oc1);
                        this.Controls.Add(this.label11);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        this.MaximizeBox = false;
                        this.MinimizeBox = false;
                        this.Name = "SR90_ACT";
                        this.Load += new System.EventHandler(this.SR90_ACT_Load);
                        this.ResumeLayout(false);
                        this.PerformLayout();
                }

                public SR90_ACT() : base()
                {
                        InitializeComponent();
                }

                public SR90_ACT(Priroza fm) : base(fm)
                {
                        InitializeComponent();
                }

                /// <summary>
                /// Reads in a fixed order and returns at the first call that gives a nonzero
                /// result, leaving the remaining fields as they were. The first call fills temp[0]
                /// and temp[1], which become out_act and out_c1; Writing sends those two to 0x0600
                /// and 0x0601.
                /// </summary>
                public override void Reading()
                {
                        short[] temp = new short[10];

                        //
                        // Read Data
                        //
                        if (Read_data(0x0600, ref temp[0], 1, true, false, false, 1) != 0)
                        {
                                return;
                        }
                        out_act = temp[0];
                        out_c1 = temp[1];
                        // Without bit 0 set, out_c2 keeps its earlier value, and Writing skips it
                        // under the same test.
                        if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
                        {
                                if (Read_data(0x0604, ref out_c2, 0, true, false, false, 1) != 0)
                                {
                                        return;
                                }
                        }
                        if (Read_data(0x060a, ref out_soft, 0, true, false, false, 1) != 0)
                        {
                                return;
                        }

                        //
                        // ExecOut
                        //
                        if (Read_data(0x0104, ref temp[0], 0, true, false, false, 1) != 0)
                        {
                                return;
                        }
                        // Only bit 0 counts: a value of 1 or 3 sets exe_flg, while 0 or 2 leaves
                        // it as it was.
                        if ((temp[0] & 0x0001) != 0)
                        {
                                exe_flg = true;
                        }
                }

                /// <summary>
                /// Writes in the order of reading and stops at the first nonzero result, so a
                /// failed write of out_act leaves the other three unsent.
                /// </summary>
                public override void Writing()
                {
                        if (!exe_flg)
                        {
                                //
                                // Write Data
                                //
                                if (Write_data(0x0600, out_act, true, false) != 0)
                                {
                                        return;
                                }
                                if (Write_data(0x0601, out_c1, true, false) != 0)
                                {
                                        return;
                                }
                                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
                                {
                                        if (Write_data(0x0604, out_c2, true, false) != 0)
                                        {
                                                return;
                                        }
                                }
                                Write_data(0x060a, out_soft, true, false);
                        }
                }

                /// <summary>
                /// Sends the TASK command, then fills the controls from the fields set by Reading.
                /// </summary>
                private void SR90_ACT_Load(object sender, EventArgs e)
                {
                        //
                        // Standard Operation
                        //
                        this.ComExec(Priroza.Key_command.TASK, true);

                        this.cmb_act.Items.Clear();
                        this.cmb_act.Items.Add("rA");	// REVERSE
                        this.cmb_act.Items.Add("dA");	// DIRECT
                        // out_act has to be 0, 1 or -1 here, since ComboBox.SelectedIndex throws
                        // ArgumentOutOfRangeException for any other value.
                        this.cmb_act.SelectedIndex = out_act;
                        this.txt_oc1.Text = parent_form.text_change(out_c1, 0);
                        if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
                        {
                                this.txt_oc2.Text = parent_form.text_change(out_c2, 0);
                        }
                        else
                        {
                                // With the second time value unavailable, its label and box are
                                // hidden. btn_ok_Click still parses that box, but Writing does not
                                // send out_c2 in this case.
                                this.label3.Visible = false;
                                this.txt_oc2.Visible = false;
                        }
                        // Zero selects the OFF item; any other value is shown as typed text with
                        // no item selected.
                        if (out_soft == 0)
                        {	// OFF
                                this.cmb_soft.SelectedIndex = 0;
                        }
                        else
                        {
                                this.cmb_soft.Text = parent_form.text_change(out_soft, 0);
                        }
                        if (exe_flg)
                        {	// Automatic
                                this.cmb_act.Enabled = false;
                                this.txt_oc1.Enabled = false;
                                this.txt_oc2.Enabled = false;
                                this.cmb_soft.Enabled = false;
                        }
                }

                /// <summary>
                /// cmb_soft counts as OFF only when its index is 0. After a typed value,
                /// cmb_soft_Leave sets the index to -1, so the text is parsed instead.
                /// </summary>
                private void btn_ok_Click(object sender, EventArgs e)
                {
                        //
                        // Data Save
                        //
                        this.out_act = (short)cmb_act.SelectedIndex;
                        this.out_c1 = (short)parent_form.vol_change(txt_oc1.Text, 0);
                        this.out_c2 = (short)parent_form.vol_change(txt_oc2.Text, 0);
                        if (this.cmb_soft.SelectedIndex != 0)
                        {
                                this.out_soft = (short)parent_form.vol_change(cmb_soft.Text, 0);
                        }
                        else
                        {
                                this.out_soft = 0;
                        }
                        this.ComExec(Priroza.Key_command.STASK, true);
                }


                /// <summary>
                /// Parses the text and passes it by reference to vol_check with the range 1 to 120,
                /// then shows whatever value comes back. It also empties the range hint that
                /// txt_oc1_Enter set.
                /// </summary>
                private void txt_oc1_Leave(object sender, EventArgs e)
                {
                        int sw = 0;
                        sw = parent_form.vol_change(this.txt_oc1.Text, 0);
                        parent_form.vol_check(ref sw, 1, 120);
                        this.txt_oc1.Text = parent_form.text_change((short)sw, 0);
                        parent_form.Para_Rang_Label("");
                }

                private void txt_oc1_Enter(object sender, EventArgs e)
                {
                        parent_form.Para_Rang_Label("o_C (1 - 120 S)");
                }

                /// <summary>
                /// Same steps as txt_oc1_Leave, applied to the second time value.
                /// </summary>
                private void txt_oc2_Leave(object sender, EventArgs e)
                {
                        int sw = 0;
                        sw = parent_form.vol_change(this.txt_oc2.Text, 0);
                        parent_form.vol_check(ref sw, 1, 120);
                        this.txt_oc2.Text = parent_form.text_change((short)sw, 0);
                        parent_form.Para_Rang_Label("");
                }

                private void txt_oc2_Enter(object sender, EventArgs e)
                {
                        parent_form.Para_Rang_Label("o_C2 (1 - 120 S)");
                }

                /// <summary>
                /// sw is taken before SelectedIndex changes and Text is written after it. The box
                /// therefore ends up either on OFF with index 0 or on the checked number with index
                /// -1, and btn_ok_Click tells these two apart.
                /// </summary>
                private void cmb_soft_Leave(object sender, EventArgs e)
                {
                        int sw = 0;
                        sw = parent_form.vol_change(this.cmb_soft.Text, 0);
                        if (sw == 0)
                        {
                                this.cmb_soft.SelectedIndex = 0;
                                this.cmb_soft.Text = "OFF";
                        }
                        else
                        {
                                this.cmb_soft.SelectedIndex = -1;
                                parent_form.vol_check(ref sw, 1, 100);
                                this.cmb_soft.Text = parent_form.text_change((short)sw, 0);
                        }
                        parent_form.Para_Rang_Label("");
                }

                private void cmb_soft_Enter(object sender, EventArgs e)
                {
                        parent_form.Para_Rang_Label("SoFt (OFF, 1 - 100 S)");
                }
        }
}
