namespace priroza
{
    partial class SR23_Misc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_Misc));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.grp_in1 = new System.Windows.Forms.GroupBox();
            this.txt_pvs = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_pvb = new System.Windows.Forms.TextBox();
            this.txt_pvf = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grp_in2 = new System.Windows.Forms.GroupBox();
            this.txt_pvs2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_pvb2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_pvf2 = new System.Windows.Forms.TextBox();
            this.cmb_som = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_svl = new System.Windows.Forms.TextBox();
            this.txt_svh = new System.Windows.Forms.TextBox();
            this.grp_in1.SuspendLayout();
            this.grp_in2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // grp_in1
            // 
            resources.ApplyResources(this.grp_in1, "grp_in1");
            this.grp_in1.Controls.Add(this.txt_pvs);
            this.grp_in1.Controls.Add(this.label1);
            this.grp_in1.Controls.Add(this.label2);
            this.grp_in1.Controls.Add(this.txt_pvb);
            this.grp_in1.Controls.Add(this.txt_pvf);
            this.grp_in1.Controls.Add(this.label5);
            this.grp_in1.Name = "grp_in1";
            this.grp_in1.TabStop = false;
            // 
            // txt_pvs
            // 
            resources.ApplyResources(this.txt_pvs, "txt_pvs");
            this.txt_pvs.Name = "txt_pvs";
            this.txt_pvs.Enter += new System.EventHandler(this.txt_pvs_Enter);
            this.txt_pvs.Leave += new System.EventHandler(this.txt_pvg_Leave);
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // grp_in2
            // 
            resources.ApplyResources(this.grp_in2, "grp_in2");
            this.grp_in2.Controls.Add(this.txt_pvs2);
            this.grp_in2.Controls.Add(this.label7);
            this.grp_in2.Controls.Add(this.label8);
            this.grp_in2.Controls.Add(this.txt_pvb2);
            this.grp_in2.Controls.Add(this.label9);
            this.grp_in2.Controls.Add(this.txt_pvf2);
            this.grp_in2.Name = "grp_in2";
            this.grp_in2.TabStop = false;
            // 
            // txt_pvs2
            // 
            resources.ApplyResources(this.txt_pvs2, "txt_pvs2");
            this.txt_pvs2.Name = "txt_pvs2";
            this.txt_pvs2.Enter += new System.EventHandler(this.txt_pvs2_Enter);
            this.txt_pvs2.Leave += new System.EventHandler(this.txt_pvs2_Leave);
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
            // txt_pvb2
            // 
            resources.ApplyResources(this.txt_pvb2, "txt_pvb2");
            this.txt_pvb2.Name = "txt_pvb2";
            this.txt_pvb2.Enter += new System.EventHandler(this.txt_pvb2_Enter);
            this.txt_pvb2.Leave += new System.EventHandler(this.txt_pvb2_Leave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_pvf2
            // 
            resources.ApplyResources(this.txt_pvf2, "txt_pvf2");
            this.txt_pvf2.Name = "txt_pvf2";
            this.txt_pvf2.Enter += new System.EventHandler(this.txt_pvf2_Enter);
            this.txt_pvf2.Leave += new System.EventHandler(this.txt_pvf2_Leave);
            // 
            // cmb_som
            // 
            resources.ApplyResources(this.cmb_som, "cmb_som");
            this.cmb_som.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_som.FormattingEnabled = true;
            this.cmb_som.Items.AddRange(new object[] {
            resources.GetString("cmb_som.Items"),
            resources.GetString("cmb_som.Items1")});
            this.cmb_som.Name = "cmb_som";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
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
            // txt_svl
            // 
            resources.ApplyResources(this.txt_svl, "txt_svl");
            this.txt_svl.Name = "txt_svl";
            this.txt_svl.Enter += new System.EventHandler(this.txt_svl_Enter);
            this.txt_svl.Leave += new System.EventHandler(this.txt_svl_Leave);
            // 
            // txt_svh
            // 
            resources.ApplyResources(this.txt_svh, "txt_svh");
            this.txt_svh.Name = "txt_svh";
            this.txt_svh.Enter += new System.EventHandler(this.txt_svh_Enter);
            this.txt_svh.Leave += new System.EventHandler(this.txt_svh_Leave);
            // 
            // SR23_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label11);
            this.Controls.Add(this.grp_in1);
            this.Controls.Add(this.grp_in2);
            this.Controls.Add(this.cmb_som);
            this.Controls.Add(this.txt_svh);
            this.Controls.Add(this.txt_svl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_Misc";
            this.Load += new System.EventHandler(this.SR23_Ｍisc_Load);
            this.grp_in1.ResumeLayout(false);
            this.grp_in1.PerformLayout();
            this.grp_in2.ResumeLayout(false);
            this.grp_in2.PerformLayout();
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
        private System.Windows.Forms.TextBox txt_pvb;
        private System.Windows.Forms.TextBox txt_pvf;
        private System.Windows.Forms.TextBox txt_svl;
        private System.Windows.Forms.TextBox txt_svh;
        private System.Windows.Forms.TextBox txt_pvs;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_som;
        private System.Windows.Forms.TextBox txt_pvs2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_pvf2;
        private System.Windows.Forms.TextBox txt_pvb2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grp_in2;
        private System.Windows.Forms.GroupBox grp_in1;
        private System.Windows.Forms.Label label11;
    }
}
