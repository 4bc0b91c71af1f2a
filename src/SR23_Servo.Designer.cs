namespace priroza
{
    partial class SR23_Servo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_Servo));
            this.label11 = new System.Windows.Forms.Label();
            this.txt_motm = new System.Windows.Forms.TextBox();
            this.cmb_sfb = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_sdb = new System.Windows.Forms.TextBox();
            this.cmb_drc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_zsmd = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_poerr = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_di1 = new System.Windows.Forms.TextBox();
            this.txt_di2 = new System.Windows.Forms.TextBox();
            this.txt_di3 = new System.Windows.Forms.TextBox();
            this.txt_di4 = new System.Windows.Forms.TextBox();
            this.txt_di5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_di6 = new System.Windows.Forms.TextBox();
            this.txt_di7 = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_motm
            // 
            resources.ApplyResources(this.txt_motm, "txt_motm");
            this.txt_motm.Name = "txt_motm";
            this.txt_motm.Enter += new System.EventHandler(this.txt_motm_Enter);
            this.txt_motm.Leave += new System.EventHandler(this.txt_motm_Leave);
            // 
            // cmb_sfb
            // 
            this.cmb_sfb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sfb.FormattingEnabled = true;
            this.cmb_sfb.Items.AddRange(new object[] {
            resources.GetString("cmb_sfb.Items"),
            resources.GetString("cmb_sfb.Items1")});
            resources.ApplyResources(this.cmb_sfb, "cmb_sfb");
            this.cmb_sfb.Name = "cmb_sfb";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_sdb
            // 
            resources.ApplyResources(this.txt_sdb, "txt_sdb");
            this.txt_sdb.Name = "txt_sdb";
            this.txt_sdb.Enter += new System.EventHandler(this.txt_sdb_Enter);
            this.txt_sdb.Leave += new System.EventHandler(this.txt_sdb_Leave);
            // 
            // cmb_drc
            // 
            this.cmb_drc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_drc.FormattingEnabled = true;
            this.cmb_drc.Items.AddRange(new object[] {
            resources.GetString("cmb_drc.Items"),
            resources.GetString("cmb_drc.Items1"),
            resources.GetString("cmb_drc.Items2")});
            resources.ApplyResources(this.cmb_drc, "cmb_drc");
            this.cmb_drc.Name = "cmb_drc";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_zsmd
            // 
            this.cmb_zsmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_zsmd.FormattingEnabled = true;
            this.cmb_zsmd.Items.AddRange(new object[] {
            resources.GetString("cmb_zsmd.Items"),
            resources.GetString("cmb_zsmd.Items1")});
            resources.ApplyResources(this.cmb_zsmd, "cmb_zsmd");
            this.cmb_zsmd.Name = "cmb_zsmd";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmb_poerr
            // 
            this.cmb_poerr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_poerr.FormattingEnabled = true;
            this.cmb_poerr.Items.AddRange(new object[] {
            resources.GetString("cmb_poerr.Items"),
            resources.GetString("cmb_poerr.Items1"),
            resources.GetString("cmb_poerr.Items2")});
            resources.ApplyResources(this.cmb_poerr, "cmb_poerr");
            this.cmb_poerr.Name = "cmb_poerr";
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
            // txt_di1
            // 
            resources.ApplyResources(this.txt_di1, "txt_di1");
            this.txt_di1.Name = "txt_di1";
            this.txt_di1.Enter += new System.EventHandler(this.txt_di1_Enter);
            this.txt_di1.Leave += new System.EventHandler(this.txt_di1_Leave);
            // 
            // txt_di2
            // 
            resources.ApplyResources(this.txt_di2, "txt_di2");
            this.txt_di2.Name = "txt_di2";
            this.txt_di2.Enter += new System.EventHandler(this.txt_di2_Enter);
            this.txt_di2.Leave += new System.EventHandler(this.txt_di2_Leave);
            // 
            // txt_di3
            // 
            resources.ApplyResources(this.txt_di3, "txt_di3");
            this.txt_di3.Name = "txt_di3";
            this.txt_di3.Enter += new System.EventHandler(this.txt_di3_Enter);
            this.txt_di3.Leave += new System.EventHandler(this.txt_di3_Leave);
            // 
            // txt_di4
            // 
            resources.ApplyResources(this.txt_di4, "txt_di4");
            this.txt_di4.Name = "txt_di4";
            this.txt_di4.Enter += new System.EventHandler(this.txt_di4_Enter);
            this.txt_di4.Leave += new System.EventHandler(this.txt_di4_Leave);
            // 
            // txt_di5
            // 
            resources.ApplyResources(this.txt_di5, "txt_di5");
            this.txt_di5.Name = "txt_di5";
            this.txt_di5.Enter += new System.EventHandler(this.txt_di5_Enter);
            this.txt_di5.Leave += new System.EventHandler(this.txt_di5_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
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
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // txt_di6
            // 
            resources.ApplyResources(this.txt_di6, "txt_di6");
            this.txt_di6.Name = "txt_di6";
            this.txt_di6.Enter += new System.EventHandler(this.txt_di6_Enter);
            this.txt_di6.Leave += new System.EventHandler(this.txt_di6_Leave);
            // 
            // txt_di7
            // 
            resources.ApplyResources(this.txt_di7, "txt_di7");
            this.txt_di7.Name = "txt_di7";
            this.txt_di7.Enter += new System.EventHandler(this.txt_di7_Enter);
            this.txt_di7.Leave += new System.EventHandler(this.txt_di7_Leave);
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
            // SR23_Servo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_di7);
            this.Controls.Add(this.txt_di6);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_di5);
            this.Controls.Add(this.txt_di4);
            this.Controls.Add(this.txt_di3);
            this.Controls.Add(this.txt_di2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_di1);
            this.Controls.Add(this.cmb_poerr);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_zsmd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_drc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_sdb);
            this.Controls.Add(this.cmb_sfb);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_motm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_Servo";
            this.Load += new System.EventHandler(this.SR23_Servo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_motm;
        private System.Windows.Forms.ComboBox cmb_sfb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_sdb;
        private System.Windows.Forms.ComboBox cmb_drc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_zsmd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_poerr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_di1;
        private System.Windows.Forms.TextBox txt_di2;
        private System.Windows.Forms.TextBox txt_di3;
        private System.Windows.Forms.TextBox txt_di4;
        private System.Windows.Forms.TextBox txt_di5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_di6;
        private System.Windows.Forms.TextBox txt_di7;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
    }
}
