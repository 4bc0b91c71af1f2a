namespace priroza
{
    partial class MRM57_Misc2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_Misc2));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.txt_pvg = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_svh = new System.Windows.Forms.TextBox();
            this.txt_svl = new System.Windows.Forms.TextBox();
            this.txt_pvf = new System.Windows.Forms.TextBox();
            this.txt_pvb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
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
            // txt_pvg
            // 
            resources.ApplyResources(this.txt_pvg, "txt_pvg");
            this.txt_pvg.Name = "txt_pvg";
            this.txt_pvg.Enter += new System.EventHandler(this.txt_pvg_Enter);
            this.txt_pvg.Leave += new System.EventHandler(this.txt_pvg_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_svh
            // 
            resources.ApplyResources(this.txt_svh, "txt_svh");
            this.txt_svh.Name = "txt_svh";
            this.txt_svh.Enter += new System.EventHandler(this.txt_svh_Enter);
            this.txt_svh.Leave += new System.EventHandler(this.txt_svh_Leave);
            // 
            // txt_svl
            // 
            resources.ApplyResources(this.txt_svl, "txt_svl");
            this.txt_svl.Name = "txt_svl";
            this.txt_svl.Enter += new System.EventHandler(this.txt_svl_Enter);
            this.txt_svl.Leave += new System.EventHandler(this.txt_svl_Leave);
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // MRM57_Misc2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.txt_pvg);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_svh);
            this.Controls.Add(this.txt_svl);
            this.Controls.Add(this.txt_pvf);
            this.Controls.Add(this.txt_pvb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_Misc2";
            this.Load += new System.EventHandler(this.FP93_Ｍisc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_pvb;
        private System.Windows.Forms.TextBox txt_pvf;
        private System.Windows.Forms.TextBox txt_svl;
        private System.Windows.Forms.TextBox txt_svh;
        private System.Windows.Forms.TextBox txt_pvg;
        private System.Windows.Forms.Label label5;
    }
}
