namespace priroza
{
    partial class SR90_PID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR90_PID));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_out2 = new System.Windows.Forms.GroupBox();
            this.cmb_sf2 = new System.Windows.Forms.ComboBox();
            this.cmb_pp2 = new System.Windows.Forms.ComboBox();
            this.cmb_ii2 = new System.Windows.Forms.ComboBox();
            this.cmb_dd2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_oh2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_ol2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_db = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_df2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grp_out1 = new System.Windows.Forms.GroupBox();
            this.cmb_sf1 = new System.Windows.Forms.ComboBox();
            this.cmb_pp1 = new System.Windows.Forms.ComboBox();
            this.cmb_ii1 = new System.Windows.Forms.ComboBox();
            this.cmb_dd1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_oh1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ol1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_mr1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_df1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grp_out2.SuspendLayout();
            this.grp_out1.SuspendLayout();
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
            // grp_out2
            // 
            this.grp_out2.Controls.Add(this.cmb_sf2);
            this.grp_out2.Controls.Add(this.cmb_pp2);
            this.grp_out2.Controls.Add(this.cmb_ii2);
            this.grp_out2.Controls.Add(this.cmb_dd2);
            this.grp_out2.Controls.Add(this.label9);
            this.grp_out2.Controls.Add(this.label10);
            this.grp_out2.Controls.Add(this.txt_oh2);
            this.grp_out2.Controls.Add(this.label11);
            this.grp_out2.Controls.Add(this.txt_ol2);
            this.grp_out2.Controls.Add(this.label12);
            this.grp_out2.Controls.Add(this.label13);
            this.grp_out2.Controls.Add(this.txt_db);
            this.grp_out2.Controls.Add(this.label14);
            this.grp_out2.Controls.Add(this.txt_df2);
            this.grp_out2.Controls.Add(this.label15);
            this.grp_out2.Controls.Add(this.label16);
            resources.ApplyResources(this.grp_out2, "grp_out2");
            this.grp_out2.Name = "grp_out2";
            this.grp_out2.TabStop = false;
            // 
            // cmb_sf2
            // 
            this.cmb_sf2.FormattingEnabled = true;
            this.cmb_sf2.Items.AddRange(new object[] {
            resources.GetString("cmb_sf2.Items")});
            resources.ApplyResources(this.cmb_sf2, "cmb_sf2");
            this.cmb_sf2.Name = "cmb_sf2";
            this.cmb_sf2.Enter += new System.EventHandler(this.cmb_sf2_Enter);
            this.cmb_sf2.Leave += new System.EventHandler(this.cmb_sf2_Leave);
            // 
            // cmb_pp2
            // 
            this.cmb_pp2.FormattingEnabled = true;
            this.cmb_pp2.Items.AddRange(new object[] {
            resources.GetString("cmb_pp2.Items")});
            resources.ApplyResources(this.cmb_pp2, "cmb_pp2");
            this.cmb_pp2.Name = "cmb_pp2";
            this.cmb_pp2.Enter += new System.EventHandler(this.cmb_pp2_Enter);
            this.cmb_pp2.Leave += new System.EventHandler(this.cmb_pp2_Leave);
            // 
            // cmb_ii2
            // 
            this.cmb_ii2.FormattingEnabled = true;
            this.cmb_ii2.Items.AddRange(new object[] {
            resources.GetString("cmb_ii2.Items")});
            resources.ApplyResources(this.cmb_ii2, "cmb_ii2");
            this.cmb_ii2.Name = "cmb_ii2";
            this.cmb_ii2.Enter += new System.EventHandler(this.cmb_ii2_Enter);
            this.cmb_ii2.Leave += new System.EventHandler(this.cmb_ii2_Leave);
            // 
            // cmb_dd2
            // 
            this.cmb_dd2.FormattingEnabled = true;
            this.cmb_dd2.Items.AddRange(new object[] {
            resources.GetString("cmb_dd2.Items")});
            resources.ApplyResources(this.cmb_dd2, "cmb_dd2");
            this.cmb_dd2.Name = "cmb_dd2";
            this.cmb_dd2.Enter += new System.EventHandler(this.cmb_dd2_Enter);
            this.cmb_dd2.Leave += new System.EventHandler(this.cmb_dd2_Leave);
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
            // txt_oh2
            // 
            resources.ApplyResources(this.txt_oh2, "txt_oh2");
            this.txt_oh2.Name = "txt_oh2";
            this.txt_oh2.Enter += new System.EventHandler(this.txt_oh2_Enter);
            this.txt_oh2.Leave += new System.EventHandler(this.txt_oh2_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_ol2
            // 
            resources.ApplyResources(this.txt_ol2, "txt_ol2");
            this.txt_ol2.Name = "txt_ol2";
            this.txt_ol2.Enter += new System.EventHandler(this.txt_ol2_Enter);
            this.txt_ol2.Leave += new System.EventHandler(this.txt_ol2_Leave);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txt_db
            // 
            resources.ApplyResources(this.txt_db, "txt_db");
            this.txt_db.Name = "txt_db";
            this.txt_db.Enter += new System.EventHandler(this.txt_db_Enter);
            this.txt_db.Leave += new System.EventHandler(this.txt_db_Leave);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txt_df2
            // 
            resources.ApplyResources(this.txt_df2, "txt_df2");
            this.txt_df2.Name = "txt_df2";
            this.txt_df2.Enter += new System.EventHandler(this.txt_df2_Enter);
            this.txt_df2.Leave += new System.EventHandler(this.txt_df2_Leave);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // grp_out1
            // 
            this.grp_out1.Controls.Add(this.cmb_sf1);
            this.grp_out1.Controls.Add(this.cmb_pp1);
            this.grp_out1.Controls.Add(this.cmb_ii1);
            this.grp_out1.Controls.Add(this.cmb_dd1);
            this.grp_out1.Controls.Add(this.label1);
            this.grp_out1.Controls.Add(this.label2);
            this.grp_out1.Controls.Add(this.txt_oh1);
            this.grp_out1.Controls.Add(this.label3);
            this.grp_out1.Controls.Add(this.txt_ol1);
            this.grp_out1.Controls.Add(this.label4);
            this.grp_out1.Controls.Add(this.label5);
            this.grp_out1.Controls.Add(this.txt_mr1);
            this.grp_out1.Controls.Add(this.label6);
            this.grp_out1.Controls.Add(this.txt_df1);
            this.grp_out1.Controls.Add(this.label7);
            this.grp_out1.Controls.Add(this.label8);
            resources.ApplyResources(this.grp_out1, "grp_out1");
            this.grp_out1.Name = "grp_out1";
            this.grp_out1.TabStop = false;
            // 
            // cmb_sf1
            // 
            this.cmb_sf1.FormattingEnabled = true;
            this.cmb_sf1.Items.AddRange(new object[] {
            resources.GetString("cmb_sf1.Items")});
            resources.ApplyResources(this.cmb_sf1, "cmb_sf1");
            this.cmb_sf1.Name = "cmb_sf1";
            this.cmb_sf1.Enter += new System.EventHandler(this.cmb_sf1_Enter);
            this.cmb_sf1.Leave += new System.EventHandler(this.cmb_sf1_Leave);
            // 
            // cmb_pp1
            // 
            this.cmb_pp1.FormattingEnabled = true;
            this.cmb_pp1.Items.AddRange(new object[] {
            resources.GetString("cmb_pp1.Items")});
            resources.ApplyResources(this.cmb_pp1, "cmb_pp1");
            this.cmb_pp1.Name = "cmb_pp1";
            this.cmb_pp1.Enter += new System.EventHandler(this.cmb_pp1_Enter);
            this.cmb_pp1.Leave += new System.EventHandler(this.cmb_pp1_Leave);
            // 
            // cmb_ii1
            // 
            this.cmb_ii1.FormattingEnabled = true;
            this.cmb_ii1.Items.AddRange(new object[] {
            resources.GetString("cmb_ii1.Items")});
            resources.ApplyResources(this.cmb_ii1, "cmb_ii1");
            this.cmb_ii1.Name = "cmb_ii1";
            this.cmb_ii1.Enter += new System.EventHandler(this.cmb_ii1_Enter);
            this.cmb_ii1.Leave += new System.EventHandler(this.cmb_ii1_Leave);
            // 
            // cmb_dd1
            // 
            this.cmb_dd1.FormattingEnabled = true;
            this.cmb_dd1.Items.AddRange(new object[] {
            resources.GetString("cmb_dd1.Items")});
            resources.ApplyResources(this.cmb_dd1, "cmb_dd1");
            this.cmb_dd1.Name = "cmb_dd1";
            this.cmb_dd1.Enter += new System.EventHandler(this.cmb_dd1_Enter);
            this.cmb_dd1.Leave += new System.EventHandler(this.cmb_dd1_Leave);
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
            // txt_oh1
            // 
            resources.ApplyResources(this.txt_oh1, "txt_oh1");
            this.txt_oh1.Name = "txt_oh1";
            this.txt_oh1.Enter += new System.EventHandler(this.txt_oh1_Enter);
            this.txt_oh1.Leave += new System.EventHandler(this.txt_oh1_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ol1
            // 
            resources.ApplyResources(this.txt_ol1, "txt_ol1");
            this.txt_ol1.Name = "txt_ol1";
            this.txt_ol1.Enter += new System.EventHandler(this.txt_ol1_Enter);
            this.txt_ol1.Leave += new System.EventHandler(this.txt_ol1_Leave);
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
            // txt_mr1
            // 
            resources.ApplyResources(this.txt_mr1, "txt_mr1");
            this.txt_mr1.Name = "txt_mr1";
            this.txt_mr1.Enter += new System.EventHandler(this.txt_mr1_Enter);
            this.txt_mr1.Leave += new System.EventHandler(this.txt_mr1_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_df1
            // 
            resources.ApplyResources(this.txt_df1, "txt_df1");
            this.txt_df1.Name = "txt_df1";
            this.txt_df1.Enter += new System.EventHandler(this.txt_df1_Enter);
            this.txt_df1.Leave += new System.EventHandler(this.txt_df1_Leave);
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
            // SR90_PID
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.grp_out2);
            this.Controls.Add(this.grp_out1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR90_PID";
            this.Load += new System.EventHandler(this.SR90_PID_Load);
            this.grp_out2.ResumeLayout(false);
            this.grp_out2.PerformLayout();
            this.grp_out1.ResumeLayout(false);
            this.grp_out1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grp_out1;
        private System.Windows.Forms.ComboBox cmb_sf1;
        private System.Windows.Forms.ComboBox cmb_pp1;
        private System.Windows.Forms.ComboBox cmb_ii1;
        private System.Windows.Forms.ComboBox cmb_dd1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_oh1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ol1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_mr1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_df1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grp_out2;
        private System.Windows.Forms.ComboBox cmb_sf2;
        private System.Windows.Forms.ComboBox cmb_pp2;
        private System.Windows.Forms.ComboBox cmb_ii2;
        private System.Windows.Forms.ComboBox cmb_dd2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_oh2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_ol2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_db;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_df2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
