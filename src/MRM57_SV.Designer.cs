namespace priroza
{
    partial class MRM57_SV
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_SV));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_sv1 = new System.Windows.Forms.TextBox();
            this.txt_sv2 = new System.Windows.Forms.TextBox();
            this.txt_sv3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_svno = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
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
            // txt_sv1
            // 
            resources.ApplyResources(this.txt_sv1, "txt_sv1");
            this.txt_sv1.Name = "txt_sv1";
            this.txt_sv1.Enter += new System.EventHandler(this.txt_sv1_Enter);
            this.txt_sv1.Leave += new System.EventHandler(this.txt_sv1_Leave);
            // 
            // txt_sv2
            // 
            resources.ApplyResources(this.txt_sv2, "txt_sv2");
            this.txt_sv2.Name = "txt_sv2";
            this.txt_sv2.Enter += new System.EventHandler(this.txt_sv2_Enter);
            this.txt_sv2.Leave += new System.EventHandler(this.txt_sv2_Leave);
            // 
            // txt_sv3
            // 
            resources.ApplyResources(this.txt_sv3, "txt_sv3");
            this.txt_sv3.Name = "txt_sv3";
            this.txt_sv3.Enter += new System.EventHandler(this.txt_sv3_Enter);
            this.txt_sv3.Leave += new System.EventHandler(this.txt_sv3_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmb_svno
            // 
            this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_svno.FormattingEnabled = true;
            this.cmb_svno.Items.AddRange(new object[] {
            resources.GetString("cmb_svno.Items"),
            resources.GetString("cmb_svno.Items1"),
            resources.GetString("cmb_svno.Items2")});
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // MRM57_SV
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_svno);
            this.Controls.Add(this.txt_sv3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_sv2);
            this.Controls.Add(this.txt_sv1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_SV";
            this.Load += new System.EventHandler(this.SR80_SV_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_sv1;
        private System.Windows.Forms.TextBox txt_sv2;
        private System.Windows.Forms.TextBox txt_sv3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_svno;
        private System.Windows.Forms.Label label4;
    }
}
