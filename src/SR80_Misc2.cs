/*
 * Reads four SV ramp words and the status word at 0104h from an SR80, shows ramp up and ramp down
 * as text and the time unit and rate as list positions, and writes the four words back in register
 * order. Load calls ComExec with 0 before filling the controls from the fields, and OK converts
 * the controls back into the fields before calling ComExec with 1. Bit 0 of the status word sets
 * exe_flg, which disables every input and makes Writing return before any write.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// SV ramp of an SR80 (030Ch-030Fh): ramp up, ramp down, time unit and rate. Nothing is
    /// written while the controller is running.
    /// </summary>
    public class SR80_Misc2 : BaseSetForm
    {
        /// <summary>
        /// Passed unchanged to both text_change and vol_change, so the text shown and the text
        /// parsed use the same conversion.
        /// </summary>
        const short F_ALL = 99;

        private System.ComponentModel.IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txt_rup;
        private TextBox txt_rdw;
        private ComboBox cmb_runt;
        private ComboBox cmb_rrte;

        short rmp_up;
        short rmp_dw;
        short rmp_unt;
        short rmp_rte;
        bool exe_flg = false;

        public SR80_Misc2()
        {
            InitializeComponent();
        }

        public SR80_Misc2(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] rd_code = new short[4];

            //RAMP_UP/DW/UNIT/RATE (030C-030Fh)
            if (Read_data(0x030C, ref rd_code[0], 3, true, false, false, 1) != 0) return;
            // rd_code[0] is reused for the status word below, so the ramp values must be copied
            // out before that read.
            rmp_up = rd_code[0];
            rmp_dw = rd_code[1];
            rmp_unt = rd_code[2];
            rmp_rte = rd_code[3];
            //STS2 (0104h)
            if (Read_data(0x0104, ref rd_code[0], 0, true, false, false, 1) != 0) return;
            if ((rd_code[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (exe_flg) return;

            // Writes stop at the first nonzero result, so later registers keep their controller
            // values after a failure.
            if (Write_data(0x030C, rmp_up, true, false) != 0) return;
            if (Write_data(0x030D, rmp_dw, true, false) != 0) return;
            if (Write_data(0x030E, rmp_unt, true, false) != 0) return;
            Write_data(0x030F, rmp_rte, true, false);
        }

        private void SR80_Misc2_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            txt_rup.Text = parent_form.text_change(rmp_up, F_ALL);
            txt_rdw.Text = parent_form.text_change(rmp_dw, F_ALL);
            // The unit and rate words are the list indexes.
            cmb_runt.SelectedIndex = rmp_unt;
            cmb_rrte.SelectedIndex = rmp_rte;
            if (exe_flg)
            {
                txt_rup.Enabled = false;
                txt_rdw.Enabled = false;
                cmb_runt.Enabled = false;
                cmb_rrte.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            rmp_up = (short)parent_form.vol_change(txt_rup.Text, F_ALL);
            rmp_dw = (short)parent_form.vol_change(txt_rdw.Text, F_ALL);
            rmp_unt = (short)cmb_runt.SelectedIndex;
            rmp_rte = (short)cmb_rrte.SelectedIndex;
            ComExec(1, true);
        }

        /// <summary>
        /// Shared Leave handler of both ramp boxes: it parses the text, passes the value to
        /// vol_check with 0 and 10000, the range the Enter handlers show, rewrites the box in
        /// formatted form and clears the hint label.
        /// </summary>
        private void txt_rmp_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            int val = parent_form.vol_change(txt.Text, F_ALL);
            parent_form.vol_check(ref val, 0, 10000);
            txt.Text = parent_form.text_change((short)val, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_rup_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RAMP_UP (0 - 10000 Unit)");
        }

        private void txt_rdw_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RAMP_DW (0 - 10000 Unit)");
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
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt_rup = new TextBox();
            this.txt_rdw = new TextBox();
            this.cmb_runt = new ComboBox();
            this.cmb_rrte = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Ramp up";
            this.label1.Name = "label1";
            // 
            // txt_rup
            // 
            this.txt_rup.Location = new System.Drawing.Point(130, 15);
            this.txt_rup.Size = new System.Drawing.Size(100, 20);
            this.txt_rup.Name = "txt_rup";
            this.txt_rup.Enter += new EventHandler(this.txt_rup_Enter);
            this.txt_rup.Leave += new EventHandler(this.txt_rmp_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "Ramp down";
            this.label2.Name = "label2";
            // 
            // txt_rdw
            // 
            this.txt_rdw.Location = new System.Drawing.Point(130, 45);
            this.txt_rdw.Size = new System.Drawing.Size(100, 20);
            this.txt_rdw.Name = "txt_rdw";
            this.txt_rdw.Enter += new EventHandler(this.txt_rdw_Enter);
            this.txt_rdw.Leave += new EventHandler(this.txt_rmp_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Ramp time unit";
            this.label3.Name = "label3";
            // 
            // cmb_runt
            // 
            this.cmb_runt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_runt.Items.AddRange(new object[] { "/Sec", "/Min" });
            this.cmb_runt.Location = new System.Drawing.Point(130, 75);
            this.cmb_runt.Size = new System.Drawing.Size(100, 20);
            this.cmb_runt.Name = "cmb_runt";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Ramp rate";
            this.label4.Name = "label4";
            // 
            // cmb_rrte
            // 
            this.cmb_rrte.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_rrte.Items.AddRange(new object[] { "x1", "x0.1" });
            this.cmb_rrte.Location = new System.Drawing.Point(130, 105);
            this.cmb_rrte.Size = new System.Drawing.Size(100, 20);
            this.cmb_rrte.Name = "cmb_rrte";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(74, 145);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(155, 145);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // SR80_Misc2
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(244, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_rup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_rdw);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_runt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_rrte);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SR80_Misc2";
            this.Text = "SR80 SV ramp setting";
            this.Load += new EventHandler(this.SR80_Misc2_Load);
            this.ResumeLayout(false);
        }
    }
}
