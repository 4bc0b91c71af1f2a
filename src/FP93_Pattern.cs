/*
 * Edits one pattern of an FP93_PROG: its header values, its time signals and the stp_max step rows
 * that start at slot top of the shared step arrays. The constructor fixes the pattern index, step
 * count and first slot, and copies the three event levels. Load shows the stored values, and the
 * Leave and CellEndEdit handlers clamp numbers and put back badly formed times. Nothing reaches
 * prog_form until btn_ok_Click, so Cancel discards every edit, event levels included.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// FP93 パターン設定（prog_form.ptn_index のパターン）。イベントレベルは FP93_Ptn_Event で
    /// 編集し、OKでプログラム画面の値へ戻す（書き込みは FP93_PROG の OK）。
    /// </summary>
    public class FP93_Pattern : BaseSetForm
    {
        private FP93_PROG prog_form;
        /// <summary>
        /// ptn, stp_max and top are fixed in the constructor from ptn_index, step_max() and
        /// get_step_index, so a later change of pattern count does not reach an open dialog.
        /// </summary>
        private int ptn;
        private int stp_max;
        private int top;

        // パターンイベントレベル(FP93_Ptn_Event が編集する)
        public short ptn_ev1;
        /// <summary>
        /// Like ptn_ev1, these are copies that only btn_ok_Click writes back to prog_form.
        /// </summary>
        public short ptn_ev2;
        public short ptn_ev3;

        private ComboBox cmb_stp;
        private TextBox txt_exec;
        private TextBox txt_startsv;
        private ComboBox cmb_gua;
        private ComboBox cmb_pvst;
        private Button btn_event;
        private GroupBox grp_ts;
        // TS1 ON、TS1 OFF、TS2 ON、TS2 OFF のステップと時間
        private ComboBox[] cmb_ts = new ComboBox[4];
        /// <summary>
        /// txt_ts[i] holds the time beside cmb_ts[i]; its Tag holds i for txt_ts_Leave.
        /// </summary>
        private TextBox[] txt_ts = new TextBox[4];
        /// <summary>
        /// Rows are added only in Load, one per step of the pattern.
        /// </summary>
        private DataGridView dataGridView1;
        private Button btn_ok;
        private Button btn_cancel;

        public FP93_Pattern()
        {
            InitializeComponent();
        }

        public FP93_Pattern(Priroza fm, FP93_PROG pm)
            : base(fm)
        {
            prog_form = pm;
            ptn = pm.ptn_index;
            stp_max = pm.step_max();
            top = pm.get_step_index(ptn);
            // Copied here so FP93_Ptn_Event edits this form's values, and Cancel leaves
            // prog_form's levels unchanged.
            ptn_ev1 = pm.ptn_ev1[ptn];
            ptn_ev2 = pm.ptn_ev2[ptn];
            ptn_ev3 = pm.ptn_ev3[ptn];
            InitializeComponent();
        }

        private short[][] ts_st()
        {
            // Builds a new array on each call, but its elements are prog_form's own arrays, so
            // assigning ts_st()[i][ptn] changes prog_form. The order TS1 ON, TS1 OFF, TS2 ON, TS2
            // OFF matches cmb_ts and txt_ts.
            return new short[][] { prog_form.ts1on_st, prog_form.ts1of_st, prog_form.ts2on_st, prog_form.ts2of_st };
        }

        private short[][] ts_tm()
        {
            return new short[][] { prog_form.ts1on_tm, prog_form.ts1of_tm, prog_form.ts2on_tm, prog_form.ts2of_tm };
        }

        private void FP93_Pattern_Load(object sender, EventArgs e)
        {
            this.Text = Properties.Resources.MSG_PATTERN + (ptn + 1) + Properties.Resources.MSG_SET;

            // The end-step list holds 1..stp_max, so the item index is the end step - 1.
            cmb_stp.Items.Clear();
            for (int i = 1; i <= stp_max; i++)
                cmb_stp.Items.Add(i.ToString());
            // A stored end step outside 1..stp_max is shown clamped; 0 shows as 1.
            int stp = prog_form.end_step[ptn];
            if (stp < 1) stp = 1;
            if (stp > stp_max) stp = stp_max;
            dataGridView1.Rows.Clear();
            // All stp_max rows are filled from slots top + i, including rows past the end step.
            for (int i = 0; i < stp_max; i++)
            {
                dataGridView1.Rows.Add((i + 1).ToString(),
                    parent_form.text_change(prog_form.step_sv[top + i], 99),
                    parent_form.time_change(prog_form.step_tm[top + i], 1, 0, 0),
                    parent_form.text_change(prog_form.step_pid[top + i], 0));
            }
            // Set after the rows exist so cmb_stp_SelectedIndexChanged greys the rows past the end
            // step; with end step 5, that is steps 6 on.
            cmb_stp.SelectedIndex = stp - 1;
            txt_exec.Text = parent_form.text_change(prog_form.exec_cnt[ptn], 0);
            txt_startsv.Text = parent_form.text_change(prog_form.start_sv[ptn], 99);
            // 保証帯（0はOFF）
            if (prog_form.gua_zone[ptn] == 0)
                cmb_gua.SelectedIndex = 0;
            else
                cmb_gua.Text = parent_form.text_change(prog_form.gua_zone[ptn], 99);
            // Any non-zero pv_start shows as ON and is saved back as 1.
            cmb_pvst.SelectedIndex = (prog_form.pv_start[ptn] == 0) ? 0 : 1;
            // タイムシグナル（ステップ0はOFF）
            for (int i = 0; i < 4; i++)
            {
                // Item 0 is OFF and item n is step n, so the index equals the stored step number.
                // A value past stp_max, such as 12 with 10 steps, shows as OFF.
                cmb_ts[i].Items.Clear();
                cmb_ts[i].Items.Add(Properties.Resources.MSG_OFF);
                for (int j = 1; j <= stp_max; j++)
                    cmb_ts[i].Items.Add(j.ToString());
                int st = ts_st()[i][ptn];
                cmb_ts[i].SelectedIndex = ((st < 0) || (st > stp_max)) ? 0 : st;
                txt_ts[i].Text = parent_form.time_change(ts_tm()[i][ptn], 1, 0, 0);
            }
            dataGridView1.CurrentCell = null;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The cmb_stp index + 1 is the end step.
            prog_form.end_step[ptn] = (short)(cmb_stp.SelectedIndex + 1);
            prog_form.exec_cnt[ptn] = (short)parent_form.vol_change(txt_exec.Text, 0);
            prog_form.start_sv[ptn] = (short)parent_form.vol_change(txt_startsv.Text, 99);
            // Item 0 (OFF) is stored as 0; any other entry is converted from the typed text.
            prog_form.gua_zone[ptn] = (cmb_gua.SelectedIndex == 0) ? (short)0 : (short)parent_form.vol_change(cmb_gua.Text, 99);
            prog_form.pv_start[ptn] = (short)cmb_pvst.SelectedIndex;
            prog_form.ptn_ev1[ptn] = ptn_ev1;
            prog_form.ptn_ev2[ptn] = ptn_ev2;
            prog_form.ptn_ev3[ptn] = ptn_ev3;
            for (int i = 0; i < 4; i++)
            {
                // The time-signal index is stored as it is: 0 for OFF, otherwise the step number.
                ts_st()[i][ptn] = (short)cmb_ts[i].SelectedIndex;
                ts_tm()[i][ptn] = parent_form.vol_time_change(txt_ts[i].Text, 1);
            }
            // All stp_max rows are saved, greyed ones too, so steps past the end step keep their
            // values. The grid has exactly stp_max rows because users cannot add or delete rows.
            for (int i = 0; i < stp_max; i++)
            {
                prog_form.step_sv[top + i] = (short)parent_form.vol_change((string)dataGridView1[1, i].Value, 99);
                prog_form.step_tm[top + i] = parent_form.vol_time_change((string)dataGridView1[2, i].Value, 1);
                prog_form.step_pid[top + i] = (short)parent_form.vol_change((string)dataGridView1[3, i].Value, 0);
            }
        }

        // イベントレベル
        private void btn_event_Click(object sender, EventArgs e)
        {
            // Passes this form so the event dialog can change ptn_ev1-3 here; exceptions from it
            // are dropped.
            using (FP93_Ptn_Event set = new FP93_Ptn_Event(parent_form, prog_form, this))
            {
                try
                {
                    set.ShowDialog();
                }
                catch
                {
                }
            }
        }

        // 終了ステップ以降の行は灰色表示
        private void cmb_stp_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Rows after the selected index become read-only and grey; end step 3 (index 2)
                // locks steps 4 on.
                dataGridView1.Rows[i].ReadOnly = (i > cmb_stp.SelectedIndex);
                dataGridView1.Rows[i].DefaultCellStyle.ForeColor = (i > cmb_stp.SelectedIndex) ? Color.Gray : SystemColors.ControlText;
            }
        }

        private void txt_exec_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_RPT + " (1 - 9999)");
        }

        private void txt_exec_Leave(object sender, EventArgs e)
        {
            // The repeat count is clamped to 1-9999 and rewritten.
            int vol = parent_form.vol_change(txt_exec.Text, 0);
            parent_form.vol_check(ref vol, 1, 9999);
            txt_exec.Text = parent_form.text_change((short)vol, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_startsv_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_ST_SV + " (" + parent_form.text_change(prog_form.sv_l, 99) + " - " + parent_form.text_change(prog_form.sv_h, 99) + " Unit)");
        }

        private void txt_startsv_Leave(object sender, EventArgs e)
        {
            // The start SV is clamped into the SV range held by prog_form.
            int vol = parent_form.vol_change(txt_startsv.Text, 99);
            parent_form.vol_check(ref vol, prog_form.sv_l, prog_form.sv_h);
            txt_startsv.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void cmb_gua_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_GUA_Z + " (OFF, 1 - 1999 Unit)");
        }

        private void cmb_gua_Leave(object sender, EventArgs e)
        {
            // cmb_gua can be typed into, so SelectedIndex is -1 for typed text and 0 only for OFF.
            // A typed value that converts to 0 selects OFF; any other value is clamped to 1-1999
            // and shown as text with no item selected.
            if (cmb_gua.SelectedIndex != 0)
            {
                int vol = parent_form.vol_change(cmb_gua.Text, 99);
                if (vol == 0)
                {
                    cmb_gua.SelectedIndex = 0;
                }
                else
                {
                    parent_form.vol_check(ref vol, 1, 1999);
                    cmb_gua.SelectedIndex = -1;
                    cmb_gua.Text = parent_form.text_change((short)vol, 99);
                }
            }
            parent_form.Para_Rang_Label("");
        }

        private void txt_ts_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_TM + " (00:00 - 99:59)");
        }

        // 時間の書式違いは元に戻す
        private void txt_ts_Leave(object sender, EventArgs e)
        {
            // The Tag tells which of the four time boxes was left. A time that time_text rejects,
            // such as "7.5", shows an error and brings back the stored value from prog_form, not
            // the last valid text typed.
            int i = (int)((Control)sender).Tag;
            string str = FP93_PROG.time_text(txt_ts[i].Text);
            if (str == null)
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                str = parent_form.time_change(ts_tm()[i][ptn], 1, 0, 0);
            }
            txt_ts[i].Text = str;
            parent_form.Para_Rang_Label("");
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
                parent_form.Para_Rang_Label(Properties.Resources.MSG_SV + " (" + parent_form.text_change(prog_form.sv_l, 99) + " - " + parent_form.text_change(prog_form.sv_h, 99) + " Unit)");
            else if (e.ColumnIndex == 2)
                parent_form.Para_Rang_Label(Properties.Resources.MSG_TM + " (00:00 - 99:59)");
            else if (e.ColumnIndex == 3)
                parent_form.Para_Rang_Label(Properties.Resources.MSG_PE + " (0 - 6)");
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            parent_form.Para_Rang_Label("");
        }

        // 入力値のチェック（範囲外は丸める、時間の書式違いは元に戻す）
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            // Convert.ToString turns a null cell value into an empty string, so time_text gets a
            // string.
            string str = Convert.ToString(dataGridView1[e.ColumnIndex, row].Value);
            int vol;

            if (e.ColumnIndex == 1)
            {
                // SV column: clamped to the SV range held by prog_form.
                vol = parent_form.vol_change(str, 99);
                parent_form.vol_check(ref vol, prog_form.sv_l, prog_form.sv_h);
                dataGridView1[1, row].Value = parent_form.text_change((short)vol, 99);
            }
            else if (e.ColumnIndex == 2)
            {
                // Time column: a bad entry is replaced by the stored step time of slot top + row.
                string tm = FP93_PROG.time_text(str);
                if (tm == null)
                {
                    MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tm = parent_form.time_change(prog_form.step_tm[top + row], 1, 0, 0);
                }
                dataGridView1[2, row].Value = tm;
            }
            else if (e.ColumnIndex == 3)
            {
                // PID column: clamped to 0-6.
                vol = parent_form.vol_change(str, 0);
                parent_form.vol_check(ref vol, 0, 6);
                dataGridView1[3, row].Value = parent_form.text_change((short)vol, 0);
            }
        }

        private Label new_label(string str, int x, int y, int w)
        {
            Label lbl = new Label();
            lbl.Text = str;
            lbl.Location = new Point(x, y);
            lbl.Size = new Size(w, 15);
            return lbl;
        }

        /// <summary>
        /// The time-signal controls are laid out 2 x 2: TS1 on the first row and TS2 on the second,
        /// with ON in the left pair and OFF in the right. Grid column 0 is read-only, and rows
        /// cannot be added or deleted.
        /// </summary>
        private void InitializeComponent()
        {
            string[] ts_name = {
                Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO, Properties.Resources.MSG_ON_TIME,
                Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO, Properties.Resources.MSG_OFF_TIME };
            this.cmb_stp = new ComboBox();
            this.txt_exec = new TextBox();
            this.txt_startsv = new TextBox();
            this.cmb_gua = new ComboBox();
            this.cmb_pvst = new ComboBox();
            this.btn_event = new Button();
            this.grp_ts = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pattern items
            // 
            this.Controls.Add(new_label(Properties.Resources.MSG_END_STEP, 12, 18, 150));
            this.Controls.Add(new_label(Properties.Resources.MSG_PTN_EXEC_CNT, 12, 48, 150));
            this.Controls.Add(new_label(Properties.Resources.MSG_START_SV, 12, 78, 150));
            this.Controls.Add(new_label(Properties.Resources.MSG_GUA_ZONE, 12, 108, 150));
            this.Controls.Add(new_label(Properties.Resources.MSG_PV_START, 12, 138, 150));
            this.cmb_stp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_stp.Location = new Point(166, 15);
            this.cmb_stp.Size = new Size(90, 20);
            this.cmb_stp.SelectedIndexChanged += new EventHandler(this.cmb_stp_SelectedIndexChanged);
            this.txt_exec.Location = new Point(166, 45);
            this.txt_exec.Size = new Size(90, 19);
            this.txt_exec.TextAlign = HorizontalAlignment.Right;
            this.txt_exec.Enter += new EventHandler(this.txt_exec_Enter);
            this.txt_exec.Leave += new EventHandler(this.txt_exec_Leave);
            this.txt_startsv.Location = new Point(166, 75);
            this.txt_startsv.Size = new Size(90, 19);
            this.txt_startsv.TextAlign = HorizontalAlignment.Right;
            this.txt_startsv.Enter += new EventHandler(this.txt_startsv_Enter);
            this.txt_startsv.Leave += new EventHandler(this.txt_startsv_Leave);
            this.cmb_gua.Items.AddRange(new object[] { Properties.Resources.MSG_OFF });
            this.cmb_gua.Location = new Point(166, 105);
            this.cmb_gua.Size = new Size(90, 20);
            this.cmb_gua.Enter += new EventHandler(this.cmb_gua_Enter);
            this.cmb_gua.Leave += new EventHandler(this.cmb_gua_Leave);
            this.cmb_pvst.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_pvst.Items.AddRange(new object[] { Properties.Resources.MSG_OFF, Properties.Resources.MSG_ON });
            this.cmb_pvst.Location = new Point(166, 135);
            this.cmb_pvst.Size = new Size(90, 20);
            this.btn_event.Location = new Point(12, 168);
            this.btn_event.Size = new Size(244, 25);
            this.btn_event.Text = Properties.Resources.MSG_EVENT_SET;
            this.btn_event.UseVisualStyleBackColor = true;
            this.btn_event.Click += new EventHandler(this.btn_event_Click);
            // 
            // grp_ts
            // 
            this.grp_ts.Text = "Time signal";
            this.grp_ts.Location = new Point(12, 205);
            this.grp_ts.Size = new Size(348, 108);
            for (int i = 0; i < 4; i++)
            {
                this.grp_ts.Controls.Add(new_label(ts_name[i], 92 + i * 63, 18, 62));
                this.cmb_ts[i] = new ComboBox();
                this.cmb_ts[i].DropDownStyle = ComboBoxStyle.DropDownList;
                this.txt_ts[i] = new TextBox();
                this.txt_ts[i].TextAlign = HorizontalAlignment.Right;
                this.txt_ts[i].Tag = i;
                this.txt_ts[i].Enter += new EventHandler(this.txt_ts_Enter);
                this.txt_ts[i].Leave += new EventHandler(this.txt_ts_Leave);
            }
            for (int r = 0; r < 2; r++)
            {
                this.grp_ts.Controls.Add(new_label((r == 0) ? Properties.Resources.MSG_TIME_SIG1 : Properties.Resources.MSG_TIME_SIG2, 6, 51 + r * 30, 86));
                for (int c = 0; c < 2; c++)
                {
                    ComboBox cmb = this.cmb_ts[r * 2 + c];
                    TextBox txt = this.txt_ts[r * 2 + c];
                    cmb.Location = new Point(92 + c * 126, 48 + r * 30);
                    cmb.Size = new Size(58, 20);
                    txt.Location = new Point(155 + c * 126, 48 + r * 30);
                    txt.Size = new Size(58, 19);
                    this.grp_ts.Controls.Add(cmb);
                    this.grp_ts.Controls.Add(txt);
                }
            }
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.Add("step", Properties.Resources.MSG_STEP_NO);
            this.dataGridView1.Columns.Add("sv", Properties.Resources.MSG_SV_VOL);
            this.dataGridView1.Columns.Add("tm", Properties.Resources.MSG_STP_TIME);
            this.dataGridView1.Columns.Add("pid", Properties.Resources.MSG_PID_NO);
            int[] width = { 60, 75, 75, 60 };
            for (int i = 0; i < width.Length; i++)
            {
                this.dataGridView1.Columns[i].Width = width[i];
                this.dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.dataGridView1.Columns[0].ReadOnly = true;
            this.dataGridView1.Location = new Point(372, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new Size(292, 301);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(508, 325);
            this.btn_ok.Size = new Size(75, 25);
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(589, 325);
            this.btn_cancel.Size = new Size(75, 25);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // FP93_Pattern
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(676, 362);
            this.Controls.Add(this.cmb_stp);
            this.Controls.Add(this.txt_exec);
            this.Controls.Add(this.txt_startsv);
            this.Controls.Add(this.cmb_gua);
            this.Controls.Add(this.cmb_pvst);
            this.Controls.Add(this.btn_event);
            this.Controls.Add(this.grp_ts);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_Pattern";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FP93_Pattern_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
