/*
 * Edits one program pattern in a modal dialog over arrays owned by a program page. IPatternProg
 * exposes that page's arrays and SV range, and MRM57_PROG implements it by returning its own
 * fields. MRM57_Pattern loads the slice for ptn_index on Load and checks each field on Leave or
 * CellEndEdit. It writes everything back into the same arrays only on OK. Cancel leaves the arrays
 * untouched, and this dialog sends nothing to the unit itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// What a pattern page edits of its program page: MRM57_PROG and its twin SRS10A_PROG.
    /// </summary>
    public interface IPatternProg
    {
        /// <summary>
        /// Per-pattern arrays are indexed by pattern number. step_sv, step_tm and step_pid are
        /// indexed from get_step_index(pattern) onward.
        /// </summary>
        int ptn_index { get; }
        short ptn_cnt { get; }
        short sv_l { get; }
        short sv_h { get; }
        short[] end_step { get; }
        short[] exec_cnt { get; }
        short[] start_sv { get; }
        short[] gua_zone { get; }
        short[] pv_start { get; }
        short[] step_sv { get; }
        short[] step_tm { get; }
        short[] step_pid { get; }
        int get_step_index(int ptn_inx);
        /// <summary>
        /// TimeChk can rewrite str through ref, and the pattern page keeps the rewritten text when
        /// it returns true.
        /// </summary>
        bool TimeChk(ref string str, int flg = 1);
        /// <summary>Whether the unit has the pattern events, and their page.</summary>
        bool ptn_event_on { get; }
        void ptn_event();
    }

    public partial class MRM57_PROG : IPatternProg
    {
        /// <summary>
        /// Each getter returns the field itself, so array writes made through the interface land
        /// directly in MRM57_PROG.
        /// </summary>
        int IPatternProg.ptn_index { get { return ptn_index; } }
        short IPatternProg.ptn_cnt { get { return ptn_cnt; } }
        short IPatternProg.sv_l { get { return sv_l; } }
        short IPatternProg.sv_h { get { return sv_h; } }
        short[] IPatternProg.end_step { get { return end_step; } }
        short[] IPatternProg.exec_cnt { get { return exec_cnt; } }
        short[] IPatternProg.start_sv { get { return start_sv; } }
        short[] IPatternProg.gua_zone { get { return gua_zone; } }
        short[] IPatternProg.pv_start { get { return pv_start; } }
        short[] IPatternProg.step_sv { get { return step_sv; } }
        short[] IPatternProg.step_tm { get { return step_tm; } }
        short[] IPatternProg.step_pid { get { return step_pid; } }
        /// <summary>
        /// This is true for this program page, so the event button on the pattern page is enabled.
        /// </summary>
        bool IPatternProg.ptn_event_on { get { return true; } }

        void IPatternProg.ptn_event()
        {
            // The event page receives this program page and is disposed as soon as its modal loop
            // ends.
            using (MRM57_Ptn_Event set = new MRM57_Ptn_Event(this.parent_form, this))
            {
                set.ShowDialog();
            }
        }
    }

    /// <summary>
    /// パターン編集（prog_form.ptn_index のパターン）。OKでプログラム画面の値へ戻す
    /// </summary>
    public class MRM57_Pattern : BaseSetForm
    {
        /// <summary>
        /// Source and target of every edited value; only the two-argument constructor sets it, and
        /// Load reads it without a check.
        /// </summary>
        IPatternProg prog_form;
        // 編集中のパターン番号と最大ステップ数
        int ptn;
        /// <summary>
        /// Sets the number of grid rows and cmb_stp entries; it is fixed at Load.
        /// </summary>
        int stp_max;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cmb_stp;
        private TextBox txt_exec;
        private TextBox txt_startsv;
        private ComboBox cmb_gua;
        private ComboBox cmb_pvst;
        private Button btn_event;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Button btn_ok;
        private Button btn_cancel;

        public MRM57_Pattern()
        {
            InitializeComponent();
        }

        public MRM57_Pattern(Priroza fm, IPatternProg pm)
            : base(fm)
        {
            prog_form = pm;
            InitializeComponent();
        }

        private void MRM57_Pattern_Load(object sender, EventArgs e)
        {
            ptn = prog_form.ptn_index;
            // 32ステップをパターン数で分ける（get_step_index と同じ割り付け）
            stp_max = 32 / prog_form.ptn_cnt;
            this.Text = Properties.Resources.MSG_PATTERN + (ptn + 1) + Properties.Resources.MSG_SET;

            // 終了ステップ
            cmb_stp.Items.Clear();
            for (int i = 1; i <= stp_max; i++)
            {
                cmb_stp.Items.Add(i.ToString());
            }
            int stp = prog_form.end_step[ptn];
            // An end step out of range is shown clamped (for example, 0 shows as 1), and OK then
            // stores the clamped value.
            if (stp < 1) stp = 1;
            if (stp > stp_max) stp = stp_max;
            // 行を作ってから選択する（SelectedIndexChanged で行の有効無効を切り替える）
            int top = prog_form.get_step_index(ptn);
            dataGridView1.Rows.Clear();
            for (int i = 0; i < stp_max; i++)
            {
                dataGridView1.Rows.Add((i + 1).ToString(),
                    parent_form.text_change(prog_form.step_sv[top + i], 99),
                    parent_form.time_change(prog_form.step_tm[top + i], 1, 0, 0),
                    parent_form.text_change(prog_form.step_pid[top + i], 0));
            }
            // After Items.Clear the index is -1, so this change raises SelectedIndexChanged, which
            // greys the rows past the end step; the rows must already exist.
            cmb_stp.SelectedIndex = stp - 1;
            // 実行回数・開始SV
            txt_exec.Text = parent_form.text_change(prog_form.exec_cnt[ptn], 0);
            txt_startsv.Text = parent_form.text_change(prog_form.start_sv[ptn], 99);
            // 保証帯（0はOFF）
            if (prog_form.gua_zone[ptn] == 0)
            {
                cmb_gua.SelectedIndex = 0;
            }
            else
            {
                // cmb_gua is editable, so a nonzero zone is shown as free text rather than as a
                // list item.
                cmb_gua.Text = parent_form.text_change(prog_form.gua_zone[ptn], 99);
            }
            // PVスタート
            cmb_pvst.SelectedIndex = (prog_form.pv_start[ptn] == 0) ? 0 : 1;
            btn_event.Enabled = prog_form.ptn_event_on;
            // Clears the grid's initial current cell so that no step starts out selected.
            dataGridView1.CurrentCell = null;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            int top = prog_form.get_step_index(ptn);

            // Combo index 0 is step 1, so end_step is stored 1-based.
            prog_form.end_step[ptn] = (short)(cmb_stp.SelectedIndex + 1);
            prog_form.exec_cnt[ptn] = (short)parent_form.vol_change(txt_exec.Text, 0);
            prog_form.start_sv[ptn] = (short)parent_form.vol_change(txt_startsv.Text, 99);
            // OFF (index 0) stores 0; otherwise the text is parsed as cmb_gua_Leave left it.
            prog_form.gua_zone[ptn] = (cmb_gua.SelectedIndex == 0) ? (short)0 : (short)parent_form.vol_change(cmb_gua.Text, 99);
            prog_form.pv_start[ptn] = (short)cmb_pvst.SelectedIndex;
            // All stp_max rows are stored, including the greyed rows past the end step.
            for (int i = 0; i < stp_max; i++)
            {
                // The cells hold strings because Load and CellEndEdit assign only strings.
                prog_form.step_sv[top + i] = (short)parent_form.vol_change((string)dataGridView1[1, i].Value, 99);
                prog_form.step_tm[top + i] = parent_form.vol_time_change((string)dataGridView1[2, i].Value, 1);
                prog_form.step_pid[top + i] = (short)parent_form.vol_change((string)dataGridView1[3, i].Value, 0);
            }
        }

        // イベントレベル
        private void btn_event_Click(object sender, EventArgs e)
        {
            // Any exception from the event page is swallowed, so the pattern dialog stays open
            // with its edits.
            try
            {
                prog_form.ptn_event();
            }
            catch (Exception)
            {
            }
        }

        // 終了ステップ以降の行は灰色表示
        private void cmb_stp_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Rows after the selected index become read-only and grey. For example, end step 5
                // (index 4) locks steps 6 and later.
                dataGridView1.Rows[i].ReadOnly = (i > cmb_stp.SelectedIndex);
                dataGridView1.Rows[i].DefaultCellStyle.ForeColor = (i > cmb_stp.SelectedIndex) ? Color.Gray : SystemColors.ControlText;
            }
            // Forces a repaint so the new colours show at once.
            dataGridView1.Invalidate();
        }

        private void cmb_stp_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_STP + " (1 - " + stp_max + ")");
        }

        private void cmb_stp_Leave(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("");
        }

        private void txt_exec_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(txt_exec.Text, 0);
            // The repeat count goes through vol_check with the range 1–9999 and is shown again as
            // formatted text.
            parent_form.vol_check(ref vol, 1, 9999);
            txt_exec.Text = parent_form.text_change((short)vol, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_exec_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_RPT + " (1 - 9999)");
        }

        private void txt_startsv_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(txt_startsv.Text, 99);
            // The start SV uses the same sv_l–sv_h range as the step SVs.
            parent_form.vol_check(ref vol, prog_form.sv_l, prog_form.sv_h);
            txt_startsv.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_startsv_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_ST_SV + " (" + prog_form.sv_l + " - " + prog_form.sv_h + " Unit)");
        }

        private void cmb_gua_Leave(object sender, EventArgs e)
        {
            // OFF needs no parsing. Otherwise, text that parses to 0 (for example, typing 0) goes
            // back to OFF.
            if (cmb_gua.SelectedIndex == 0)
            {
                parent_form.Para_Rang_Label("");
                return;
            }
            int vol = parent_form.vol_change(cmb_gua.Text, 99);
            if (vol == 0)
            {
                cmb_gua.SelectedIndex = 0;
            }
            else
            {
                parent_form.vol_check(ref vol, 1, 1999);
                // Deselects OFF before the checked value in 1–1999 is shown as text.
                cmb_gua.SelectedIndex = -1;
                cmb_gua.Text = parent_form.text_change((short)vol, 99);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_gua_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label(Properties.Resources.MSG_GUA_Z + " (OFF, 1 - 1999 Unit)");
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the range for the column being entered; column 0 is read-only and gets no
            // hint.
            if (e.ColumnIndex == 1)
            {
                parent_form.Para_Rang_Label(Properties.Resources.MSG_SV + " (" + prog_form.sv_l + " - " + prog_form.sv_h + " Unit)");
            }
            else if (e.ColumnIndex == 2)
            {
                parent_form.Para_Rang_Label(Properties.Resources.MSG_TM + " (00:00 - 99:59)");
            }
            else if (e.ColumnIndex == 3)
            {
                parent_form.Para_Rang_Label(Properties.Resources.MSG_PE + " (1 - 3)");
            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            parent_form.Para_Rang_Label("");
        }

        // 入力値のチェック（範囲外は丸める、時間の書式違いは元に戻す）
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            // Convert.ToString turns a null cell value into an empty string before trimming.
            string str = Convert.ToString(dataGridView1[e.ColumnIndex, row].Value).Trim();

            if (e.ColumnIndex == 1)
            {
                int vol = parent_form.vol_change(str, 99);
                parent_form.vol_check(ref vol, prog_form.sv_l, prog_form.sv_h);
                dataGridView1[1, row].Value = parent_form.text_change((short)vol, 99);
            }
            else if (e.ColumnIndex == 2)
            {
                // A bad time shows an error and restores the value stored in the program page, not
                // the text from before this edit, so earlier unsaved edits of this cell are lost
                // as well.
                if (!prog_form.TimeChk(ref str))
                {
                    MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    str = parent_form.time_change(prog_form.step_tm[prog_form.get_step_index(ptn) + row], 1, 0, 0);
                }
                dataGridView1[2, row].Value = str;
            }
            else if (e.ColumnIndex == 3)
            {
                int vol = parent_form.vol_change(str, 0);
                // The step PID number goes through vol_check with the range 1–3.
                parent_form.vol_check(ref vol, 1, 3);
                dataGridView1[3, row].Value = parent_form.text_change((short)vol, 0);
            }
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.cmb_stp = new ComboBox();
            this.txt_exec = new TextBox();
            this.txt_startsv = new TextBox();
            this.cmb_gua = new ComboBox();
            this.cmb_pvst = new ComboBox();
            this.btn_event = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.label1.Location = new Point(12, 18);
            this.label1.Size = new Size(110, 17);
            this.label1.Text = Properties.Resources.MSG_END_STEP;
            this.label2.Location = new Point(12, 48);
            this.label2.Size = new Size(110, 17);
            this.label2.Text = Properties.Resources.MSG_PTN_EXEC_CNT;
            this.label3.Location = new Point(12, 78);
            this.label3.Size = new Size(110, 17);
            this.label3.Text = Properties.Resources.MSG_START_SV;
            this.label4.Location = new Point(12, 102);
            this.label4.Size = new Size(110, 32);
            this.label4.Text = Properties.Resources.MSG_GUA_ZONE;
            this.label5.Location = new Point(12, 144);
            this.label5.Size = new Size(110, 17);
            this.label5.Text = Properties.Resources.MSG_PV_START;
            // 
            // cmb_stp
            // 
            this.cmb_stp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_stp.Location = new Point(128, 15);
            this.cmb_stp.Size = new Size(80, 20);
            this.cmb_stp.SelectedIndexChanged += new EventHandler(this.cmb_stp_SelectedIndexChanged);
            this.cmb_stp.Enter += new EventHandler(this.cmb_stp_Enter);
            this.cmb_stp.Leave += new EventHandler(this.cmb_stp_Leave);
            // 
            // txt_exec
            // 
            this.txt_exec.Location = new Point(128, 45);
            this.txt_exec.Size = new Size(80, 19);
            this.txt_exec.TextAlign = HorizontalAlignment.Right;
            this.txt_exec.Enter += new EventHandler(this.txt_exec_Enter);
            this.txt_exec.Leave += new EventHandler(this.txt_exec_Leave);
            // 
            // txt_startsv
            // 
            this.txt_startsv.Location = new Point(128, 75);
            this.txt_startsv.Size = new Size(80, 19);
            this.txt_startsv.TextAlign = HorizontalAlignment.Right;
            this.txt_startsv.Enter += new EventHandler(this.txt_startsv_Enter);
            this.txt_startsv.Leave += new EventHandler(this.txt_startsv_Leave);
            // 
            // cmb_gua
            // 
            this.cmb_gua.Items.AddRange(new object[] { Properties.Resources.MSG_OFF });
            this.cmb_gua.Location = new Point(128, 105);
            this.cmb_gua.Size = new Size(80, 20);
            this.cmb_gua.Enter += new EventHandler(this.cmb_gua_Enter);
            this.cmb_gua.Leave += new EventHandler(this.cmb_gua_Leave);
            // 
            // cmb_pvst
            // 
            this.cmb_pvst.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_pvst.Items.AddRange(new object[] { Properties.Resources.MSG_OFF, Properties.Resources.MSG_ON });
            this.cmb_pvst.Location = new Point(128, 141);
            this.cmb_pvst.Size = new Size(80, 20);
            // 
            // btn_event
            // 
            this.btn_event.Location = new Point(12, 180);
            this.btn_event.Size = new Size(196, 23);
            this.btn_event.Text = Properties.Resources.MSG_EVENT_SET;
            this.btn_event.UseVisualStyleBackColor = true;
            this.btn_event.Click += new EventHandler(this.btn_event_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1, this.Column2, this.Column3, this.Column4});
            this.dataGridView1.Location = new Point(222, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new Size(282, 370);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.Column1.HeaderText = Properties.Resources.MSG_STEP_NO;
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 60;
            this.Column2.HeaderText = Properties.Resources.MSG_SV_VOL;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 75;
            this.Column3.HeaderText = Properties.Resources.MSG_STP_TIME;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 70;
            this.Column4.HeaderText = Properties.Resources.MSG_PID_NO;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 55;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(348, 394);
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(429, 394);
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // MRM57_Pattern
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(516, 429);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_stp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_exec);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_startsv);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_gua);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_pvst);
            this.Controls.Add(this.btn_event);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_Pattern";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.MRM57_Pattern_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
