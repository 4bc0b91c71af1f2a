namespace priroza
{
    partial class SR80_OutPut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_OutPut));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_out2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_man = new System.Windows.Forms.RadioButton();
            this.rdo_auto = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.num_out1 = new System.Windows.Forms.NumericUpDown();
            this.num_out2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).BeginInit();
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
            // lbl_out2
            // 
            resources.ApplyResources(this.lbl_out2, "lbl_out2");
            this.lbl_out2.Name = "lbl_out2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_man);
            this.groupBox1.Controls.Add(this.rdo_auto);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdo_man
            // 
            resources.ApplyResources(this.rdo_man, "rdo_man");
            this.rdo_man.Name = "rdo_man";
            this.rdo_man.TabStop = true;
            this.rdo_man.UseVisualStyleBackColor = true;
            this.rdo_man.CheckedChanged += new System.EventHandler(this.rdo_man_CheckedChanged);
            // 
            // rdo_auto
            // 
            resources.ApplyResources(this.rdo_auto, "rdo_auto");
            this.rdo_auto.Name = "rdo_auto";
            this.rdo_auto.TabStop = true;
            this.rdo_auto.UseVisualStyleBackColor = true;
            this.rdo_auto.CheckedChanged += new System.EventHandler(this.rdo_auto_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // num_out1
            // 
            this.num_out1.DecimalPlaces = 1;
            this.num_out1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_out1, "num_out1");
            this.num_out1.Name = "num_out1";
            this.num_out1.Enter += new System.EventHandler(this.num_out1_Enter);
            this.num_out1.Leave += new System.EventHandler(this.num_out1_Leave);
            // 
            // num_out2
            // 
            this.num_out2.DecimalPlaces = 1;
            this.num_out2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_out2, "num_out2");
            this.num_out2.Name = "num_out2";
            this.num_out2.Enter += new System.EventHandler(this.num_out2_Enter);
            this.num_out2.Leave += new System.EventHandler(this.num_out2_Leave);
            // 
            // SR80_OutPut
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.num_out2);
            this.Controls.Add(this.num_out1);
            this.Controls.Add(this.lbl_out2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_OutPut";
            this.Load += new System.EventHandler(this.SR90_OutPut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdo_man;
        private System.Windows.Forms.RadioButton rdo_auto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label lbl_out2;
        private System.Windows.Forms.NumericUpDown num_out1;
        private System.Windows.Forms.NumericUpDown num_out2;
    }
}
