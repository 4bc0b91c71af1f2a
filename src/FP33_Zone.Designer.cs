namespace priroza
{
    partial class FP33_Zone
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_Zone));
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
            this.txt_zone6 = new System.Windows.Forms.TextBox();
            this.txt_zone5 = new System.Windows.Forms.TextBox();
            this.txt_zone4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_zone9 = new System.Windows.Forms.TextBox();
            this.txt_zone8 = new System.Windows.Forms.TextBox();
            this.txt_zone7 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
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
            // txt_zone6
            // 
            resources.ApplyResources(this.txt_zone6, "txt_zone6");
            this.txt_zone6.Name = "txt_zone6";
            this.txt_zone6.Enter += new System.EventHandler(this.txt_zone6_Enter);
            this.txt_zone6.Leave += new System.EventHandler(this.txt_zone6_Leave);
            // 
            // txt_zone5
            // 
            resources.ApplyResources(this.txt_zone5, "txt_zone5");
            this.txt_zone5.Name = "txt_zone5";
            this.txt_zone5.Enter += new System.EventHandler(this.txt_zone5_Enter);
            this.txt_zone5.Leave += new System.EventHandler(this.txt_zone5_Leave);
            // 
            // txt_zone4
            // 
            resources.ApplyResources(this.txt_zone4, "txt_zone4");
            this.txt_zone4.Name = "txt_zone4";
            this.txt_zone4.Enter += new System.EventHandler(this.txt_zone4_Enter);
            this.txt_zone4.Leave += new System.EventHandler(this.txt_zone4_Leave);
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txt_zone9
            // 
            resources.ApplyResources(this.txt_zone9, "txt_zone9");
            this.txt_zone9.Name = "txt_zone9";
            this.txt_zone9.Enter += new System.EventHandler(this.txt_zone9_Enter);
            this.txt_zone9.Leave += new System.EventHandler(this.txt_zone9_Leave);
            // 
            // txt_zone8
            // 
            resources.ApplyResources(this.txt_zone8, "txt_zone8");
            this.txt_zone8.Name = "txt_zone8";
            this.txt_zone8.Enter += new System.EventHandler(this.txt_zone8_Enter);
            this.txt_zone8.Leave += new System.EventHandler(this.txt_zone8_Leave);
            // 
            // txt_zone7
            // 
            resources.ApplyResources(this.txt_zone7, "txt_zone7");
            this.txt_zone7.Name = "txt_zone7";
            this.txt_zone7.Enter += new System.EventHandler(this.txt_zone7_Enter);
            this.txt_zone7.Leave += new System.EventHandler(this.txt_zone7_Leave);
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
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // FP33_Zone
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txt_zone9);
            this.Controls.Add(this.txt_zone8);
            this.Controls.Add(this.txt_zone7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_zone6);
            this.Controls.Add(this.txt_zone5);
            this.Controls.Add(this.txt_zone4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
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
            this.Name = "FP33_Zone";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FP33_Zone_FormClosing);
            this.Load += new System.EventHandler(this.FP33_Zone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.TextBox txt_zone6;
        private System.Windows.Forms.TextBox txt_zone5;
        private System.Windows.Forms.TextBox txt_zone4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_zone9;
        private System.Windows.Forms.TextBox txt_zone8;
        private System.Windows.Forms.TextBox txt_zone7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
    }
}
