namespace priroza
{
    partial class DisplayDetails
    {
        /// <summary>
        /// Required variables of Designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_controller;
        private System.Windows.Forms.TextBox txt_title;
        private System.Windows.Forms.ComboBox cmb_unit;
        private System.Windows.Forms.ComboBox cmb_Decimal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_cleargra;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_rate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_bottomgra;
        private System.Windows.Forms.TextBox txt_topgra;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_type;
        private System.Windows.Forms.Button btn_alt;

        /// <summary>
        /// Used resources are cleaned up.
        /// </summary>
        /// <param name="disposing">If it is true managed resource is [ discarding ].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form of the Windows Generated the code.

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayDetails));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_controller = new System.Windows.Forms.TextBox();
            this.txt_title = new System.Windows.Forms.TextBox();
            this.cmb_unit = new System.Windows.Forms.ComboBox();
            this.cmb_Decimal = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_cleargra = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_rate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_bottomgra = new System.Windows.Forms.TextBox();
            this.txt_topgra = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_type = new System.Windows.Forms.Button();
            this.btn_alt = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // txt_controller
            // 
            resources.ApplyResources(this.txt_controller, "txt_controller");
            this.txt_controller.Name = "txt_controller";
            // 
            // txt_title
            // 
            resources.ApplyResources(this.txt_title, "txt_title");
            this.txt_title.Name = "txt_title";
            // 
            // cmb_unit
            // 
            resources.ApplyResources(this.cmb_unit, "cmb_unit");
            this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_unit.FormattingEnabled = true;
            this.cmb_unit.Name = "cmb_unit";
            // 
            // cmb_Decimal
            // 
            resources.ApplyResources(this.cmb_Decimal, "cmb_Decimal");
            this.cmb_Decimal.FormattingEnabled = true;
            this.cmb_Decimal.Name = "cmb_Decimal";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btn_cleargra);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmb_rate);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_bottomgra);
            this.groupBox1.Controls.Add(this.txt_topgra);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_cleargra
            // 
            resources.ApplyResources(this.btn_cleargra, "btn_cleargra");
            this.btn_cleargra.Name = "btn_cleargra";
            this.btn_cleargra.UseVisualStyleBackColor = true;
            this.btn_cleargra.Click += new System.EventHandler(this.btn_cleargra_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmb_rate
            // 
            resources.ApplyResources(this.cmb_rate, "cmb_rate");
            this.cmb_rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_rate.FormattingEnabled = true;
            this.cmb_rate.Name = "cmb_rate";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_bottomgra
            // 
            resources.ApplyResources(this.txt_bottomgra, "txt_bottomgra");
            this.txt_bottomgra.Name = "txt_bottomgra";
            this.txt_bottomgra.Leave += new System.EventHandler(this.txt_bottomgra_Leave);
            // 
            // txt_topgra
            // 
            resources.ApplyResources(this.txt_topgra, "txt_topgra");
            this.txt_topgra.Name = "txt_topgra";
            this.txt_topgra.Leave += new System.EventHandler(this.txt_topgra_Leave);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_type
            // 
            resources.ApplyResources(this.btn_type, "btn_type");
            this.btn_type.Name = "btn_type";
            this.btn_type.UseVisualStyleBackColor = true;
            this.btn_type.Click += new System.EventHandler(this.btn_type_Click);
            // 
            // btn_alt
            // 
            resources.ApplyResources(this.btn_alt, "btn_alt");
            this.btn_alt.Name = "btn_alt";
            this.btn_alt.UseVisualStyleBackColor = true;
            this.btn_alt.Click += new System.EventHandler(this.btn_alt_Click);
            // 
            // DisplayDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_alt);
            this.Controls.Add(this.btn_type);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_Decimal);
            this.Controls.Add(this.cmb_unit);
            this.Controls.Add(this.txt_title);
            this.Controls.Add(this.txt_controller);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayDetails";
            this.Load += new System.EventHandler(this.DisplayDetails_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
