namespace priroza
{
    partial class SRS10A_ACT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_ACT));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_out2 = new System.Windows.Forms.GroupBox();
            this.cmb_act2 = new System.Windows.Forms.ComboBox();
            this.cmb_soft2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_oc2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_soft1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_act1 = new System.Windows.Forms.ComboBox();
            this.txt_oc1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.grp_out1 = new System.Windows.Forms.GroupBox();
            this.grp_out2.SuspendLayout();
            this.grp_out1.SuspendLayout();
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
            // grp_out2
            // 
            this.grp_out2.Controls.Add(this.cmb_act2);
            this.grp_out2.Controls.Add(this.cmb_soft2);
            this.grp_out2.Controls.Add(this.label1);
            this.grp_out2.Controls.Add(this.txt_oc2);
            this.grp_out2.Controls.Add(this.label4);
            this.grp_out2.Controls.Add(this.label5);
            resources.ApplyResources(this.grp_out2, "grp_out2");
            this.grp_out2.Name = "grp_out2";
            this.grp_out2.TabStop = false;
            // 
            // cmb_act2
            // 
            this.cmb_act2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_act2, "cmb_act2");
            this.cmb_act2.Name = "cmb_act2";
            // 
            // cmb_soft2
            // 
            this.cmb_soft2.FormattingEnabled = true;
            this.cmb_soft2.Items.AddRange(new object[] {
            resources.GetString("cmb_soft2.Items")});
            resources.ApplyResources(this.cmb_soft2, "cmb_soft2");
            this.cmb_soft2.Name = "cmb_soft2";
            this.cmb_soft2.Enter += new System.EventHandler(this.cmb_soft2_Enter);
            this.cmb_soft2.Leave += new System.EventHandler(this.cmb_soft2_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_oc2
            // 
            resources.ApplyResources(this.txt_oc2, "txt_oc2");
            this.txt_oc2.Name = "txt_oc2";
            this.txt_oc2.Enter += new System.EventHandler(this.txt_oc2_Enter);
            this.txt_oc2.Leave += new System.EventHandler(this.txt_oc2_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_soft1
            // 
            this.cmb_soft1.FormattingEnabled = true;
            this.cmb_soft1.Items.AddRange(new object[] {
            resources.GetString("cmb_soft1.Items")});
            resources.ApplyResources(this.cmb_soft1, "cmb_soft1");
            this.cmb_soft1.Name = "cmb_soft1";
            this.cmb_soft1.Enter += new System.EventHandler(this.cmb_soft1_Enter);
            this.cmb_soft1.Leave += new System.EventHandler(this.cmb_soft1_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmb_act1
            // 
            this.cmb_act1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_act1, "cmb_act1");
            this.cmb_act1.Name = "cmb_act1";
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
            // grp_out1
            // 
            this.grp_out1.Controls.Add(this.cmb_act1);
            this.grp_out1.Controls.Add(this.cmb_soft1);
            this.grp_out1.Controls.Add(this.label11);
            this.grp_out1.Controls.Add(this.txt_oc1);
            this.grp_out1.Controls.Add(this.label9);
            this.grp_out1.Controls.Add(this.label2);
            resources.ApplyResources(this.grp_out1, "grp_out1");
            this.grp_out1.Name = "grp_out1";
            this.grp_out1.TabStop = false;
            // 
            // SRS10A_ACT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_out2);
            this.Controls.Add(this.grp_out1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_ACT";
            this.Load += new System.EventHandler(this.SRS10A_ACT_Load);
            this.grp_out2.ResumeLayout(false);
            this.grp_out2.PerformLayout();
            this.grp_out1.ResumeLayout(false);
            this.grp_out1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmb_soft1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_act1;
        private System.Windows.Forms.TextBox txt_oc1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox grp_out1;
        private System.Windows.Forms.GroupBox grp_out2;
        private System.Windows.Forms.ComboBox cmb_act2;
        private System.Windows.Forms.ComboBox cmb_soft2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_oc2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

    }
}
