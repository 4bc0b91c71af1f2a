using System;
using System.IO;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
    public partial class Priroza : Form
    {
        // CSV file size limits (MB), indexed by m_csv_fsize
        public static readonly int[] csv_fsize_tbl = { 1, 5, 10, 50, 100 };
        StreamWriter csv_sw;
        // set once the program-close password has been given
        bool m_cls_ok = false;

        /* 詳細表示 */
        private void detial_btn_Click(object sender, EventArgs e)
        {
            using (DisplayDetails form = new DisplayDetails(this, ref m_machine_type))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    IniTypeWrite();
                    treeMachineView.Nodes[0].Nodes[m_sel_index].Text = m_machine_type[m_sel_index].m_disp_name;
                    page_refresh();
                }
            }
        }

        /* COMﾓｰﾄﾞ: the same switch that ComModeCntl sets around each transfer */
        private void com_btn_Click(object sender, EventArgs e)
        {
            com_bit bit;
            bit.com_adr = 0x0104;
            bit.write_adr = 0x018C;
            bit.data_bit = 0x0100;
            bit.title_name = Resources.MSG_COM_MODE;
            bit.on_str = Resources.MSG_COM;
            bit.off_str = Resources.MSG_LOCAL;
            // false: ComModeCntl must not switch it back after the write
            bit.com_cntl = false;
            bit.r_data = 0;
            using (ComMode form = new ComMode(this, bit))
            {
                try
                {
                    form.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /* 出荷時設定: the *_Default pages write from their constructor */
        private void default_btn_Click(object sender, EventArgs e)
        {
            string type_name = m_machine_type.TypeNameGet(m_machine_type[m_sel_index].m_type_name);
            // FP30 shares the SRP30 layout (FP33_Button); MRM57 has no default page
            if (type_name == Resources.MSG_MRM57 || type_name == "UNKNOWN")
            {
                MessageBox.Show(Resources.MSG_DEFAULT_STP, Resources.BTN_DEFAULT_SET, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(Resources.MSG_DEFAULT_SET, m_machine_type[m_sel_index].m_disp_name,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }
            BaseSetForm form = null;
            try
            {
                if (type_name == Resources.MSG_SR90) form = new SR90_Default(this);
                else if (type_name == Resources.MSG_SR80) form = new SR80_Default(this);
                else if (type_name == Resources.MSG_SR23) form = new SR23_Default(this);
                else if (type_name == Resources.MSG_SRS10A) form = new SRS10A_Default(this);
                else if (type_name == Resources.MSG_FP93) form = new FP93_Default(this);
                else if (type_name == Resources.MSG_FP23) form = new FP23_Default(this);
                else if (type_name == Resources.MSG_FP30 || type_name == Resources.MSG_SRP30) form = new SRP30_Default(this);
                else if (type_name == Resources.MSG_SD24) form = new SD24_Default(this);
                else if (type_name == Resources.MSG_SD16A) form = new SD16A_Default(this);
                else if (type_name == Resources.MSG_MR13) form = new MR13_Default(this);
                if (form != null && form.com_return != 0)
                {
                    MessageBox.Show(Resources.MSG_DEFAULT_STP, Resources.BTN_DEFAULT_SET, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch { }
            finally
            {
                if (form != null) form.Dispose();
            }
            Para_Rang_Label("");
        }

        private void find_StripButton_Click(object sender, EventArgs e)
        {
            find_machine();
            treeMachineView.SelectedNode = treeMachineView.Nodes[0];
        }

        /* アラーム一覧: modeless; the root page keeps find and alarm disabled while it is open */
        private void alert_StripButton_Click(object sender, EventArgs e)
        {
            AlarmList form = new AlarmList(this);
            m_alt_opn = true;
            find_btn.Enabled = false;
            alert_btn.Enabled = false;
            form.FormClosed += new FormClosedEventHandler(alarm_list_Closed);
            form.Show(this);
        }

        private void alarm_list_Closed(object sender, FormClosedEventArgs e)
        {
            m_alt_opn = false;
            find_btn.Enabled = ((m_acc_lock & (int)Lock_Mode.LOCK_SETUP) == 0);
            alert_btn.Enabled = true;
        }

        /* アクセスコード: the three passwords open what their names say */
        private void acc_cde_StripButton_Click(object sender, EventArgs e)
        {
            string code;
            using (AccessCode form = new AccessCode(Resources.HOME_CODE, "Enter the access code."))
            {
                if (form.ShowDialog() != DialogResult.OK) return;
                code = form.code;
            }
            int ret = acc_unlock(code);
            if (ret == 0)
            {
                MessageBox.Show(Resources.MSG_ACC_ERR, Resources.HOME_CODE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ret == (int)Lock_Mode.LOCK_CLOSE)
            {
                m_cls_ok = true;
                this.Close();
                return;
            }
            IniFailWrite(1);
            if (ret == (int)Lock_Mode.LOCK_SETUP)
            {
                using (Passwords form = new Passwords(this))
                {
                    form.ShowDialog();
                }
            }
            page_refresh();
        }

        /// <summary>
        /// Clears the lock bit the code opens and returns it (Lock_Mode), or 0 for a wrong code.
        /// The close password changes no bit.
        /// </summary>
        public int acc_unlock(string code)
        {
            if (code == m_pass_cntrl)
            {
                m_acc_lock &= ~(int)Lock_Mode.LOCK_INTER;
                return (int)Lock_Mode.LOCK_INTER;
            }
            if (code == m_pass_prgset)
            {
                m_acc_lock &= ~(int)Lock_Mode.LOCK_SETUP;
                return (int)Lock_Mode.LOCK_SETUP;
            }
            if (code == m_pass_prgcls)
            {
                return (int)Lock_Mode.LOCK_CLOSE;
            }
            return 0;
        }

        /* アクセス解除の取り消し: lock again and keep it */
        private void acc_csl_StripButton_Click(object sender, EventArgs e)
        {
            acc_csl_set();
            IniFailWrite(1);
        }

        public void acc_csl_set()
        {
            m_acc_lock |= (int)(Lock_Mode.LOCK_INTER | Lock_Mode.LOCK_SETUP);
            find_btn.Enabled = false;
            acc_csl_btn.Enabled = false;
        }

        /// <summary>
        /// Close lock (bit 0x04): true when the program-close password is given.
        /// </summary>
        private bool acc_cls_check()
        {
            if (m_cls_ok || ((m_acc_lock & (int)Lock_Mode.LOCK_CLOSE) == 0)) return true;
            using (AccessCode form = new AccessCode(Resources.TITLE_APP_END, Resources.MSG_APP_END + " Enter the program exit password."))
            {
                if (form.ShowDialog() != DialogResult.OK) return false;
                if (form.code == m_pass_prgcls) return true;
            }
            MessageBox.Show(Resources.MSG_ACC_ERR, Resources.TITLE_APP_END, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void Group_btn_Click(object sender, EventArgs e)
        {
            using (Groups form = new Groups(this))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    FindMachineDisp();
                    treeMachineView.SelectedNode = treeMachineView.Nodes[1];
                }
            }
        }

        /* グループ表示のグラフボタン: MouseDown has selected the slot's controller */
        private void graph_btn_Click(object sender, EventArgs e)
        {
            treeMachineView.SelectedNode = treeMachineView.Nodes[0].Nodes[m_sel_index];
        }

        /// <summary>
        /// Rebuilds the page of the selected node, e.g. after the lock bits or a name changed.
        /// </summary>
        private void page_refresh()
        {
            if (treeMachineView.SelectedNode != null)
            {
                treeMachineView_AfterSelect(treeMachineView, new TreeViewEventArgs(treeMachineView.SelectedNode));
            }
        }

        /// <summary>
        /// Starts a new CSV file in m_path named after filename; flg 1 closes the file in use
        /// first. Nothing is opened while logging is off.
        /// </summary>
        public void csv_file_open(int flg)
        {
            if ((flg == 1) && (csv_sw != null))
            {
                csv_sw.Close();
            }
            csv_sw = null;
            if (m_csv_on == 0)
            {
                return;
            }
            // filename may hold a folder as well; only its last part names the file
            string name = filename.Substring(filename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            try
            {
                Directory.CreateDirectory(m_path);
                csv_sw = new StreamWriter(m_path + "\\" + name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv", true);
                csv_sw.AutoFlush = true;
                csv_sw.WriteLine("Date,Time,Controller,Data");
            }
            catch (Exception ex)
            {
                csv_sw = null;
                MessageBox.Show(ex.Message, Resources.MSG_SAVE_FOLDER, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One row of controller inx: date, time, name, then caption and value of each monitor
        /// entry. A full file is closed and the next row goes to a new one.
        /// </summary>
        public void csv_file_Write(int inx)
        {
            if ((m_csv_on == 0) || (csv_sw == null))
            {
                return;
            }
            DateTime dt = DateTime.Now;
            string line = dt.ToString("yyyy/MM/dd") + "," + dt.ToString("HH:mm:ss") + "," + m_machine_type[inx].m_disp_name;
            string type_name = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);
            machineInfo_Ini.SetFileName("Machine_info.ini");
            for (int j = 0; j < 8; j++)
            {
                if (m_machine_type[inx].m_monitor_com[j].com_adress == null) break;
                string[] str = machineInfo_Ini.GetIniString(type_name, j.ToString() + "a", "").Split(',');
                short dp = m_machine_type[inx].m_monitor_com[j].dp;
                line += "," + str[0] + ",";
                if (m_machine_type[inx].err_flg != 0)
                {
                    line += Resources.MSG_ERR;
                }
                else
                {
                    float vol = vol_dp_change(inx, m_machine_type[inx].m_monitor_com[j].data, dp);
                    line += vol.ToString((dp == 99) ? sp_form_make(inx) : "F" + dp);
                }
            }
            csv_sw.WriteLine(line);
            if (csv_sw.BaseStream.Length >= (long)csv_fsize_tbl[m_csv_fsize] * 1024 * 1024)
            {
                csv_file_open(1);
            }
        }
    }
}
