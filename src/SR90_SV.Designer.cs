namespace priroza
{
	partial class SR90_SV
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR90_SV));
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_sv = new System.Windows.Forms.TextBox();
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
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txt_sv
			// 
			resources.ApplyResources(this.txt_sv, "txt_sv");
			this.txt_sv.Name = "txt_sv";
			this.txt_sv.Enter += new System.EventHandler(this.txt_sv_Enter);
			this.txt_sv.Leave += new System.EventHandler(this.txt_sv_Leave);
			// 
			// SR90_SV
			// 
			this.CancelButton = this.btn_cancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.txt_sv);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SR90_SV";
			this.Load += new System.EventHandler(this.SR90_SV_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_sv;
	}
}
