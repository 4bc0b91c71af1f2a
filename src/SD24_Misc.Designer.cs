namespace priroza
{
    partial class SD24_Misc
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private short pv_b;
        private short pv_f;
        private short pv_s;
        private short key_l;
        private short range;

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_pvb;
        private System.Windows.Forms.TextBox txt_pvf;
        private System.Windows.Forms.TextBox txt_pvs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_kyl;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成된 코드

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD24_Misc));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_pvb = new System.Windows.Forms.TextBox();
            this.txt_pvf = new System.Windows.Forms.TextBox();
            this.txt_pvs = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_kyl = new System.Windows.Forms.ComboBox();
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
            // txt_pvb
            // 
            resources.ApplyResources(this.txt_pvb, "txt_pvb");
            this.txt_pvb.Name = "txt_pvb";
            this.txt_pvb.Enter += new System.EventHandler(this.txt_pvb_Enter);
            this.txt_pvb.Leave += new System.EventHandler(this.txt_pvb_Leave);
            // 
            // txt_pvf
            // 
            resources.ApplyResources(this.txt_pvf, "txt_pvf");
            this.txt_pvf.Name = "txt_pvf";
            this.txt_pvf.Enter += new System.EventHandler(this.txt_pvf_Enter);
            this.txt_pvf.Leave += new System.EventHandler(this.txt_pvf_Leave);
            // 
            // txt_pvs
            // 
            resources.ApplyResources(this.txt_pvs, "txt_pvs");
            this.txt_pvs.Name = "txt_pvs";
            this.txt_pvs.Enter += new System.EventHandler(this.txt_pvs_Enter);
            this.txt_pvs.Leave += new System.EventHandler(this.txt_pvs_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmb_kyl
            // 
            this.cmb_kyl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kyl.FormattingEnabled = true;
            this.cmb_kyl.Items.AddRange(new object[] {
            resources.GetString("cmb_kyl.Items"),
            resources.GetString("cmb_kyl.Items1"),
            resources.GetString("cmb_kyl.Items2")});
            resources.ApplyResources(this.cmb_kyl, "cmb_kyl");
            this.cmb_kyl.Name = "cmb_kyl";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // SD24_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_kyl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_pvs);
            this.Controls.Add(this.txt_pvf);
            this.Controls.Add(this.txt_pvb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD24_Misc";
            this.Load += new System.EventHandler(this.FP93_Ｍisc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
