/*
 * Edits one pattern of the program held by an FP23_PROG form as a modal dialog. The constructor
 * reads the pattern's scalar values from FP23_PROG arrays into public short fields by reflection,
 * and copies that pattern's step slice into local arrays. The text boxes and the step grid change
 * only these copies: each value is clamped and reformatted when its box loses focus or its cell
 * finishes editing. OK writes the fields and step slices back into the FP23_PROG arrays, while
 * Cancel leaves those arrays untouched. The EV/DO and time signal dialogs are passed this form,
 * and with ts_step set the time signals become step-grid columns instead.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// FP23 パターン設定：FP23_PROG の ptn_index のパターン情報とステップ情報を編集する。
	/// EV/DOレベルは FP23_Ptn_Event、タイムシグナルは FP23_Ptn_TS で編集し、OKで FP23_PROG に戻す。
	/// 書き込みは FP23_PROG の OK で行う。
	/// </summary>
	public class FP23_Pattern : BaseSetForm
	{
		protected FP23_PROG prog_form;
		/// <summary>
		/// When true, ptn_copy skips every ts* field and the step table gets 16 extra TS columns.
		/// </summary>
		protected bool ts_step;			// タイムシグナルをステップ毎に持つ(FP23_Pattern_Seven)

		// パターン情報(FP23_PROG の同名配列の ptn_index 番目)
		public short str_step, end_step, exec_cnt, start_sv, gua_zone, gua_time, pv_start;
		public short rep_sstp, rep_estp, rep_scnt;
		public short ptn_ev1, ptn_ev2, ptn_ev3;
		public short ptn_do1, ptn_do2, ptn_do3, ptn_do4, ptn_do5, ptn_do6, ptn_do7;
		public short ptn_do8, ptn_do9, ptn_do10, ptn_do11, ptn_do12, ptn_do13;
		public short ts1on_st, ts1on_tm, ts1of_st, ts1of_tm, ts2on_st, ts2on_tm, ts2of_st, ts2of_tm;
		public short ts3on_st, ts3on_tm, ts3of_st, ts3of_tm, ts4on_st, ts4on_tm, ts4of_st, ts4of_tm;
		public short ts5on_st, ts5on_tm, ts5of_st, ts5of_tm, ts6on_st, ts6on_tm, ts6of_st, ts6of_tm;
		public short ts7on_st, ts7on_tm, ts7of_st, ts7of_tm, ts8on_st, ts8on_tm, ts8of_st, ts8of_tm;

		// ステップ情報 (SV, 時間, PID [, TS1ON, TS1OFF ～ TS8OFF])
		private short[][] stp_tbl;
		/// <summary>
		/// Working copy, one STEP_MAX-long array per grid column, indexed [column][row]; it is
		/// written back to stp_tbl only on OK.
		/// </summary>
		private short[][] stp_dt;
		/// <summary>
		/// Offset of this pattern's first step in the FP23_PROG step arrays, as returned by
		/// get_step_index.
		/// </summary>
		private int sstp;				// ステップ情報の先頭

		/// <summary>
		/// Order matches txt_ptn and the labels in InitializeComponent; index 6 is shown by the
		/// combo box, so ptn_get and ptn_set are not used with it from text boxes.
		/// </summary>
		private static readonly string[] ptn_name = { "str_step", "end_step", "exec_cnt", "start_sv", "gua_zone",
			"gua_time", "pv_start", "rep_sstp", "rep_estp", "rep_scnt" };
		private TextBox[] txt_ptn = new TextBox[10];
		private ComboBox cmb_pvst;
		private DataGridView grid_stp;
		private Button btn_ev;
		private Button btn_ts;
		private Button btn_ok;
		private Button btn_cancel;

		public FP23_Pattern()
		{
			InitializeComponent();
		}

		public FP23_Pattern(Priroza fm, FP23_PROG pm)
			: this(fm, pm, false)
		{
		}

		protected FP23_Pattern(Priroza fm, FP23_PROG pm, bool ts)
			: base(fm)
		{
			prog_form = pm;
			ts_step = ts;
			// The offset and the field copy must exist before InitializeComponent and Load run,
			// since Load formats these values.
			sstp = pm.get_step_index(pm.ptn_index);
			ptn_copy(true);
			if (ts_step)
				stp_tbl = new short[][] { pm.step_sv, pm.step_tm, pm.step_pid,
					pm.ts1on_tm, pm.ts1of_tm, pm.ts2on_tm, pm.ts2of_tm, pm.ts3on_tm, pm.ts3of_tm, pm.ts4on_tm, pm.ts4of_tm,
					pm.ts5on_tm, pm.ts5of_tm, pm.ts6on_tm, pm.ts6of_tm, pm.ts7on_tm, pm.ts7of_tm, pm.ts8on_tm, pm.ts8of_tm };
			else
				stp_tbl = new short[][] { pm.step_sv, pm.step_tm, pm.step_pid };
			stp_dt = new short[stp_tbl.Length][];
			for (int c = 0; c < stp_tbl.Length; c++)
			{
				stp_dt[c] = new short[pm.STEP_MAX];
				// Copies STEP_MAX entries from each shared array, starting at sstp, so rows past
				// end_step are kept unchanged when OK copies them back.
				Array.Copy(stp_tbl[c], sstp, stp_dt[c], 0, pm.STEP_MAX);
			}

			// Must run after ts_step is set, because the grid column count depends on it.
			InitializeComponent();
		}

		// パターン毎のフィールドと FP23_PROG の同名配列の間でコピーする(get:FP23_PROGから)
		private void ptn_copy(bool get)
		{
			// Only public instance fields qualify, so the protected prog_form and ts_step are
			// never looked up in FP23_PROG.
			foreach (FieldInfo fi in typeof(FP23_Pattern).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if ((fi.FieldType != typeof(short)) || (ts_step && fi.Name.StartsWith("ts")))
					continue;
				short[] arr = (short[])typeof(FP23_PROG).GetField(fi.Name).GetValue(prog_form);
				if (get)
					fi.SetValue(this, arr[prog_form.ptn_index]);
				else
					arr[prog_form.ptn_index] = (short)fi.GetValue(this);
			}
		}

		private short ptn_get(int i)
		{
			return (short)typeof(FP23_Pattern).GetField(ptn_name[i]).GetValue(this);
		}

		private void ptn_set(int i, int val)
		{
			typeof(FP23_Pattern).GetField(ptn_name[i]).SetValue(this, (short)val);
		}

		private void FP23_Pattern_Load(object sender, EventArgs e)
		{
			this.Text = Properties.Resources.MSG_PATTERN + (prog_form.ptn_index + 1).ToString();
			for (int i = 0; i < 10; i++)
			{
				// Index 6 has no text box; txt_ptn[6] stays null.
				if (i != 6)
					txt_ptn[i].Text = ptn_text(i);
			}
			cmb_pvst.Items.Add(Properties.Resources.MSG_OFF);
			cmb_pvst.Items.Add(Properties.Resources.MSG_ON);
			// Any nonzero pv_start shows as ON, and OK then stores it back as 1.
			cmb_pvst.SelectedIndex = (pv_start == 0) ? 0 : 1;
			btn_ts.Visible = !ts_step;
			step_disp();
		}

		//------------------------------------------------------------------------
		//   表示
		//------------------------------------------------------------------------
		private string ptn_text(int i)
		{
			// Start SV, guarantee zone and guarantee time go through parent_form formatters, a
			// zone of 0 shows as OFF, and the remaining indices print the raw number.
			if (i == 3)
				return parent_form.text_change(start_sv, 99);
			if (i == 4)
				return (gua_zone == 0) ? Properties.Resources.MSG_OFF : parent_form.text_change(gua_zone, 99);
			if (i == 5)
				return parent_form.time_change(gua_time, 1, 0, 0);
			return ptn_get(i).ToString();
		}

		private string step_text(int c, int r)
		{
			short v = stp_dt[c][r];
			if (c == 0)
				return parent_form.text_change(v, 99);
			if (c == 1)
				return parent_form.time_change(v, 1, 0, 0);
			if (c == 2)
				return v.ToString();
			// ステップ毎のTS(-1:OFF)
			return parent_form.time_change(v, 0, 0, 1);
		}

		private void step_disp()
		{
			// One row per step up to end_step; an end_step of 0 leaves the grid empty.
			grid_stp.RowCount = end_step;
			for (int r = 0; r < end_step; r++)
			{
				grid_stp.Rows[r].HeaderCell.Value = (r + 1).ToString();
				for (int c = 0; c < stp_dt.Length; c++)
					grid_stp[c, r].Value = step_text(c, r);
			}
		}

		//------------------------------------------------------------------------
		//   入力チェック
		//------------------------------------------------------------------------
		// 時間の文字列を 00:00 - 99:59 に直す
		private string time_check(string str)
		{
			// ts_time_check works on a TextBox by ref, so a temporary box carries the string
			// through it.
			TextBox txt = new TextBox();
			txt.Text = str;
			prog_form.ts_time_check(ref txt);
			return txt.Text;
		}

		/// <summary>
		/// Keeps str_step, rep_sstp and rep_estp within 1..end_step and rep_estp at or above
		/// rep_sstp. For example, with rep_sstp 8 and rep_estp 9, entering 5 steps lowers both to
		/// 5.
		/// </summary>
		private void ptn_check(int i)
		{
			int q;
			switch (i)
			{
				case 1:		// ｽﾃｯﾌﾟ数
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, 0, prog_form.STEP_MAX);
					end_step = (short)q;
					// ステップ数以下に合わせる
					if (str_step > end_step)
						str_step = end_step;
					if (rep_sstp > end_step)
						rep_sstp = end_step;
					if (rep_estp > end_step)
						rep_estp = end_step;
					txt_ptn[0].Text = ptn_text(0);
					txt_ptn[7].Text = ptn_text(7);
					txt_ptn[8].Text = ptn_text(8);
					step_disp();
					break;
				case 0:		// 開始ｽﾃｯﾌﾟ
				case 7:		// 繰返し開始ｽﾃｯﾌﾟ
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					// Lower bound is 1, or 0 when end_step is 0, so the range is never inverted.
					parent_form.vol_check(ref q, (short)Math.Min(1, (int)end_step), end_step);
					ptn_set(i, q);
					if (i == 7 && rep_estp < rep_sstp)
					{
						rep_estp = rep_sstp;
						txt_ptn[8].Text = ptn_text(8);
					}
					break;
				case 8:		// 繰返し終了ｽﾃｯﾌﾟ
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, rep_sstp, end_step);
					rep_estp = (short)q;
					break;
				case 2:		// 実行回数
				case 9:		// ｽﾃｯﾌﾟﾘﾋﾟｰﾄ回数
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, (short)((i == 2) ? 1 : 0), 9999);
					ptn_set(i, q);
					break;
				case 3:		// 開始SV
					q = parent_form.vol_change(txt_ptn[i].Text, 99);
					parent_form.vol_check(ref q, prog_form.sv_l, prog_form.sv_h);
					start_sv = (short)q;
					break;
				case 4:		// 保証ｿﾞｰﾝ (0:OFF)
					// The word OFF, in any case and with surrounding spaces, is stored as zone 0.
					q = (txt_ptn[i].Text.Trim().ToUpper() == "OFF") ? 0 : parent_form.vol_change(txt_ptn[i].Text, 99);
					parent_form.vol_check(ref q, 0, 9999);
					gua_zone = (short)q;
					break;
				case 5:		// 保証ｿﾞｰﾝ時間
					gua_time = parent_form.vol_time_change(time_check(txt_ptn[i].Text), 1);
					break;
			}
			// Rewrites the box with the stored value so the user sees what was kept after
			// clamping.
			txt_ptn[i].Text = ptn_text(i);
			parent_form.Para_Rang_Label("");
		}

		private string ptn_hint(int i)
		{
			switch (i)
			{
				case 1: return " (0 - " + prog_form.STEP_MAX + ")";
				case 0:
				case 7: return " (1 - " + end_step + ")";
				case 8: return " (" + rep_sstp + " - " + end_step + ")";
				case 2: return " (1 - 9999)";
				case 9: return " (0 - 9999)";
				case 3: return " (" + parent_form.text_change(prog_form.sv_l, 99) + " - " + parent_form.text_change(prog_form.sv_h, 99) + " Unit)";
				case 4: return " (OFF, 0 - 9999 Unit)";
				default: return " (00:00 - 99:59)";
			}
		}

		private void txt_ptn_Leave(object sender, EventArgs e)
		{
			ptn_check(Array.IndexOf(txt_ptn, sender));
		}

		private void txt_ptn_Enter(object sender, EventArgs e)
		{
			int i = Array.IndexOf(txt_ptn, sender);
			// The Tag holds the label text set in InitializeComponent.
			parent_form.Para_Rang_Label(((Control)sender).Tag + ptn_hint(i));
		}

		private void grid_stp_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			string str = grid_stp.Columns[e.ColumnIndex].HeaderText;
			if (e.ColumnIndex == 0)
				str += " (" + parent_form.text_change(prog_form.sv_l, 99) + " - " + parent_form.text_change(prog_form.sv_h, 99) + " Unit)";
			else if (e.ColumnIndex == 2)
				str += " (0 - 10)";
			else if (e.ColumnIndex == 1)
				str += " (00:00 - 99:59)";
			else
				str += " (OFF, 00:00 - 99:59)";
			parent_form.Para_Rang_Label(str);
		}

		private void grid_stp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			int c = e.ColumnIndex;
			int r = e.RowIndex;
			// Convert.ToString turns a null cell value into an empty string before it is trimmed.
			string str = Convert.ToString(grid_stp[c, r].Value).Trim();
			int q;

			if (c == 0)
			{
				q = parent_form.vol_change(str, 99);
				parent_form.vol_check(ref q, prog_form.sv_l, prog_form.sv_h);
				stp_dt[c][r] = (short)q;
			}
			else if (c == 2)
			{
				q = parent_form.vol_change(str, 0);
				parent_form.vol_check(ref q, 0, 10);
				stp_dt[c][r] = (short)q;
			}
			else if (c == 1)
				stp_dt[c][r] = parent_form.vol_time_change(time_check(str), 1);
			else if (str.ToUpper() == "OFF")
				stp_dt[c][r] = -1;
			else
				stp_dt[c][r] = parent_form.vol_time_change(time_check(str), 0);
			grid_stp[c, r].Value = step_text(c, r);
			parent_form.Para_Rang_Label("");
		}

		//------------------------------------------------------------------------
		//   イベント、タイムシグナル
		//------------------------------------------------------------------------
		private void btn_ev_Click(object sender, EventArgs e)
		{
			Form frm;
			// The cast assumes this instance is a FP23_Pattern_Seven whenever ts_step is set.
			if (ts_step)
				frm = new FP23_Ptn_Event_Seven(parent_form, prog_form, (FP23_Pattern_Seven)this);
			else
				frm = new FP23_Ptn_Event(parent_form, prog_form, this);
			using (frm)
			{
				// Any exception from the sub-dialog is swallowed, and the range label is cleared
				// afterwards.
				try
				{
					frm.ShowDialog();
				}
				catch
				{}
			}
			parent_form.Para_Rang_Label("");
		}

		private void btn_ts_Click(object sender, EventArgs e)
		{
			using (FP23_Ptn_TS frm = new FP23_Ptn_TS(parent_form, prog_form, this))
			{
				try
				{
					frm.ShowDialog();
				}
				catch
				{}
			}
			parent_form.Para_Rang_Label("");
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			// Commits a cell still being edited so CellEndEdit updates stp_dt before it is copied
			// back.
			grid_stp.EndEdit();
			pv_start = (short)cmb_pvst.SelectedIndex;
			// Writes every public short field, including values changed by the EV and TS dialogs,
			// back into FP23_PROG at ptn_index.
			ptn_copy(false);
			for (int c = 0; c < stp_tbl.Length; c++)
				Array.Copy(stp_dt[c], 0, stp_tbl[c], sstp, prog_form.STEP_MAX);
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// Builds the layout with 19 grid columns when ts_step is set, else 3. The grid width is
		/// the 45 row header plus 64 for SV, 56 for each other column and 20, capped at 780, and
		/// the form is at least 500 wide: 3 columns give 241 and a 500-wide form, while 19 give
		/// 1137, capped to 780, and an 804-wide form. TS column c is headed TS((c-1)/2), so c=3 is
		/// TS1 ON and c=4 is TS1 OFF.
		/// </summary>
		private void InitializeComponent()
		{
			string[] ptn_lbl = new string[] {
				Properties.Resources.MSG_START_STP, Properties.Resources.MSG_END_STEP, Properties.Resources.MSG_PTN_EXEC_CNT,
				Properties.Resources.MSG_START_SV, Properties.Resources.MSG_GUA_ZONE, Properties.Resources.MSG_GUA_TIME,
				Properties.Resources.MSG_PV_START, Properties.Resources.MSG_RPT_SSTEP, Properties.Resources.MSG_RPT_ESTEP,
				Properties.Resources.MSG_STEP_RPT };
			GroupBox grp_ptn = new GroupBox();
			int cols = ts_step ? 19 : 3;
			int grid_w = 45 + 64 + 56 * (cols - 1) + 20;
			int w = Math.Max(500, Math.Min(grid_w, 780) + 24);

			this.cmb_pvst = new ComboBox();
			this.grid_stp = new DataGridView();
			this.btn_ev = new Button();
			this.btn_ts = new Button();
			this.btn_ok = new Button();
			this.btn_cancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grid_stp)).BeginInit();
			grp_ptn.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp_ptn
			// 
			grp_ptn.Text = Properties.Resources.MSG_PATTERN;
			grp_ptn.Location = new Point(12, 12);
			grp_ptn.Size = new Size(476, 164);
			for (int i = 0; i < 10; i++)
			{
				int x = (i < 5) ? 8 : 240;
				int y = 20 + (i % 5) * 28;
				Label lbl = new Label();
				lbl.Location = new Point(x, y + 3);
				lbl.Size = new Size(150, 15);
				lbl.Text = ptn_lbl[i];
				grp_ptn.Controls.Add(lbl);
				Control ctl;
				if (i == 6)
				{
					this.cmb_pvst.DropDownStyle = ComboBoxStyle.DropDownList;
					ctl = this.cmb_pvst;
				}
				else
				{
					this.txt_ptn[i] = new TextBox();
					this.txt_ptn[i].TextAlign = HorizontalAlignment.Right;
					this.txt_ptn[i].Tag = ptn_lbl[i];
					this.txt_ptn[i].Enter += new EventHandler(this.txt_ptn_Enter);
					this.txt_ptn[i].Leave += new EventHandler(this.txt_ptn_Leave);
					ctl = this.txt_ptn[i];
				}
				ctl.Location = new Point(x + 154, y);
				ctl.Size = new Size(70, 20);
				grp_ptn.Controls.Add(ctl);
			}
			// 
			// btn_ev, btn_ts
			// 
			this.btn_ev.Text = Properties.Resources.MSG_EV + "/" + Properties.Resources.MSG_DO + " " + Properties.Resources.MSG_LEVEL;
			this.btn_ev.Location = new Point(12, 184);
			this.btn_ev.Size = new Size(150, 25);
			this.btn_ev.Click += new EventHandler(this.btn_ev_Click);
			this.btn_ts.Text = Properties.Resources.MSG_TS_SET;
			this.btn_ts.Location = new Point(170, 184);
			this.btn_ts.Size = new Size(150, 25);
			this.btn_ts.Click += new EventHandler(this.btn_ts_Click);
			// 
			// grid_stp
			// 
			this.grid_stp.AllowUserToAddRows = false;
			this.grid_stp.AllowUserToDeleteRows = false;
			this.grid_stp.AllowUserToResizeRows = false;
			this.grid_stp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid_stp.ColumnHeadersHeight = 24;
			this.grid_stp.RowHeadersWidth = 45;
			this.grid_stp.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grid_stp.MultiSelect = false;
			this.grid_stp.ColumnCount = cols;
			this.grid_stp.Columns[0].HeaderText = Properties.Resources.MSG_SV;
			this.grid_stp.Columns[0].Width = 64;
			this.grid_stp.Columns[1].HeaderText = "Time";
			this.grid_stp.Columns[1].Width = 56;
			this.grid_stp.Columns[2].HeaderText = "PID";
			this.grid_stp.Columns[2].Width = 56;
			for (int c = 3; c < cols; c++)
			{
				this.grid_stp.Columns[c].HeaderText = "TS" + ((c - 1) / 2).ToString() + (((c % 2) == 1) ? " ON" : " OFF");
				this.grid_stp.Columns[c].Width = 56;
			}
			foreach (DataGridViewColumn col in this.grid_stp.Columns)
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.grid_stp.Location = new Point(12, 217);
			this.grid_stp.Size = new Size(Math.Min(grid_w, 780), 272);
			this.grid_stp.CellEnter += new DataGridViewCellEventHandler(this.grid_stp_CellEnter);
			this.grid_stp.CellEndEdit += new DataGridViewCellEventHandler(this.grid_stp_CellEndEdit);
			// 
			// btn_ok, btn_cancel
			// 
			this.btn_ok.Text = "OK";
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new Point(w - 174, 501);
			this.btn_ok.Size = new Size(75, 25);
			this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new Point(w - 87, 501);
			this.btn_cancel.Size = new Size(75, 25);
			// 
			// FP23_Pattern
			// 
			this.Controls.Add(grp_ptn);
			this.Controls.Add(this.btn_ev);
			this.Controls.Add(this.btn_ts);
			this.Controls.Add(this.grid_stp);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new Size(w, 538);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FP23_Pattern";
			this.Load += new EventHandler(this.FP23_Pattern_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid_stp)).EndInit();
			grp_ptn.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
