namespace priroza
{
    partial class FP23_DI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_DI));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_di1 = new System.Windows.Forms.ComboBox();
            this.grp_di1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_ch1 = new System.Windows.Forms.Label();
            this.cmb_ch1 = new System.Windows.Forms.ComboBox();
            this.grp_di2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_ch2 = new System.Windows.Forms.Label();
            this.cmb_ch2 = new System.Windows.Forms.ComboBox();
            this.cmb_di2 = new System.Windows.Forms.ComboBox();
            this.grp_di3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_ch3 = new System.Windows.Forms.Label();
            this.cmb_ch3 = new System.Windows.Forms.ComboBox();
            this.cmb_di3 = new System.Windows.Forms.ComboBox();
            this.grp_di4 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_ch4 = new System.Windows.Forms.Label();
            this.cmb_ch4 = new System.Windows.Forms.ComboBox();
            this.cmb_di4 = new System.Windows.Forms.ComboBox();
            this.grp_di9 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_ch9 = new System.Windows.Forms.Label();
            this.cmb_ch9 = new System.Windows.Forms.ComboBox();
            this.cmb_di9 = new System.Windows.Forms.ComboBox();
            this.grp_di8 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_ch8 = new System.Windows.Forms.Label();
            this.cmb_ch8 = new System.Windows.Forms.ComboBox();
            this.cmb_di8 = new System.Windows.Forms.ComboBox();
            this.grp_di6 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_ch6 = new System.Windows.Forms.Label();
            this.cmb_ch6 = new System.Windows.Forms.ComboBox();
            this.cmb_di6 = new System.Windows.Forms.ComboBox();
            this.grp_di5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_ch5 = new System.Windows.Forms.Label();
            this.cmb_ch5 = new System.Windows.Forms.ComboBox();
            this.cmb_di5 = new System.Windows.Forms.ComboBox();
            this.grp_di10 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_ch10 = new System.Windows.Forms.Label();
            this.cmb_ch10 = new System.Windows.Forms.ComboBox();
            this.cmb_di10 = new System.Windows.Forms.ComboBox();
            this.grp_di7 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_ch7 = new System.Windows.Forms.Label();
            this.cmb_ch7 = new System.Windows.Forms.ComboBox();
            this.cmb_di7 = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.grp_di1.SuspendLayout();
            this.grp_di2.SuspendLayout();
            this.grp_di3.SuspendLayout();
            this.grp_di4.SuspendLayout();
            this.grp_di9.SuspendLayout();
            this.grp_di8.SuspendLayout();
            this.grp_di6.SuspendLayout();
            this.grp_di5.SuspendLayout();
            this.grp_di10.SuspendLayout();
            this.grp_di7.SuspendLayout();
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
            // cmb_di1
            // 
            this.cmb_di1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di1, "cmb_di1");
            this.cmb_di1.Name = "cmb_di1";
            // 
            // grp_di1
            // 
            this.grp_di1.Controls.Add(this.label2);
            this.grp_di1.Controls.Add(this.lbl_ch1);
            this.grp_di1.Controls.Add(this.cmb_ch1);
            this.grp_di1.Controls.Add(this.cmb_di1);
            resources.ApplyResources(this.grp_di1, "grp_di1");
            this.grp_di1.Name = "grp_di1";
            this.grp_di1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbl_ch1
            // 
            resources.ApplyResources(this.lbl_ch1, "lbl_ch1");
            this.lbl_ch1.Name = "lbl_ch1";
            // 
            // cmb_ch1
            // 
            this.cmb_ch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch1.FormattingEnabled = true;
            this.cmb_ch1.Items.AddRange(new object[] {
            resources.GetString("cmb_ch1.Items"),
            resources.GetString("cmb_ch1.Items1"),
            resources.GetString("cmb_ch1.Items2")});
            resources.ApplyResources(this.cmb_ch1, "cmb_ch1");
            this.cmb_ch1.Name = "cmb_ch1";
            this.cmb_ch1.SelectedIndexChanged += new System.EventHandler(this.cmb_ch1_SelectedIndexChanged);
            // 
            // grp_di2
            // 
            this.grp_di2.Controls.Add(this.label1);
            this.grp_di2.Controls.Add(this.lbl_ch2);
            this.grp_di2.Controls.Add(this.cmb_ch2);
            this.grp_di2.Controls.Add(this.cmb_di2);
            resources.ApplyResources(this.grp_di2, "grp_di2");
            this.grp_di2.Name = "grp_di2";
            this.grp_di2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbl_ch2
            // 
            resources.ApplyResources(this.lbl_ch2, "lbl_ch2");
            this.lbl_ch2.Name = "lbl_ch2";
            // 
            // cmb_ch2
            // 
            this.cmb_ch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch2.FormattingEnabled = true;
            this.cmb_ch2.Items.AddRange(new object[] {
            resources.GetString("cmb_ch2.Items"),
            resources.GetString("cmb_ch2.Items1"),
            resources.GetString("cmb_ch2.Items2")});
            resources.ApplyResources(this.cmb_ch2, "cmb_ch2");
            this.cmb_ch2.Name = "cmb_ch2";
            this.cmb_ch2.SelectedIndexChanged += new System.EventHandler(this.cmb_ch2_SelectedIndexChanged);
            // 
            // cmb_di2
            // 
            this.cmb_di2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di2, "cmb_di2");
            this.cmb_di2.Name = "cmb_di2";
            this.cmb_di2.SelectionChangeCommitted += new System.EventHandler(this.cmb_di2_SelectionChangeCommitted);
            // 
            // grp_di3
            // 
            this.grp_di3.Controls.Add(this.label4);
            this.grp_di3.Controls.Add(this.lbl_ch3);
            this.grp_di3.Controls.Add(this.cmb_ch3);
            this.grp_di3.Controls.Add(this.cmb_di3);
            resources.ApplyResources(this.grp_di3, "grp_di3");
            this.grp_di3.Name = "grp_di3";
            this.grp_di3.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbl_ch3
            // 
            resources.ApplyResources(this.lbl_ch3, "lbl_ch3");
            this.lbl_ch3.Name = "lbl_ch3";
            // 
            // cmb_ch3
            // 
            this.cmb_ch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch3.FormattingEnabled = true;
            this.cmb_ch3.Items.AddRange(new object[] {
            resources.GetString("cmb_ch3.Items"),
            resources.GetString("cmb_ch3.Items1"),
            resources.GetString("cmb_ch3.Items2")});
            resources.ApplyResources(this.cmb_ch3, "cmb_ch3");
            this.cmb_ch3.Name = "cmb_ch3";
            this.cmb_ch3.SelectedIndexChanged += new System.EventHandler(this.cmb_ch3_SelectedIndexChanged);
            // 
            // cmb_di3
            // 
            this.cmb_di3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di3.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di3, "cmb_di3");
            this.cmb_di3.Name = "cmb_di3";
            // 
            // grp_di4
            // 
            this.grp_di4.Controls.Add(this.label6);
            this.grp_di4.Controls.Add(this.lbl_ch4);
            this.grp_di4.Controls.Add(this.cmb_ch4);
            this.grp_di4.Controls.Add(this.cmb_di4);
            resources.ApplyResources(this.grp_di4, "grp_di4");
            this.grp_di4.Name = "grp_di4";
            this.grp_di4.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lbl_ch4
            // 
            resources.ApplyResources(this.lbl_ch4, "lbl_ch4");
            this.lbl_ch4.Name = "lbl_ch4";
            // 
            // cmb_ch4
            // 
            this.cmb_ch4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch4.FormattingEnabled = true;
            this.cmb_ch4.Items.AddRange(new object[] {
            resources.GetString("cmb_ch4.Items"),
            resources.GetString("cmb_ch4.Items1"),
            resources.GetString("cmb_ch4.Items2")});
            resources.ApplyResources(this.cmb_ch4, "cmb_ch4");
            this.cmb_ch4.Name = "cmb_ch4";
            this.cmb_ch4.SelectedIndexChanged += new System.EventHandler(this.cmb_ch4_SelectedIndexChanged);
            // 
            // cmb_di4
            // 
            this.cmb_di4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di4.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di4, "cmb_di4");
            this.cmb_di4.Name = "cmb_di4";
            // 
            // grp_di9
            // 
            this.grp_di9.Controls.Add(this.label8);
            this.grp_di9.Controls.Add(this.lbl_ch9);
            this.grp_di9.Controls.Add(this.cmb_ch9);
            this.grp_di9.Controls.Add(this.cmb_di9);
            resources.ApplyResources(this.grp_di9, "grp_di9");
            this.grp_di9.Name = "grp_di9";
            this.grp_di9.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lbl_ch9
            // 
            resources.ApplyResources(this.lbl_ch9, "lbl_ch9");
            this.lbl_ch9.Name = "lbl_ch9";
            // 
            // cmb_ch9
            // 
            this.cmb_ch9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch9.FormattingEnabled = true;
            this.cmb_ch9.Items.AddRange(new object[] {
            resources.GetString("cmb_ch9.Items"),
            resources.GetString("cmb_ch9.Items1"),
            resources.GetString("cmb_ch9.Items2")});
            resources.ApplyResources(this.cmb_ch9, "cmb_ch9");
            this.cmb_ch9.Name = "cmb_ch9";
            this.cmb_ch9.SelectedIndexChanged += new System.EventHandler(this.cmb_ch9_SelectedIndexChanged);
            // 
            // cmb_di9
            // 
            this.cmb_di9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di9.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di9, "cmb_di9");
            this.cmb_di9.Name = "cmb_di9";
            // 
            // grp_di8
            // 
            this.grp_di8.Controls.Add(this.label10);
            this.grp_di8.Controls.Add(this.lbl_ch8);
            this.grp_di8.Controls.Add(this.cmb_ch8);
            this.grp_di8.Controls.Add(this.cmb_di8);
            resources.ApplyResources(this.grp_di8, "grp_di8");
            this.grp_di8.Name = "grp_di8";
            this.grp_di8.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lbl_ch8
            // 
            resources.ApplyResources(this.lbl_ch8, "lbl_ch8");
            this.lbl_ch8.Name = "lbl_ch8";
            // 
            // cmb_ch8
            // 
            this.cmb_ch8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch8.FormattingEnabled = true;
            this.cmb_ch8.Items.AddRange(new object[] {
            resources.GetString("cmb_ch8.Items"),
            resources.GetString("cmb_ch8.Items1"),
            resources.GetString("cmb_ch8.Items2")});
            resources.ApplyResources(this.cmb_ch8, "cmb_ch8");
            this.cmb_ch8.Name = "cmb_ch8";
            this.cmb_ch8.SelectedIndexChanged += new System.EventHandler(this.cmb_ch8_SelectedIndexChanged);
            // 
            // cmb_di8
            // 
            this.cmb_di8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di8.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di8, "cmb_di8");
            this.cmb_di8.Name = "cmb_di8";
            this.cmb_di8.SelectionChangeCommitted += new System.EventHandler(this.cmb_di8_SelectionChangeCommitted);
            // 
            // grp_di6
            // 
            this.grp_di6.Controls.Add(this.label12);
            this.grp_di6.Controls.Add(this.lbl_ch6);
            this.grp_di6.Controls.Add(this.cmb_ch6);
            this.grp_di6.Controls.Add(this.cmb_di6);
            resources.ApplyResources(this.grp_di6, "grp_di6");
            this.grp_di6.Name = "grp_di6";
            this.grp_di6.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lbl_ch6
            // 
            resources.ApplyResources(this.lbl_ch6, "lbl_ch6");
            this.lbl_ch6.Name = "lbl_ch6";
            // 
            // cmb_ch6
            // 
            this.cmb_ch6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch6.FormattingEnabled = true;
            this.cmb_ch6.Items.AddRange(new object[] {
            resources.GetString("cmb_ch6.Items"),
            resources.GetString("cmb_ch6.Items1"),
            resources.GetString("cmb_ch6.Items2")});
            resources.ApplyResources(this.cmb_ch6, "cmb_ch6");
            this.cmb_ch6.Name = "cmb_ch6";
            this.cmb_ch6.SelectedIndexChanged += new System.EventHandler(this.cmb_ch6_SelectedIndexChanged);
            // 
            // cmb_di6
            // 
            this.cmb_di6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di6.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di6, "cmb_di6");
            this.cmb_di6.Name = "cmb_di6";
            // 
            // grp_di5
            // 
            this.grp_di5.Controls.Add(this.label14);
            this.grp_di5.Controls.Add(this.lbl_ch5);
            this.grp_di5.Controls.Add(this.cmb_ch5);
            this.grp_di5.Controls.Add(this.cmb_di5);
            resources.ApplyResources(this.grp_di5, "grp_di5");
            this.grp_di5.Name = "grp_di5";
            this.grp_di5.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lbl_ch5
            // 
            resources.ApplyResources(this.lbl_ch5, "lbl_ch5");
            this.lbl_ch5.Name = "lbl_ch5";
            // 
            // cmb_ch5
            // 
            this.cmb_ch5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch5.FormattingEnabled = true;
            this.cmb_ch5.Items.AddRange(new object[] {
            resources.GetString("cmb_ch5.Items"),
            resources.GetString("cmb_ch5.Items1"),
            resources.GetString("cmb_ch5.Items2")});
            resources.ApplyResources(this.cmb_ch5, "cmb_ch5");
            this.cmb_ch5.Name = "cmb_ch5";
            this.cmb_ch5.SelectedIndexChanged += new System.EventHandler(this.cmb_ch5_SelectedIndexChanged);
            // 
            // cmb_di5
            // 
            this.cmb_di5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di5.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di5, "cmb_di5");
            this.cmb_di5.Name = "cmb_di5";
            this.cmb_di5.SelectionChangeCommitted += new System.EventHandler(this.cmb_di5_SelectionChangeCommitted);
            // 
            // grp_di10
            // 
            this.grp_di10.Controls.Add(this.label16);
            this.grp_di10.Controls.Add(this.lbl_ch10);
            this.grp_di10.Controls.Add(this.cmb_ch10);
            this.grp_di10.Controls.Add(this.cmb_di10);
            resources.ApplyResources(this.grp_di10, "grp_di10");
            this.grp_di10.Name = "grp_di10";
            this.grp_di10.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // lbl_ch10
            // 
            resources.ApplyResources(this.lbl_ch10, "lbl_ch10");
            this.lbl_ch10.Name = "lbl_ch10";
            // 
            // cmb_ch10
            // 
            this.cmb_ch10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch10.FormattingEnabled = true;
            this.cmb_ch10.Items.AddRange(new object[] {
            resources.GetString("cmb_ch10.Items"),
            resources.GetString("cmb_ch10.Items1"),
            resources.GetString("cmb_ch10.Items2")});
            resources.ApplyResources(this.cmb_ch10, "cmb_ch10");
            this.cmb_ch10.Name = "cmb_ch10";
            this.cmb_ch10.SelectedIndexChanged += new System.EventHandler(this.cmb_ch10_SelectedIndexChanged);
            // 
            // cmb_di10
            // 
            this.cmb_di10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di10.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di10, "cmb_di10");
            this.cmb_di10.Name = "cmb_di10";
            // 
            // grp_di7
            // 
            this.grp_di7.Controls.Add(this.label18);
            this.grp_di7.Controls.Add(this.lbl_ch7);
            this.grp_di7.Controls.Add(this.cmb_ch7);
            this.grp_di7.Controls.Add(this.cmb_di7);
            resources.ApplyResources(this.grp_di7, "grp_di7");
            this.grp_di7.Name = "grp_di7";
            this.grp_di7.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lbl_ch7
            // 
            resources.ApplyResources(this.lbl_ch7, "lbl_ch7");
            this.lbl_ch7.Name = "lbl_ch7";
            // 
            // cmb_ch7
            // 
            this.cmb_ch7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch7.FormattingEnabled = true;
            this.cmb_ch7.Items.AddRange(new object[] {
            resources.GetString("cmb_ch7.Items"),
            resources.GetString("cmb_ch7.Items1"),
            resources.GetString("cmb_ch7.Items2")});
            resources.ApplyResources(this.cmb_ch7, "cmb_ch7");
            this.cmb_ch7.Name = "cmb_ch7";
            this.cmb_ch7.SelectedIndexChanged += new System.EventHandler(this.cmb_ch7_SelectedIndexChanged);
            // 
            // cmb_di7
            // 
            this.cmb_di7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di7.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di7, "cmb_di7");
            this.cmb_di7.Name = "cmb_di7";
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // FP23_DI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.grp_di10);
            this.Controls.Add(this.grp_di9);
            this.Controls.Add(this.grp_di7);
            this.Controls.Add(this.grp_di8);
            this.Controls.Add(this.grp_di4);
            this.Controls.Add(this.grp_di6);
            this.Controls.Add(this.grp_di3);
            this.Controls.Add(this.grp_di5);
            this.Controls.Add(this.grp_di2);
            this.Controls.Add(this.grp_di1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP23_DI";
            this.Load += new System.EventHandler(this.FP23_DI_Load);
            this.grp_di1.ResumeLayout(false);
            this.grp_di1.PerformLayout();
            this.grp_di2.ResumeLayout(false);
            this.grp_di2.PerformLayout();
            this.grp_di3.ResumeLayout(false);
            this.grp_di3.PerformLayout();
            this.grp_di4.ResumeLayout(false);
            this.grp_di4.PerformLayout();
            this.grp_di9.ResumeLayout(false);
            this.grp_di9.PerformLayout();
            this.grp_di8.ResumeLayout(false);
            this.grp_di8.PerformLayout();
            this.grp_di6.ResumeLayout(false);
            this.grp_di6.PerformLayout();
            this.grp_di5.ResumeLayout(false);
            this.grp_di5.PerformLayout();
            this.grp_di10.ResumeLayout(false);
            this.grp_di10.PerformLayout();
            this.grp_di7.ResumeLayout(false);
            this.grp_di7.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cmb_di1;
        private System.Windows.Forms.GroupBox grp_di1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_ch1;
        private System.Windows.Forms.ComboBox cmb_ch1;
        private System.Windows.Forms.GroupBox grp_di2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_ch2;
        private System.Windows.Forms.ComboBox cmb_ch2;
        private System.Windows.Forms.ComboBox cmb_di2;
        private System.Windows.Forms.GroupBox grp_di3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_ch3;
        private System.Windows.Forms.ComboBox cmb_ch3;
        private System.Windows.Forms.ComboBox cmb_di3;
        private System.Windows.Forms.GroupBox grp_di4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_ch4;
        private System.Windows.Forms.ComboBox cmb_ch4;
        private System.Windows.Forms.ComboBox cmb_di4;
        private System.Windows.Forms.GroupBox grp_di9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_ch9;
        private System.Windows.Forms.ComboBox cmb_ch9;
        private System.Windows.Forms.ComboBox cmb_di9;
        private System.Windows.Forms.GroupBox grp_di8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_ch8;
        private System.Windows.Forms.ComboBox cmb_ch8;
        private System.Windows.Forms.ComboBox cmb_di8;
        private System.Windows.Forms.GroupBox grp_di6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_ch6;
        private System.Windows.Forms.ComboBox cmb_ch6;
        private System.Windows.Forms.ComboBox cmb_di6;
        private System.Windows.Forms.GroupBox grp_di5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbl_ch5;
        private System.Windows.Forms.ComboBox cmb_ch5;
        private System.Windows.Forms.ComboBox cmb_di5;
        private System.Windows.Forms.GroupBox grp_di10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl_ch10;
        private System.Windows.Forms.ComboBox cmb_ch10;
        private System.Windows.Forms.ComboBox cmb_di10;
        private System.Windows.Forms.GroupBox grp_di7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbl_ch7;
        private System.Windows.Forms.ComboBox cmb_ch7;
        private System.Windows.Forms.ComboBox cmb_di7;
        private System.Windows.Forms.GroupBox groupBox7;
    }
}
