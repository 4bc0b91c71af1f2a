namespace priroza
{
    partial class SR80_REM
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_REM));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_remf = new System.Windows.Forms.ComboBox();
            this.txt_remb = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_reml = new System.Windows.Forms.TextBox();
            this.txt_remh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_remt = new System.Windows.Forms.ComboBox();
            this.txt_remd = new System.Windows.Forms.TextBox();
            this.cmb_remp = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_remch = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_remf
            // 
            resources.ApplyResources(this.cmb_remf, "cmb_remf");
            this.cmb_remf.FormattingEnabled = true;
            this.cmb_remf.Items.AddRange(new object[] {
            resources.GetString("cmb_remf.Items")});
            this.cmb_remf.Name = "cmb_remf";
            this.cmb_remf.Enter += new System.EventHandler(this.cmb_remf_Enter);
            this.cmb_remf.Leave += new System.EventHandler(this.cmb_remf_Leave);
            // 
            // txt_remb
            // 
            resources.ApplyResources(this.txt_remb, "txt_remb");
            this.txt_remb.Name = "txt_remb";
            this.txt_remb.Enter += new System.EventHandler(this.txt_remb_Enter);
            this.txt_remb.Leave += new System.EventHandler(this.txt_remb_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_reml
            // 
            resources.ApplyResources(this.txt_reml, "txt_reml");
            this.txt_reml.Name = "txt_reml";
            this.txt_reml.Enter += new System.EventHandler(this.txt_reml_Enter);
            this.txt_reml.Leave += new System.EventHandler(this.txt_reml_Leave);
            // 
            // txt_remh
            // 
            resources.ApplyResources(this.txt_remh, "txt_remh");
            this.txt_remh.Name = "txt_remh";
            this.txt_remh.Enter += new System.EventHandler(this.txt_remh_Enter);
            this.txt_remh.Leave += new System.EventHandler(this.txt_remh_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmb_remt
            // 
            resources.ApplyResources(this.cmb_remt, "cmb_remt");
            this.cmb_remt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_remt.FormattingEnabled = true;
            this.cmb_remt.Items.AddRange(new object[] {
            resources.GetString("cmb_remt.Items"),
            resources.GetString("cmb_remt.Items1")});
            this.cmb_remt.Name = "cmb_remt";
            // 
            // txt_remd
            // 
            resources.ApplyResources(this.txt_remd, "txt_remd");
            this.txt_remd.Name = "txt_remd";
            this.txt_remd.Enter += new System.EventHandler(this.txt_remd_Enter);
            this.txt_remd.Leave += new System.EventHandler(this.txt_remd_Leave);
            // 
            // cmb_remp
            // 
            resources.ApplyResources(this.cmb_remp, "cmb_remp");
            this.cmb_remp.FormattingEnabled = true;
            this.cmb_remp.Items.AddRange(new object[] {
            resources.GetString("cmb_remp.Items")});
            this.cmb_remp.Name = "cmb_remp";
            this.cmb_remp.Enter += new System.EventHandler(this.cmb_remp_Enter);
            this.cmb_remp.Leave += new System.EventHandler(this.cmb_remp_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            // cmb_remch
            // 
            resources.ApplyResources(this.cmb_remch, "cmb_remch");
            this.cmb_remch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_remch.FormattingEnabled = true;
            this.cmb_remch.Name = "cmb_remch";
            this.cmb_remch.SelectionChangeCommitted += new System.EventHandler(this.cmb_remch_SelectionChangeCommitted);
            // 
            // SR80_REM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_remf);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmb_remch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_remp);
            this.Controls.Add(this.txt_remd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmb_remt);
            this.Controls.Add(this.txt_remb);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_reml);
            this.Controls.Add(this.txt_remh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_REM";
            this.Load += new System.EventHandler(this.SR80_REM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_remb;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_reml;
        private System.Windows.Forms.TextBox txt_remh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_remt;
        private System.Windows.Forms.TextBox txt_remd;
        private System.Windows.Forms.ComboBox cmb_remp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_remch;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_remf;
    }
}
