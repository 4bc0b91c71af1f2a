namespace priroza
{
    partial class SRP30_Misc
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRP30_Misc));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmb_sukima = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_ev = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_b2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_bs2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_b1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_bs1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_fix = new System.Windows.Forms.ComboBox();
            this.txt_esig = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmb_sukima);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmb_ev);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cmb_sukima
            // 
            this.cmb_sukima.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sukima.FormattingEnabled = true;
            this.cmb_sukima.Items.AddRange(new object[] {
            resources.GetString("cmb_sukima.Items"),
            resources.GetString("cmb_sukima.Items1"),
            resources.GetString("cmb_sukima.Items2")});
            resources.ApplyResources(this.cmb_sukima, "cmb_sukima");
            this.cmb_sukima.Name = "cmb_sukima";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_ev
            // 
            this.cmb_ev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ev.FormattingEnabled = true;
            this.cmb_ev.Items.AddRange(new object[] {
            resources.GetString("cmb_ev.Items"),
            resources.GetString("cmb_ev.Items1")});
            resources.ApplyResources(this.cmb_ev, "cmb_ev");
            this.cmb_ev.Name = "cmb_ev";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_b2
            // 
            this.cmb_b2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_b2.FormattingEnabled = true;
            this.cmb_b2.Items.AddRange(new object[] {
            resources.GetString("cmb_b2.Items"),
            resources.GetString("cmb_b2.Items1"),
            resources.GetString("cmb_b2.Items2"),
            resources.GetString("cmb_b2.Items3")});
            resources.ApplyResources(this.cmb_b2, "cmb_b2");
            this.cmb_b2.Name = "cmb_b2";
            this.cmb_b2.SelectionChangeCommitted += new System.EventHandler(this.cmb_b2_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_bs2
            // 
            resources.ApplyResources(this.txt_bs2, "txt_bs2");
            this.txt_bs2.Name = "txt_bs2";
            this.txt_bs2.Enter += new System.EventHandler(this.txt_bs2_Enter);
            this.txt_bs2.Leave += new System.EventHandler(this.txt_bs2_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_b1
            // 
            this.cmb_b1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_b1.FormattingEnabled = true;
            this.cmb_b1.Items.AddRange(new object[] {
            resources.GetString("cmb_b1.Items"),
            resources.GetString("cmb_b1.Items1"),
            resources.GetString("cmb_b1.Items2"),
            resources.GetString("cmb_b1.Items3")});
            resources.ApplyResources(this.cmb_b1, "cmb_b1");
            this.cmb_b1.Name = "cmb_b1";
            this.cmb_b1.SelectionChangeCommitted += new System.EventHandler(this.cmb_b1_SelectionChangeCommitted);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_bs1
            // 
            resources.ApplyResources(this.txt_bs1, "txt_bs1");
            this.txt_bs1.Name = "txt_bs1";
            this.txt_bs1.Enter += new System.EventHandler(this.txt_bs1_Enter);
            this.txt_bs1.Leave += new System.EventHandler(this.txt_bs1_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmb_fix
            // 
            this.cmb_fix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fix.FormattingEnabled = true;
            this.cmb_fix.Items.AddRange(new object[] {
            resources.GetString("cmb_fix.Items"),
            resources.GetString("cmb_fix.Items1")});
            resources.ApplyResources(this.cmb_fix, "cmb_fix");
            this.cmb_fix.Name = "cmb_fix";
            // 
            // txt_esig
            // 
            resources.ApplyResources(this.txt_esig, "txt_esig");
            this.txt_esig.Name = "txt_esig";
            this.txt_esig.Enter += new System.EventHandler(this.txt_esig_Enter);
            this.txt_esig.Leave += new System.EventHandler(this.txt_esig_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmb_fix);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txt_esig);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmb_b1);
            this.groupBox2.Controls.Add(this.txt_bs1);
            this.groupBox2.Controls.Add(this.cmb_b2);
            this.groupBox2.Controls.Add(this.txt_bs2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SRP30_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRP30_Misc";
            this.Load += new System.EventHandler(this.FP33_Misc_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmb_b1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_bs1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_b2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_bs2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_ev;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_fix;
        private System.Windows.Forms.TextBox txt_esig;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_sukima;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
