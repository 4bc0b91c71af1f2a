/*
 * A dialog for two set values. It reads the values from 0x0300, their allowed range from 0x030A
 * and a run flag from 0x0104. It shows the values in two text boxes and passes each edited entry
 * through vol_check against that range when its box loses focus. On OK it stores both values and
 * calls ComExec(1, true). Writing sends them back only when the run flag was clear, and while the
 * flag is set the boxes are disabled.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// SV1 and SV2 of an SR80, checked against the SV limits read from the controller.
    /// </summary>
    public class SR80_SV : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
        private Label label1;
        private Label label2;
        private TextBox txt_sv1;
        private TextBox txt_sv2;

        /// <summary>
        /// Index 0 is SV1 and index 1 is SV2. Reading fills the array through a ref to its first
        /// element, and Writing sends each element as its own single write.
        /// </summary>
        private short[] sv_vol = new short[2];     // SV1,SV2 (0300h-0301h)
        /// <summary>
        /// These bounds are used by txt_sv_Leave to check entries and by the Enter handlers to
        /// build the hint text. Both stay 0 if the range read fails.
        /// </summary>
        private short svl, svh;                    // SV_L,SV_H (030Ah-030Bh)
        /// <summary>
        /// The flag is only ever set to true here, so once set it blocks Writing and keeps the
        /// boxes disabled for the life of the form.
        /// </summary>
        private bool exe_flg;

        public SR80_SV()
        {
            InitializeComponent();
        }

        public SR80_SV(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] dat = new short[2];

            // Each read returns early on a nonzero result. A failure therefore leaves every later
            // field at its previous value, for example exe_flg stays false.
            if (Read_data(0x0300, ref sv_vol[0], 1, true, false, false, 1) != 0) return;
            //レンジ読み込み
            if (Read_data(0x030A, ref dat[0], 1, true, false, false, 1) != 0) return;
            // The second word of the same read becomes the upper bound.
            svl = dat[0];
            svh = dat[1];
            //実行フラグ
            if (Read_data(0x0104, ref dat[0], 0, true, false, false, 1) != 0) return;
            // Only bit 0 counts, so a word of 0x0002 leaves exe_flg false.
            if ((dat[0] & 0x1) != 0) exe_flg = true;
        }

        public override void Writing()
        {
            if (!exe_flg)
            {
                // SV2 is written only if the SV1 write returned 0.
                if (Write_data(0x0300, sv_vol[0], true, false) != 0) return;
                Write_data(0x0301, sv_vol[1], true, false);
            }
        }

        private void SR80_SV_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            txt_sv1.Text = parent_form.text_change(sv_vol[0], 99);
            txt_sv2.Text = parent_form.text_change(sv_vol[1], 99);
            if (exe_flg)
            {
                txt_sv1.Enabled = false;
                txt_sv2.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Both boxes are parsed back into sv_vol before ComExec(1, true), so the values it
            // sends are the ones on screen.
            sv_vol[0] = (short)parent_form.vol_change(txt_sv1.Text, 99);
            sv_vol[1] = (short)parent_form.vol_change(txt_sv2.Text, 99);
            ComExec(1, true);
        }

        private void txt_sv_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            int vol = parent_form.vol_change(txt.Text, 99);
            // vol is passed by ref, and the box is rewritten from whatever vol_check leaves in it.
            parent_form.vol_check(ref vol, svl, svh);      // レンジチェック
            txt.Text = parent_form.text_change((short)vol, 99);
            // This clears the range hint that the Enter handler put up.
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            // With svl 0 and svh 400 this shows "SV1 (0 - 400 Unit)".
            parent_form.Para_Rang_Label("SV1 (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV2 (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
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
            this.txt_sv1 = new TextBox();
            this.txt_sv2 = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "SV1";
            this.label1.Name = "label1";
            // 
            // txt_sv1
            // 
            this.txt_sv1.Location = new System.Drawing.Point(120, 15);
            this.txt_sv1.Size = new System.Drawing.Size(100, 20);
            this.txt_sv1.Name = "txt_sv1";
            this.txt_sv1.Enter += new EventHandler(this.txt_sv1_Enter);
            this.txt_sv1.Leave += new EventHandler(this.txt_sv_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "SV2";
            this.label2.Name = "label2";
            // 
            // txt_sv2
            // 
            this.txt_sv2.Location = new System.Drawing.Point(120, 47);
            this.txt_sv2.Size = new System.Drawing.Size(100, 20);
            this.txt_sv2.Name = "txt_sv2";
            this.txt_sv2.Enter += new EventHandler(this.txt_sv2_Enter);
            this.txt_sv2.Leave += new EventHandler(this.txt_sv_Leave);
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
            // SR80_SV
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(234, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_sv1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_sv2);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SR80_SV";
            this.Text = "SR80 SV setting";
            this.Load += new EventHandler(this.SR80_SV_Load);
            this.ResumeLayout(false);
        }
    }
}
