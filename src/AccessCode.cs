/*
 * A fixed dialog showing a title and a message. Only OK copies the masked entry into code, so
 * after Cancel code stays empty.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Asks for an access code; the caller compares code with the passwords.
    /// </summary>
    public class AccessCode : Form
    {
        public string code = "";
        private Label lbl_msg;
        private TextBox txt_code;
        private Button btn_ok;
        private Button btn_cancel;

        public AccessCode(string title, string msg)
        {
            InitializeComponent();
            this.Text = title;
            lbl_msg.Text = msg;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Pressing Enter also reaches this handler, because btn_ok is the AcceptButton.
            code = txt_code.Text;
        }

        private void InitializeComponent()
        {
            this.lbl_msg = new Label();
            this.txt_code = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.lbl_msg.Location = new System.Drawing.Point(12, 12);
            this.lbl_msg.Size = new System.Drawing.Size(260, 32);
            this.txt_code.Location = new System.Drawing.Point(12, 48);
            this.txt_code.Size = new System.Drawing.Size(260, 20);
            this.txt_code.PasswordChar = '*';
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(116, 82);
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(197, 82);
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.Text = "Cancel";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(284, 119);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AccessCode";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
