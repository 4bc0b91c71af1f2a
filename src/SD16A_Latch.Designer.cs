namespace priroza
{
    partial class SD16A_Latch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD16A_Latch));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_lch2 = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_lch1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_lch2
            // 
            resources.ApplyResources(this.cmb_lch2, "cmb_lch2");
            this.cmb_lch2.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch2.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch2.AutoCompleteCustomSource1")});
            this.cmb_lch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch2.FormattingEnabled = true;
            this.cmb_lch2.Items.AddRange(new object[] {
            resources.GetString("cmb_lch2.Items"),
            resources.GetString("cmb_lch2.Items1")});
            this.cmb_lch2.Name = "cmb_lch2";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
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
            // cmb_lch1
            // 
            resources.ApplyResources(this.cmb_lch1, "cmb_lch1");
            this.cmb_lch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch1.FormattingEnabled = true;
            this.cmb_lch1.Items.AddRange(new object[] {
            resources.GetString("cmb_lch1.Items"),
            resources.GetString("cmb_lch1.Items1")});
            this.cmb_lch1.Name = "cmb_lch1";
            // 
            // SD16A_Latch
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_lch2);
            this.Controls.Add(this.cmb_lch1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD16A_Latch";
            this.Load += new System.EventHandler(this.SD16A_AL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_lch1;
        private System.Windows.Forms.ComboBox cmb_lch2;
    }
}
