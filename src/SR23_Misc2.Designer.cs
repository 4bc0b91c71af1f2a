namespace priroza
{
    partial class SR23_Misc2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_Misc2));
            this.cmb_kyl = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_atp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cmb_comm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_tune = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_hunt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmb_kyl
            // 
            this.cmb_kyl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kyl.FormattingEnabled = true;
            this.cmb_kyl.Items.AddRange(new object[] {
            resources.GetString("cmb_kyl.Items"),
            resources.GetString("cmb_kyl.Items1"),
            resources.GetString("cmb_kyl.Items2"),
            resources.GetString("cmb_kyl.Items3")});
            resources.ApplyResources(this.cmb_kyl, "cmb_kyl");
            this.cmb_kyl.Name = "cmb_kyl";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_atp
            // 
            resources.ApplyResources(this.txt_atp, "txt_atp");
            this.txt_atp.Name = "txt_atp";
            this.txt_atp.Enter += new System.EventHandler(this.txt_atp_Enter);
            this.txt_atp.Leave += new System.EventHandler(this.txt_atp_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmb_comm
            // 
            this.cmb_comm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_comm.FormattingEnabled = true;
            this.cmb_comm.Items.AddRange(new object[] {
            resources.GetString("cmb_comm.Items"),
            resources.GetString("cmb_comm.Items1"),
            resources.GetString("cmb_comm.Items2")});
            resources.ApplyResources(this.cmb_comm, "cmb_comm");
            this.cmb_comm.Name = "cmb_comm";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_tune
            // 
            this.cmb_tune.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_tune.FormattingEnabled = true;
            this.cmb_tune.Items.AddRange(new object[] {
            resources.GetString("cmb_tune.Items"),
            resources.GetString("cmb_tune.Items1")});
            resources.ApplyResources(this.cmb_tune, "cmb_tune");
            this.cmb_tune.Name = "cmb_tune";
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
            // txt_hunt
            // 
            resources.ApplyResources(this.txt_hunt, "txt_hunt");
            this.txt_hunt.Name = "txt_hunt";
            this.txt_hunt.Enter += new System.EventHandler(this.txt_hunt_Enter);
            this.txt_hunt.Leave += new System.EventHandler(this.txt_hunt_Leave);
            // 
            // SR23_Misc2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.txt_hunt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_tune);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_comm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_kyl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_atp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_Misc2";
            this.Load += new System.EventHandler(this.MR13_Misc2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmb_kyl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_atp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_comm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_tune;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_hunt;
    }
}
