namespace priroza
{
    partial class SRP30_Range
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRP30_Range));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cmb_cj = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_range = new System.Windows.Forms.ComboBox();
            this.cmb_unit = new System.Windows.Forms.ComboBox();
            this.cmb_dp = new System.Windows.Forms.ComboBox();
            this.txt_scl = new System.Windows.Forms.TextBox();
            this.txt_sch = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_inl = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_inh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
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
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_cj
            // 
            this.cmb_cj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_cj.FormattingEnabled = true;
            this.cmb_cj.Items.AddRange(new object[] {
            resources.GetString("cmb_cj.Items"),
            resources.GetString("cmb_cj.Items1")});
            resources.ApplyResources(this.cmb_cj, "cmb_cj");
            this.cmb_cj.Name = "cmb_cj";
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
            // cmb_range
            // 
            this.cmb_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_range.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_range, "cmb_range");
            this.cmb_range.Name = "cmb_range";
            // 
            // cmb_unit
            // 
            this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_unit.FormattingEnabled = true;
            this.cmb_unit.Items.AddRange(new object[] {
            resources.GetString("cmb_unit.Items"),
            resources.GetString("cmb_unit.Items1"),
            resources.GetString("cmb_unit.Items2"),
            resources.GetString("cmb_unit.Items3"),
            resources.GetString("cmb_unit.Items4")});
            resources.ApplyResources(this.cmb_unit, "cmb_unit");
            this.cmb_unit.Name = "cmb_unit";
            // 
            // cmb_dp
            // 
            this.cmb_dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_dp.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_dp, "cmb_dp");
            this.cmb_dp.Name = "cmb_dp";
            // 
            // txt_scl
            // 
            resources.ApplyResources(this.txt_scl, "txt_scl");
            this.txt_scl.Name = "txt_scl";
            // 
            // txt_sch
            // 
            resources.ApplyResources(this.txt_sch, "txt_sch");
            this.txt_sch.Name = "txt_sch";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txt_inl
            // 
            resources.ApplyResources(this.txt_inl, "txt_inl");
            this.txt_inl.Name = "txt_inl";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_inh
            // 
            resources.ApplyResources(this.txt_inh, "txt_inh");
            this.txt_inh.Name = "txt_inh";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // SRP30_Range
            // 
            this.CancelButton = this.btn_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txt_inh);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_inl);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_cj);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_sch);
            this.Controls.Add(this.txt_scl);
            this.Controls.Add(this.cmb_dp);
            this.Controls.Add(this.cmb_unit);
            this.Controls.Add(this.cmb_range);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRP30_Range";
            this.Load += new System.EventHandler(this.SD16A_Range_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_range;
        private System.Windows.Forms.ComboBox cmb_unit;
        private System.Windows.Forms.ComboBox cmb_dp;
        private System.Windows.Forms.TextBox txt_scl;
        private System.Windows.Forms.TextBox txt_sch;
        private System.Windows.Forms.ComboBox cmb_cj;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_inl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_inh;
        private System.Windows.Forms.Label label8;
    }
}
