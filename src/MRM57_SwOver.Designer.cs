namespace priroza
{
    partial class MRM57_SwOver
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_Cancel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_SwOver));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_insch = new System.Windows.Forms.TextBox();
            this.txt_inscl = new System.Windows.Forms.TextBox();
            this.cmb_dp = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_unit = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_range = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_h = new System.Windows.Forms.TextBox();
            this.txt_p = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_insch);
            this.groupBox1.Controls.Add(this.txt_inscl);
            this.groupBox1.Controls.Add(this.cmb_dp);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmb_unit);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_range);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_insch
            // 
            resources.ApplyResources(this.txt_insch, "txt_insch");
            this.txt_insch.Name = "txt_insch";
            this.txt_insch.Enter += new System.EventHandler(this.txt_insch_Enter);
            this.txt_insch.Leave += new System.EventHandler(this.txt_insch_Leave);
            // 
            // txt_inscl
            // 
            resources.ApplyResources(this.txt_inscl, "txt_inscl");
            this.txt_inscl.Name = "txt_inscl";
            this.txt_inscl.Enter += new System.EventHandler(this.txt_inscl_Enter);
            this.txt_inscl.Leave += new System.EventHandler(this.txt_inscl_Leave);
            // 
            // cmb_dp
            // 
            this.cmb_dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_dp, "cmb_dp");
            this.cmb_dp.FormattingEnabled = true;
            this.cmb_dp.Name = "cmb_dp";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmb_unit
            // 
            this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_unit, "cmb_unit");
            this.cmb_unit.FormattingEnabled = true;
            this.cmb_unit.Items.AddRange(new object[] {
            resources.GetString("cmb_unit.Items"),
            resources.GetString("cmb_unit.Items1"),
            resources.GetString("cmb_unit.Items2"),
            resources.GetString("cmb_unit.Items3"),
            resources.GetString("cmb_unit.Items4")});
            this.cmb_unit.Name = "cmb_unit";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_range
            // 
            this.cmb_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_range.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_range, "cmb_range");
            this.cmb_range.Name = "cmb_range";
            this.cmb_range.SelectionChangeCommitted += new System.EventHandler(this.cmb_range_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_h
            // 
            resources.ApplyResources(this.txt_h, "txt_h");
            this.txt_h.Name = "txt_h";
            this.txt_h.Enter += new System.EventHandler(this.txt_h_Enter);
            this.txt_h.Leave += new System.EventHandler(this.txt_h_Leave);
            // 
            // txt_p
            // 
            resources.ApplyResources(this.txt_p, "txt_p");
            this.txt_p.Name = "txt_p";
            this.txt_p.Enter += new System.EventHandler(this.txt_p_Enter);
            this.txt_p.Leave += new System.EventHandler(this.txt_p_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MRM57_SwOver
            // 
            this.CancelButton = this.btn_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_p);
            this.Controls.Add(this.txt_h);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_SwOver";
            this.Load += new System.EventHandler(this.SD16A_Range_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_h;
        private System.Windows.Forms.TextBox txt_p;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_insch;
        private System.Windows.Forms.TextBox txt_inscl;
        private System.Windows.Forms.ComboBox cmb_dp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_unit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_range;
        private System.Windows.Forms.Label label6;
    }
}
