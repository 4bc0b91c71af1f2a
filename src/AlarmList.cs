/*
 * Builds a grid of the active alarms from the parent's machine table. It scans each unit's status
 * slots in order and names each alarm from the unit's own alarm messages or from a
 * Machine_info.ini caption. Load fills the grid once and starts the timer, and each tick rebuilds
 * it by rewriting rows in place and trimming any that are left over. Dispose releases the timer
 * along with the form.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Alarm list: every status lamp marked as an alarm (alert_flg) that is on, with the date and
    /// time ReadWorker stamped when it came on. Refreshed once a second while open.
    /// </summary>
    public class AlarmList : Form
    {
        private Priroza parent_form;
        private IniFile machineInfo_Ini = new IniFile();
        private DataGridView dataGridView1;
        private Button btn_close;
        private Timer timer1;

        public AlarmList(Priroza parent)
        {
            parent_form = parent;
            machineInfo_Ini.SetFileName("Machine_info.ini");
            InitializeComponent();
        }

        private void AlarmList_Load(object sender, EventArgs e)
        {
            list_set();
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            list_set();
        }

        private void list_set()
        {
            Brivaria_type mt = parent_form.m_machine_type;
            int row = 0;
            for (int i = 0; i < mt.Count; i++)
            {
                int n = 0;
                for (int j = 0; j < Brivaria_type.STATUS_SIZE; j++)
                {
                    m_status st = mt[i].m_status_com[j];
                    // A slot with a null address ends that unit's list, so no later slot of the
                    // unit is scanned.
                    if (st.com_adress == null) break;
                    if (st.alert_flg == 0) continue;
                    n++;    // the unit's alarm lamps are its alarms 1, 2, ... in their order
                    // An alarm with no stamped date still counts toward n, which keeps the numbers
                    // of later alarms stable, but it gets no row.
                    if (st.alert_date == null) continue;
                    string msg = alert_name(i, j, n);
                    // A null name means the unit's own alarm settings hide this alarm.
                    if (msg == null) continue;
                    // Existing rows are overwritten and a row is added only when the grid runs
                    // short, so a refresh never empties the grid first.
                    if (row >= dataGridView1.Rows.Count) dataGridView1.Rows.Add();
                    dataGridView1.Rows[row].SetValues(st.alert_date, st.alert_time, mt[i].m_disp_name, msg);
                    row++;
                }
            }
            // Removes rows left over from an earlier pass that found more alarms.
            while (dataGridView1.Rows.Count > row)
            {
                dataGridView1.Rows.RemoveAt(row);
            }
        }

        /// <summary>
        /// Alarm n (1-4) of a unit with its own alarm settings (m_alt_cnt) shows its message
        /// m_alt_msn while bit n-1 of m_alt_chk is set, and not at all otherwise; every other
        /// alarm shows the lamp caption of Machine_info.ini.
        /// </summary>
        public string alert_name(int inx, int s_inx, int n)
        {
            m_infomation info = parent_form.m_machine_type[inx];
            // Example: with m_alt_cnt 2, alarm 2 tests bit 1 (value 2) of m_alt_chk, and alarm 3
            // falls through to the ini caption.
            if ((n >= 1) && (n <= 4) && (n <= info.m_alt_cnt))
            {
                if ((info.m_alt_chk & (1 << (n - 1))) == 0) return null;
                string[] ms = { info.m_alt_ms1, info.m_alt_ms2, info.m_alt_ms3, info.m_alt_ms4 };
                return ms[n - 1];
            }
            string type_name = parent_form.m_machine_type.TypeNameGet(info.m_type_name);
            // The key is the slot index followed by "s"; for example, slot 5 reads key "5s". Only
            // the text before the first comma is shown, and a missing key yields an empty caption.
            return machineInfo_Ini.GetIniString(type_name, s_inx.ToString() + "s", "").Split(',')[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer1.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btn_close = new Button();
            this.timer1 = new Timer();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Size = new System.Drawing.Size(560, 300);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Columns.Add("date", "Date");
            this.dataGridView1.Columns.Add("time", "Time");
            this.dataGridView1.Columns.Add("name", "Controller");
            this.dataGridView1.Columns.Add("alarm", Properties.Resources.MSG_ALARM);
            this.dataGridView1.Columns[0].Width = 90;
            this.dataGridView1.Columns[1].Width = 80;
            this.dataGridView1.Columns[2].Width = 170;
            this.dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.btn_close.DialogResult = DialogResult.Cancel;
            this.btn_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_close.Location = new System.Drawing.Point(482, 324);
            this.btn_close.Size = new System.Drawing.Size(90, 25);
            this.btn_close.Text = "Close";
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_close);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AlarmList";
            this.Text = Properties.Resources.MSG_ALARM;
            this.Load += new EventHandler(this.AlarmList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
