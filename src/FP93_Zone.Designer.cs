namespace priroza
{
    partial class FP93_Zone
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_Zone));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_zone1 = new System.Windows.Forms.TextBox();
            this.txt_zone2 = new System.Windows.Forms.TextBox();
            this.txt_zone3 = new System.Windows.Forms.TextBox();
            this.txt_hsys = new System.Windows.Forms.TextBox();
            this.cmb_zpid = new System.Windows.Forms.ComboBox();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // txt_zone1
            // 
            resources.ApplyResources(this.txt_zone1, "txt_zone1");
            this.txt_zone1.Name = "txt_zone1";
            this.txt_zone1.Enter += new System.EventHandler(this.txt_zone1_Enter);
            this.txt_zone1.Leave += new System.EventHandler(this.txt_zone1_Leave);
            // 
            // txt_zone2
            // 
            resources.ApplyResources(this.txt_zone2, "txt_zone2");
            this.txt_zone2.Name = "txt_zone2";
            this.txt_zone2.Enter += new System.EventHandler(this.txt_zone2_Enter);
            this.txt_zone2.Leave += new System.EventHandler(this.txt_zone2_Leave);
            // 
            // txt_zone3
            // 
            resources.ApplyResources(this.txt_zone3, "txt_zone3");
            this.txt_zone3.Name = "txt_zone3";
            this.txt_zone3.Enter += new System.EventHandler(this.txt_zone3_Enter);
            this.txt_zone3.Leave += new System.EventHandler(this.txt_zone3_Leave);
            // 
            // txt_hsys
            // 
            resources.ApplyResources(this.txt_hsys, "txt_hsys");
            this.txt_hsys.Name = "txt_hsys";
            this.txt_hsys.Enter += new System.EventHandler(this.txt_hsys_Enter);
            this.txt_hsys.Leave += new System.EventHandler(this.txt_hsys_Leave);
            // 
            // cmb_zpid
            // 
            this.cmb_zpid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_zpid.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_zpid, "cmb_zpid");
            this.cmb_zpid.Name = "cmb_zpid";
            // 
            // FP93_Zone
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmb_zpid);
            this.Controls.Add(this.txt_hsys);
            this.Controls.Add(this.txt_zone3);
            this.Controls.Add(this.txt_zone2);
            this.Controls.Add(this.txt_zone1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_Zone";
            this.Load += new System.EventHandler(this.FP93_Zone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_zone1;
        private System.Windows.Forms.TextBox txt_zone2;
        private System.Windows.Forms.TextBox txt_zone3;
        private System.Windows.Forms.TextBox txt_hsys;
        private System.Windows.Forms.ComboBox cmb_zpid;
    }
}
