namespace priroza
{
	public partial class MRM57_DI
	{
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// イニシャライズ
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_DI));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_1 = new System.Windows.Forms.ComboBox();
            this.cmb_2 = new System.Windows.Forms.ComboBox();
            this.cmb_3 = new System.Windows.Forms.ComboBox();
            this.cmb_4 = new System.Windows.Forms.ComboBox();
            this.lbl_1 = new System.Windows.Forms.Label();
            this.lbl_2 = new System.Windows.Forms.Label();
            this.lbl_3 = new System.Windows.Forms.Label();
            this.lbl_4 = new System.Windows.Forms.Label();
            this.cmb_5 = new System.Windows.Forms.ComboBox();
            this.cmb_6 = new System.Windows.Forms.ComboBox();
            this.grp_di4 = new System.Windows.Forms.GroupBox();
            this.lbl_6 = new System.Windows.Forms.Label();
            this.lbl_5 = new System.Windows.Forms.Label();
            this.grp_di4.SuspendLayout();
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
            // cmb_1
            // 
            this.cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_1, "cmb_1");
            this.cmb_1.Name = "cmb_1";
            this.cmb_1.SelectionChangeCommitted += new System.EventHandler(this.cmb_1_SelectionChangeCommitted);
            // 
            // cmb_2
            // 
            this.cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_2, "cmb_2");
            this.cmb_2.Name = "cmb_2";
            this.cmb_2.SelectionChangeCommitted += new System.EventHandler(this.cmb_2_SelectionChangeCommitted);
            // 
            // cmb_3
            // 
            this.cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_3.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_3, "cmb_3");
            this.cmb_3.Name = "cmb_3";
            this.cmb_3.SelectionChangeCommitted += new System.EventHandler(this.cmb_3_SelectionChangeCommitted);
            // 
            // cmb_4
            // 
            this.cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_4.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_4, "cmb_4");
            this.cmb_4.Name = "cmb_4";
            this.cmb_4.SelectionChangeCommitted += new System.EventHandler(this.cmb_4_SelectionChangeCommitted);
            // 
            // lbl_1
            // 
            resources.ApplyResources(this.lbl_1, "lbl_1");
            this.lbl_1.Name = "lbl_1";
            // 
            // lbl_2
            // 
            resources.ApplyResources(this.lbl_2, "lbl_2");
            this.lbl_2.Name = "lbl_2";
            // 
            // lbl_3
            // 
            resources.ApplyResources(this.lbl_3, "lbl_3");
            this.lbl_3.Name = "lbl_3";
            // 
            // lbl_4
            // 
            resources.ApplyResources(this.lbl_4, "lbl_4");
            this.lbl_4.Name = "lbl_4";
            // 
            // cmb_5
            // 
            this.cmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_5.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_5, "cmb_5");
            this.cmb_5.Name = "cmb_5";
            this.cmb_5.SelectionChangeCommitted += new System.EventHandler(this.cmb_5_SelectionChangeCommitted);
            // 
            // cmb_6
            // 
            this.cmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_6.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_6, "cmb_6");
            this.cmb_6.Name = "cmb_6";
            this.cmb_6.SelectionChangeCommitted += new System.EventHandler(this.cmb_6_SelectionChangeCommitted);
            // 
            // grp_di4
            // 
            this.grp_di4.Controls.Add(this.lbl_6);
            this.grp_di4.Controls.Add(this.lbl_4);
            this.grp_di4.Controls.Add(this.lbl_5);
            this.grp_di4.Controls.Add(this.cmb_6);
            this.grp_di4.Controls.Add(this.cmb_4);
            this.grp_di4.Controls.Add(this.cmb_5);
            resources.ApplyResources(this.grp_di4, "grp_di4");
            this.grp_di4.Name = "grp_di4";
            this.grp_di4.TabStop = false;
            // 
            // lbl_6
            // 
            resources.ApplyResources(this.lbl_6, "lbl_6");
            this.lbl_6.Name = "lbl_6";
            // 
            // lbl_5
            // 
            resources.ApplyResources(this.lbl_5, "lbl_5");
            this.lbl_5.Name = "lbl_5";
            // 
            // MRM57_DI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_di4);
            this.Controls.Add(this.lbl_3);
            this.Controls.Add(this.lbl_2);
            this.Controls.Add(this.lbl_1);
            this.Controls.Add(this.cmb_3);
            this.Controls.Add(this.cmb_2);
            this.Controls.Add(this.cmb_1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_DI";
            this.Load += new System.EventHandler(this.SRS10A_DI_Load);
            this.grp_di4.ResumeLayout(false);
            this.grp_di4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.ComboBox cmb_1;
		private System.Windows.Forms.ComboBox cmb_2;
		private System.Windows.Forms.ComboBox cmb_3;
		private System.Windows.Forms.ComboBox cmb_4;
		private System.Windows.Forms.Label lbl_1;
		private System.Windows.Forms.Label lbl_2;
		private System.Windows.Forms.Label lbl_3;
		private System.Windows.Forms.Label lbl_4;
		private System.Windows.Forms.ComboBox cmb_5;
		private System.Windows.Forms.ComboBox cmb_6;
		private System.Windows.Forms.GroupBox grp_di4;
		private System.Windows.Forms.Label lbl_5;
		private System.Windows.Forms.Label lbl_6;
	}
}
