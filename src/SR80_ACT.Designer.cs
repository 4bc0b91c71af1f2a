namespace priroza
{
    partial class SR80_ACT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_ACT));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_oe2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_oc2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_oe1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_act = new System.Windows.Forms.ComboBox();
            this.txt_oc1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txt_oe2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_oc2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_oe2
            // 
            resources.ApplyResources(this.txt_oe2, "txt_oe2");
            this.txt_oe2.Name = "txt_oe2";
            this.txt_oe2.Enter += new System.EventHandler(this.txt_oe2_Enter);
            this.txt_oe2.Leave += new System.EventHandler(this.txt_oe2_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_oc2
            // 
            resources.ApplyResources(this.txt_oc2, "txt_oc2");
            this.txt_oc2.Name = "txt_oc2";
            this.txt_oc2.Enter += new System.EventHandler(this.txt_oc2_Enter);
            this.txt_oc2.Leave += new System.EventHandler(this.txt_oc2_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // txt_oe1
            // 
            resources.ApplyResources(this.txt_oe1, "txt_oe1");
            this.txt_oe1.Name = "txt_oe1";
            this.txt_oe1.Enter += new System.EventHandler(this.txt_oe1_Enter);
            this.txt_oe1.Leave += new System.EventHandler(this.txt_oe1_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmb_act
            // 
            resources.ApplyResources(this.cmb_act, "cmb_act");
            this.cmb_act.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act.FormattingEnabled = true;
            this.cmb_act.Name = "cmb_act";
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
            // SR80_ACT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_oe1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmb_act);
            this.Controls.Add(this.txt_oc1);
            this.Controls.Add(this.label11);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_ACT";
            this.Load += new System.EventHandler(this.SR80_OUT_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_act;
        private System.Windows.Forms.TextBox txt_oc1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_oe1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_oe2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_oc2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;

    }
}
