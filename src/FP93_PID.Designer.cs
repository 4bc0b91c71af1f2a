namespace priroza
{
    partial class FP93_PID
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_PID));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmb_sf = new System.Windows.Forms.ComboBox();
            this.cmb_pp = new System.Windows.Forms.ComboBox();
            this.cmb_ii = new System.Windows.Forms.ComboBox();
            this.cmb_dd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_oh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ol = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_mr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_df = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_pidno = new System.Windows.Forms.ComboBox();
            this.lbl_pidno = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmb_sf);
            this.groupBox1.Controls.Add(this.cmb_pp);
            this.groupBox1.Controls.Add(this.cmb_ii);
            this.groupBox1.Controls.Add(this.cmb_dd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_oh);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_ol);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_mr);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_df);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmb_sf
            // 
            this.cmb_sf.FormattingEnabled = true;
            this.cmb_sf.Items.AddRange(new object[] {
            resources.GetString("cmb_sf.Items")});
            resources.ApplyResources(this.cmb_sf, "cmb_sf");
            this.cmb_sf.Name = "cmb_sf";
            this.cmb_sf.Enter += new System.EventHandler(this.cmb_sf_Enter);
            this.cmb_sf.Leave += new System.EventHandler(this.cmb_sf_Leave);
            // 
            // cmb_pp
            // 
            this.cmb_pp.FormattingEnabled = true;
            this.cmb_pp.Items.AddRange(new object[] {
            resources.GetString("cmb_pp.Items")});
            resources.ApplyResources(this.cmb_pp, "cmb_pp");
            this.cmb_pp.Name = "cmb_pp";
            this.cmb_pp.Enter += new System.EventHandler(this.cmb_pp_Enter);
            this.cmb_pp.Leave += new System.EventHandler(this.cmb_pp_Leave);
            // 
            // cmb_ii
            // 
            this.cmb_ii.FormattingEnabled = true;
            this.cmb_ii.Items.AddRange(new object[] {
            resources.GetString("cmb_ii.Items")});
            resources.ApplyResources(this.cmb_ii, "cmb_ii");
            this.cmb_ii.Name = "cmb_ii";
            this.cmb_ii.Enter += new System.EventHandler(this.cmb_ii_Enter);
            this.cmb_ii.Leave += new System.EventHandler(this.cmb_ii_Leave);
            // 
            // cmb_dd
            // 
            this.cmb_dd.FormattingEnabled = true;
            this.cmb_dd.Items.AddRange(new object[] {
            resources.GetString("cmb_dd.Items")});
            resources.ApplyResources(this.cmb_dd, "cmb_dd");
            this.cmb_dd.Name = "cmb_dd";
            this.cmb_dd.Enter += new System.EventHandler(this.cmb_dd_Enter);
            this.cmb_dd.Leave += new System.EventHandler(this.cmb_dd_Leave);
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
            // txt_oh
            // 
            resources.ApplyResources(this.txt_oh, "txt_oh");
            this.txt_oh.Name = "txt_oh";
            this.txt_oh.Enter += new System.EventHandler(this.txt_oh_Enter);
            this.txt_oh.Leave += new System.EventHandler(this.txt_oh_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ol
            // 
            resources.ApplyResources(this.txt_ol, "txt_ol");
            this.txt_ol.Name = "txt_ol";
            this.txt_ol.Enter += new System.EventHandler(this.txt_ol_Enter);
            this.txt_ol.Leave += new System.EventHandler(this.txt_ol_Leave);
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
            // txt_mr
            // 
            resources.ApplyResources(this.txt_mr, "txt_mr");
            this.txt_mr.Name = "txt_mr";
            this.txt_mr.Enter += new System.EventHandler(this.txt_mr_Enter);
            this.txt_mr.Leave += new System.EventHandler(this.txt_mr_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_df
            // 
            resources.ApplyResources(this.txt_df, "txt_df");
            this.txt_df.Name = "txt_df";
            this.txt_df.Enter += new System.EventHandler(this.txt_df_Enter);
            this.txt_df.Leave += new System.EventHandler(this.txt_df_Leave);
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
            // cmb_pidno
            // 
            this.cmb_pidno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pidno.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_pidno, "cmb_pidno");
            this.cmb_pidno.Name = "cmb_pidno";
            this.cmb_pidno.SelectedIndexChanged += new System.EventHandler(this.cmb_pidno_SelectedIndexChanged);
            // 
            // lbl_pidno
            // 
            resources.ApplyResources(this.lbl_pidno, "lbl_pidno");
            this.lbl_pidno.Name = "lbl_pidno";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FP93_PID
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmb_pidno);
            this.Controls.Add(this.lbl_pidno);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_PID";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FP93_PID_FormClosing);
            this.Load += new System.EventHandler(this.FP93_PID_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_df;
        private System.Windows.Forms.TextBox txt_mr;
        private System.Windows.Forms.TextBox txt_ol;
        private System.Windows.Forms.TextBox txt_oh;
        private System.Windows.Forms.Label lbl_pidno;
        private System.Windows.Forms.ComboBox cmb_pidno;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmb_pp;
        private System.Windows.Forms.ComboBox cmb_ii;
        private System.Windows.Forms.ComboBox cmb_dd;
        private System.Windows.Forms.ComboBox cmb_sf;
    }
}
