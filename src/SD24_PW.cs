/*
 * A small dialog that reads one value from address 0x0739 into pw and shows it as the selection of
 * a two-item combo box. On OK it writes the selected index back to the same address. Load calls
 * ComExec with the read command, and OK stores the index before calling ComExec with the write
 * command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
    public class SD24_PW : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_pw;
        short pw;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD24_PW));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_pw = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_pw
            // 
            resources.ApplyResources(this.cmb_pw, "cmb_pw");
            this.cmb_pw.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_pw.AutoCompleteCustomSource"),
            resources.GetString("cmb_pw.AutoCompleteCustomSource1")});
            this.cmb_pw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pw.FormattingEnabled = true;
            this.cmb_pw.Items.AddRange(new object[] {
            resources.GetString("cmb_pw.Items"),
            resources.GetString("cmb_pw.Items1")});
            this.cmb_pw.Name = "cmb_pw";
            // 
            // SD24_PW
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_pw);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD24_PW";
            this.Load += new System.EventHandler(this.SD16A_AL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SD24_PW()
        {
            InitializeComponent();
        }

        public SD24_PW(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            Read_data(0x0739, ref pw, 0, true, false, false, 1);
        }
        public override void Writing()
        {
            Write_data(0x0739, pw, true, false);
        }

        void SD16A_AL_Load(object sender, EventArgs e)
        {
            ComExec((Int32)Rom_exec.read, true);
            // pw is used directly as the selected index, so any value other than -1, 0 or 1 makes
            // the setter throw.
            cmb_pw.SelectedIndex = pw;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            pw = (short)cmb_pw.SelectedIndex;
            ComExec((Int32)Rom_exec.write, true);
        }    
    }
}
