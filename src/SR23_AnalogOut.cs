/*
 * Dialog for the settings of up to two analog output channels, each made of a mode, a low value
 * and a high value, plus the scale limits and state words that the editing rules depend on. Load
 * takes the machine type and option bits from the parent form and calls ComExec(0, true) before it
 * shows the fields that Reading fills from fixed addresses. The mode combos and the Enter and
 * Leave handlers of the four value boxes keep each low/high pair inside the current mode's range
 * and never equal, and show a range prompt while a box has focus. The OK button parses the boxes
 * back into the fields and calls ComExec(1, true). Writing sends the fields back unless the state
 * words read earlier block it.
 */
namespace priroza
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    
    /// <summary>
    /// Edit form for the two analog outputs. Channel 1 uses addresses 1440, 1441 and 1442 and
    /// channel 2 uses 1444, 1445 and 1446, each holding mode, low and high in that order. The mode
    /// number picks the same range and display code in Load, btn_ok_Click, both combo handlers and
    /// all eight Enter/Leave handlers, so a change to that table has to be made in every one of
    /// them.
    /// </summary>
    public class SR23_AnalogOut : BaseSetForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private Button btn_cancel;
        private Button btn_ok;
        /// <summary>
        /// Channel 1 high value box; its Leave handler range-checks this value and keeps the low
        /// value different from it.
        /// </summary>
        private TextBox txt_aoh1;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Channel 1 low value box; its Leave handler range-checks this value and keeps the high
        /// value different from it.
        /// </summary>
        private TextBox txt_aol1;
        /// <summary>
        /// Channel 1 mode list; handlers unbox its SelectedValue straight to short, so the items
        /// the parent supplies must carry boxed short values.
        /// </summary>
        private ComboBox cmb_aom1;
        private Label label1;
        /// <summary>
        /// Holds every channel 1 control; Load locks the whole channel by disabling this group
        /// rather than the single controls.
        /// </summary>
        private GroupBox grpB_ana1;
        private GroupBox grpB_ana2;
        private ComboBox cmb_aom2;
        private Label label4;
        private TextBox txt_aol2;
        private TextBox txt_aoh2;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Type name of the machine selected in the parent form; the value "SR23" switches Reading
        /// to a different state address and bit for run_flg.
        /// </summary>
        private string type;
        /// <summary>
        /// Top three bits of the machine's option flag. When they equal 0x80000000 or 0xa0000000,
        /// editing and writing of each channel depend on run_flg.
        /// </summary>
        private uint op_type;

        /// <summary>
        /// Channel 1 mode as read or as picked. Modes 0–1 and 4–5 use the scale limits, 2 and 6 use
        /// -1000..1000, 3 and 7 use 0..1000, and 8 or more use 0..100. Negative values fall into
        /// the first branch.
        /// </summary>
        private short ao_m1;
        /// <summary>
        /// Channel 1 low and high in raw form; text_change turns them into box text and vol_change
        /// parses the text back, both using the mode's display code.
        /// </summary>
        private short ao_l1;
        private short ao_h1;
        /// <summary>
        /// Channel 2 counterparts of ao_m1, ao_l1 and ao_h1, with the same mode table.
        /// </summary>
        private short ao_m2;
        private short ao_l2;
        private short ao_h2;
        /// <summary>
        /// Word read from address 1806, and only when run_flg is set; otherwise it stays 0. A value
        /// of 3 makes Reading pass the scale limits through sr23_abs.
        /// </summary>
        private short pv_m;
        /// <summary>
        /// Scale limits, two words read from 0x114 onward; they bound the low and high values in
        /// modes 0, 1, 4 and 5 and appear in those modes' prompts.
        /// </summary>
        private short sc_l;
        private short sc_h;
        /// <summary>
        /// Set when bit 0 of the word at address 260 is 1. Load then disables both groups and
        /// Writing sends nothing.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Set in Reading from a state word and never cleared in this class, so it holds for the
        /// life of the form. It is consulted only when op_type is 0x80000000 or 0xa0000000.
        /// </summary>
        private bool run_flg;
        /// <summary>
        /// Channel option bits given by the parent. Any bit of 0xc000 marks channel 1 as present,
        /// any bit of 0x3000 marks channel 2.
        /// </summary>
        private ushort op;

        /// <summary>
        /// 出力チャンネル有無(機種オプション)
        /// </summary>
        public enum AnalogSetting : ushort
        {
            /// <summary>
            /// Channel 1 mask; the code tests op against the same value 0xc000, and either of its
            /// two bits alone counts as present.
            /// </summary>
            OUT1_SET = 0xc000,
            /// <summary>
            /// Channel 2 mask, matched against op as 0x3000 in the same way.
            /// </summary>
            OUT2_SET = 0x3000
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose (disposing true), then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Texts and positions come from the form's resources, both combos are
        /// drop-down lists so only listed modes can be picked, and OK and Cancel carry DialogResult
        /// values so a modal show closes on either; Cancel is also the Esc button. Wires OK Click,
        /// Enter/Leave on the four boxes, SelectionChangeCommitted on both combos, and form Load.
        /// SelectionChangeCommitted fires only on a user pick, so Load's SelectedValue assignment
        /// does not reset the texts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(priroza.SR23_AnalogOut));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_aoh1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_aol1 = new System.Windows.Forms.TextBox();
            this.cmb_aom1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpB_ana1 = new System.Windows.Forms.GroupBox();
            this.grpB_ana2 = new System.Windows.Forms.GroupBox();
            this.cmb_aom2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_aol2 = new System.Windows.Forms.TextBox();
            this.txt_aoh2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpB_ana1.SuspendLayout();
            this.grpB_ana2.SuspendLayout();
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
            // txt_aoh1
            // 
            resources.ApplyResources(this.txt_aoh1, "txt_aoh1");
            this.txt_aoh1.Name = "txt_aoh1";
            this.txt_aoh1.Enter += new System.EventHandler(this.txt_aoh1_Enter);
            this.txt_aoh1.Leave += new System.EventHandler(this.txt_aoh1_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_aol1
            // 
            resources.ApplyResources(this.txt_aol1, "txt_aol1");
            this.txt_aol1.Name = "txt_aol1";
            this.txt_aol1.Enter += new System.EventHandler(this.txt_aol1_Enter);
            this.txt_aol1.Leave += new System.EventHandler(this.txt_aol1_Leave);
            // 
            // cmb_aom1
            // 
            this.cmb_aom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_aom1, "cmb_aom1");
            this.cmb_aom1.Name = "cmb_aom1";
            this.cmb_aom1.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom1_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grpB_ana1
            // 
            this.grpB_ana1.Controls.Add(this.cmb_aom1);
            this.grpB_ana1.Controls.Add(this.label1);
            this.grpB_ana1.Controls.Add(this.txt_aol1);
            this.grpB_ana1.Controls.Add(this.txt_aoh1);
            this.grpB_ana1.Controls.Add(this.label2);
            this.grpB_ana1.Controls.Add(this.label3);
            resources.ApplyResources(this.grpB_ana1, "grpB_ana1");
            this.grpB_ana1.Name = "grpB_ana1";
            this.grpB_ana1.TabStop = false;
            // 
            // grpB_ana2
            // 
            this.grpB_ana2.Controls.Add(this.cmb_aom2);
            this.grpB_ana2.Controls.Add(this.label4);
            this.grpB_ana2.Controls.Add(this.txt_aol2);
            this.grpB_ana2.Controls.Add(this.txt_aoh2);
            this.grpB_ana2.Controls.Add(this.label5);
            this.grpB_ana2.Controls.Add(this.label6);
            resources.ApplyResources(this.grpB_ana2, "grpB_ana2");
            this.grpB_ana2.Name = "grpB_ana2";
            this.grpB_ana2.TabStop = false;
            // 
            // cmb_aom2
            // 
            this.cmb_aom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_aom2, "cmb_aom2");
            this.cmb_aom2.Name = "cmb_aom2";
            this.cmb_aom2.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom2_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_aol2
            // 
            resources.ApplyResources(this.txt_aol2, "txt_aol2");
            this.txt_aol2.Name = "txt_aol2";
            this.txt_aol2.Enter += new System.EventHandler(this.txt_aol2_Enter);
            this.txt_aol2.Leave += new System.EventHandler(this.txt_aol2_Leave);
            // 
            // txt_aoh2
            // 
            resources.ApplyResources(this.txt_aoh2, "txt_aoh2");
            this.txt_aoh2.Name = "txt_aoh2";
            this.txt_aoh2.Enter += new System.EventHandler(this.txt_aoh2_Enter);
            this.txt_aoh2.Leave += new System.EventHandler(this.txt_aoh2_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grpB_ana2);
            this.Controls.Add(this.grpB_ana1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_AnalogOut";
            this.Load += new System.EventHandler(this.SR23_AnalogOut_Load);
            this.grpB_ana1.ResumeLayout(false);
            this.grpB_ana1.PerformLayout();
            this.grpB_ana2.ResumeLayout(false);
            this.grpB_ana2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Builds the controls only; op stays 0, so both channel bit tests fail and Load disables
        /// both groups.
        /// </summary>
        public SR23_AnalogOut()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Main constructor: passes the parent form to the base and stores the channel bits, which
        /// Load, Reading and Writing all test.
        /// </summary>
        public SR23_AnalogOut(Priroza fm, ushort ana_flg) : base(fm)
        {
            // Stored before the controls are built so op is in place before any Load.
            this.op = ana_flg;
            this.InitializeComponent();
        }

        /// <summary>
        /// Fetches in a fixed order: channel 1 block, channel 2 block, the run test for the two
        /// special option types, the scale limits, then the word at 260. Any non-zero status from
        /// Read_data or Write_data ends the method at once, so every field after the failing step
        /// keeps its earlier value (zero or false on a new form).
        /// </summary>
        public override void Reading()
        {
            // One buffer reused for every read; each read fills it from index 0, and no read here
            // takes more than three entries.
            short[] data_rd = new short[10];

            if ((this.op & 0xc000) != 0)
            {
                // Channel 1 block: the call is passed 2 and the following lines take three words,
                // mode, low and high, from indexes 0 to 2. The fields change only after a
                // successful read.
                if (Read_data(1440, ref data_rd[0], 2, true, false, false, 1) != 0)
                {
                    return;
                }
                ao_m1 = data_rd[0];
                ao_l1 = data_rd[1];
                ao_h1 = data_rd[2];
            }
            if ((this.op & 0x3000) != 0)
            {
                // Channel 2 block at 1444, read the same way into the channel 2 fields.
                if (Read_data(1444, ref data_rd[0], 2, true, false, false, 1) != 0)
                {
                    return;
                }
                ao_m2 = data_rd[0];
                ao_l2 = data_rd[1];
                ao_h2 = data_rd[2];
            }
            // Only the option types 0x80000000 and 0xa0000000 decide run_flg; for any other type
            // run_flg stays false and is never looked at.
            if ((this.op_type == 0x80000000) || (this.op_type == 0xa0000000))
            {
                if (this.type == "SR23")
                {
                    // SR23 machines: run_flg when the bit with value 4 is set in the word at 260,
                    // e.g. 0x0005 sets it and 0x0003 does not.
                    if (Read_data(260, ref data_rd[0], 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if ((data_rd[0] & 4) == 4)
                    {
                        this.run_flg = true;
                    }
                }
                else
                {
                    // Other machine types: run_flg when bit 0 of the word at 288 is clear, e.g.
                    // 0x0006 sets it and 0x0007 does not.
                    if (Read_data(288, ref data_rd[0], 0, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    if ((data_rd[0] & 1) == 0)
                    {
                        this.run_flg = true;
                    }
                }
                if (this.run_flg)
                {
                    // Address 1806 is read only between writing 1 and writing 0 to address 2457.
                    // The word goes straight into pv_m, with the fourth argument false unlike the
                    // other reads.
                    if (Write_data(2457, (short)1, true, false) != 0)
                    {
                        return;
                    }
                    if (Read_data(1806, ref pv_m, 0, false, false, false, 1) != 0)
                    {
                        return;
                    }
                    if (Write_data(2457, (short)0, true, false) != 0)
                    {
                        return;
                    }
                }
            }
            // Scale limits: the call is passed 1 and the next lines take two words.
            if (Read_data(0x114, ref data_rd[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            this.sc_l = data_rd[0];
            this.sc_h = data_rd[1];
            // When pv_m is 3, sr23_abs receives both limits by reference before any range check or
            // prompt uses them; with run_flg false pv_m is 0 and this never runs.
            if (this.pv_m == 3)
            {
                parent_form.sr23_abs(ref this.sc_l, ref this.sc_h);
            }
            // The word at 260 is read again even when the SR23 branch already read it; here bit 0
            // alone decides exe_flg.
            if (Read_data(260, ref data_rd[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            if ((data_rd[0] & 1) != 0)
            {
                this.exe_flg = true;
            }
        }

        /// <summary>
        /// Sends mode, low and high of each present channel to three consecutive addresses. Nothing
        /// is sent when exe_flg is set. For option types 0x80000000 and 0xa0000000 a channel is
        /// sent only with run_flg, the same case in which Load leaves its group enabled. A non-zero
        /// status from any write stops the method, so the remaining addresses and channel 2 are not
        /// sent.
        /// </summary>
        public override void Writing()
        {
            if (!this.exe_flg)
            {
                if ((this.op & 0xc000) != 0)
                {
                    // Special option types: channel 1 goes out only when run_flg was set by
                    // Reading.
                    if ((this.op_type == 0x80000000) || (this.op_type == 0xa0000000))
                    {
                        if (this.run_flg)
                        {
                            if (Write_data(1440, this.ao_m1, true, false) != 0)
                            {
                                return;
                            }
                            if (Write_data(1441, this.ao_l1, true, false) != 0)
                            {
                                return;
                            }
                            if (Write_data(1442, this.ao_h1, true, false) != 0)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Any other option type: channel 1 is sent whenever it is present.
                        if (Write_data(1440, this.ao_m1, true, false) != 0)
                        {
                            return;
                        }
                        if (Write_data(1441, this.ao_l1, true, false) != 0)
                        {
                            return;
                        }
                        if (Write_data(1442, this.ao_h1, true, false) != 0)
                        {
                            return;
                        }
                    }
                }
                if ((this.op & 0x3000) != 0)
                {
                    // Same run_flg rule for channel 2.
                    if ((this.op_type == 0x80000000) || (this.op_type == 0xa0000000))
                    {
                        if (this.run_flg)
                        {
                            if (Write_data(1444, this.ao_m2, true, false) != 0)
                            {
                                return;
                            }
                            if (Write_data(1445, this.ao_l2, true, false) != 0)
                            {
                                return;
                            }
                            if (Write_data(1446, this.ao_h2, true, false) != 0)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Channel 2 for other option types, unconditionally.
                        if (Write_data(1444, this.ao_m2, true, false) != 0)
                        {
                            return;
                        }
                        if (Write_data(1445, this.ao_l2, true, false) != 0)
                        {
                            return;
                        }
                        // Final write of the method; nothing follows, so its status is not
                        // checked.
                        Write_data(1446, this.ao_h2, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the machine type and option bits, runs ComExec(0, true), then fills and enables
        /// each channel's controls. A group ends up disabled when its op bits are clear, when the
        /// option type is 0x80000000 or 0xa0000000 and run_flg is false, or, for both groups, when
        /// exe_flg is set.
        /// </summary>
        private void SR23_AnalogOut_Load(object sender, EventArgs e)
        {
            // Display code handed to text_change: 0x63 for modes below 2 and 4–5, 1 for 2–3 and
            // 6–7, 0 for 8 and above.
            short num_point;
            
            this.type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // Keeps the top three bits only, e.g. an option flag of 0xA0001234 gives 0xa0000000.
            this.op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xe0000000;
            // The fields shown below are set in this class only by Reading and the input handlers,
            // so this call has to come first.
            ComExec(0, true);
            if ((this.op & 0xc000) == 0)
            {
                this.grpB_ana1.Enabled = false;
            }
            else
            {
                // The parent fills the combo, and it must be filled before SelectedValue picks the
                // mode that was read.
                parent_form.make_sr23ana_cmb(ref this.cmb_aom1);
                this.cmb_aom1.SelectedValue = this.ao_m1;
                // Mode to display code, e.g. ao_m1 = 5 passes the tests for 2 and 4 and stops at
                // 6, giving 0x63; ao_m1 = 9 reaches the last branch and gives 0.
                if (this.ao_m1 < 2)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m1 < 4)
                {
                    num_point = 1;
                }
                else if (this.ao_m1 < 6)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m1 < 8)
                {
                    num_point = 1;
                }
                else
                {
                    num_point = 0;
                }
                this.txt_aol1.Text = parent_form.text_change(this.ao_l1, num_point);
                this.txt_aoh1.Text = parent_form.text_change(this.ao_h1, num_point);
                // Special option types without run_flg still show the values read but lock the
                // group, matching Writing skipping the channel.
                if (((this.op_type == 0x80000000) || (this.op_type == 0xa0000000)) && !this.run_flg)
                {
                    this.grpB_ana1.Enabled = false;
                }
            }
            // Channel 2 filled the same way as channel 1, from ao_m2, ao_l2 and ao_h2.
            if ((this.op & 0x3000) == 0)
            {
                this.grpB_ana2.Enabled = false;
            }
            else
            {
                parent_form.make_sr23ana_cmb(ref this.cmb_aom2);
                this.cmb_aom2.SelectedValue = this.ao_m2;
                if (this.ao_m2 < 2)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m2 < 4)
                {
                    num_point = 1;
                }
                else if (this.ao_m2 < 6)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m2 < 8)
                {
                    num_point = 1;
                }
                else
                {
                    num_point = 0;
                }
                this.txt_aol2.Text = parent_form.text_change(this.ao_l2, num_point);
                this.txt_aoh2.Text = parent_form.text_change(this.ao_h2, num_point);
                if (((this.op_type == 0x80000000) || (this.op_type == 0xa0000000)) && !this.run_flg)
                {
                    this.grpB_ana2.Enabled = false;
                }
            }
            // exe_flg overrides everything above and locks both groups, matching Writing sending
            // nothing.
            if (this.exe_flg)
            {
                this.grpB_ana1.Enabled = false;
                this.grpB_ana2.Enabled = false;
            }
        }

        /// <summary>
        /// Copies each present channel's controls back into the fields, then calls ComExec(1,
        /// true). It also runs for a disabled group, whose controls still hold what Load showed. OK
        /// carries DialogResult.OK, so a modal form closes after this handler returns.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            short num_point;
            
            if ((this.op & 0xc000) != 0)
            {
                // Unboxing cast: SelectedValue must be a boxed short. A null selection throws
                // NullReferenceException and another integer type throws InvalidCastException.
                this.ao_m1 = (short)this.cmb_aom1.SelectedValue;
                // Same mode table as Load, applied to the mode just taken from the combo, so the
                // boxes are parsed with the code they were formatted with.
                if (this.ao_m1 < 2)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m1 < 4)
                {
                    num_point = 1;
                }
                else if (this.ao_m1 < 6)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m1 < 8)
                {
                    num_point = 1;
                }
                else
                {
                    num_point = 0;
                }
                // vol_change returns an int; the unchecked cast to short keeps the low 16 bits, so
                // results outside -32768..32767 wrap.
                this.ao_l1 = (short)parent_form.vol_change(this.txt_aol1.Text, num_point);
                this.ao_h1 = (short) parent_form.vol_change(this.txt_aoh1.Text, num_point);
            }
            if ((this.op & 0x3000) != 0)
            {
                // Channel 2 mode, under the same unboxing rule as channel 1.
                this.ao_m2 = (short)this.cmb_aom2.SelectedValue;
                if (this.ao_m2 < 2)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m2 < 4)
                {
                    num_point = 1;
                }
                else if (this.ao_m2 < 6)
                {
                    num_point = 0x63;
                }
                else if (this.ao_m2 < 8)
                {
                    num_point = 1;
                }
                else
                {
                    num_point = 0;
                }
                this.ao_l2 = (short)parent_form.vol_change(this.txt_aol2.Text, num_point);
                this.ao_h2 = (short)parent_form.vol_change(this.txt_aoh2.Text, num_point);
            }
            // Mode 1 here pairs with the mode 0 call in Load.
            ComExec(1, true);
        }

        /// <summary>
        /// Only a real mode change resets the boxes. Both texts get the full range of the new mode,
        /// so a value valid for the old mode never carries over. Example: a pick of mode 2 writes
        /// -1000 and 1000 with code 1, which the prompt shows as -100.0 to 100.0 %.
        /// </summary>
        private void cmb_aom1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short num_point;
            int val_min;
            int val_max;

            // Compares with the stored mode; choosing the same mode again keeps the values already
            // typed.
            if (this.ao_m1 != (short)(this.cmb_aom1.SelectedValue))
            {
                // Stored at once so later Enter and Leave handlers use the new mode's range before
                // OK is pressed.
                this.ao_m1 = (short)(this.cmb_aom1.SelectedValue);
                // Modes 0–1 and 4–5 take the scale limits with code 0x63, 2 and 6 take -1000..1000
                // with code 1, 3 and 7 take 0..1000 with code 1, 8 and above take 0..100 with code
                // 0.
                if (this.ao_m1 < 2)
                {
                    num_point = 0x63;
                    val_min = this.sc_l;
                    val_max = this.sc_h;
                }
                else if (this.ao_m1 < 3)
                {
                    num_point = 1;
                    val_min = -1000;
                    val_max = 1000;
                }
                else if (this.ao_m1 < 4)
                {
                    num_point = 1;
                    val_min = 0;
                    val_max = 1000;
                }
                else if (this.ao_m1 < 6)
                {
                    num_point = 0x63;
                    val_min = this.sc_l;
                    val_max = this.sc_h;
                }
                else if (this.ao_m1 < 7)
                {
                    num_point = 1;
                    val_min = -1000;
                    val_max = 1000;
                }
                else if (this.ao_m1 < 8)
                {
                    num_point = 1;
                    val_min = 0;
                    val_max = 1000;
                }
                else
                {
                    num_point = 0;
                    val_min = 0;
                    val_max = 100;
                }
                // Every limit fits in a short, so these casts lose nothing.
                this.txt_aol1.Text = parent_form.text_change((short) val_min, num_point);
                this.txt_aoh1.Text = parent_form.text_change((short) val_max, num_point);
            }
        }

        /// <summary>
        /// Channel 2 counterpart of the channel 1 handler, comparing against ao_m2 and resetting
        /// the channel 2 boxes.
        /// </summary>
        private void cmb_aom2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short num_point;
            int val_min;
            int val_max;

            if (this.ao_m2 != (short)(this.cmb_aom2.SelectedValue))
            {
                this.ao_m2 = (short)(this.cmb_aom2.SelectedValue);
                if (this.ao_m2 < 2)
                {
                    num_point = 0x63;
                    val_min = this.sc_l;
                    val_max = this.sc_h;
                }
                else if (this.ao_m2 < 3)
                {
                    num_point = 1;
                    val_min = -1000;
                    val_max = 1000;
                }
                else if (this.ao_m2 < 4)
                {
                    num_point = 1;
                    val_min = 0;
                    val_max = 1000;
                }
                else if (this.ao_m2 < 6)
                {
                    num_point = 0x63;
                    val_min = this.sc_l;
                    val_max = this.sc_h;
                }
                else if (this.ao_m2 < 7)
                {
                    num_point = 1;
                    val_min = -1000;
                    val_max = 1000;
                }
                else if (this.ao_m2 < 8)
                {
                    num_point = 1;
                    val_min = 0;
                    val_max = 1000;
                }
                else
                {
                    num_point = 0;
                    val_min = 0;
                    val_max = 100;
                }
                this.txt_aol2.Text = parent_form.text_change((short) val_min, num_point);
                this.txt_aoh2.Text = parent_form.text_change((short) val_max, num_point);
            }
        }

        /// <summary>
        /// Normalizes channel 1 when the low box loses focus. It parses both boxes with the mode's
        /// code and passes the low value by reference to vol_check with the mode's limits. If low
        /// and high then match, it moves high one raw step: down when low sits on the upper limit,
        /// otherwise up. Both boxes are rewritten and the prompt cleared; high is not range-checked
        /// here.
        /// </summary>
        private void txt_aol1_Leave(object sender, EventArgs e)
        {
            short num_point;
            int val_min = 0;
            int val_max = 0;

            // Scale-limit modes. Example with limits 0..500: low 500 and high 500 give high 499;
            // low 200 and high 200 give high 201.
            if (this.ao_m1 < 2)
            {
                num_point = 0x63;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                parent_form.vol_check(ref val_min, this.sc_l, this.sc_h);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                if (val_max == val_min)
                {
                    if (this.sc_h == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m1 < 3)
            {
                // Modes 2 and 6: limits -1000..1000. Low and high both 1000 give high 999; both
                // -1000 give high -999.
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_min, -1000, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m1 < 4)
            {
                // Modes 3 and 7: limits 0..1000. Both 1000 give high 999; both 0 give high 1.
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_min, 0, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m1 < 6)
            {
                num_point = 0x63;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                parent_form.vol_check(ref val_min, this.sc_l, this.sc_h);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                if (val_max == val_min)
                {
                    if (this.sc_h == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m1 < 7)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_min, -1000, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m1 < 8)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_min, 0, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else
            {
                // Modes 8 and above work in whole steps 0..100. Both 100 give high 99; both 40
                // give high 41.
                num_point = 0;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_min, 0, 100);
                if (val_max == val_min)
                {
                    if (100 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            // Both boxes are redrawn from the raw numbers with the same code, so the text always
            // matches what btn_ok_Click will parse.
            this.txt_aol1.Text = parent_form.text_change((short) val_min, num_point);
            this.txt_aoh1.Text = parent_form.text_change((short) val_max, num_point);
            // An empty text clears the range prompt that the matching Enter handler set.
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Shows the allowed range for channel 1's low box through the parent, chosen by the same
        /// mode table as the Leave handler. Scale-limit modes print sc_l and sc_h with plain
        /// ToString, not text_change, so the display code is not applied to them.
        /// </summary>
        private void txt_aol1_Enter(object sender, EventArgs e)
        {
            if (this.ao_m1 < 2)
            {
                parent_form.Para_Rang_Label("Ao1_L (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m1 < 3)
            {
                parent_form.Para_Rang_Label("Ao1_L (-100.0 - 100.0 %)");
            }
            else if (this.ao_m1 < 4)
            {
                parent_form.Para_Rang_Label("Ao1_L (0.0 - 100.0 %)");
            }
            else if (this.ao_m1 < 6)
            {
                parent_form.Para_Rang_Label("Ao1_L (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m1 < 7)
            {
                parent_form.Para_Rang_Label("Ao1_L (-100.0 - 100.0 %)");
            }
            else if (this.ao_m1 < 8)
            {
                parent_form.Para_Rang_Label("Ao1_L (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao1_L (0 - 100 %)");
            }
        }

        /// <summary>
        /// Channel 2 counterpart of txt_aol1_Leave: the low value is range-checked, and on a tie
        /// high moves one step away from the upper limit, using ao_m2 and the channel 2 boxes.
        /// </summary>
        private void txt_aol2_Leave(object sender, EventArgs e)
        {
            short num_point;
            int val_min = 0;
            int val_max = 0;

            // Modes 0–1 and 4–5 share the scale limits, so both branches run the same steps.
            if (this.ao_m2 < 2)
            {
                num_point = 0x63;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                parent_form.vol_check(ref val_min, this.sc_l, this.sc_h);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                if (val_max == val_min)
                {
                    if (this.sc_h == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m2 < 3)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_min, -1000, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m2 < 4)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_min, 0, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m2 < 6)
            {
                num_point = 0x63;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                parent_form.vol_check(ref val_min, this.sc_l, this.sc_h);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                if (val_max == val_min)
                {
                    if (this.sc_h == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m2 < 7)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_min, -1000, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else if (this.ao_m2 < 8)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_min, 0, 0x3e8);
                if (val_max == val_min)
                {
                    if (0x3e8 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            else
            {
                num_point = 0;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_min, 0, 100);
                if (val_max == val_min)
                {
                    if (100 == val_min)
                    {
                        val_max--;
                    }
                    else
                    {
                        val_max++;
                    }
                }
            }
            // Rewrites both channel 2 boxes from the adjusted raw numbers.
            this.txt_aol2.Text = parent_form.text_change((short) val_min, num_point);
            this.txt_aoh2.Text = parent_form.text_change((short) val_max, num_point);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Range prompt for channel 2's low box, with the same mode table and raw scale limits as
        /// the channel 1 prompt.
        /// </summary>
        private void txt_aol2_Enter(object sender, EventArgs e)
        {
            if (this.ao_m2 < 2)
            {
                parent_form.Para_Rang_Label("Ao2_L (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m2 < 3)
            {
                parent_form.Para_Rang_Label("Ao2_L (-100.0 - 100.0 %)");
            }
            else if (this.ao_m2 < 4)
            {
                parent_form.Para_Rang_Label("Ao2_L (0.0 - 100.0 %)");
            }
            else if (this.ao_m2 < 6)
            {
                parent_form.Para_Rang_Label("Ao2_L (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m2 < 7)
            {
                parent_form.Para_Rang_Label("Ao2_L (-100.0 - 100.0 %)");
            }
            else if (this.ao_m2 < 8)
            {
                parent_form.Para_Rang_Label("Ao2_L (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao2_L (0 - 100 %)");
            }
        }

        /// <summary>
        /// Counterpart of txt_aol1_Leave for the high box. The high value goes to vol_check with
        /// the mode's limits, and on a tie low moves one raw step: up when it sits on the lower
        /// limit, otherwise down. Low is not range-checked here.
        /// </summary>
        private void txt_aoh1_Leave(object sender, EventArgs e)
        {
            short num_point;
            int val_min = 0;
            int val_max = 0;

            // Scale-limit modes. Example with limits 0..500: high 300 and low 300 give low 299.
            if (this.ao_m1 < 2)
            {
                num_point = 0x63;
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, this.sc_l, this.sc_h);
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                if (val_min == val_max)
                {
                    if (this.sc_l == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m1 < 3)
            {
                // Modes 2 and 6: the tie test compares low with -1000. Both 400 give low 399; both
                // -1000 give low -999.
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, -1000, 0x3e8);
                if (val_min == val_max)
                {
                    if (-1000 == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m1 < 4)
            {
                // Modes 3 and 7: the tie test compares low with 0. Both 700 give low 699.
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, 0, 0x3e8);
                if (val_min == val_max)
                {
                    if (val_min == 0)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m1 < 6)
            {
                num_point = 0x63;
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, this.sc_l, this.sc_h);
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                if (val_min == val_max)
                {
                    if (this.sc_l == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m1 < 7)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, -1000, 0x3e8);
                if (val_min == val_max)
                {
                    if (-1000 == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m1 < 8)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, 0, 0x3e8);
                if (val_min == val_max)
                {
                    if (val_min == 0)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else
            {
                // Modes 8 and above: limits 0..100 in whole steps. Both 60 give low 59.
                num_point = 0;
                val_min = parent_form.vol_change(this.txt_aol1.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh1.Text, num_point);
                parent_form.vol_check(ref val_max, 0, 100);
                if (val_min == val_max)
                {
                    if (val_min == 0)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            // Rewrites both channel 1 boxes from the adjusted raw numbers, then clears the prompt.
            this.txt_aol1.Text = parent_form.text_change((short) val_min, num_point);
            this.txt_aoh1.Text = parent_form.text_change((short) val_max, num_point);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Range prompt for channel 1's high box; same branches and texts as the low box prompt
        /// apart from the field name.
        /// </summary>
        private void txt_aoh1_Enter(object sender, EventArgs e)
        {
            if (this.ao_m1 < 2)
            {
                parent_form.Para_Rang_Label("Ao1_H (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m1 < 3)
            {
                parent_form.Para_Rang_Label("Ao1_H (-100.0 - 100.0 %)");
            }
            else if (this.ao_m1 < 4)
            {
                parent_form.Para_Rang_Label("Ao1_H (0.0 - 100.0 %)");
            }
            else if (this.ao_m1 < 6)
            {
                parent_form.Para_Rang_Label("Ao1_H (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m1 < 7)
            {
                parent_form.Para_Rang_Label("Ao1_H (-100.0 - 100.0 %)");
            }
            else if (this.ao_m1 < 8)
            {
                parent_form.Para_Rang_Label("Ao1_H (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao1_H (0 - 100 %)");
            }
        }

        /// <summary>
        /// Channel 2 counterpart of txt_aoh1_Leave, applying the same tie rule to ao_m2 and the
        /// channel 2 boxes.
        /// </summary>
        private void txt_aoh2_Leave(object sender, EventArgs e)
        {
            short num_point;
            int val_min = 0;
            int val_max = 0;

            // Scale-limit modes for channel 2; high is checked first, then low is parsed for the
            // tie test.
            if (this.ao_m2 < 2)
            {
                num_point = 0x63;
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, this.sc_l, this.sc_h);
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                if (val_min == val_max)
                {
                    if (this.sc_l == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m2 < 3)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, -1000, 0x3e8);
                if (val_min == val_max)
                {
                    if (-1000 == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m2 < 4)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, 0, 0x3e8);
                if (val_min == val_max)
                {
                    if (val_min == 0)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m2 < 6)
            {
                num_point = 0x63;
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, this.sc_l, this.sc_h);
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                if (val_min == val_max)
                {
                    if (this.sc_l == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m2 < 7)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, -1000, 0x3e8);
                if (val_min == val_max)
                {
                    if (-1000 == val_min)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else if (this.ao_m2 < 8)
            {
                num_point = 1;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, 0, 0x3e8);
                if (val_min == val_max)
                {
                    if (val_min == 0)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            else
            {
                num_point = 0;
                val_min = parent_form.vol_change(this.txt_aol2.Text, num_point);
                val_max = parent_form.vol_change(this.txt_aoh2.Text, num_point);
                parent_form.vol_check(ref val_max, 0, 100);
                if (val_min == val_max)
                {
                    if (val_min == 0)
                    {
                        val_min++;
                    }
                    else
                    {
                        val_min--;
                    }
                }
            }
            // Rewrites both channel 2 boxes, then clears the prompt.
            this.txt_aol2.Text = parent_form.text_change((short) val_min, num_point);
            this.txt_aoh2.Text = parent_form.text_change((short) val_max, num_point);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Range prompt for channel 2's high box, chosen by ao_m2 with the same texts as the
        /// channel 1 prompt.
        /// </summary>
        private void txt_aoh2_Enter(object sender, EventArgs e)
        {
            if (this.ao_m2 < 2)
            {
                parent_form.Para_Rang_Label("Ao2_H (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m2 < 3)
            {
                parent_form.Para_Rang_Label("Ao2_H (-100.0 - 100.0 %)");
            }
            else if (this.ao_m2 < 4)
            {
                parent_form.Para_Rang_Label("Ao2_H (0.0 - 100.0 %)");
            }
            else if (this.ao_m2 < 6)
            {
                parent_form.Para_Rang_Label("Ao2_H (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
            }
            else if (this.ao_m2 < 7)
            {
                parent_form.Para_Rang_Label("Ao2_H (-100.0 - 100.0 %)");
            }
            else if (this.ao_m2 < 8)
            {
                parent_form.Para_Rang_Label("Ao2_H (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao2_H (0 - 100 %)");
            }
        }
    }
}
