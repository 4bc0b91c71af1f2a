namespace priroza {
	partial class MR13_Event {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR13_Event));
			this.cmb_wait = new System.Windows.Forms.ComboBox();
			this.txt_evdf = new System.Windows.Forms.TextBox();
			this.txt_evlvl = new System.Windows.Forms.TextBox();
			this.cmb_evmd = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.cmb_delay = new System.Windows.Forms.ComboBox();
			this.cmb_evch = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmb_wait
			// 
			this.cmb_wait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_wait.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_wait, "cmb_wait");
			this.cmb_wait.Name = "cmb_wait";
			// 
			// txt_evdf
			// 
			resources.ApplyResources(this.txt_evdf, "txt_evdf");
			this.txt_evdf.Name = "txt_evdf";
			this.txt_evdf.Enter += new System.EventHandler(this.txt_evdf_Enter);
			this.txt_evdf.Leave += new System.EventHandler(this.txt_evdf_Leave);
			// 
			// txt_evlvl
			// 
			resources.ApplyResources(this.txt_evlvl, "txt_evlvl");
			this.txt_evlvl.Name = "txt_evlvl";
			this.txt_evlvl.Enter += new System.EventHandler(this.txt_evlvl_Enter);
			this.txt_evlvl.Leave += new System.EventHandler(this.txt_evlvl_Leave);
			// 
			// cmb_evmd
			// 
			this.cmb_evmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_evmd.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_evmd, "cmb_evmd");
			this.cmb_evmd.Name = "cmb_evmd";
			this.cmb_evmd.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd_SelectionChangeCommitted);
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
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cmb_delay
			// 
			this.cmb_delay.FormattingEnabled = true;
			this.cmb_delay.Items.AddRange(new object[] {
			resources.GetString("cmb_delay.Items")});
			resources.ApplyResources(this.cmb_delay, "cmb_delay");
			this.cmb_delay.Name = "cmb_delay";
			this.cmb_delay.Enter += new System.EventHandler(this.cmb_delay_Enter);
			this.cmb_delay.Leave += new System.EventHandler(this.cmb_delay_Leave);
			// 
			// cmb_evch
			// 
			this.cmb_evch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_evch.FormattingEnabled = true;
			this.cmb_evch.Items.AddRange(new object[] {
			resources.GetString("cmb_evch.Items"),
			resources.GetString("cmb_evch.Items1"),
			resources.GetString("cmb_evch.Items2")});
			resources.ApplyResources(this.cmb_evch, "cmb_evch");
			this.cmb_evch.Name = "cmb_evch";
			this.cmb_evch.SelectedIndexChanged += new System.EventHandler(this.cmb_evch_SelectedIndexChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// MR13_Event
			// 
			this.CancelButton = this.btn_cancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cmb_evch);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmb_delay);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cmb_wait);
			this.Controls.Add(this.txt_evdf);
			this.Controls.Add(this.txt_evlvl);
			this.Controls.Add(this.cmb_evmd);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MR13_Event";
			this.Load += new System.EventHandler(this.SR80_Event_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox cmb_wait;
		private System.Windows.Forms.TextBox txt_evdf;
		private System.Windows.Forms.TextBox txt_evlvl;
		private System.Windows.Forms.ComboBox cmb_evmd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmb_delay;
		private System.Windows.Forms.ComboBox cmb_evch;
		private System.Windows.Forms.Label label6;
	}
}
