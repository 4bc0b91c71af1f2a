using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Modal dialog shown while a settings page reads from or writes to the controller; it runs
    /// the page's transfer once it is shown and closes when the transfer is done.
    /// </summary>
    public class Progress : Form
    {
        private Priroza parent_form;
        private BaseSetForm base_form;
        private int rw_flg;
        private Label lbl_msg;

        public Progress(Priroza parent)
        {
            parent_form = parent;
            InitializeComponent();
        }

        public void BaseForm(BaseSetForm form)
        {
            base_form = form;
            base_form.progress_form = this;
        }

        /// <summary>
        /// 0 reads, any other value writes.
        /// </summary>
        public void Progress_rw(int flg)
        {
            rw_flg = flg;
            lbl_msg.Text = (flg == 0) ? "Reading from the controller..." : "Writing to the controller...";
        }

        private void Progress_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            if (rw_flg == 0)
            {
                base_form.Reading_data();
            }
            else
            {
                base_form.Writing_data();
            }
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_msg = new Label();
            this.SuspendLayout();
            this.lbl_msg.Location = new System.Drawing.Point(12, 20);
            this.lbl_msg.Size = new System.Drawing.Size(260, 23);
            this.lbl_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(284, 62);
            this.Controls.Add(this.lbl_msg);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Communication";
            this.Shown += new EventHandler(this.Progress_Shown);
            this.ResumeLayout(false);
        }
    }
}
