/*
 * Reads the two DI function words of an SR80 and the status word at 0104h, shows each DI word as
 * the selected value of a list built by make_SR80di_cmb, and writes the chosen values back. Load
 * calls ComExec with 0 before filling the lists from di_md, and OK copies the list values into
 * di_md before calling ComExec with 1. Bit 0 of the status word sets exe_flg, which disables both
 * lists and makes Writing return without sending anything.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Function of DI1 and DI2 of an SR80 (0580h-0581h), chosen from make_SR80di_cmb. Nothing is
    /// written while the controller is running.
    /// </summary>
    public class SR80_DI : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
        private Label label1;
        private Label label2;
        private ComboBox cmb_di1;
        private ComboBox cmb_di2;

        /// <summary>
        /// Raw DI words, index 0 for 0580h and index 1 for 0581h, shared by Reading, Writing and
        /// the two lists.
        /// </summary>
        private short[] di_md = new short[2];
        /// <summary>
        /// Set only by Reading and never cleared within one form.
        /// </summary>
        private bool exe_flg;

        public SR80_DI()
        {
            InitializeComponent();
        }

        public SR80_DI(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short data = 0;

            // DI1,DI2 (0580h-0581h)
            if (Read_data(0x0580, ref di_md[0], 1, true, false, false, 1) != 0) return;
            //実行フラグ
            if (Read_data(0x0104, ref data, 0, true, false, false, 1) != 0) return;
            if ((data & 0x0001) != 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (exe_flg) return;

            // A failed write of DI1 skips DI2, so DI2 is written only after DI1 succeeded.
            if (Write_data(0x0580, di_md[0], true, false) != 0) return;
            Write_data(0x0581, di_md[1], true, false);
        }

        private void SR80_DI_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            parent_form.make_SR80di_cmb(ref cmb_di1);
            parent_form.make_SR80di_cmb(ref cmb_di2);
            cmb_di1.SelectedValue = di_md[0];
            cmb_di2.SelectedValue = di_md[1];
            if (exe_flg)
            {
                cmb_di1.Enabled = false;
                cmb_di2.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            di_md[0] = (short)cmb_di1.SelectedValue;
            di_md[1] = (short)cmb_di2.SelectedValue;
            ComExec(1, true);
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
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmb_di1 = new ComboBox();
            this.cmb_di2 = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "DI1 function";
            this.label1.Name = "label1";
            // 
            // cmb_di1
            // 
            this.cmb_di1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_di1.Location = new System.Drawing.Point(120, 15);
            this.cmb_di1.Size = new System.Drawing.Size(100, 20);
            this.cmb_di1.Name = "cmb_di1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "DI2 function";
            this.label2.Name = "label2";
            // 
            // cmb_di2
            // 
            this.cmb_di2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_di2.Location = new System.Drawing.Point(120, 47);
            this.cmb_di2.Size = new System.Drawing.Size(100, 20);
            this.cmb_di2.Name = "cmb_di2";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(64, 90);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(145, 90);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // SR80_DI
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(234, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_di1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_di2);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SR80_DI";
            this.Text = "SR80 DI setting";
            this.Load += new EventHandler(this.SR80_DI_Load);
            this.ResumeLayout(false);
        }
    }
}
