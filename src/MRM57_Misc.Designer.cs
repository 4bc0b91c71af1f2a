namespace priroza
{
    partial class MRM57_Misc
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_Misc));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_ev = new System.Windows.Forms.GroupBox();
            this.cmb_ev4 = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cmb_ds = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_comm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_comk = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ev4 = new System.Windows.Forms.Label();
            this.cmb_ev3 = new System.Windows.Forms.ComboBox();
            this.lbl_ev3 = new System.Windows.Forms.Label();
            this.cmb_ev2 = new System.Windows.Forms.ComboBox();
            this.lbl_ev2 = new System.Windows.Forms.Label();
            this.cmb_ev1 = new System.Windows.Forms.ComboBox();
            this.lbl_ev1 = new System.Windows.Forms.Label();
            this.grp_ev.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_ev
            // 
            resources.ApplyResources(this.grp_ev, "grp_ev");
            this.grp_ev.Controls.Add(this.cmb_ev4);
            this.grp_ev.Controls.Add(this.lbl_ev4);
            this.grp_ev.Controls.Add(this.cmb_ev3);
            this.grp_ev.Controls.Add(this.lbl_ev3);
            this.grp_ev.Controls.Add(this.cmb_ev2);
            this.grp_ev.Controls.Add(this.lbl_ev2);
            this.grp_ev.Controls.Add(this.cmb_ev1);
            this.grp_ev.Controls.Add(this.lbl_ev1);
            this.grp_ev.Name = "grp_ev";
            this.grp_ev.TabStop = false;
            // 
            // cmb_ev4
            // 
            resources.ApplyResources(this.cmb_ev4, "cmb_ev4");
            this.cmb_ev4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ev4.FormattingEnabled = true;
            this.cmb_ev4.Items.AddRange(new object[] {
            resources.GetString("cmb_ev4.Items"),
            resources.GetString("cmb_ev4.Items1")});
            this.cmb_ev4.Name = "cmb_ev4";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmb_ds
            // 
            resources.ApplyResources(this.cmb_ds, "cmb_ds");
            this.cmb_ds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ds.FormattingEnabled = true;
            this.cmb_ds.Items.AddRange(new object[] {
            resources.GetString("cmb_ds.Items"),
            resources.GetString("cmb_ds.Items1"),
            resources.GetString("cmb_ds.Items2")});
            this.cmb_ds.Name = "cmb_ds";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_comm
            // 
            resources.ApplyResources(this.cmb_comm, "cmb_comm");
            this.cmb_comm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_comm.FormattingEnabled = true;
            this.cmb_comm.Items.AddRange(new object[] {
            resources.GetString("cmb_comm.Items"),
            resources.GetString("cmb_comm.Items1")});
            this.cmb_comm.Name = "cmb_comm";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_comk
            // 
            resources.ApplyResources(this.cmb_comk, "cmb_comk");
            this.cmb_comk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_comk.FormattingEnabled = true;
            this.cmb_comk.Items.AddRange(new object[] {
            resources.GetString("cmb_comk.Items"),
            resources.GetString("cmb_comk.Items1")});
            this.cmb_comk.Name = "cmb_comk";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbl_ev4
            // 
            resources.ApplyResources(this.lbl_ev4, "lbl_ev4");
            this.lbl_ev4.Name = "lbl_ev4";
            // 
            // cmb_ev3
            // 
            resources.ApplyResources(this.cmb_ev3, "cmb_ev3");
            this.cmb_ev3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ev3.FormattingEnabled = true;
            this.cmb_ev3.Items.AddRange(new object[] {
            resources.GetString("cmb_ev3.Items"),
            resources.GetString("cmb_ev3.Items1")});
            this.cmb_ev3.Name = "cmb_ev3";
            // 
            // lbl_ev3
            // 
            resources.ApplyResources(this.lbl_ev3, "lbl_ev3");
            this.lbl_ev3.Name = "lbl_ev3";
            // 
            // cmb_ev2
            // 
            resources.ApplyResources(this.cmb_ev2, "cmb_ev2");
            this.cmb_ev2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ev2.FormattingEnabled = true;
            this.cmb_ev2.Items.AddRange(new object[] {
            resources.GetString("cmb_ev2.Items"),
            resources.GetString("cmb_ev2.Items1")});
            this.cmb_ev2.Name = "cmb_ev2";
            // 
            // lbl_ev2
            // 
            resources.ApplyResources(this.lbl_ev2, "lbl_ev2");
            this.lbl_ev2.Name = "lbl_ev2";
            // 
            // cmb_ev1
            // 
            resources.ApplyResources(this.cmb_ev1, "cmb_ev1");
            this.cmb_ev1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ev1.FormattingEnabled = true;
            this.cmb_ev1.Items.AddRange(new object[] {
            resources.GetString("cmb_ev1.Items"),
            resources.GetString("cmb_ev1.Items1")});
            this.cmb_ev1.Name = "cmb_ev1";
            // 
            // lbl_ev1
            // 
            resources.ApplyResources(this.lbl_ev1, "lbl_ev1");
            this.lbl_ev1.Name = "lbl_ev1";
            // 
            // MRM57_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_ev);
            this.Controls.Add(this.cmb_comk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_comm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_ds);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_Misc";
            this.Load += new System.EventHandler(this.MR13_Misc2_Load);
            this.grp_ev.ResumeLayout(false);
            this.grp_ev.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmb_ds;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_comm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_comk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grp_ev;
        private System.Windows.Forms.ComboBox cmb_ev4;
        private System.Windows.Forms.Label lbl_ev4;
        private System.Windows.Forms.ComboBox cmb_ev3;
        private System.Windows.Forms.Label lbl_ev3;
        private System.Windows.Forms.ComboBox cmb_ev2;
        private System.Windows.Forms.Label lbl_ev2;
        private System.Windows.Forms.ComboBox cmb_ev1;
        private System.Windows.Forms.Label lbl_ev1;
    }
}
