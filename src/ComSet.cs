/*
 * A dialog that lays out communication combos in one group and CSV logging controls in another.
 * Load fills each combo with its fixed item list and then selects the index stored in the parent.
 * Values are copied back to the parent only in FormClosing, and only when the result is OK and the
 * file name passes its check. A bad name keeps the dialog open with nothing stored.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Communication and logging settings. Each combo index is the value IniFailRead/IniFailWrite
    /// keep and port_set, com_read and csv_file_open use; only OK stores them in the parent.
    /// </summary>
    public class ComSet : Form
    {
        private Priroza parent_form;
        private GroupBox grp_com;
        private GroupBox grp_csv;
        private ComboBox cmb_port;
        private ComboBox cmb_bps;
        private ComboBox cmb_parity;
        private ComboBox cmb_stop;
        private ComboBox cmb_byte;
        private ComboBox cmb_pro;
        private ComboBox cmb_str;
        private ComboBox cmb_bcc;
        private NumericUpDown num_delay;
        private NumericUpDown num_interval;
        private CheckBox chk_csv;
        private ComboBox cmb_rate;
        private ComboBox cmb_fsize;
        private TextBox txt_path;
        private Button btn_path;
        private TextBox txt_name;
        private Button btn_ok;
        private Button btn_cancel;

        public ComSet(Priroza parent)
        {
            parent_form = parent;
            InitializeComponent();
        }

        private void ComSet_Load(object sender, EventArgs e)
        {
            // COM1 to COM32 take indexes 0 to 31, so a stored m_com_port of 0 means COM1.
            for (int i = 1; i <= 32; i++)
            {
                cmb_port.Items.Add("COM" + i);
            }
            // port_set: speed, parity, stop bit and data bit tables
            cmb_bps.Items.AddRange(new object[] { "38400", "19200", "9600", "4800", "2400", "1200" });
            cmb_parity.Items.AddRange(new object[] { "Even", "None", "Odd" });
            cmb_stop.Items.AddRange(new object[] { "1", "2" });
            cmb_byte.Items.AddRange(new object[] { "7", "8" });
            // Com_Read: 0 text protocol, 1 Modbus RTU, other Modbus ASCII
            cmb_pro.Items.AddRange(new object[] { "CPL", "Modbus RTU", "Modbus ASCII" });
            // com_read: start and end characters; bcc_get: check kinds
            cmb_str.Items.AddRange(new object[] { "STX ... ETX BCC CR", "STX ... ETX BCC CR LF", "@ ... : BCC CR" });
            cmb_bcc.Items.AddRange(new object[] { "ADD", "ADD two's complement", "XOR", "None" });
            // csv_rate_cnt and csv_fsize_tbl
            cmb_rate.Items.AddRange(new object[] { "0.5 s", "1 min", "10 min", "30 min", "60 min" });
            // There is one item per csv_fsize_tbl entry in table order, so m_csv_fsize is an index
            // into that table.
            foreach (int mb in Priroza.csv_fsize_tbl)
            {
                cmb_fsize.Items.Add(mb + " MB");
            }

            // Each stored index must lie within its list; an index of -2 or below, or one past the
            // end, makes SelectedIndex throw.
            cmb_port.SelectedIndex = parent_form.m_com_port;
            cmb_bps.SelectedIndex = parent_form.m_com_bps;
            cmb_parity.SelectedIndex = parent_form.m_com_parity;
            cmb_stop.SelectedIndex = parent_form.m_com_stop;
            cmb_byte.SelectedIndex = parent_form.m_com_byte;
            cmb_pro.SelectedIndex = parent_form.m_com_pro;
            cmb_str.SelectedIndex = parent_form.m_com_str;
            cmb_bcc.SelectedIndex = parent_form.m_com_bcc;
            // Values outside 0 to 9999, the range add_num sets, make Value throw.
            num_delay.Value = parent_form.m_com_delay;
            num_interval.Value = parent_form.m_com_interval;
            chk_csv.Checked = (parent_form.m_csv_on != 0);
            cmb_rate.SelectedIndex = parent_form.m_csv_rate;
            cmb_fsize.SelectedIndex = parent_form.m_csv_fsize;
            txt_path.Text = parent_form.m_path;
            // Only the part after the last backslash or slash is shown; for example, "logs/plant1"
            // gives "plant1". With neither separator present, LastIndexOfAny returns -1 and the
            // whole name is kept.
            txt_name.Text = parent_form.filename.Substring(parent_form.filename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // The change events do not fire when a loaded value equals the control's default, for
            // example csv logging off, so both handlers are called directly to set the enabled
            // states.
            cmb_pro_SelectedIndexChanged(sender, e);
            chk_csv_CheckedChanged(sender, e);
        }

        // Start character and BCC belong to the text protocol only.
        private void cmb_pro_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_str.Enabled = (cmb_pro.SelectedIndex == 0);
            cmb_bcc.Enabled = (cmb_pro.SelectedIndex == 0);
        }

        private void chk_csv_CheckedChanged(object sender, EventArgs e)
        {
            // One flag enables every CSV control. Disabling logging does not clear these settings,
            // and OK stores them anyway.
            cmb_rate.Enabled = chk_csv.Checked;
            cmb_fsize.Enabled = chk_csv.Checked;
            txt_path.Enabled = chk_csv.Checked;
            btn_path.Enabled = chk_csv.Checked;
            txt_name.Enabled = chk_csv.Checked;
        }

        private void btn_path_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = Properties.Resources.MSG_SAVE_FOLDER;
                // Browsing starts at the folder already typed.
                fbd.SelectedPath = txt_path.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    txt_path.Text = fbd.SelectedPath;
                }
            }
        }

        private void ComSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape and the close box all end with a result other than OK and leave the
            // parent unchanged.
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }
            // The name becomes part of the CSV file name.
            if ((txt_name.Text == "") || (txt_name.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0) || (txt_name.Text.IndexOf('\\') >= 0))
            {
                MessageBox.Show(Properties.Resources.MSG_NAME_ERR);
                // Cancelling the close keeps the dialog open so the name can be corrected.
                e.Cancel = true;
                return;
            }
            parent_form.m_com_port = cmb_port.SelectedIndex;
            parent_form.m_com_bps = cmb_bps.SelectedIndex;
            parent_form.m_com_parity = cmb_parity.SelectedIndex;
            parent_form.m_com_stop = cmb_stop.SelectedIndex;
            parent_form.m_com_byte = cmb_byte.SelectedIndex;
            // The protocol, start character and BCC choices are kept as bytes in the parent, while
            // the other indexes are ints.
            parent_form.m_com_pro = (byte)cmb_pro.SelectedIndex;
            parent_form.m_com_str = (byte)cmb_str.SelectedIndex;
            parent_form.m_com_bcc = (byte)cmb_bcc.SelectedIndex;
            parent_form.m_com_delay = (int)num_delay.Value;
            parent_form.m_com_interval = (int)num_interval.Value;
            parent_form.m_csv_on = chk_csv.Checked ? 1 : 0;
            parent_form.m_csv_rate = cmb_rate.SelectedIndex;
            parent_form.m_csv_fsize = cmb_fsize.SelectedIndex;
            parent_form.m_path = txt_path.Text;
            // The bare name replaces filename, so any folder part filename held before is dropped;
            // the folder is kept in m_path.
            parent_form.filename = txt_name.Text;
        }

        /// <summary>
        /// The label is shifted 3 pixels down so its text lines up with the control placed at the
        /// same y.
        /// </summary>
        private Label add_label(Control owner, string text, int x, int y)
        {
            Label lbl = new Label();
            lbl.Location = new System.Drawing.Point(x, y + 3);
            lbl.Size = new System.Drawing.Size(110, 20);
            lbl.Text = text;
            owner.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Each combo is a drop-down list, so only listed items can be chosen and SelectedIndex is
        /// exactly the value stored.
        /// </summary>
        private ComboBox add_combo(Control owner, string text, int y)
        {
            add_label(owner, text, 12, y);
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Location = new System.Drawing.Point(126, y);
            cmb.Size = new System.Drawing.Size(170, 21);
            owner.Controls.Add(cmb);
            return cmb;
        }

        /// <summary>
        /// The range is 0, the default minimum, to 9999, with no decimals.
        /// </summary>
        private NumericUpDown add_num(Control owner, string text, int y)
        {
            add_label(owner, text, 12, y);
            NumericUpDown num = new NumericUpDown();
            num.Maximum = 9999;
            num.Location = new System.Drawing.Point(126, y);
            num.Size = new System.Drawing.Size(80, 21);
            owner.Controls.Add(num);
            return num;
        }

        /// <summary>
        /// Rows in each group are 29 pixels apart starting at y 22, and each control sits at x 126
        /// to the right of its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_com = new GroupBox();
            this.grp_csv = new GroupBox();
            this.SuspendLayout();
            this.grp_com.Location = new System.Drawing.Point(12, 12);
            this.grp_com.Size = new System.Drawing.Size(310, 320);
            this.grp_com.Text = "Communication";
            this.cmb_port = add_combo(grp_com, "Port", 22);
            this.cmb_bps = add_combo(grp_com, "Speed (bps)", 51);
            this.cmb_parity = add_combo(grp_com, "Parity", 80);
            this.cmb_stop = add_combo(grp_com, "Stop bits", 109);
            this.cmb_byte = add_combo(grp_com, "Data bits", 138);
            this.cmb_pro = add_combo(grp_com, "Protocol", 167);
            this.cmb_str = add_combo(grp_com, "Start character", 196);
            this.cmb_bcc = add_combo(grp_com, "BCC", 225);
            this.num_delay = add_num(grp_com, "Delay (ms)", 254);
            this.num_interval = add_num(grp_com, "Interval (ms)", 283);
            this.cmb_pro.SelectedIndexChanged += new EventHandler(this.cmb_pro_SelectedIndexChanged);

            this.grp_csv.Location = new System.Drawing.Point(334, 12);
            this.grp_csv.Size = new System.Drawing.Size(310, 320);
            this.grp_csv.Text = "CSV log";
            this.chk_csv = new CheckBox();
            this.chk_csv.Location = new System.Drawing.Point(12, 22);
            this.chk_csv.Size = new System.Drawing.Size(280, 21);
            this.chk_csv.Text = "Save monitored values to a CSV file";
            this.chk_csv.CheckedChanged += new EventHandler(this.chk_csv_CheckedChanged);
            this.grp_csv.Controls.Add(this.chk_csv);
            this.cmb_rate = add_combo(grp_csv, "Rate", 51);
            this.cmb_fsize = add_combo(grp_csv, "File size", 80);
            add_label(grp_csv, "Folder", 12, 109);
            this.txt_path = new TextBox();
            this.txt_path.Location = new System.Drawing.Point(12, 132);
            this.txt_path.Size = new System.Drawing.Size(284, 21);
            this.grp_csv.Controls.Add(this.txt_path);
            this.btn_path = new Button();
            this.btn_path.Location = new System.Drawing.Point(206, 159);
            this.btn_path.Size = new System.Drawing.Size(90, 25);
            this.btn_path.Text = "Browse...";
            this.btn_path.Click += new EventHandler(this.btn_path_Click);
            this.grp_csv.Controls.Add(this.btn_path);
            add_label(grp_csv, "File name", 12, 196);
            this.txt_name = new TextBox();
            this.txt_name.Location = new System.Drawing.Point(126, 196);
            this.txt_name.Size = new System.Drawing.Size(170, 21);
            this.grp_csv.Controls.Add(this.txt_name);

            this.btn_ok = new Button();
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(470, 344);
            this.btn_ok.Size = new System.Drawing.Size(84, 25);
            this.btn_ok.Text = "OK";
            this.btn_cancel = new Button();
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(560, 344);
            this.btn_cancel.Size = new System.Drawing.Size(84, 25);
            this.btn_cancel.Text = "Cancel";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(656, 381);
            this.Controls.Add(this.grp_com);
            this.Controls.Add(this.grp_csv);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ComSet";
            this.Text = "Communication settings";
            this.FormClosing += new FormClosingEventHandler(this.ComSet_FormClosing);
            this.Load += new EventHandler(this.ComSet_Load);
            this.ResumeLayout(false);
        }
    }
}
