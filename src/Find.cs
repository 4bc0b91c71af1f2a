/*
 * A scan walks the address range one unit at a time and pumps the message loop between reads, so
 * Stop can set stop_flg. It fills the grid with one row per answering unit, or with one row per
 * stored entry for a unit already in m_machine_type. Each row's Tag carries the index of the entry
 * it came from, or -1 for a new unit. When rows exist, closing with OK commits the edit and checks
 * every row through row_check. Only when all rows pass does it call machine_set, which rebuilds
 * the list from the rows and uses the Tags to renumber group controllers.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Scans unit addresses at the current communication settings and lists the units that
    /// answer; the user gives each a model and a display name. OK makes the list the new
    /// m_machine_type (units registered before keep their entry) and moves the groups' controller
    /// numbers with it (-1 for a unit no longer listed).
    /// </summary>
    public unsafe class Find : Form
    {
        // Models the families of TypeNameGet cover
        public static readonly string[] model_tbl = {
            "SR91", "SR92", "SR93", "SR83", "SR23", "SRS11A", "SRS12A", "SRS13A", "SRP34",
            "FP31", "FP33", "FP93", "FP23", "SD16A", "SD24", "MR13", "MRM57" };
        private Priroza parent_form;
        /// <summary>
        /// Set by Stop or by an attempt to close; the scan loop reads it after each DoEvents and
        /// ends early.
        /// </summary>
        private bool stop_flg;
        private bool scan_flg;
        private NumericUpDown num_start;
        private NumericUpDown num_end;
        private Button btn_find;
        private Button btn_stop;
        private Label lbl_state;
        private DataGridView dataGridView1;
        private Button btn_ok;
        private Button btn_cancel;

        public Find(Priroza parent)
        {
            parent_form = parent;
            InitializeComponent();
        }

        /// <summary>
        /// True when unit adr answers a read of PV (0x0100).
        /// </summary>
        public bool unit_check(short adr)
        {
            short[] buf = new short[2];
            // fixed pins buf so Com_Read can write through a raw pointer; a result of 0 counts as
            // an answer, any other value as no unit at that address.
            fixed (short* p = &buf[0])
            {
                return parent_form.Com_Read(parent_form.m_com_str, adr, 0x0100, parent_form.m_com_bcc, p, 0, 1) == 0;
            }
        }

        private void btn_find_Click(object sender, EventArgs e)
        {
            stop_flg = false;
            scan_flg = true;
            btn_find.Enabled = false;
            btn_ok.Enabled = false;
            btn_stop.Enabled = true;
            dataGridView1.Rows.Clear();
            // Both ends are included; if the start is above the end the loop does not run and the
            // label reports 0 found.
            for (int adr = (int)num_start.Value; adr <= (int)num_end.Value; adr++)
            {
                lbl_state.Text = "Address " + adr + " ...";
                // DoEvents lets the label repaint and lets a Stop click or a close attempt run its
                // handler, which is how stop_flg can change inside this loop.
                Application.DoEvents();
                if (stop_flg) break;
                if (!unit_check((short)adr)) continue;
                // A unit registered before keeps its entries (one per sub address).
                bool known = false;
                // Every stored entry with this address gets its own row carrying its index, so a
                // unit with several sub addresses lists each of them.
                for (int i = 0; i < parent_form.m_machine_type.Count; i++)
                {
                    m_infomation u = parent_form.m_machine_type[i];
                    if (u.m_no == adr)
                    {
                        row_add(adr, u.m_sub, u.m_type_name, u.m_disp_name, i, u.m_op_flg, u.m_alt_cnt);
                        known = true;
                    }
                }
                if (!known)
                {
                    // A unit not seen before gets sub 1, no model and Tag -1, so row_check refuses
                    // its row until a model is chosen.
                    row_add(adr, 1, null, "Unit " + adr, -1, 0, 0);
                }
            }
            scan_flg = false;
            lbl_state.Text = dataGridView1.Rows.Count + " found";
            btn_find.Enabled = true;
            btn_ok.Enabled = true;
            btn_stop.Enabled = false;
        }

        public void row_add(int adr, int sub, string model, string name, int old_inx, uint op, int alt_cnt)
        {
            int row = dataGridView1.Rows.Add();
            dataGridView1.Rows[row].Cells[0].Value = adr.ToString();
            dataGridView1.Rows[row].Cells[1].Value = sub.ToString();
            // Array.IndexOf returns -1 for a null model, so null falls through both branches and
            // leaves the model cell empty.
            if (Array.IndexOf(model_tbl, model) >= 0)
            {
                dataGridView1.Rows[row].Cells[2].Value = model;
            }
            else if (model != null)
            {
                ((DataGridViewComboBoxCell)dataGridView1.Rows[row].Cells[2]).Items.Add(model);
                // A combo cell only holds values in its item list, so a stored model outside
                // model_tbl is added to this cell's items just above before it is set.
                dataGridView1.Rows[row].Cells[2].Value = model;
            }
            // Eight hex digits, e.g. 26 shows as 0000001A, the form row_check parses back.
            dataGridView1.Rows[row].Cells[3].Value = op.ToString("X8");
            dataGridView1.Rows[row].Cells[4].Value = alt_cnt.ToString();
            dataGridView1.Rows[row].Cells[5].Value = name;
            dataGridView1.Rows[row].Tag = old_inx;
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            stop_flg = true;
        }

        private void Find_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing waits for a running scan to stop.
            if (scan_flg)
            {
                // The close is refused and the loop is told to stop; the user has to close again
                // once it ends.
                stop_flg = true;
                e.Cancel = true;
                return;
            }
            // With no row the list stays as it was.
            if ((this.DialogResult != DialogResult.OK) || (dataGridView1.Rows.Count == 0))
            {
                return;
            }
            // Commits a cell still being edited so row_check sees its typed value.
            dataGridView1.EndEdit();
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                int col;
                string msg = row_check(r, out col);
                if (msg != null)
                {
                    MessageBox.Show(msg);
                    // Only the first failing row is reported; the focus moves to its bad cell and
                    // nothing is changed.
                    dataGridView1.CurrentCell = r.Cells[col];
                    e.Cancel = true;
                    return;
                }
            }
            // Reached only when every row passed, so the Parse calls in machine_set get text
            // row_check accepted.
            machine_set();
        }

        /// <summary>
        /// The message for the first cell of row r that OK refuses, and its column; null when the
        /// row can be registered.
        /// </summary>
        public string row_check(DataGridViewRow r, out int col)
        {
            string name = (string)r.Cells[5].Value;
            uint op;
            int alt;
            // col is set before each test so it names the cell whose test returned; the tests run
            // model, options, alarms, name.
            col = 2;
            if (r.Cells[2].Value == null) return "Choose the model of each unit.";
            col = 3;
            // e.g. "1f" gives 31, while "G" or an empty cell fails.
            if (!uint.TryParse((string)r.Cells[3].Value, NumberStyles.HexNumber, null, out op)) return "Enter the option bits in hex (0 to FFFFFFFF).";
            col = 4;
            if (!int.TryParse((string)r.Cells[4].Value, out alt) || (alt < 0) || (alt > 4)) return "Enter an alarm count from 0 to 4.";
            col = 5;
            if ((name == null) || (name == "") || (name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)) return Properties.Resources.MSG_NAME_ERR;
            return null;
        }

        /// <summary>
        /// Replaces m_machine_type with the rows and renumbers the groups.
        /// </summary>
        public void machine_set()
        {
            // Kept entries are read from old, by each row's Tag index, after the live list is
            // cleared.
            Brivaria_type old = (Brivaria_type)parent_form.m_machine_type.Clone();
            int[] new_inx = new int[Priroza.M_INFO_SIZE];
            // -1 stays the mapping for any old entry whose row was deleted; e.g. old entries 0, 1,
            // 2 with rows kept for 0 and 2 give new_inx 0, -1, 1.
            for (int i = 0; i < new_inx.Length; i++) new_inx[i] = -1;

            parent_form.m_machine_type.Clear();
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                int old_inx = (int)r.Tag;
                m_infomation info;
                if (old_inx >= 0)
                {
                    info = old[old_inx];
                    // The entry's new index is its position in the rebuilt list, the count before
                    // Add.
                    new_inx[old_inx] = parent_form.m_machine_type.Count;
                }
                else
                {
                    // The defaults IniTypeRead uses for a missing key.
                    info = new m_infomation();
                    info.m_disp_sch = 100;
                    info.m_graph_top = 50;
                    info.m_alt_ms1 = "EV1 Alert";
                    info.m_alt_ms2 = "EV2 Alert";
                    info.m_alt_ms3 = "EV3 Alert";
                    info.m_alt_ms4 = "EV4 Alert";
                    info.m_graph_time = new string[Brivaria_type.GRAPH_SIZE];
                    info.m_graph_pv = new short[Brivaria_type.GRAPH_SIZE];
                    info.m_graph_sv = new short[Brivaria_type.GRAPH_SIZE];
                    info.m_graph_out1 = new short[Brivaria_type.GRAPH_SIZE];
                    info.m_graph_out2 = new short[Brivaria_type.GRAPH_SIZE];
                    info.m_graph_ptn = new short[Brivaria_type.GRAPH_SIZE];
                    info.m_graph_step = new short[Brivaria_type.GRAPH_SIZE];
                }
                // Grid text sets these fields for kept and new entries alike.
                info.m_no = short.Parse((string)r.Cells[0].Value);
                info.m_sub = short.Parse((string)r.Cells[1].Value);
                info.m_type_name = (string)r.Cells[2].Value;
                info.m_op_flg = uint.Parse((string)r.Cells[3].Value, NumberStyles.HexNumber);
                info.m_alt_cnt = int.Parse((string)r.Cells[4].Value);
                info.m_disp_name = (string)r.Cells[5].Value;
                parent_form.m_machine_type.Add(info);
            }
            for (int g = 0; g < parent_form.m_gourp_brivaria.Count; g++)
            {
                short[] con = parent_form.m_gourp_brivaria[g].m_controller;
                for (int c = 0; c < con.Length; c++)
                {
                    // Negative slots stay as they are; with the mapping above, 2 becomes 1 and 1
                    // becomes -1.
                    if (con[c] >= 0) con[c] = (short)new_inx[con[c]];
                }
            }
        }

        /// <summary>
        /// The column order set here (address, sub, model, options, alarms, name) is the cell index
        /// order row_add, row_check and machine_set use.
        /// </summary>
        private void InitializeComponent()
        {
            this.num_start = new NumericUpDown();
            this.num_end = new NumericUpDown();
            this.btn_find = new Button();
            this.btn_stop = new Button();
            this.lbl_state = new Label();
            this.dataGridView1 = new DataGridView();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            Label lbl1 = new Label();
            lbl1.Location = new System.Drawing.Point(12, 15);
            lbl1.Size = new System.Drawing.Size(100, 20);
            lbl1.Text = "Unit address";
            Label lbl2 = new Label();
            lbl2.Location = new System.Drawing.Point(182, 15);
            lbl2.Size = new System.Drawing.Size(24, 20);
            lbl2.Text = "to";
            this.num_start.Location = new System.Drawing.Point(112, 12);
            this.num_start.Size = new System.Drawing.Size(60, 21);
            this.num_start.Minimum = 1;
            this.num_start.Maximum = 99;
            this.num_start.Value = 1;
            this.num_end.Location = new System.Drawing.Point(206, 12);
            this.num_end.Size = new System.Drawing.Size(60, 21);
            this.num_end.Minimum = 1;
            this.num_end.Maximum = 99;
            this.num_end.Value = 10;
            this.btn_find.Location = new System.Drawing.Point(282, 10);
            this.btn_find.Size = new System.Drawing.Size(84, 25);
            this.btn_find.Text = Properties.Resources.HOME_FIND;
            this.btn_find.Click += new EventHandler(this.btn_find_Click);
            this.btn_stop.Location = new System.Drawing.Point(372, 10);
            this.btn_stop.Size = new System.Drawing.Size(84, 25);
            this.btn_stop.Text = "Stop";
            this.btn_stop.Enabled = false;
            this.btn_stop.Click += new EventHandler(this.btn_stop_Click);
            this.lbl_state.Location = new System.Drawing.Point(466, 15);
            this.lbl_state.Size = new System.Drawing.Size(150, 20);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(12, 44);
            this.dataGridView1.Size = new System.Drawing.Size(604, 260);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Columns.Add("adr", "Address");
            this.dataGridView1.Columns.Add("sub", "Sub");
            DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
            col.Name = "model";
            col.HeaderText = "Model";
            col.Items.AddRange(model_tbl);
            this.dataGridView1.Columns.Add(col);
            this.dataGridView1.Columns.Add("op", "Options (hex)");
            this.dataGridView1.Columns.Add("alarms", "Alarms");
            this.dataGridView1.Columns.Add("name", "Display name");
            this.dataGridView1.Columns[0].ReadOnly = true;
            this.dataGridView1.Columns[0].Width = 70;
            this.dataGridView1.Columns[1].ReadOnly = true;
            this.dataGridView1.Columns[1].Width = 50;
            this.dataGridView1.Columns[2].Width = 110;
            this.dataGridView1.Columns[3].Width = 90;
            this.dataGridView1.Columns[4].Width = 50;
            this.dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Label lbl3 = new Label();
            lbl3.Location = new System.Drawing.Point(12, 312);
            lbl3.Size = new System.Drawing.Size(420, 32);
            lbl3.Text = "Choose the model of each unit found. Delete a row (Del key) to leave that unit out.";
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(442, 316);
            this.btn_ok.Size = new System.Drawing.Size(84, 25);
            this.btn_ok.Text = "OK";
            this.btn_ok.Enabled = false;
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(532, 316);
            this.btn_cancel.Size = new System.Drawing.Size(84, 25);
            this.btn_cancel.Text = "Cancel";
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(628, 353);
            this.Controls.Add(lbl1);
            this.Controls.Add(this.num_start);
            this.Controls.Add(lbl2);
            this.Controls.Add(this.num_end);
            this.Controls.Add(this.btn_find);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(lbl3);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Find";
            this.Text = Properties.Resources.HOME_FIND;
            this.FormClosing += new FormClosingEventHandler(this.Find_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
