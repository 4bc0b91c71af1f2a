/*
 * Edits ten numbered PID parameter sets for the selected machine, each with a first output and an
 * optional second output, held in the [set, output] arrays pp through sf. Reading fills those
 * arrays from blocks of device addresses, ViewPID shows the set picked in cmb_pidno, and each
 * field's Leave handler parses, clamps, reformats and stores the edited value into the slot for
 * pid_no. On OK the arrays are packed into w_data1 and w_data2 in the same eight-word order
 * Reading uses, and Writing sends them one word at a time. The second output is read, shown and
 * written only when bit 0 of the machine type's m_op_flg is set, and bit 0 of the word at address
 * 260 turns the form read-only.
 */
namespace priroza
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SR23_PID : BaseSetForm
    {
        /// <summary>
        /// Set by Reading when bit 0 of the word at address 260 is set; it disables both output
        /// groups on load and makes Writing skip every write.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// The PID set number being edited, 1 to 10; every handler uses pid_no - 1 as the first
        /// array index, so it must never be 0.
        /// </summary>
        private short pid_no = 1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grp_out1;
        private System.Windows.Forms.ComboBox cmb_sf1;
        private System.Windows.Forms.ComboBox cmb_pp1;
        private System.Windows.Forms.ComboBox cmb_ii1;
        private System.Windows.Forms.ComboBox cmb_dd1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_oh1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ol1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_mr1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_df1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grp_out2;
        private System.Windows.Forms.ComboBox cmb_sf2;
        private System.Windows.Forms.ComboBox cmb_pp2;
        private System.Windows.Forms.ComboBox cmb_ii2;
        private System.Windows.Forms.ComboBox cmb_dd2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_oh2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_ol2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_db;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_df2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cmb_pidno;
        private System.Windows.Forms.Label lbl_pidno;
        /// <summary>
        /// Each parameter array is [PID set 0..9, output 0..1]; column 0 is the first output and
        /// column 1 the second. In column 1, mr holds the db value entered in txt_db.
        /// </summary>
        private short[,] pp = new short[10, 2];
        private short[,] ii = new short[10, 2];
        private short[,] dd = new short[10, 2];
        private short[,] df = new short[10, 2];
        private short[,] mr = new short[10, 2];
        private short[,] sf = new short[10, 2];
        private short[,] ol = new short[10, 2];
        private short[,] oh = new short[10, 2];
        /// <summary>
        /// Write buffers filled by btn_ok_Click, one row per PID set, with columns in the order pp,
        /// ii, dd, mr, df, ol, oh, sf so that column j goes to the set's base address + j.
        /// </summary>
        private short[,] w_data1 = new short[10, 8];
        private short[,] w_data2 = new short[10, 8];
        /// <summary>
        /// Base address of each PID set's eight-word block, 8 apart: set 3 for output 1 starts at
        /// 0x410 and its sf word is at 0x417.
        /// </summary>
        public short[] out1_adr = new short[] { 0x400, 0x408, 0x410, 0x418, 0x420, 0x428, 0x430, 0x438, 0x440, 0x448 };
        public short[] out2_adr = new short[] { 0x460, 0x468, 0x470, 0x478, 0x480, 0x488, 0x490, 0x498, 0x4a0, 0x4a8 };

        public SR23_PID()
        {
            this.InitializeComponent();
        }

        public SR23_PID(Priroza fm) : base(fm)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shared Leave logic for the OFF-capable combos: a parsed value of 0 selects item 0 and
        /// shows "OFF" without any range check, so 0 always means OFF even where min is 1. Any
        /// other value is clamped to min..max by vol_check and shown again with dp decimals. The
        /// value is returned for the caller to store.
        /// </summary>
        private short cmb_Leave(ref System.Windows.Forms.ComboBox cmb, short min, short max, short dp = 0x63)
        {
            int num = 0;
            num = base.parent_form.vol_change(cmb.Text, dp);
            if (num == 0)
            {
                cmb.SelectedIndex = 0;
                cmb.Text = "OFF";
                return (short) num;
            }
            // Clearing the selection first keeps the typed number from being replaced by the OFF
            // item's text when Text is set below.
            cmb.SelectedIndex = -1;
            base.parent_form.vol_check(ref num, min, max);
            cmb.Text = base.parent_form.text_change((short) num, dp);
            return (short) num;
        }

        private void cmb_dd1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("d (Off, 1 - 3600 Sec)");
        }

        private void cmb_dd1_Leave(object sender, EventArgs e)
        {
            // Limits are in stored units with 0 decimals, so 0xe10 is 3600 seconds as shown in the
            // hint.
            this.dd[this.pid_no - 1, 0] = this.cmb_Leave(ref this.cmb_dd1, 1, 0xe10, 0);
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_dd2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("d 2 (Off, 1 - 3600 Sec)");
        }

        private void cmb_dd2_Leave(object sender, EventArgs e)
        {
            this.dd[this.pid_no - 1, 1] = this.cmb_Leave(ref this.cmb_dd2, 1, 0xe10, 0);
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_ii1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("i (Off, 1 - 6000 Sec)");
        }

        private void cmb_ii1_Leave(object sender, EventArgs e)
        {
            this.ii[this.pid_no - 1, 0] = this.cmb_Leave(ref this.cmb_ii1, 1, 0x1770, 0);
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_ii2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("i 2 (Off, 1 - 6000 Sec)");
        }

        private void cmb_ii2_Leave(object sender, EventArgs e)
        {
            this.ii[this.pid_no - 1, 1] = this.cmb_Leave(ref this.cmb_ii2, 1, 0x1770, 0);
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_pidno_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pid_no = (short) (this.cmb_pidno.SelectedIndex + 1);
            this.ViewPID(this.pid_no - 1);
        }

        private void cmb_pp1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("P (Off, 0.1 - 999.9 %)");
        }

        private void cmb_pp1_Leave(object sender, EventArgs e)
        {
            // With one decimal, limits 1 and 0x270f (9999) match the hint's 0.1 - 999.9 %. ViewPID
            // then runs again because P being OFF or not decides which of the other fields are
            // enabled.
            this.pp[this.pid_no - 1, 0] = this.cmb_Leave(ref this.cmb_pp1, 1, 0x270f, 1);
            this.ViewPID(this.pid_no - 1);
            // Focus moves to a field ViewPID has just enabled: dF when P is OFF, otherwise i.
            if (this.cmb_pp1.SelectedIndex == 0)
            {
                this.txt_df1.Focus();
            }
            else
            {
                this.cmb_ii1.Focus();
            }
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_pp2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("P 2 (Off, 0.1 - 999.9 %)");
        }

        private void cmb_pp2_Leave(object sender, EventArgs e)
        {
            // Same as output 1: the store, the ViewPID refresh and the focus choice all follow the
            // enable state set for P 2.
            this.pp[this.pid_no - 1, 1] = this.cmb_Leave(ref this.cmb_pp2, 1, 0x270f, 1);
            this.ViewPID(this.pid_no - 1);
            if (this.cmb_pp2.SelectedIndex == 0)
            {
                this.txt_df2.Focus();
            }
            else
            {
                this.cmb_ii2.Focus();
            }
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_sf1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("SF (Off, 0.01 - 1.00)");
        }

        private void cmb_sf1_Leave(object sender, EventArgs e)
        {
            // The lower limit is 0 here, but 0 never reaches vol_check because cmb_Leave returns
            // it first as OFF.
            this.sf[this.pid_no - 1, 0] = this.cmb_Leave(ref this.cmb_sf1, 0, 100, 2);
            base.parent_form.Para_Rang_Label("");
        }

        private void cmb_sf2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("SF 2 (Off, 0.01 - 1.00)");
        }

        private void cmb_sf2_Leave(object sender, EventArgs e)
        {
            this.sf[this.pid_no - 1, 1] = this.cmb_Leave(ref this.cmb_sf2, 0, 100, 2);
            base.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Packs all ten sets for the write, not only the shown one; w_data2 is filled only when
        /// the second-output option is present, and Writing checks the same bit before sending it.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            int index = 0;
            for (int i = 0; i < 10; i++)
            {
                this.w_data1[i, 0] = this.pp[i, index];
                this.w_data1[i, 1] = this.ii[i, index];
                this.w_data1[i, 2] = this.dd[i, index];
                this.w_data1[i, 3] = this.mr[i, index];
                this.w_data1[i, 4] = this.df[i, index];
                this.w_data1[i, 5] = this.ol[i, index];
                this.w_data1[i, 6] = this.oh[i, index];
                this.w_data1[i, 7] = this.sf[i, index];
                if ((base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_op_flg & 1L) == 1L)
                {
                    this.w_data2[i, 0] = this.pp[i, 1];
                    this.w_data2[i, 1] = this.ii[i, 1];
                    this.w_data2[i, 2] = this.dd[i, 1];
                    this.w_data2[i, 3] = this.mr[i, 1];
                    this.w_data2[i, 4] = this.df[i, 1];
                    this.w_data2[i, 5] = this.ol[i, 1];
                    this.w_data2[i, 6] = this.oh[i, 1];
                    this.w_data2[i, 7] = this.sf[i, 1];
                }
            }
            // Called after both buffers are filled, so the values sent are the ones in the arrays
            // at the moment OK is pressed.
            this.ComExec(1, true);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container, if one was created, before base
            // disposal.
            if (disposing && !(this.components == null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: wires each field's Enter handler, which shows its range hint, and its
        /// Leave handler, which validates the value. Each OFF-capable combo gets a single resource
        /// item at index 0, which ViewPID and cmb_Leave select to mean OFF.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(SR23_PID));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_pidno = new System.Windows.Forms.ComboBox();
            this.lbl_pidno = new System.Windows.Forms.Label();
            this.grp_out2 = new System.Windows.Forms.GroupBox();
            this.cmb_sf2 = new System.Windows.Forms.ComboBox();
            this.cmb_pp2 = new System.Windows.Forms.ComboBox();
            this.cmb_ii2 = new System.Windows.Forms.ComboBox();
            this.cmb_dd2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_oh2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_ol2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_db = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_df2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grp_out1 = new System.Windows.Forms.GroupBox();
            this.cmb_sf1 = new System.Windows.Forms.ComboBox();
            this.cmb_pp1 = new System.Windows.Forms.ComboBox();
            this.cmb_ii1 = new System.Windows.Forms.ComboBox();
            this.cmb_dd1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_oh1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ol1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_mr1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_df1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grp_out2.SuspendLayout();
            this.grp_out1.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            manager.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.cmb_pidno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pidno.FormattingEnabled = true;
            manager.ApplyResources(this.cmb_pidno, "cmb_pidno");
            this.cmb_pidno.Name = "cmb_pidno";
            this.cmb_pidno.SelectedIndexChanged += new System.EventHandler(this.cmb_pidno_SelectedIndexChanged);
            manager.ApplyResources(this.lbl_pidno, "lbl_pidno");
            this.lbl_pidno.Name = "lbl_pidno";
            this.grp_out2.Controls.Add(this.cmb_sf2);
            this.grp_out2.Controls.Add(this.cmb_pp2);
            this.grp_out2.Controls.Add(this.cmb_ii2);
            this.grp_out2.Controls.Add(this.cmb_dd2);
            this.grp_out2.Controls.Add(this.label9);
            this.grp_out2.Controls.Add(this.label10);
            this.grp_out2.Controls.Add(this.txt_oh2);
            this.grp_out2.Controls.Add(this.label11);
            this.grp_out2.Controls.Add(this.txt_ol2);
            this.grp_out2.Controls.Add(this.label12);
            this.grp_out2.Controls.Add(this.label13);
            this.grp_out2.Controls.Add(this.txt_db);
            this.grp_out2.Controls.Add(this.label14);
            this.grp_out2.Controls.Add(this.txt_df2);
            this.grp_out2.Controls.Add(this.label15);
            this.grp_out2.Controls.Add(this.label16);
            manager.ApplyResources(this.grp_out2, "grp_out2");
            this.grp_out2.Name = "grp_out2";
            this.grp_out2.TabStop = false;
            this.cmb_sf2.FormattingEnabled = true;
            this.cmb_sf2.Items.AddRange(new object[] { manager.GetString("cmb_sf2.Items") });
            manager.ApplyResources(this.cmb_sf2, "cmb_sf2");
            this.cmb_sf2.Name = "cmb_sf2";
            this.cmb_sf2.Enter += new System.EventHandler(this.cmb_sf2_Enter);
            this.cmb_sf2.Leave += new System.EventHandler(this.cmb_sf2_Leave);
            this.cmb_pp2.FormattingEnabled = true;
            this.cmb_pp2.Items.AddRange(new object[] { manager.GetString("cmb_pp2.Items") });
            manager.ApplyResources(this.cmb_pp2, "cmb_pp2");
            this.cmb_pp2.Name = "cmb_pp2";
            this.cmb_pp2.Enter += new System.EventHandler(this.cmb_pp2_Enter);
            this.cmb_pp2.Leave += new System.EventHandler(this.cmb_pp2_Leave);
            this.cmb_ii2.FormattingEnabled = true;
            this.cmb_ii2.Items.AddRange(new object[] { manager.GetString("cmb_ii2.Items") });
            manager.ApplyResources(this.cmb_ii2, "cmb_ii2");
            this.cmb_ii2.Name = "cmb_ii2";
            this.cmb_ii2.Enter += new System.EventHandler(this.cmb_ii2_Enter);
            this.cmb_ii2.Leave += new System.EventHandler(this.cmb_ii2_Leave);
            this.cmb_dd2.FormattingEnabled = true;
            this.cmb_dd2.Items.AddRange(new object[] { manager.GetString("cmb_dd2.Items") });
            manager.ApplyResources(this.cmb_dd2, "cmb_dd2");
            this.cmb_dd2.Name = "cmb_dd2";
            this.cmb_dd2.Enter += new System.EventHandler(this.cmb_dd2_Enter);
            this.cmb_dd2.Leave += new System.EventHandler(this.cmb_dd2_Leave);
            manager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            manager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            manager.ApplyResources(this.txt_oh2, "txt_oh2");
            this.txt_oh2.Name = "txt_oh2";
            this.txt_oh2.Enter += new System.EventHandler(this.txt_oh2_Enter);
            this.txt_oh2.Leave += new System.EventHandler(this.txt_oh2_Leave);
            manager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            manager.ApplyResources(this.txt_ol2, "txt_ol2");
            this.txt_ol2.Name = "txt_ol2";
            this.txt_ol2.Enter += new System.EventHandler(this.txt_ol2_Enter);
            this.txt_ol2.Leave += new System.EventHandler(this.txt_ol2_Leave);
            manager.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            manager.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            manager.ApplyResources(this.txt_db, "txt_db");
            this.txt_db.Name = "txt_db";
            this.txt_db.Enter += new System.EventHandler(this.txt_db_Enter);
            this.txt_db.Leave += new System.EventHandler(this.txt_db_Leave);
            manager.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            manager.ApplyResources(this.txt_df2, "txt_df2");
            this.txt_df2.Name = "txt_df2";
            this.txt_df2.Enter += new System.EventHandler(this.txt_df2_Enter);
            this.txt_df2.Leave += new System.EventHandler(this.txt_df2_Leave);
            manager.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            manager.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.grp_out1.Controls.Add(this.cmb_sf1);
            this.grp_out1.Controls.Add(this.cmb_pp1);
            this.grp_out1.Controls.Add(this.cmb_ii1);
            this.grp_out1.Controls.Add(this.cmb_dd1);
            this.grp_out1.Controls.Add(this.label1);
            this.grp_out1.Controls.Add(this.label2);
            this.grp_out1.Controls.Add(this.txt_oh1);
            this.grp_out1.Controls.Add(this.label3);
            this.grp_out1.Controls.Add(this.txt_ol1);
            this.grp_out1.Controls.Add(this.label4);
            this.grp_out1.Controls.Add(this.label5);
            this.grp_out1.Controls.Add(this.txt_mr1);
            this.grp_out1.Controls.Add(this.label6);
            this.grp_out1.Controls.Add(this.txt_df1);
            this.grp_out1.Controls.Add(this.label7);
            this.grp_out1.Controls.Add(this.label8);
            manager.ApplyResources(this.grp_out1, "grp_out1");
            this.grp_out1.Name = "grp_out1";
            this.grp_out1.TabStop = false;
            this.cmb_sf1.FormattingEnabled = true;
            this.cmb_sf1.Items.AddRange(new object[] { manager.GetString("cmb_sf1.Items") });
            manager.ApplyResources(this.cmb_sf1, "cmb_sf1");
            this.cmb_sf1.Name = "cmb_sf1";
            this.cmb_sf1.Enter += new System.EventHandler(this.cmb_sf1_Enter);
            this.cmb_sf1.Leave += new System.EventHandler(this.cmb_sf1_Leave);
            this.cmb_pp1.FormattingEnabled = true;
            this.cmb_pp1.Items.AddRange(new object[] { manager.GetString("cmb_pp1.Items") });
            manager.ApplyResources(this.cmb_pp1, "cmb_pp1");
            this.cmb_pp1.Name = "cmb_pp1";
            this.cmb_pp1.Enter += new System.EventHandler(this.cmb_pp1_Enter);
            this.cmb_pp1.Leave += new System.EventHandler(this.cmb_pp1_Leave);
            this.cmb_ii1.FormattingEnabled = true;
            this.cmb_ii1.Items.AddRange(new object[] { manager.GetString("cmb_ii1.Items") });
            manager.ApplyResources(this.cmb_ii1, "cmb_ii1");
            this.cmb_ii1.Name = "cmb_ii1";
            this.cmb_ii1.Enter += new System.EventHandler(this.cmb_ii1_Enter);
            this.cmb_ii1.Leave += new System.EventHandler(this.cmb_ii1_Leave);
            this.cmb_dd1.FormattingEnabled = true;
            this.cmb_dd1.Items.AddRange(new object[] { manager.GetString("cmb_dd1.Items") });
            manager.ApplyResources(this.cmb_dd1, "cmb_dd1");
            this.cmb_dd1.Name = "cmb_dd1";
            this.cmb_dd1.Enter += new System.EventHandler(this.cmb_dd1_Enter);
            this.cmb_dd1.Leave += new System.EventHandler(this.cmb_dd1_Leave);
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.txt_oh1, "txt_oh1");
            this.txt_oh1.Name = "txt_oh1";
            this.txt_oh1.Enter += new System.EventHandler(this.txt_oh1_Enter);
            this.txt_oh1.Leave += new System.EventHandler(this.txt_oh1_Leave);
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            manager.ApplyResources(this.txt_ol1, "txt_ol1");
            this.txt_ol1.Name = "txt_ol1";
            this.txt_ol1.Enter += new System.EventHandler(this.txt_ol1_Enter);
            this.txt_ol1.Leave += new System.EventHandler(this.txt_ol1_Leave);
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            manager.ApplyResources(this.txt_mr1, "txt_mr1");
            this.txt_mr1.Name = "txt_mr1";
            this.txt_mr1.Enter += new System.EventHandler(this.txt_mr1_Enter);
            this.txt_mr1.Leave += new System.EventHandler(this.txt_mr1_Leave);
            manager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            manager.ApplyResources(this.txt_df1, "txt_df1");
            this.txt_df1.Name = "txt_df1";
            this.txt_df1.Enter += new System.EventHandler(this.txt_df1_Enter);
            this.txt_df1.Leave += new System.EventHandler(this.txt_df1_Leave);
            manager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            manager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            manager.ApplyResources(this, "$this");
            base.CancelButton = this.btn_cancel;
            base.Controls.Add(this.cmb_pidno);
            base.Controls.Add(this.lbl_pidno);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.grp_out2);
            base.Controls.Add(this.grp_out1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SR23_PID";
            base.Load += new System.EventHandler(this.SR23_PID_Load);
            this.grp_out2.ResumeLayout(false);
            this.grp_out2.PerformLayout();
            this.grp_out1.ResumeLayout(false);
            this.grp_out1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Adds the items "1" to "10", so a SelectedIndex of n stands for PID set n + 1.
        /// </summary>
        public void make_pidno_cmb(ref ComboBox cmb)
        {
            for (int i = 1; i <= 10; i++)
            {
                cmb.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Order matters here: the combo must hold its items before SelectedIndex is set, and the
        /// groups are disabled last because ViewPID turns grp_out2 back on when the option is
        /// present.
        /// </summary>
        private void SR23_PID_Load(object sender, EventArgs e)
        {
            short index = 0;
            this.make_pidno_cmb(ref this.cmb_pidno);
            this.ComExec(0, true);
            index = (short) (this.pid_no - 1);
            // Setting the index also raises cmb_pidno_SelectedIndexChanged, which sets pid_no and
            // calls ViewPID; the explicit call below repeats it.
            this.cmb_pidno.SelectedIndex = index;
            this.Text = Properties.Resources.MSG_PID_SET;
            this.ViewPID(index);
            if (this.exe_flg)
            {
                this.grp_out1.Enabled = false;
                this.grp_out2.Enabled = false;
            }
        }

        /// <summary>
        /// Reads each set's eight-word block into column 0 and, with the second-output option,
        /// reads another block into column 1. A nonzero result from Read_data stops at once, so
        /// later sets keep their earlier values and exe_flg stays unchanged. When m_sub is 2,
        /// column 0 is also read from out2_adr.
        /// </summary>
        public override void Reading()
        {
            short[] num = new short[8];
            short[] numArray2 = this.out1_adr;
            if (base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_sub == 2)
            {
                numArray2 = this.out2_adr;
            }
            for (int i = 0; i < 10; i++)
            {
                if (this.Read_data(numArray2[i], ref num[0], 7, true, false, false, 1) != 0)
                {
                    return;
                }
                // The word order here, pp through sf, must match the columns btn_ok_Click packs
                // into w_data1 and w_data2.
                this.pp[i, 0] = num[0];
                this.ii[i, 0] = num[1];
                this.dd[i, 0] = num[2];
                this.mr[i, 0] = num[3];
                this.df[i, 0] = num[4];
                this.ol[i, 0] = num[5];
                this.oh[i, 0] = num[6];
                this.sf[i, 0] = num[7];
                if ((base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_op_flg & 1L) != 0L)
                {
                    if (this.Read_data(this.out2_adr[i], ref num[0], 7, true, false, false, 1) != 0)
                    {
                        return;
                    }
                    this.pp[i, 1] = num[0];
                    this.ii[i, 1] = num[1];
                    this.dd[i, 1] = num[2];
                    this.mr[i, 1] = num[3];
                    this.df[i, 1] = num[4];
                    this.ol[i, 1] = num[5];
                    this.oh[i, 1] = num[6];
                    this.sf[i, 1] = num[7];
                }
            }
            // Read last, so any earlier read failure leaves exe_flg false.
            if (this.Read_data(260, ref num[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            if ((num[0] & 1) != 0)
            {
                this.exe_flg = true;
            }
        }

        /// <summary>
        /// Sends each set's eight words to its base address + j, then the second-output block when
        /// the option bit is set. The first nonzero result from Write_data ends the write, and
        /// later addresses are left as they were. Nothing is written when exe_flg is set.
        /// </summary>
        public override void Writing()
        {
            short[] numArray = this.out1_adr;
            if (!this.exe_flg)
            {
                // The same m_sub test as Reading, so the buffer goes back to the block it was read
                // from.
                if (base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_sub == 2)
                {
                    numArray = this.out2_adr;
                }
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (this.Write_data((short) (numArray[i] + j), this.w_data1[i, j], true, false) != 0)
                        {
                            return;
                        }
                    }
                    if ((base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_op_flg & 1L) == 1L)
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            if (this.Write_data((short) (this.out2_adr[i] + k), this.w_data2[i, k], true, false) != 0)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void txt_db_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("db 2 (-19999 - 20000 Unit)");
        }

        /// <summary>
        /// The db value is stored in the mr column of output 2, which is where btn_ok_Click and
        /// ViewPID take it from.
        /// </summary>
        private void txt_db_Leave(object sender, EventArgs e)
        {
            int num = 0;
            num = base.parent_form.vol_change(this.txt_db.Text, 0x63);
            // The clamp is -19999..20000 (0x4e20), and unlike the OFF combos there is no OFF
            // value.
            base.parent_form.vol_check(ref num, -19999, 0x4e20);
            this.txt_db.Text = base.parent_form.text_change((short) num, 0x63);
            this.mr[this.pid_no - 1, 1] = (short) num;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_df1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("dF (1 - 9999 Unit)");
        }

        /// <summary>
        /// dF is clamped to 1..9999 (0x270f), so a blank or zero entry becomes 1, not OFF.
        /// </summary>
        private void txt_df1_Leave(object sender, EventArgs e)
        {
            int num = 0;
            num = base.parent_form.vol_change(this.txt_df1.Text, 0x63);
            base.parent_form.vol_check(ref num, 1, 0x270f);
            this.txt_df1.Text = base.parent_form.text_change((short) num, 0x63);
            this.df[this.pid_no - 1, 0] = (short) num;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_df2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("dF 2 (1 - 9999 Unit)");
        }

        private void txt_df2_Leave(object sender, EventArgs e)
        {
            int num = 0;
            num = base.parent_form.vol_change(this.txt_df2.Text, 0x63);
            base.parent_form.vol_check(ref num, 1, 0x270f);
            this.txt_df2.Text = base.parent_form.text_change((short) num, 0x63);
            this.df[this.pid_no - 1, 1] = (short) num;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_mr1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("mr (-50.0 - 50.0 %)");
        }

        /// <summary>
        /// One decimal: -500..500 is -50.0 to 50.0 %.
        /// </summary>
        private void txt_mr1_Leave(object sender, EventArgs e)
        {
            int num = 0;
            num = base.parent_form.vol_change(this.txt_mr1.Text, 1);
            base.parent_form.vol_check(ref num, -500, 500);
            this.txt_mr1.Text = base.parent_form.text_change((short) num, 1);
            this.mr[this.pid_no - 1, 0] = (short) num;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_oh1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("o_H (o_L+0.1 - 100.0 %)");
        }

        /// <summary>
        /// The lower limit comes from the text now in the o_L box plus one tenth, which keeps o_H
        /// above o_L. With o_L at 20.0 (200), an entry of 15.0 is clamped to at least 201.
        /// </summary>
        private void txt_oh1_Leave(object sender, EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            num = base.parent_form.vol_change(this.txt_oh1.Text, 1);
            num2 = base.parent_form.vol_change(this.txt_ol1.Text, 1);
            base.parent_form.vol_check(ref num, (short) (num2 + 1), (short) 0x3e8);
            this.txt_oh1.Text = base.parent_form.text_change((short) num, 1);
            this.oh[this.pid_no - 1, 0] = (short) num;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_oh2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("o_H2 (o_L2+0.1 - 100.0 %)");
        }

        private void txt_oh2_Leave(object sender, EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            num = base.parent_form.vol_change(this.txt_oh2.Text, 1);
            num2 = base.parent_form.vol_change(this.txt_ol2.Text, 1);
            base.parent_form.vol_check(ref num, (short) (num2 + 1), (short) 0x3e8);
            this.txt_oh2.Text = base.parent_form.text_change((short) num, 1);
            this.oh[this.pid_no - 1, 1] = (short) num;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_ol1_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("o_L (0.0 - 99.9 %)");
        }

        /// <summary>
        /// After o_L is clamped to 0..999, o_H is raised to o_L + 1 whenever it would no longer
        /// exceed o_L. With o_L at 50.0 (500) and o_H at 40.0 (400), o_H becomes 501, shown as
        /// 50.1. o_H is written back to the array either way.
        /// </summary>
        private void txt_ol1_Leave(object sender, EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            num = base.parent_form.vol_change(this.txt_ol1.Text, 1);
            base.parent_form.vol_check(ref num, 0, 0x3e7);
            this.txt_ol1.Text = base.parent_form.text_change((short) num, 1);
            this.ol[this.pid_no - 1, 0] = (short) num;
            num2 = base.parent_form.vol_change(this.txt_oh1.Text, 1);
            if (num >= num2)
            {
                num2 = num + 1;
            }
            this.txt_oh1.Text = base.parent_form.text_change((short) num2, 1);
            this.oh[this.pid_no - 1, 0] = (short) num2;
            base.parent_form.Para_Rang_Label("");
        }

        private void txt_ol2_Enter(object sender, EventArgs e)
        {
            base.parent_form.Para_Rang_Label("o_L2 (0.0 - 99.9 %)");
        }

        /// <summary>
        /// Same rule for output 2: o_H2 is lifted to o_L2 + 0.1 whenever it is not already above
        /// o_L2.
        /// </summary>
        private void txt_ol2_Leave(object sender, EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            num = base.parent_form.vol_change(this.txt_ol2.Text, 1);
            base.parent_form.vol_check(ref num, 0, 0x3e7);
            this.txt_ol2.Text = base.parent_form.text_change((short) num, 1);
            this.ol[this.pid_no - 1, 1] = (short) num;
            num2 = base.parent_form.vol_change(this.txt_oh2.Text, 1);
            if (num >= num2)
            {
                num2 = num + 1;
            }
            this.txt_oh2.Text = base.parent_form.text_change((short) num2, 1);
            this.oh[this.pid_no - 1, 1] = (short) num2;
            base.parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Shows set p_inx (0-based) in both groups and sets which fields accept input. When P is 0
        /// (OFF), only dF is enabled and i, d, SF and mr are disabled; otherwise the reverse. The
        /// second group is filled only when the option bit is set and is otherwise disabled. Its
        /// values are left untouched in that case.
        /// </summary>
        private void ViewPID(int p_inx)
        {
            this.txt_df1.Text = base.parent_form.text_change(this.df[p_inx, 0], 0x63);
            this.txt_mr1.Text = base.parent_form.text_change(this.mr[p_inx, 0], 1);
            this.txt_ol1.Text = base.parent_form.text_change(this.ol[p_inx, 0], 1);
            this.txt_oh1.Text = base.parent_form.text_change(this.oh[p_inx, 0], 1);
            if (this.pp[p_inx, 0] == 0)
            {
                this.cmb_pp1.SelectedIndex = 0;
                this.txt_df1.Enabled = true;
                this.cmb_ii1.Enabled = false;
                this.cmb_dd1.Enabled = false;
                this.cmb_sf1.Enabled = false;
                this.txt_mr1.Enabled = false;
            }
            else
            {
                this.cmb_pp1.SelectedIndex = -1;
                // Selection is cleared before Text is set so the number shows instead of the OFF
                // item; the same pattern applies to each combo below.
                this.cmb_pp1.Text = base.parent_form.text_change(this.pp[p_inx, 0], 1);
                this.txt_df1.Enabled = false;
                this.cmb_ii1.Enabled = true;
                this.cmb_dd1.Enabled = true;
                this.cmb_sf1.Enabled = true;
                this.txt_mr1.Enabled = true;
            }
            if (this.ii[p_inx, 0] == 0)
            {
                this.cmb_ii1.SelectedIndex = 0;
            }
            else
            {
                this.cmb_ii1.SelectedIndex = -1;
                this.cmb_ii1.Text = base.parent_form.text_change(this.ii[p_inx, 0], 0);
            }
            if (this.dd[p_inx, 0] == 0)
            {
                this.cmb_dd1.SelectedIndex = 0;
            }
            else
            {
                this.cmb_dd1.SelectedIndex = -1;
                this.cmb_dd1.Text = base.parent_form.text_change(this.dd[p_inx, 0], 0);
            }
            if (this.sf[p_inx, 0] == 0)
            {
                this.cmb_sf1.SelectedIndex = 0;
            }
            else
            {
                this.cmb_sf1.SelectedIndex = -1;
                this.cmb_sf1.Text = base.parent_form.text_change(this.sf[p_inx, 0], 2);
            }
            if ((base.parent_form.m_machine_type[base.parent_form.m_sel_index].m_op_flg & 1L) == 1L)
            {
                this.grp_out2.Enabled = true;
                this.txt_df2.Text = base.parent_form.text_change(this.df[p_inx, 1], 0x63);
                // txt_db shows column 1 of mr, using the same format as its Leave handler.
                this.txt_db.Text = base.parent_form.text_change(this.mr[p_inx, 1], 0x63);
                this.txt_ol2.Text = base.parent_form.text_change(this.ol[p_inx, 1], 1);
                this.txt_oh2.Text = base.parent_form.text_change(this.oh[p_inx, 1], 1);
                if (this.pp[p_inx, 1] == 0)
                {
                    this.cmb_pp2.SelectedIndex = 0;
                    this.txt_df2.Enabled = true;
                    this.cmb_ii2.Enabled = false;
                    this.cmb_dd2.Enabled = false;
                    this.cmb_sf2.Enabled = false;
                    this.txt_db.Enabled = false;
                }
                else
                {
                    this.cmb_pp2.SelectedIndex = -1;
                    this.cmb_pp2.Text = base.parent_form.text_change(this.pp[p_inx, 1], 1);
                    this.txt_df2.Enabled = false;
                    this.cmb_ii2.Enabled = true;
                    this.cmb_dd2.Enabled = true;
                    this.cmb_sf2.Enabled = true;
                    this.txt_db.Enabled = true;
                }
                if (this.ii[p_inx, 1] == 0)
                {
                    this.cmb_ii2.SelectedIndex = 0;
                }
                else
                {
                    this.cmb_ii2.SelectedIndex = -1;
                    this.cmb_ii2.Text = base.parent_form.text_change(this.ii[p_inx, 1], 0);
                }
                if (this.dd[p_inx, 1] == 0)
                {
                    this.cmb_dd2.SelectedIndex = 0;
                }
                else
                {
                    this.cmb_dd2.SelectedIndex = -1;
                    this.cmb_dd2.Text = base.parent_form.text_change(this.dd[p_inx, 1], 0);
                }
                if (this.sf[p_inx, 1] == 0)
                {
                    this.cmb_sf2.SelectedIndex = 0;
                }
                else
                {
                    this.cmb_sf2.SelectedIndex = -1;
                    this.cmb_sf2.Text = base.parent_form.text_change(this.sf[p_inx, 1], 2);
                }
            }
            else
            {
                this.grp_out2.Enabled = false;
            }
        }
    }
}
