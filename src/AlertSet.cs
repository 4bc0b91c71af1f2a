/*
 * Fills four check boxes and message boxes from the entry passed in, enabling only the first
 * m_alt_cnt rows. On OK it packs the boxes into a bit mask and writes the mask and all four
 * messages to the parent's entry at m_sel_index. It then saves them through IniTypeWrite, and
 * Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Alarm settings of one controller: for each of its m_alt_cnt alarms (at most 4) whether the
    /// alarm list shows it (bit n-1 of m_alt_chk) and the message it shows. OK stores them in the
    /// selected entry and in Machine_type.ini, as the Type pages do.
    /// </summary>
    public class AlertSet : Form
    {
        private Priroza parent_form;
        private m_infomation w_infomation;
        private CheckBox[] chk_alt = new CheckBox[4];
        private TextBox[] txt_alt = new TextBox[4];
        private Button btn_ok;
        private Button btn_cancel;

        public AlertSet(Priroza parent, ref m_infomation infomation)
        {
            parent_form = parent;
            w_infomation = infomation;
            InitializeComponent();
        }

        private void AlertSet_Load(object sender, EventArgs e)
        {
            string[] ms = { w_infomation.m_alt_ms1, w_infomation.m_alt_ms2, w_infomation.m_alt_ms3, w_infomation.m_alt_ms4 };
            for (int i = 0; i < 4; i++)
            {
                // Box i shows bit i, so a mask of 5 checks boxes 1 and 3.
                chk_alt[i].Checked = ((w_infomation.m_alt_chk & (1 << i)) != 0);
                txt_alt[i].Text = ms[i];
                // Rows past m_alt_cnt stay visible but disabled, and their values are still
                // written back on OK.
                chk_alt[i].Enabled = (i < w_infomation.m_alt_cnt);
                txt_alt[i].Enabled = (i < w_infomation.m_alt_cnt);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            int chk = 0;
            for (int i = 0; i < 4; i++)
            {
                // Example: with boxes 1 and 3 checked, chk = 1 | 4 = 5.
                if (chk_alt[i].Checked) chk |= (1 << i);
            }
            // The result is written to the parent's selected entry, not to the object passed to
            // the constructor.
            int inx = parent_form.m_sel_index;
            parent_form.m_machine_type.m_info[inx].m_alt_chk = chk;
            parent_form.m_machine_type.m_info[inx].m_alt_ms1 = txt_alt[0].Text;
            parent_form.m_machine_type.m_info[inx].m_alt_ms2 = txt_alt[1].Text;
            parent_form.m_machine_type.m_info[inx].m_alt_ms3 = txt_alt[2].Text;
            parent_form.m_machine_type.m_info[inx].m_alt_ms4 = txt_alt[3].Text;
            parent_form.IniTypeWrite();
        }

        private void InitializeComponent()
        {
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                chk_alt[i] = new CheckBox();
                chk_alt[i].Location = new System.Drawing.Point(12, 14 + i * 30);
                chk_alt[i].Size = new System.Drawing.Size(70, 20);
                chk_alt[i].Text = "EV" + (i + 1);
                txt_alt[i] = new TextBox();
                txt_alt[i].Location = new System.Drawing.Point(88, 12 + i * 30);
                txt_alt[i].Size = new System.Drawing.Size(220, 20);
                this.Controls.Add(chk_alt[i]);
                this.Controls.Add(txt_alt[i]);
            }
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(152, 136);
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(233, 136);
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.Text = "Cancel";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(320, 173);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AlertSet";
            this.Text = Properties.Resources.MSG_ALARM;
            this.Load += new EventHandler(this.AlertSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
