namespace priroza
{
    partial class FP23_Ptn_Event_Seven
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_Ptn_Event_Seven));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_dio = new System.Windows.Forms.GroupBox();
            this.txt_do6 = new System.Windows.Forms.TextBox();
            this.txt_do8 = new System.Windows.Forms.TextBox();
            this.txt_do9 = new System.Windows.Forms.TextBox();
            this.txt_do7 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.grp_do = new System.Windows.Forms.GroupBox();
            this.txt_do13 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_do12 = new System.Windows.Forms.TextBox();
            this.txt_do11 = new System.Windows.Forms.TextBox();
            this.txt_do10 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_do3 = new System.Windows.Forms.TextBox();
            this.txt_do5 = new System.Windows.Forms.TextBox();
            this.txt_do2 = new System.Windows.Forms.TextBox();
            this.txt_do4 = new System.Windows.Forms.TextBox();
            this.txt_do1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_ev3 = new System.Windows.Forms.TextBox();
            this.txt_ev2 = new System.Windows.Forms.TextBox();
            this.txt_ev1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.grp_dio.SuspendLayout();
            this.grp_do.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_dio
            // 
            resources.ApplyResources(this.grp_dio, "grp_dio");
            this.grp_dio.Controls.Add(this.txt_do6);
            this.grp_dio.Controls.Add(this.txt_do8);
            this.grp_dio.Controls.Add(this.txt_do9);
            this.grp_dio.Controls.Add(this.txt_do7);
            this.grp_dio.Controls.Add(this.label10);
            this.grp_dio.Controls.Add(this.label9);
            this.grp_dio.Controls.Add(this.label11);
            this.grp_dio.Controls.Add(this.label12);
            this.grp_dio.Name = "grp_dio";
            this.grp_dio.TabStop = false;
            // 
            // txt_do6
            // 
            resources.ApplyResources(this.txt_do6, "txt_do6");
            this.txt_do6.Name = "txt_do6";
            this.txt_do6.Enter += new System.EventHandler(this.txt_do6_Enter);
            this.txt_do6.Leave += new System.EventHandler(this.txt_do6_Leave);
            // 
            // txt_do8
            // 
            resources.ApplyResources(this.txt_do8, "txt_do8");
            this.txt_do8.Name = "txt_do8";
            this.txt_do8.Enter += new System.EventHandler(this.txt_do8_Enter);
            this.txt_do8.Leave += new System.EventHandler(this.txt_do8_Leave);
            // 
            // txt_do9
            // 
            resources.ApplyResources(this.txt_do9, "txt_do9");
            this.txt_do9.Name = "txt_do9";
            this.txt_do9.Enter += new System.EventHandler(this.txt_do9_Enter);
            this.txt_do9.Leave += new System.EventHandler(this.txt_do9_Leave);
            // 
            // txt_do7
            // 
            resources.ApplyResources(this.txt_do7, "txt_do7");
            this.txt_do7.Name = "txt_do7";
            this.txt_do7.Enter += new System.EventHandler(this.txt_do7_Enter);
            this.txt_do7.Leave += new System.EventHandler(this.txt_do7_Leave);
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
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // grp_do
            // 
            resources.ApplyResources(this.grp_do, "grp_do");
            this.grp_do.Controls.Add(this.txt_do13);
            this.grp_do.Controls.Add(this.label16);
            this.grp_do.Controls.Add(this.txt_do12);
            this.grp_do.Controls.Add(this.txt_do11);
            this.grp_do.Controls.Add(this.txt_do10);
            this.grp_do.Controls.Add(this.label13);
            this.grp_do.Controls.Add(this.label14);
            this.grp_do.Controls.Add(this.label15);
            this.grp_do.Name = "grp_do";
            this.grp_do.TabStop = false;
            // 
            // txt_do13
            // 
            resources.ApplyResources(this.txt_do13, "txt_do13");
            this.txt_do13.Name = "txt_do13";
            this.txt_do13.Enter += new System.EventHandler(this.txt_do13_Enter);
            this.txt_do13.Leave += new System.EventHandler(this.txt_do13_Leave);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txt_do12
            // 
            resources.ApplyResources(this.txt_do12, "txt_do12");
            this.txt_do12.Name = "txt_do12";
            this.txt_do12.Enter += new System.EventHandler(this.txt_do12_Enter);
            this.txt_do12.Leave += new System.EventHandler(this.txt_do12_Leave);
            // 
            // txt_do11
            // 
            resources.ApplyResources(this.txt_do11, "txt_do11");
            this.txt_do11.Name = "txt_do11";
            this.txt_do11.Enter += new System.EventHandler(this.txt_do11_Enter);
            this.txt_do11.Leave += new System.EventHandler(this.txt_do11_Leave);
            // 
            // txt_do10
            // 
            resources.ApplyResources(this.txt_do10, "txt_do10");
            this.txt_do10.Name = "txt_do10";
            this.txt_do10.Enter += new System.EventHandler(this.txt_do10_Enter);
            this.txt_do10.Leave += new System.EventHandler(this.txt_do10_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txt_do3);
            this.groupBox2.Controls.Add(this.txt_do5);
            this.groupBox2.Controls.Add(this.txt_do2);
            this.groupBox2.Controls.Add(this.txt_do4);
            this.groupBox2.Controls.Add(this.txt_do1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txt_do3
            // 
            resources.ApplyResources(this.txt_do3, "txt_do3");
            this.txt_do3.Name = "txt_do3";
            this.txt_do3.Enter += new System.EventHandler(this.txt_do3_Enter);
            this.txt_do3.Leave += new System.EventHandler(this.txt_do3_Leave);
            // 
            // txt_do5
            // 
            resources.ApplyResources(this.txt_do5, "txt_do5");
            this.txt_do5.Name = "txt_do5";
            this.txt_do5.Enter += new System.EventHandler(this.txt_do5_Enter);
            this.txt_do5.Leave += new System.EventHandler(this.txt_do5_Leave);
            // 
            // txt_do2
            // 
            resources.ApplyResources(this.txt_do2, "txt_do2");
            this.txt_do2.Name = "txt_do2";
            this.txt_do2.Enter += new System.EventHandler(this.txt_do2_Enter);
            this.txt_do2.Leave += new System.EventHandler(this.txt_do2_Leave);
            // 
            // txt_do4
            // 
            resources.ApplyResources(this.txt_do4, "txt_do4");
            this.txt_do4.Name = "txt_do4";
            this.txt_do4.Enter += new System.EventHandler(this.txt_do4_Enter);
            this.txt_do4.Leave += new System.EventHandler(this.txt_do4_Leave);
            // 
            // txt_do1
            // 
            resources.ApplyResources(this.txt_do1, "txt_do1");
            this.txt_do1.Name = "txt_do1";
            this.txt_do1.Enter += new System.EventHandler(this.txt_do1_Enter);
            this.txt_do1.Leave += new System.EventHandler(this.txt_do1_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txt_ev3);
            this.groupBox1.Controls.Add(this.txt_ev2);
            this.groupBox1.Controls.Add(this.txt_ev1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_ev3
            // 
            resources.ApplyResources(this.txt_ev3, "txt_ev3");
            this.txt_ev3.Name = "txt_ev3";
            this.txt_ev3.Enter += new System.EventHandler(this.txt_ev3_Enter);
            this.txt_ev3.Leave += new System.EventHandler(this.txt_ev3_Leave);
            // 
            // txt_ev2
            // 
            resources.ApplyResources(this.txt_ev2, "txt_ev2");
            this.txt_ev2.Name = "txt_ev2";
            this.txt_ev2.Enter += new System.EventHandler(this.txt_ev2_Enter);
            this.txt_ev2.Leave += new System.EventHandler(this.txt_ev2_Leave);
            // 
            // txt_ev1
            // 
            resources.ApplyResources(this.txt_ev1, "txt_ev1");
            this.txt_ev1.Name = "txt_ev1";
            this.txt_ev1.Enter += new System.EventHandler(this.txt_ev1_Enter);
            this.txt_ev1.Leave += new System.EventHandler(this.txt_ev1_Leave);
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
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FP23_Ptn_Event_Seven
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_dio);
            this.Controls.Add(this.grp_do);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP23_Ptn_Event_Seven";
            this.Load += new System.EventHandler(this.FP23_Ptn_Event_Seven_Load);
            this.grp_dio.ResumeLayout(false);
            this.grp_dio.PerformLayout();
            this.grp_do.ResumeLayout(false);
            this.grp_do.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_ev3;
        private System.Windows.Forms.TextBox txt_ev2;
        private System.Windows.Forms.TextBox txt_ev1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt_do12;
        private System.Windows.Forms.TextBox txt_do11;
        private System.Windows.Forms.TextBox txt_do10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_do9;
        private System.Windows.Forms.TextBox txt_do8;
        private System.Windows.Forms.TextBox txt_do7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_do6;
        private System.Windows.Forms.TextBox txt_do3;
        private System.Windows.Forms.TextBox txt_do5;
        private System.Windows.Forms.TextBox txt_do2;
        private System.Windows.Forms.TextBox txt_do4;
        private System.Windows.Forms.TextBox txt_do1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grp_do;
        private System.Windows.Forms.TextBox txt_do13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grp_dio;
    }
}
