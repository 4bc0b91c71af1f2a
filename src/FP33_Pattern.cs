/*
 * Edits one pattern of an FP33_PROG program as a modal dialog. The constructor keeps references to
 * FP33_PROG's per-pattern and per-step arrays and copies this pattern's entries into local
 * buffers. The text boxes and the grid change only those buffers, clamping values when a box loses
 * focus or a cell finishes editing. OK copies the buffers back into the shared arrays, while
 * Cancel discards them. EV and DO levels are edited here, and time values follow FP33_PROG's
 * time_mode and time_keta; an invalid time shows an error and keeps the old value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// FP33 パターン設定：FP33_PROG の ptn_index のパターン情報とステップ情報を編集する。
	/// 書き込みは FP33_PROG の OK で行う。
	/// </summary>
	public class FP33_Pattern : BaseSetForm
	{
		private FP33_PROG prog_form;
		private int sstp;				// ステップ情報の先頭 (ptn_index * STEP_MAX)

		// パターン情報 (開始ｽﾃｯﾌﾟ, ｽﾃｯﾌﾟ数, 実行回数, 開始SV, ｿﾞｰﾝ, ｿﾞｰﾝ時間, PVｽﾀｰﾄ, 繰返し開始, 繰返し終了, 繰返し回数)
		private short[][] ptn_tbl;
		/// <summary>
		/// Same index order as ptn_tbl, txt_ptn and the labels: index 1 is the step count and index
		/// 6 is PV start.
		/// </summary>
		private short[] ptn_dt = new short[10];
		// イベント、DOレベル (EV1～EV4, DO1～DO6)
		private short[][] ev_tbl;
		private short[] ev_dt = new short[10];
		/// <summary>
		/// Mode of each level, passed to the FP33_PROG level check and hint.
		/// </summary>
		private short[] ev_md = new short[10];
		/// <summary>
		/// Enables or disables the matching level box.
		/// </summary>
		private bool[] ev_use = new bool[10];
		// ステップ情報 (SV, 時間, PID, TS1ON, TS1OFF ～ TS8OFF)
		private short[][] stp_tbl;
		private short[][] stp_dt;

		private GroupBox grp_ptn;
		private GroupBox grp_ev;
		private TextBox[] txt_ptn = new TextBox[10];
		private TextBox[] txt_ev = new TextBox[10];
		private ComboBox cmb_pvst;
		private DataGridView grid_stp;
		private Button btn_ok;
		private Button btn_cancel;

		public FP33_Pattern()
		{
			InitializeComponent();
		}

		public FP33_Pattern(Priroza fm, FP33_PROG pm)
			: base(fm)
		{
			prog_form = pm;
			// For example, with ptn_index 2 and a STEP_MAX of 16, this pattern's steps start at
			// element 32.
			sstp = pm.ptn_index * pm.STEP_MAX;
			ptn_tbl = new short[][] { pm.str_step, pm.end_step, pm.exec_cnt, pm.start_sv, pm.gua_zone,
				pm.gua_time, pm.pv_start, pm.rep_sstp, pm.rep_estp, pm.rep_scnt };
			ev_tbl = new short[][] { pm.ptn_ev1, pm.ptn_ev2, pm.ptn_ev3, pm.ptn_ev4,
				pm.ptn_do1, pm.ptn_do2, pm.ptn_do3, pm.ptn_do4, pm.ptn_do5, pm.ptn_do6 };
			stp_tbl = new short[][] { pm.step_sv, pm.step_tm, pm.step_pid,
				pm.ts1on_tm, pm.ts1of_tm, pm.ts2on_tm, pm.ts2of_tm, pm.ts3on_tm, pm.ts3of_tm, pm.ts4on_tm, pm.ts4of_tm,
				pm.ts5on_tm, pm.ts5of_tm, pm.ts6on_tm, pm.ts6of_tm, pm.ts7on_tm, pm.ts7of_tm, pm.ts8on_tm, pm.ts8of_tm };

			// 編集用にコピーする
			for (int i = 0; i < 10; i++)
				ptn_dt[i] = ptn_tbl[i][pm.ptn_index];
			for (int i = 0; i < 10; i++)
			{
				ev_dt[i] = ev_tbl[i][pm.ptn_index];
				// EV1-EV4 take ev_mode[0..3], and DO1-DO6 take do_mode[0..5].
				ev_md[i] = (i < 4) ? pm.ev_mode[i] : pm.do_mode[i - 4];
			}
			// EV1-EV3 are always editable, EV4 needs the EVOP_ON bits, DO1-DO3 need DO1OP_ON and
			// DO4-DO6 need DO2OP_ON in m_op_flg.
			ev_use[0] = ev_use[1] = ev_use[2] = true;
			ev_use[3] = (pm.m_op_flg & pm.EVOP_ON) == pm.EVOP_ON;
			ev_use[4] = ev_use[5] = ev_use[6] = (pm.m_op_flg & pm.DO1OP_ON) == pm.DO1OP_ON;
			ev_use[7] = ev_use[8] = ev_use[9] = (pm.m_op_flg & pm.DO2OP_ON) == pm.DO2OP_ON;
			stp_dt = new short[stp_tbl.Length][];
			for (int c = 0; c < stp_tbl.Length; c++)
			{
				stp_dt[c] = new short[pm.STEP_MAX];
				Array.Copy(stp_tbl[c], sstp, stp_dt[c], 0, pm.STEP_MAX);
			}

			InitializeComponent();
		}

		private void FP33_Pattern_Load(object sender, EventArgs e)
		{
			this.Text = Properties.Resources.MSG_PATTERN + (prog_form.ptn_index + 1).ToString();
			for (int i = 0; i < 10; i++)
			{
				if (i != 6)
					txt_ptn[i].Text = ptn_text(i);
			}
			cmb_pvst.Items.Add(Properties.Resources.MSG_OFF);
			cmb_pvst.Items.Add(Properties.Resources.MSG_ON);
			cmb_pvst.SelectedIndex = (ptn_dt[6] == 0) ? 0 : 1;
			for (int i = 0; i < 10; i++)
			{
				txt_ev[i].Text = parent_form.text_change(ev_dt[i], 99);
				// A disabled box still holds its value, and OK writes it back unchanged.
				txt_ev[i].Enabled = ev_use[i];
			}
			step_disp();
		}

		//------------------------------------------------------------------------
		//   表示
		//------------------------------------------------------------------------
		private string ptn_text(int i)
		{
			if (i == 3 || i == 4)
				return parent_form.text_change(ptn_dt[i], 99);
			if (i == 5)
				return parent_form.time_change(ptn_dt[i], prog_form.time_mode, prog_form.time_keta, 0);
			return ptn_dt[i].ToString();
		}

		private string step_text(int c, int r)
		{
			short v = stp_dt[c][r];
			if (c == 0)
				return parent_form.text_change(v, 99);
			if (c == 2)
				return v.ToString();
			// TS の -1 は OFF
			return parent_form.time_change(v, prog_form.time_mode, prog_form.time_keta, (short)((c > 2) ? 1 : 0));
		}

		private void step_disp()
		{
			// The row count follows the step count held in ptn_dt[1].
			grid_stp.RowCount = ptn_dt[1];
			for (int r = 0; r < ptn_dt[1]; r++)
			{
				grid_stp.Rows[r].HeaderCell.Value = (r + 1).ToString();
				for (int c = 0; c < stp_dt.Length; c++)
					grid_stp[c, r].Value = step_text(c, r);
			}
		}

		//------------------------------------------------------------------------
		//   入力チェック
		//------------------------------------------------------------------------
		// 時間文字列を時間データに変換（TSは OFF を許す）
		private bool time_get(string str, bool off_ok, out short tm)
		{
			// tm is -1 on entry, so OFF yields -1; on a false return the caller ignores tm.
			tm = -1;
			str = str.Trim();
			if (off_ok && str.ToUpper() == "OFF")
				return true;
			if (!prog_form.TimeChk(ref str, 1, prog_form.time_keta))
				return false;
			tm = parent_form.vol_time_change(str, prog_form.time_mode);
			return true;
		}

		private string time_hint()
		{
			// The hint range depends on the digit setting time_keta.
			return (prog_form.time_keta == 0) ? " (00:00 - 99:59)" : " (000:00 - 300:00)";
		}

		/// <summary>
		/// Works like the FP23 check, but the step count is at least 1 here, and an invalid
		/// guarantee time shows MSG_PARA_ERR and keeps the previous value.
		/// </summary>
		private void ptn_check(int i)
		{
			int q;
			short tm;
			switch (i)
			{
				case 1:		// ｽﾃｯﾌﾟ数
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, 1, prog_form.STEP_MAX);
					ptn_dt[i] = (short)q;
					// ステップ数以下に合わせる
					for (int j = 0; j < 10; j++)
					{
						// Clamps the start step and both repeat steps to the new step count, then
						// refreshes every text box.
						if ((j == 0 || j == 7 || j == 8) && ptn_dt[j] > ptn_dt[1])
							ptn_dt[j] = ptn_dt[1];
						if (j != 6)
							txt_ptn[j].Text = ptn_text(j);
					}
					step_disp();
					break;
				case 0:		// 開始ｽﾃｯﾌﾟ
				case 7:		// 繰返し開始ｽﾃｯﾌﾟ
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, 1, ptn_dt[1]);
					ptn_dt[i] = (short)q;
					// Raising the repeat start above the repeat end pulls the end up to match.
					if (i == 7 && ptn_dt[8] < ptn_dt[7])
					{
						ptn_dt[8] = ptn_dt[7];
						txt_ptn[8].Text = ptn_text(8);
					}
					break;
				case 8:		// 繰返し終了ｽﾃｯﾌﾟ
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, ptn_dt[7], ptn_dt[1]);
					ptn_dt[i] = (short)q;
					break;
				case 2:		// 実行回数
				case 9:		// 繰返し回数
					q = parent_form.vol_change(txt_ptn[i].Text, 0);
					parent_form.vol_check(ref q, (short)((i == 2) ? 1 : 0), 9999);
					ptn_dt[i] = (short)q;
					break;
				case 3:		// 開始SV
					q = parent_form.vol_change(txt_ptn[i].Text, 99);
					parent_form.vol_check(ref q, prog_form.sv_l, prog_form.sv_h);
					ptn_dt[i] = (short)q;
					break;
				case 4:		// 保証ｿﾞｰﾝ (0:OFF)
					q = parent_form.vol_change(txt_ptn[i].Text, 99);
					parent_form.vol_check(ref q, 0, 9999);
					ptn_dt[i] = (short)q;
					break;
				case 5:		// 保証ｿﾞｰﾝ時間
					if (time_get(txt_ptn[i].Text, false, out tm))
						ptn_dt[i] = tm;
					else
						MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
			txt_ptn[i].Text = ptn_text(i);
			parent_form.Para_Rang_Label("");
		}

		private string ptn_hint(int i)
		{
			switch (i)
			{
				case 1: return " (1 - " + prog_form.STEP_MAX + ")";
				case 0:
				case 7: return " (1 - " + ptn_dt[1] + ")";
				case 8: return " (" + ptn_dt[7] + " - " + ptn_dt[1] + ")";
				case 2: return " (1 - 9999)";
				case 9: return " (0 - 9999)";
				case 3: return " (" + prog_form.sv_l + " - " + prog_form.sv_h + " Unit)";
				case 4: return " (0 - 9999 Unit, 0 : OFF)";
				default: return time_hint();
			}
		}

		private void txt_ptn_Leave(object sender, EventArgs e)
		{
			ptn_check(Array.IndexOf(txt_ptn, sender));
		}

		private void txt_ptn_Enter(object sender, EventArgs e)
		{
			int i = Array.IndexOf(txt_ptn, sender);
			parent_form.Para_Rang_Label(((Control)sender).Tag + ptn_hint(i));
		}

		private void txt_ev_Leave(object sender, EventArgs e)
		{
			int i = Array.IndexOf(txt_ev, sender);
			int vol = parent_form.vol_change(txt_ev[i].Text, 99);
			// The level is checked against this entry's mode before it is stored and redisplayed.
			prog_form.txt_evlvl_check(ev_md[i], ref vol);
			ev_dt[i] = (short)vol;
			txt_ev[i].Text = parent_form.text_change(ev_dt[i], 99);
			parent_form.Para_Rang_Label("");
		}

		private void txt_ev_Enter(object sender, EventArgs e)
		{
			int i = Array.IndexOf(txt_ev, sender);
			prog_form.txt_evlvl_hint((string)((Control)sender).Tag, ev_md[i], "");
		}

		private void grid_stp_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			string str = grid_stp.Columns[e.ColumnIndex].HeaderText;
			if (e.ColumnIndex == 0)
				str += " (" + prog_form.sv_l + " - " + prog_form.sv_h + " Unit)";
			else if (e.ColumnIndex == 2)
				str += " (0 - 9)";
			else
				str += time_hint() + ((e.ColumnIndex > 2) ? " / OFF" : "");
			parent_form.Para_Rang_Label(str);
		}

		private void grid_stp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			int c = e.ColumnIndex;
			int r = e.RowIndex;
			// Not trimmed here, because time_get trims it and vol_change receives the raw text.
			string str = Convert.ToString(grid_stp[c, r].Value);
			int q;
			short tm;

			if (c == 0)
			{
				q = parent_form.vol_change(str, 99);
				parent_form.vol_check(ref q, prog_form.sv_l, prog_form.sv_h);
				stp_dt[c][r] = (short)q;
			}
			else if (c == 2)
			{
				q = parent_form.vol_change(str, 0);
				parent_form.vol_check(ref q, 0, 9);
				stp_dt[c][r] = (short)q;
			}
			else if (time_get(str, c > 2, out tm))
				stp_dt[c][r] = tm;
			else
				MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Redraws the cell from stp_dt, so a rejected entry reverts to its previous value.
			grid_stp[c, r].Value = step_text(c, r);
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			// Commits a pending cell edit before the buffers are copied back.
			grid_stp.EndEdit();
			ptn_dt[6] = (short)cmb_pvst.SelectedIndex;
			for (int i = 0; i < 10; i++)
			{
				// Also writes the EV and DO levels of this pattern; the modes are not written
				// back.
				ptn_tbl[i][prog_form.ptn_index] = ptn_dt[i];
				ev_tbl[i][prog_form.ptn_index] = ev_dt[i];
			}
			for (int c = 0; c < stp_tbl.Length; c++)
				Array.Copy(stp_dt[c], 0, stp_tbl[c], sstp, prog_form.STEP_MAX);
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// ptn_pos maps each field index to a display slot, where slots 0-4 form the left column
		/// and 5-9 the right. The step count (index 1) goes to slot 0, the start step to slot 1, PV
		/// start (index 6) to slot 4, and the guarantee zone (index 4) to slot 5, the top of the
		/// right column. EV levels fill the left column of grp_ev and DO levels the right. TS
		/// headers use (c &amp; 1) to choose between ON and OFF.
		/// </summary>
		private void InitializeComponent()
		{
			string[] ptn_lbl = new string[] {
				Properties.Resources.MSG_START_STP, "Number of steps", Properties.Resources.MSG_PTN_EXEC_CNT,
				Properties.Resources.MSG_START_SV, Properties.Resources.MSG_GUA_ZONE, Properties.Resources.MSG_GUA_TIME,
				Properties.Resources.MSG_PV_START, Properties.Resources.MSG_RPT_SSTEP, Properties.Resources.MSG_RPT_ESTEP,
				"Step repeat count" };
			// 表示位置 (左列：ｽﾃｯﾌﾟ数、開始ｽﾃｯﾌﾟ、実行回数、開始SV、PVｽﾀｰﾄ / 右列：その他)
			int[] ptn_pos = new int[] { 1, 0, 2, 3, 5, 6, 4, 7, 8, 9 };

			this.grp_ptn = new GroupBox();
			this.grp_ev = new GroupBox();
			this.cmb_pvst = new ComboBox();
			this.grid_stp = new DataGridView();
			this.btn_ok = new Button();
			this.btn_cancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grid_stp)).BeginInit();
			this.grp_ptn.SuspendLayout();
			this.grp_ev.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp_ptn
			// 
			this.grp_ptn.Location = new Point(8, 8);
			this.grp_ptn.Size = new Size(480, 160);
			this.grp_ptn.Text = Properties.Resources.MSG_PATTERN;
			for (int i = 0; i < 10; i++)
			{
				int x = (ptn_pos[i] < 5) ? 8 : 244;
				int y = 20 + (ptn_pos[i] % 5) * 27;
				Label lbl = new Label();
				lbl.Location = new Point(x, y + 3);
				lbl.Size = new Size(150, 15);
				lbl.Text = ptn_lbl[i];
				this.grp_ptn.Controls.Add(lbl);
				Control ctl;
				if (i == 6)
				{
					this.cmb_pvst.DropDownStyle = ComboBoxStyle.DropDownList;
					ctl = this.cmb_pvst;
				}
				else
				{
					this.txt_ptn[i] = new TextBox();
					this.txt_ptn[i].Tag = ptn_lbl[i];
					this.txt_ptn[i].Enter += new EventHandler(this.txt_ptn_Enter);
					this.txt_ptn[i].Leave += new EventHandler(this.txt_ptn_Leave);
					ctl = this.txt_ptn[i];
				}
				ctl.Location = new Point(x + 156, y);
				ctl.Size = new Size(70, 20);
				this.grp_ptn.Controls.Add(ctl);
			}
			// 
			// grp_ev
			// 
			this.grp_ev.Location = new Point(496, 8);
			this.grp_ev.Size = new Size(380, 160);
			this.grp_ev.Text = Properties.Resources.MSG_EV + " / " + Properties.Resources.MSG_DO + " " + Properties.Resources.MSG_LEVEL;
			for (int i = 0; i < 10; i++)
			{
				int x = (i < 4) ? 8 : 196;
				int y = 20 + ((i < 4) ? i : (i - 4)) * 22;
				string str = (i < 4) ? (Properties.Resources.MSG_EV + (i + 1)) : (Properties.Resources.MSG_DO + (i - 3));
				Label lbl = new Label();
				lbl.Location = new Point(x, y + 3);
				lbl.Size = new Size(90, 15);
				lbl.Text = str + " " + Properties.Resources.MSG_LEVEL;
				this.grp_ev.Controls.Add(lbl);
				this.txt_ev[i] = new TextBox();
				this.txt_ev[i].Location = new Point(x + 96, y);
				this.txt_ev[i].Size = new Size(70, 20);
				this.txt_ev[i].Tag = str;
				this.txt_ev[i].Enter += new EventHandler(this.txt_ev_Enter);
				this.txt_ev[i].Leave += new EventHandler(this.txt_ev_Leave);
				this.grp_ev.Controls.Add(this.txt_ev[i]);
			}
			// 
			// grid_stp
			// 
			this.grid_stp.AllowUserToAddRows = false;
			this.grid_stp.AllowUserToDeleteRows = false;
			this.grid_stp.AllowUserToResizeRows = false;
			this.grid_stp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid_stp.ColumnHeadersHeight = 36;
			this.grid_stp.Location = new Point(8, 176);
			this.grid_stp.Size = new Size(1044, 320);
			this.grid_stp.RowHeadersWidth = 44;
			this.grid_stp.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grid_stp.MultiSelect = false;
			this.grid_stp.ColumnCount = 19;
			this.grid_stp.Columns[0].HeaderText = Properties.Resources.MSG_SV;
			this.grid_stp.Columns[0].Width = 64;
			this.grid_stp.Columns[1].HeaderText = "Time";
			this.grid_stp.Columns[1].Width = 56;
			this.grid_stp.Columns[2].HeaderText = Properties.Resources.MSG_PID_NO;
			this.grid_stp.Columns[2].Width = 48;
			for (int c = 3; c < 19; c++)
			{
				this.grid_stp.Columns[c].HeaderText = "TS" + ((c - 1) / 2) + (((c & 1) == 1) ? " ON" : " OFF");
				this.grid_stp.Columns[c].Width = 52;
			}
			foreach (DataGridViewColumn col in this.grid_stp.Columns)
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.grid_stp.CellEnter += new DataGridViewCellEventHandler(this.grid_stp_CellEnter);
			this.grid_stp.CellEndEdit += new DataGridViewCellEventHandler(this.grid_stp_CellEndEdit);
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new Point(896, 504);
			this.btn_ok.Size = new Size(75, 23);
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new Point(977, 504);
			this.btn_cancel.Size = new Size(75, 23);
			this.btn_cancel.Text = "Cancel";
			// 
			// FP33_Pattern
			// 
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new Size(1060, 535);
			this.Controls.Add(this.grp_ptn);
			this.Controls.Add(this.grp_ev);
			this.Controls.Add(this.grid_stp);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FP33_Pattern";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.FP33_Pattern_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid_stp)).EndInit();
			this.grp_ptn.ResumeLayout(false);
			this.grp_ev.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
