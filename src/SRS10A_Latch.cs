/*
 * Shows and sets three on/off latch options, kept as bits 0–2 of one device word. On load,
 * ComExec(0) reads register 0x010D and splits its low three bits into ev_lch. The machine's option
 * bits, together with those values, decide which combo boxes are enabled. OK packs the three combo
 * indices back into ev_lch[0], and ComExec(1) writes that word to 0x0198 without an error box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    public class SRS10A_Latch : BaseSetForm
    {
        /// <summary>
        /// After Reading, each element holds one bit as 0 or 1. After OK, element 0 holds the
        /// packed word that Writing sends.
        /// </summary>
        private short[] ev_lch = new short[3];
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private Label label1;
        private Label label2;
        private ComboBox cmb_lch1;
        private ComboBox cmb_lch2;
        private Label label3;
        private ComboBox cmb_lch3;

        public SRS10A_Latch():base()
        {
            InitializeComponent();
        }

        public SRS10A_Latch(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short data = 0;

            if (this.Read_data(0x010D, ref data, 0, true, false, false, 1) != 0)
            {
                return;
            }

            // Each bit is shifted down to 0 or 1. For example, data 0x0006 gives 0, 1, 1.
            ev_lch[0] = (short)(data & 0x0001);
            ev_lch[1] = (short)((data & 0x0002) >> 1);
            ev_lch[2] = (short)((data & 0x0004) >> 2);
        }

        public override void Writing()
        {
            // Only element 0 is sent, because btn_ok_Click has already merged all three bits into
            // it.
            this.Write_data(0x0198, ev_lch[0], false);
        }

        private void SD16A_AL_Load(object sender, EventArgs e)
        {
            // Reads before the combos are set, so the ev_lch values checked below are fresh.
            ComExec(0);
            this.cmb_lch1.SelectedIndex = 0;
            this.cmb_lch2.SelectedIndex = 0;

            // Option bit 0x200000 governs the first two latches. When it is set, a latch whose
            // read bit is 0 has its combo disabled; when it is clear, both combos and their labels
            // are disabled.
            if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg & 0x200000u) == 0x200000u)
            {
                if (ev_lch[0] == 0)
                    cmb_lch1.Enabled = false;

                if (ev_lch[1] == 0)
                    cmb_lch2.Enabled = false;
            }
            else {
                label1.Enabled = false;
                label2.Enabled = false;

                cmb_lch1.Enabled = false;
                cmb_lch2.Enabled = false;
            }

            this.cmb_lch3.SelectedIndex = 0;

            // Option bit 0x2000000 governs the third latch in the same way.
            if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg & 0x2000000u) == 0x2000000u)
            {
                if (ev_lch[2] == 0)
                    cmb_lch3.Enabled = false;
            }
            else
            {
                label3.Enabled = false;
                cmb_lch3.Enabled = false;
            }
            return;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Packs the indices as bit 0, bit 1 and bit 2. For example, indices 1, 0 and 1 give
            // 0x0005; a disabled combo stays at index 0 and adds nothing.
            ev_lch[0] = (short)(this.cmb_lch1.SelectedIndex);
            ev_lch[1] = (short)(this.cmb_lch2.SelectedIndex);
            ev_lch[1] = (short)(ev_lch[1] << 1);
            ev_lch[0] |= ev_lch[1];

            ev_lch[2] = (short)(this.cmb_lch3.SelectedIndex);
            ev_lch[2] = (short)(ev_lch[2] << 2);
            ev_lch[0] |= ev_lch[2];

            ComExec(1);
            return;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Latch));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_lch3 = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_lch1 = new System.Windows.Forms.ComboBox();
            this.cmb_lch2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_lch3
            // 
            resources.ApplyResources(this.cmb_lch3, "cmb_lch3");
            this.cmb_lch3.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch3.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch3.AutoCompleteCustomSource1")});
            this.cmb_lch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch3.FormattingEnabled = true;
            this.cmb_lch3.Items.AddRange(new object[] {
            resources.GetString("cmb_lch3.Items"),
            resources.GetString("cmb_lch3.Items1")});
            this.cmb_lch3.Name = "cmb_lch3";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_lch1
            // 
            resources.ApplyResources(this.cmb_lch1, "cmb_lch1");
            this.cmb_lch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch1.FormattingEnabled = true;
            this.cmb_lch1.Items.AddRange(new object[] {
            resources.GetString("cmb_lch1.Items"),
            resources.GetString("cmb_lch1.Items1")});
            this.cmb_lch1.Name = "cmb_lch1";
            // 
            // cmb_lch2
            // 
            resources.ApplyResources(this.cmb_lch2, "cmb_lch2");
            this.cmb_lch2.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch2.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch2.AutoCompleteCustomSource1")});
            this.cmb_lch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch2.FormattingEnabled = true;
            this.cmb_lch2.Items.AddRange(new object[] {
            resources.GetString("cmb_lch2.Items"),
            resources.GetString("cmb_lch2.Items1")});
            this.cmb_lch2.Name = "cmb_lch2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // SRS10A_Latch
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_lch3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_lch2);
            this.Controls.Add(this.cmb_lch1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Latch";
            this.Load += new System.EventHandler(this.SD16A_AL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
