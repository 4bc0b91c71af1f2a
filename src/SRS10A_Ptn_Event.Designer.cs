namespace priroza
{
    partial class SRS10A_Ptn_Event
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Ptn_Event));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_ev3 = new System.Windows.Forms.TextBox();
            this.txt_ev2 = new System.Windows.Forms.TextBox();
            this.txt_ev1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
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
            this.groupBox1.Controls.Add(this.txt_ev3);
            this.groupBox1.Controls.Add(this.txt_ev2);
            this.groupBox1.Controls.Add(this.txt_ev1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_ev3
            // 
            resources.ApplyResources(this.txt_ev3, "txt_ev3");
            this.txt_ev3.Name = "txt_ev3";
            this.txt_ev3.Enter += new System.EventHandler(this.txt_ev3_Enter);
            this.txt_ev3.Leave += new System.EventHandler(this.txt_ev3_Leave);
            // 
            // txt_ev2
            // 
            resources.ApplyResources(this.txt_ev2, "txt_ev2");
            this.txt_ev2.Name = "txt_ev2";
            this.txt_ev2.Enter += new System.EventHandler(this.txt_ev2_Enter);
            this.txt_ev2.Leave += new System.EventHandler(this.txt_ev2_Leave);
            // 
            // txt_ev1
            // 
            resources.ApplyResources(this.txt_ev1, "txt_ev1");
            this.txt_ev1.Name = "txt_ev1";
            this.txt_ev1.Enter += new System.EventHandler(this.txt_ev1_Enter);
            this.txt_ev1.Leave += new System.EventHandler(this.txt_ev1_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // SRS10A_Ptn_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Ptn_Event";
            this.Load += new System.EventHandler(this.FP93_Ptn_Event_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_ev3;
        private System.Windows.Forms.TextBox txt_ev2;
        private System.Windows.Forms.TextBox txt_ev1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
