namespace priroza
{
    partial class SD16A_Misc
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD16A_Misc));
            this.txt_pvf = new System.Windows.Forms.TextBox();
            this.txt_pvb = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cmb_kyl = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_pvf
            // 
            resources.ApplyResources(this.txt_pvf, "txt_pvf");
            this.txt_pvf.Name = "txt_pvf";
            this.txt_pvf.Enter += new System.EventHandler(this.txt_pvf_Enter);
            this.txt_pvf.Leave += new System.EventHandler(this.txt_pvf_Leave);
            // 
            // txt_pvb
            // 
            resources.ApplyResources(this.txt_pvb, "txt_pvb");
            this.txt_pvb.Name = "txt_pvb";
            this.txt_pvb.Enter += new System.EventHandler(this.txt_pvb_Enter);
            this.txt_pvb.Leave += new System.EventHandler(this.txt_pvb_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmb_kyl
            // 
            this.cmb_kyl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kyl.FormattingEnabled = true;
            this.cmb_kyl.Items.AddRange(new object[] {
            resources.GetString("cmb_kyl.Items"),
            resources.GetString("cmb_kyl.Items1")});
            resources.ApplyResources(this.cmb_kyl, "cmb_kyl");
            this.cmb_kyl.Name = "cmb_kyl";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // SD16A_Misc
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_kyl);
            this.Controls.Add(this.txt_pvf);
            this.Controls.Add(this.txt_pvb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD16A_Misc";
            this.Load += new System.EventHandler(this.SD16A_Misc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_pvf;
        private System.Windows.Forms.TextBox txt_pvb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_kyl;
        private System.Windows.Forms.Label label3;
    }
}
