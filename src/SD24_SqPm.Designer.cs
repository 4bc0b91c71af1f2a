namespace priroza
{
    partial class SD24_SqPm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD24_SqPm));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupSQR = new System.Windows.Forms.GroupBox();
            this.cmb_sqr = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_lcut = new System.Windows.Forms.TextBox();
            this.groupPMD = new System.Windows.Forms.GroupBox();
            this.groupOUT = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_b11 = new System.Windows.Forms.TextBox();
            this.txt_b10 = new System.Windows.Forms.TextBox();
            this.txt_b9 = new System.Windows.Forms.TextBox();
            this.txt_b8 = new System.Windows.Forms.TextBox();
            this.txt_b7 = new System.Windows.Forms.TextBox();
            this.txt_b6 = new System.Windows.Forms.TextBox();
            this.txt_b5 = new System.Windows.Forms.TextBox();
            this.txt_b4 = new System.Windows.Forms.TextBox();
            this.txt_b3 = new System.Windows.Forms.TextBox();
            this.txt_b2 = new System.Windows.Forms.TextBox();
            this.txt_b1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_pmd = new System.Windows.Forms.ComboBox();
            this.groupIN = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_a11 = new System.Windows.Forms.TextBox();
            this.txt_a10 = new System.Windows.Forms.TextBox();
            this.txt_a9 = new System.Windows.Forms.TextBox();
            this.txt_a8 = new System.Windows.Forms.TextBox();
            this.txt_a7 = new System.Windows.Forms.TextBox();
            this.txt_a6 = new System.Windows.Forms.TextBox();
            this.txt_a5 = new System.Windows.Forms.TextBox();
            this.txt_a4 = new System.Windows.Forms.TextBox();
            this.txt_a3 = new System.Windows.Forms.TextBox();
            this.txt_a2 = new System.Windows.Forms.TextBox();
            this.txt_a1 = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupSQR.SuspendLayout();
            this.groupPMD.SuspendLayout();
            this.groupOUT.SuspendLayout();
            this.groupIN.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // groupSQR
            // 
            this.groupSQR.Controls.Add(this.cmb_sqr);
            this.groupSQR.Controls.Add(this.label1);
            this.groupSQR.Controls.Add(this.txt_lcut);
            resources.ApplyResources(this.groupSQR, "groupSQR");
            this.groupSQR.Name = "groupSQR";
            this.groupSQR.TabStop = false;
            // 
            // cmb_sqr
            // 
            this.cmb_sqr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_sqr, "cmb_sqr");
            this.cmb_sqr.FormattingEnabled = true;
            this.cmb_sqr.Items.AddRange(new object[] {
            resources.GetString("cmb_sqr.Items"),
            resources.GetString("cmb_sqr.Items1")});
            this.cmb_sqr.Name = "cmb_sqr";
            this.cmb_sqr.SelectionChangeCommitted += new System.EventHandler(this.cmb_sqr_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_lcut
            // 
            resources.ApplyResources(this.txt_lcut, "txt_lcut");
            this.txt_lcut.Name = "txt_lcut";
            this.txt_lcut.Enter += new System.EventHandler(this.txt_lcut_Enter);
            this.txt_lcut.Leave += new System.EventHandler(this.txt_lcut_Leave);
            // 
            // groupPMD
            // 
            this.groupPMD.Controls.Add(this.groupOUT);
            this.groupPMD.Controls.Add(this.label2);
            this.groupPMD.Controls.Add(this.cmb_pmd);
            this.groupPMD.Controls.Add(this.groupIN);
            resources.ApplyResources(this.groupPMD, "groupPMD");
            this.groupPMD.Name = "groupPMD";
            this.groupPMD.TabStop = false;
            // 
            // groupOUT
            // 
            this.groupOUT.Controls.Add(this.label14);
            this.groupOUT.Controls.Add(this.label15);
            this.groupOUT.Controls.Add(this.label16);
            this.groupOUT.Controls.Add(this.label17);
            this.groupOUT.Controls.Add(this.label18);
            this.groupOUT.Controls.Add(this.label19);
            this.groupOUT.Controls.Add(this.label20);
            this.groupOUT.Controls.Add(this.label21);
            this.groupOUT.Controls.Add(this.label22);
            this.groupOUT.Controls.Add(this.label23);
            this.groupOUT.Controls.Add(this.label24);
            this.groupOUT.Controls.Add(this.txt_b11);
            this.groupOUT.Controls.Add(this.txt_b10);
            this.groupOUT.Controls.Add(this.txt_b9);
            this.groupOUT.Controls.Add(this.txt_b8);
            this.groupOUT.Controls.Add(this.txt_b7);
            this.groupOUT.Controls.Add(this.txt_b6);
            this.groupOUT.Controls.Add(this.txt_b5);
            this.groupOUT.Controls.Add(this.txt_b4);
            this.groupOUT.Controls.Add(this.txt_b3);
            this.groupOUT.Controls.Add(this.txt_b2);
            this.groupOUT.Controls.Add(this.txt_b1);
            resources.ApplyResources(this.groupOUT, "groupOUT");
            this.groupOUT.Name = "groupOUT";
            this.groupOUT.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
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
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt_b11
            // 
            resources.ApplyResources(this.txt_b11, "txt_b11");
            this.txt_b11.Name = "txt_b11";
            this.txt_b11.Enter += new System.EventHandler(this.txt_b11_Enter);
            this.txt_b11.Leave += new System.EventHandler(this.txt_b11_Leave);
            // 
            // txt_b10
            // 
            resources.ApplyResources(this.txt_b10, "txt_b10");
            this.txt_b10.Name = "txt_b10";
            this.txt_b10.Enter += new System.EventHandler(this.txt_b10_Enter);
            this.txt_b10.Leave += new System.EventHandler(this.txt_b10_Leave);
            // 
            // txt_b9
            // 
            resources.ApplyResources(this.txt_b9, "txt_b9");
            this.txt_b9.Name = "txt_b9";
            this.txt_b9.Enter += new System.EventHandler(this.txt_b9_Enter);
            this.txt_b9.Leave += new System.EventHandler(this.txt_b9_Leave);
            // 
            // txt_b8
            // 
            resources.ApplyResources(this.txt_b8, "txt_b8");
            this.txt_b8.Name = "txt_b8";
            this.txt_b8.Enter += new System.EventHandler(this.txt_b8_Enter);
            this.txt_b8.Leave += new System.EventHandler(this.txt_b8_Leave);
            // 
            // txt_b7
            // 
            resources.ApplyResources(this.txt_b7, "txt_b7");
            this.txt_b7.Name = "txt_b7";
            this.txt_b7.Enter += new System.EventHandler(this.txt_b7_Enter);
            this.txt_b7.Leave += new System.EventHandler(this.txt_b7_Leave);
            // 
            // txt_b6
            // 
            resources.ApplyResources(this.txt_b6, "txt_b6");
            this.txt_b6.Name = "txt_b6";
            this.txt_b6.Enter += new System.EventHandler(this.txt_b6_Enter);
            this.txt_b6.Leave += new System.EventHandler(this.txt_b6_Leave);
            // 
            // txt_b5
            // 
            resources.ApplyResources(this.txt_b5, "txt_b5");
            this.txt_b5.Name = "txt_b5";
            this.txt_b5.Enter += new System.EventHandler(this.txt_b5_Enter);
            this.txt_b5.Leave += new System.EventHandler(this.txt_b5_Leave);
            // 
            // txt_b4
            // 
            resources.ApplyResources(this.txt_b4, "txt_b4");
            this.txt_b4.Name = "txt_b4";
            this.txt_b4.Enter += new System.EventHandler(this.txt_b4_Enter);
            this.txt_b4.Leave += new System.EventHandler(this.txt_b4_Leave);
            // 
            // txt_b3
            // 
            resources.ApplyResources(this.txt_b3, "txt_b3");
            this.txt_b3.Name = "txt_b3";
            this.txt_b3.Enter += new System.EventHandler(this.txt_b3_Enter);
            this.txt_b3.Leave += new System.EventHandler(this.txt_b3_Leave);
            // 
            // txt_b2
            // 
            resources.ApplyResources(this.txt_b2, "txt_b2");
            this.txt_b2.Name = "txt_b2";
            this.txt_b2.Enter += new System.EventHandler(this.txt_b2_Enter);
            this.txt_b2.Leave += new System.EventHandler(this.txt_b2_Leave);
            // 
            // txt_b1
            // 
            resources.ApplyResources(this.txt_b1, "txt_b1");
            this.txt_b1.Name = "txt_b1";
            this.txt_b1.Enter += new System.EventHandler(this.txt_b1_Enter);
            this.txt_b1.Leave += new System.EventHandler(this.txt_b1_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_pmd
            // 
            this.cmb_pmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_pmd, "cmb_pmd");
            this.cmb_pmd.FormattingEnabled = true;
            this.cmb_pmd.Items.AddRange(new object[] {
            resources.GetString("cmb_pmd.Items"),
            resources.GetString("cmb_pmd.Items1")});
            this.cmb_pmd.Name = "cmb_pmd";
            this.cmb_pmd.SelectionChangeCommitted += new System.EventHandler(this.cmb_pmd_SelectionChangeCommitted);
            // 
            // groupIN
            // 
            this.groupIN.Controls.Add(this.label13);
            this.groupIN.Controls.Add(this.label12);
            this.groupIN.Controls.Add(this.label11);
            this.groupIN.Controls.Add(this.label10);
            this.groupIN.Controls.Add(this.label9);
            this.groupIN.Controls.Add(this.label8);
            this.groupIN.Controls.Add(this.label7);
            this.groupIN.Controls.Add(this.label6);
            this.groupIN.Controls.Add(this.label5);
            this.groupIN.Controls.Add(this.label4);
            this.groupIN.Controls.Add(this.label3);
            this.groupIN.Controls.Add(this.txt_a11);
            this.groupIN.Controls.Add(this.txt_a10);
            this.groupIN.Controls.Add(this.txt_a9);
            this.groupIN.Controls.Add(this.txt_a8);
            this.groupIN.Controls.Add(this.txt_a7);
            this.groupIN.Controls.Add(this.txt_a6);
            this.groupIN.Controls.Add(this.txt_a5);
            this.groupIN.Controls.Add(this.txt_a4);
            this.groupIN.Controls.Add(this.txt_a3);
            this.groupIN.Controls.Add(this.txt_a2);
            this.groupIN.Controls.Add(this.txt_a1);
            resources.ApplyResources(this.groupIN, "groupIN");
            this.groupIN.Name = "groupIN";
            this.groupIN.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // txt_a11
            // 
            resources.ApplyResources(this.txt_a11, "txt_a11");
            this.txt_a11.Name = "txt_a11";
            this.txt_a11.Enter += new System.EventHandler(this.txt_a11_Enter);
            this.txt_a11.Leave += new System.EventHandler(this.txt_a11_Leave);
            // 
            // txt_a10
            // 
            resources.ApplyResources(this.txt_a10, "txt_a10");
            this.txt_a10.Name = "txt_a10";
            this.txt_a10.Enter += new System.EventHandler(this.txt_a10_Enter);
            this.txt_a10.Leave += new System.EventHandler(this.txt_a10_Leave);
            // 
            // txt_a9
            // 
            resources.ApplyResources(this.txt_a9, "txt_a9");
            this.txt_a9.Name = "txt_a9";
            this.txt_a9.Enter += new System.EventHandler(this.txt_a9_Enter);
            this.txt_a9.Leave += new System.EventHandler(this.txt_a9_Leave);
            // 
            // txt_a8
            // 
            resources.ApplyResources(this.txt_a8, "txt_a8");
            this.txt_a8.Name = "txt_a8";
            this.txt_a8.Enter += new System.EventHandler(this.txt_a8_Enter);
            this.txt_a8.Leave += new System.EventHandler(this.txt_a8_Leave);
            // 
            // txt_a7
            // 
            resources.ApplyResources(this.txt_a7, "txt_a7");
            this.txt_a7.Name = "txt_a7";
            this.txt_a7.Enter += new System.EventHandler(this.txt_a7_Enter);
            this.txt_a7.Leave += new System.EventHandler(this.txt_a7_Leave);
            // 
            // txt_a6
            // 
            resources.ApplyResources(this.txt_a6, "txt_a6");
            this.txt_a6.Name = "txt_a6";
            this.txt_a6.Enter += new System.EventHandler(this.txt_a6_Enter);
            this.txt_a6.Leave += new System.EventHandler(this.txt_a6_Leave);
            // 
            // txt_a5
            // 
            resources.ApplyResources(this.txt_a5, "txt_a5");
            this.txt_a5.Name = "txt_a5";
            this.txt_a5.Enter += new System.EventHandler(this.txt_a5_Enter);
            this.txt_a5.Leave += new System.EventHandler(this.txt_a5_Leave);
            // 
            // txt_a4
            // 
            resources.ApplyResources(this.txt_a4, "txt_a4");
            this.txt_a4.Name = "txt_a4";
            this.txt_a4.Enter += new System.EventHandler(this.txt_a4_Enter);
            this.txt_a4.Leave += new System.EventHandler(this.txt_a4_Leave);
            // 
            // txt_a3
            // 
            resources.ApplyResources(this.txt_a3, "txt_a3");
            this.txt_a3.Name = "txt_a3";
            this.txt_a3.Enter += new System.EventHandler(this.txt_a3_Enter);
            this.txt_a3.Leave += new System.EventHandler(this.txt_a3_Leave);
            // 
            // txt_a2
            // 
            resources.ApplyResources(this.txt_a2, "txt_a2");
            this.txt_a2.Name = "txt_a2";
            this.txt_a2.Enter += new System.EventHandler(this.txt_a2_Enter);
            this.txt_a2.Leave += new System.EventHandler(this.txt_a2_Leave);
            // 
            // txt_a1
            // 
            resources.ApplyResources(this.txt_a1, "txt_a1");
            this.txt_a1.Name = "txt_a1";
            this.txt_a1.Enter += new System.EventHandler(this.txt_a1_Enter);
            this.txt_a1.Leave += new System.EventHandler(this.txt_a1_Leave);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // SD24_SqPm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupSQR);
            this.Controls.Add(this.groupPMD);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD24_SqPm";
            this.Load += new System.EventHandler(this.FP33_SqPm_Load);
            this.groupSQR.ResumeLayout(false);
            this.groupSQR.PerformLayout();
            this.groupPMD.ResumeLayout(false);
            this.groupPMD.PerformLayout();
            this.groupOUT.ResumeLayout(false);
            this.groupOUT.PerformLayout();
            this.groupIN.ResumeLayout(false);
            this.groupIN.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_a11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_a10;
        private System.Windows.Forms.GroupBox groupSQR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_lcut;
        private System.Windows.Forms.ComboBox cmb_pmd;
        private System.Windows.Forms.GroupBox groupPMD;
        private System.Windows.Forms.GroupBox groupOUT;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_b11;
        private System.Windows.Forms.TextBox txt_b10;
        private System.Windows.Forms.TextBox txt_b9;
        private System.Windows.Forms.TextBox txt_b8;
        private System.Windows.Forms.TextBox txt_b7;
        private System.Windows.Forms.TextBox txt_b6;
        private System.Windows.Forms.TextBox txt_b5;
        private System.Windows.Forms.TextBox txt_b4;
        private System.Windows.Forms.TextBox txt_b3;
        private System.Windows.Forms.TextBox txt_b2;
        private System.Windows.Forms.TextBox txt_b1;
        private System.Windows.Forms.GroupBox groupIN;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_a9;
        private System.Windows.Forms.TextBox txt_a8;
        private System.Windows.Forms.TextBox txt_a7;
        private System.Windows.Forms.TextBox txt_a6;
        private System.Windows.Forms.TextBox txt_a5;
        private System.Windows.Forms.TextBox txt_a4;
        private System.Windows.Forms.TextBox txt_a3;
        private System.Windows.Forms.TextBox txt_a2;
        private System.Windows.Forms.TextBox txt_a1;
        private System.Windows.Forms.ComboBox cmb_sqr;
    }
}
