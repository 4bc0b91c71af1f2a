namespace priroza
{
    partial class SRS10A_Type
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Type));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.combo11 = new System.Windows.Forms.ComboBox();
            this.combo10 = new System.Windows.Forms.ComboBox();
            this.combo9 = new System.Windows.Forms.ComboBox();
            this.lbl_series = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.combo8 = new System.Windows.Forms.ComboBox();
            this.combo7 = new System.Windows.Forms.ComboBox();
            this.combo6 = new System.Windows.Forms.ComboBox();
            this.combo5 = new System.Windows.Forms.ComboBox();
            this.combo4 = new System.Windows.Forms.ComboBox();
            this.combo3 = new System.Windows.Forms.ComboBox();
            this.combo2 = new System.Windows.Forms.ComboBox();
            this.combo1 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            // combo11
            // 
            this.combo11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo11, "combo11");
            this.combo11.FormattingEnabled = true;
            this.combo11.Name = "combo11";
            this.combo11.SelectionChangeCommitted += new System.EventHandler(this.combo11_SelectionChangeCommitted);
            // 
            // combo10
            // 
            this.combo10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo10, "combo10");
            this.combo10.FormattingEnabled = true;
            this.combo10.Name = "combo10";
            this.combo10.SelectionChangeCommitted += new System.EventHandler(this.combo10_SelectionChangeCommitted);
            // 
            // combo9
            // 
            this.combo9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo9, "combo9");
            this.combo9.FormattingEnabled = true;
            this.combo9.Name = "combo9";
            this.combo9.SelectionChangeCommitted += new System.EventHandler(this.combo9_SelectionChangeCommitted);
            // 
            // lbl_series
            // 
            resources.ApplyResources(this.lbl_series, "lbl_series");
            this.lbl_series.Name = "lbl_series";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 21;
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
            // combo8
            // 
            this.combo8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo8, "combo8");
            this.combo8.FormattingEnabled = true;
            this.combo8.Name = "combo8";
            this.combo8.SelectionChangeCommitted += new System.EventHandler(this.combo8_SelectionChangeCommitted);
            // 
            // combo7
            // 
            this.combo7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo7, "combo7");
            this.combo7.FormattingEnabled = true;
            this.combo7.Name = "combo7";
            this.combo7.SelectionChangeCommitted += new System.EventHandler(this.combo7_SelectionChangeCommitted);
            // 
            // combo6
            // 
            this.combo6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo6, "combo6");
            this.combo6.FormattingEnabled = true;
            this.combo6.Name = "combo6";
            this.combo6.SelectionChangeCommitted += new System.EventHandler(this.combo6_SelectionChangeCommitted);
            // 
            // combo5
            // 
            this.combo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo5, "combo5");
            this.combo5.FormattingEnabled = true;
            this.combo5.Name = "combo5";
            this.combo5.SelectionChangeCommitted += new System.EventHandler(this.combo5_SelectionChangeCommitted);
            // 
            // combo4
            // 
            this.combo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo4, "combo4");
            this.combo4.FormattingEnabled = true;
            this.combo4.Name = "combo4";
            this.combo4.SelectionChangeCommitted += new System.EventHandler(this.combo4_SelectionChangeCommitted);
            // 
            // combo3
            // 
            this.combo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo3, "combo3");
            this.combo3.FormattingEnabled = true;
            this.combo3.Name = "combo3";
            this.combo3.SelectionChangeCommitted += new System.EventHandler(this.combo3_SelectionChangeCommitted);
            // 
            // combo2
            // 
            this.combo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo2, "combo2");
            this.combo2.FormattingEnabled = true;
            this.combo2.Name = "combo2";
            this.combo2.SelectionChangeCommitted += new System.EventHandler(this.combo2_SelectionChangeCommitted);
            // 
            // combo1
            // 
            this.combo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo1, "combo1");
            this.combo1.FormattingEnabled = true;
            this.combo1.Name = "combo1";
            this.combo1.SelectionChangeCommitted += new System.EventHandler(this.combo1_SelectionChangeCommitted);
            // 
            // SRS10A_Type
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.combo11);
            this.Controls.Add(this.combo10);
            this.Controls.Add(this.combo9);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_series);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combo8);
            this.Controls.Add(this.combo7);
            this.Controls.Add(this.combo6);
            this.Controls.Add(this.combo5);
            this.Controls.Add(this.combo4);
            this.Controls.Add(this.combo3);
            this.Controls.Add(this.combo2);
            this.Controls.Add(this.combo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Type";
            this.Load += new System.EventHandler(this.SRS10A_Type_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo8;
        private System.Windows.Forms.ComboBox combo7;
        private System.Windows.Forms.ComboBox combo6;
        private System.Windows.Forms.ComboBox combo5;
        private System.Windows.Forms.ComboBox combo4;
        private System.Windows.Forms.ComboBox combo3;
        private System.Windows.Forms.ComboBox combo2;
        private System.Windows.Forms.ComboBox combo1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lbl_series;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox combo9;
        private System.Windows.Forms.ComboBox combo10;
        private System.Windows.Forms.ComboBox combo11;
    }
}
