namespace priroza
{
    partial class FP33_SV
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_SV));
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
            this.txt_sv6 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_sv5 = new System.Windows.Forms.TextBox();
            this.txt_sv4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_sv9 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_sv8 = new System.Windows.Forms.TextBox();
            this.txt_sv7 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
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
            resources.GetString("cmb_svno.Items2"),
            resources.GetString("cmb_svno.Items3"),
            resources.GetString("cmb_svno.Items4"),
            resources.GetString("cmb_svno.Items5"),
            resources.GetString("cmb_svno.Items6"),
            resources.GetString("cmb_svno.Items7"),
            resources.GetString("cmb_svno.Items8")});
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_sv6
            // 
            resources.ApplyResources(this.txt_sv6, "txt_sv6");
            this.txt_sv6.Name = "txt_sv6";
            this.txt_sv6.Enter += new System.EventHandler(this.txt_sv6_Enter);
            this.txt_sv6.Leave += new System.EventHandler(this.txt_sv6_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_sv5
            // 
            resources.ApplyResources(this.txt_sv5, "txt_sv5");
            this.txt_sv5.Name = "txt_sv5";
            this.txt_sv5.Enter += new System.EventHandler(this.txt_sv5_Enter);
            this.txt_sv5.Leave += new System.EventHandler(this.txt_sv5_Leave);
            // 
            // txt_sv4
            // 
            resources.ApplyResources(this.txt_sv4, "txt_sv4");
            this.txt_sv4.Name = "txt_sv4";
            this.txt_sv4.Enter += new System.EventHandler(this.txt_sv4_Enter);
            this.txt_sv4.Leave += new System.EventHandler(this.txt_sv4_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txt_sv9
            // 
            resources.ApplyResources(this.txt_sv9, "txt_sv9");
            this.txt_sv9.Name = "txt_sv9";
            this.txt_sv9.Enter += new System.EventHandler(this.txt_sv9_Enter);
            this.txt_sv9.Leave += new System.EventHandler(this.txt_sv9_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txt_sv8
            // 
            resources.ApplyResources(this.txt_sv8, "txt_sv8");
            this.txt_sv8.Name = "txt_sv8";
            this.txt_sv8.Enter += new System.EventHandler(this.txt_sv8_Enter);
            this.txt_sv8.Leave += new System.EventHandler(this.txt_sv8_Leave);
            // 
            // txt_sv7
            // 
            resources.ApplyResources(this.txt_sv7, "txt_sv7");
            this.txt_sv7.Name = "txt_sv7";
            this.txt_sv7.Enter += new System.EventHandler(this.txt_sv7_Enter);
            this.txt_sv7.Leave += new System.EventHandler(this.txt_sv7_Leave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // FP33_SV
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txt_sv9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_sv8);
            this.Controls.Add(this.txt_sv7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_sv6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_sv5);
            this.Controls.Add(this.txt_sv4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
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
            this.Name = "FP33_SV";
            this.Load += new System.EventHandler(this.FP33_SV_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.TextBox txt_sv6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_sv5;
        private System.Windows.Forms.TextBox txt_sv4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_sv9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_sv8;
        private System.Windows.Forms.TextBox txt_sv7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
    }
}
