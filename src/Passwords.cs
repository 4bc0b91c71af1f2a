/*
 * Shows three stored passwords read-only, opens a NewPassword dialog to change each one, and sets
 * one access-lock bit. The passwords live in parent_form, not in this form; each text box is
 * reloaded from the matching parent field after its dialog closes. OK writes bit 0x04 of
 * m_acc_lock from the check box and calls IniFailWrite(1).
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace priroza
{
    public class Passwords : Form
    {
        /// <summary>
        /// Passed as a short to NewPassword to pick which password it edits.
        /// </summary>
        private const int PASS_CNTRL = 0;
        private const int PASS_PRGSET = 1;
        private const int PASS_PRGCLS = 2;

        Priroza parent_form;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_cntrl;
        private System.Windows.Forms.TextBox txt_cntrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_prgset;
        private System.Windows.Forms.TextBox txt_prgset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_prgcls;
        private System.Windows.Forms.TextBox txt_prgcls;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chk_prgcls;

        public Passwords()
        {
            InitializeComponent();
        }

        public Passwords(Priroza parent)
        {
            parent_form = parent;
            InitializeComponent();
        }

        private void Passwords_Load(object sender, EventArgs e)
        {
            txt_cntrl.Text = parent_form.m_pass_cntrl;
            txt_prgset.Text = parent_form.m_pass_prgset;
            txt_prgcls.Text = parent_form.m_pass_prgcls;
            if ((parent_form.m_acc_lock & 0x04) == 0x04)
            {
                chk_prgcls.Checked = true;
            }
            else
            {
                chk_prgcls.Checked = false;
            }
        }

        private void btn_cntrl_Click(object sender, EventArgs e)
        {
            // Only an OK result refreshes this box, whereas the other two buttons refresh after
            // any close. An exception from the dialog is swallowed, and the box keeps its old
            // text.
            using (NewPassword setting = new NewPassword(parent_form, (short)PASS_CNTRL))
            {
                try
                {
                    if (setting.ShowDialog() == DialogResult.OK)
                    {
                        txt_cntrl.Text = parent_form.m_pass_cntrl;
                    }
                }
                catch
                {
                }
            }
        }

        private void btn_prgset_Click(object sender, EventArgs e)
        {
            using (NewPassword setting = new NewPassword(parent_form,(short)PASS_PRGSET))
            {
                try
                {
                    setting.ShowDialog();
                    txt_prgset.Text = parent_form.m_pass_prgset;
                }
                catch
                {
                }
            }
        }

        private void btn_prgcls_Click(object sender, EventArgs e)
        {
            using (NewPassword setting = new NewPassword(parent_form, (short)PASS_PRGCLS))
            {
                try
                {
                    setting.ShowDialog();
                    txt_prgcls.Text = parent_form.m_pass_prgcls;
                }
                catch
                {
                }
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Other bits are kept. With the box cleared, 0x0006 becomes 0x0006 & 0xFFFB = 0x0002;
            // with the box checked, 0x0002 becomes 0x0006.
            if (chk_prgcls.Checked) parent_form.m_acc_lock |= 0x04;
            else parent_form.m_acc_lock &= unchecked((ushort)~0x04);

            // Cancel has no handler, so the lock bit and IniFailWrite are untouched then, and
            // anything NewPassword stored in parent_form is not undone here.
            parent_form.IniFailWrite(1);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Passwords));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_cntrl = new System.Windows.Forms.Button();
            this.txt_cntrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_prgset = new System.Windows.Forms.Button();
            this.txt_prgset = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chk_prgcls = new System.Windows.Forms.CheckBox();
            this.btn_prgcls = new System.Windows.Forms.Button();
            this.txt_prgcls = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.btn_cntrl);
            this.groupBox1.Controls.Add(this.txt_cntrl);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_cntrl
            // 
            resources.ApplyResources(this.btn_cntrl, "btn_cntrl");
            this.btn_cntrl.Name = "btn_cntrl";
            this.btn_cntrl.UseVisualStyleBackColor = true;
            this.btn_cntrl.Click += new System.EventHandler(this.btn_cntrl_Click);
            // 
            // txt_cntrl
            // 
            resources.ApplyResources(this.txt_cntrl, "txt_cntrl");
            this.txt_cntrl.Name = "txt_cntrl";
            this.txt_cntrl.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_prgset);
            this.groupBox2.Controls.Add(this.txt_prgset);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btn_prgset
            // 
            resources.ApplyResources(this.btn_prgset, "btn_prgset");
            this.btn_prgset.Name = "btn_prgset";
            this.btn_prgset.UseVisualStyleBackColor = true;
            this.btn_prgset.Click += new System.EventHandler(this.btn_prgset_Click);
            // 
            // txt_prgset
            // 
            resources.ApplyResources(this.txt_prgset, "txt_prgset");
            this.txt_prgset.Name = "txt_prgset";
            this.txt_prgset.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.chk_prgcls);
            this.groupBox3.Controls.Add(this.btn_prgcls);
            this.groupBox3.Controls.Add(this.txt_prgcls);
            this.groupBox3.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chk_prgcls
            // 
            resources.ApplyResources(this.chk_prgcls, "chk_prgcls");
            this.chk_prgcls.Name = "chk_prgcls";
            this.chk_prgcls.UseVisualStyleBackColor = true;
            // 
            // btn_prgcls
            // 
            resources.ApplyResources(this.btn_prgcls, "btn_prgcls");
            this.btn_prgcls.Name = "btn_prgcls";
            this.btn_prgcls.UseVisualStyleBackColor = true;
            this.btn_prgcls.Click += new System.EventHandler(this.btn_prgcls_Click);
            // 
            // txt_prgcls
            // 
            resources.ApplyResources(this.txt_prgcls, "txt_prgcls");
            this.txt_prgcls.Name = "txt_prgcls";
            this.txt_prgcls.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // Passwords
            // 
            this.AcceptButton = this.btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Passwords";
            this.Load += new System.EventHandler(this.Passwords_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
