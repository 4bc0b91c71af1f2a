/*
 * Edits the settings of six digital-output event slots on a connected device. Reading fetches them
 * from device registers into the public ev_* arrays, FP33_DO_Load fills the dialog from those
 * arrays, the Enter/Leave handlers show range hints and normalize what was typed, and btn_ok_Click
 * copies the controls back into the arrays before calling ComExec(1), the write step. Slots 1–3
 * are used only when the device reports the DO1 option and slots 4–6 only with DO2; otherwise
 * their groups stay disabled and their registers are neither read nor written. Bit 0x0100 of op
 * switches between two mode lists and two sets of mode ranges. When the device reports its run
 * bit, nothing is written and every group is locked.
 */
namespace priroza
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public partial class FP33_DO : FP33_Form
	{
		/// <summary>
		/// Base register of each slot's block. Blocks are 8 apart, and def_adr, sty_adr, del_adr
		/// and act_adr hold this base plus 2, 3, 4 and 5. That layout lets Reading fetch one slot
		/// in a single block read; offset +1 is not used by this class.
		/// </summary>
		private short[] mod_adr = new short[] { 0x0520, 0x0528, 0x0530, 0x0538, 0x0540, 0x0548 };
		/// <summary>
		/// Level registers form a separate consecutive run, one per slot. Reading therefore fetches
		/// them three at a time from lvl_adr[0] and lvl_adr[3], while Writing writes them one by
		/// one.
		/// </summary>
		private short[] lvl_adr = new short[] { 0x0834, 0x0835, 0x0836, 0x0837, 0x0838, 0x0839 };
		private short[] def_adr = new short[] { 0x0522, 0x052A, 0x0532, 0x053A, 0x0542, 0x054A };
		private short[] sty_adr = new short[] { 0x0523, 0x052B, 0x0533, 0x053B, 0x0543, 0x054B };
		private short[] del_adr = new short[] { 0x0524, 0x052C, 0x0534, 0x053C, 0x0544, 0x054C };
		private short[] act_adr = new short[] { 0x0525, 0x052D, 0x0535, 0x053D, 0x0545, 0x054D };

		/// <summary>
		/// Per-slot values shared by Reading, Writing and the dialog handlers. Index 0..5 is the
		/// slot labelled DO1..DO6 in the hints. ev_lch and ev_act share one register, ev_lch in the
		/// high byte and ev_act in the low byte.
		/// </summary>
		public short[] ev_md = new short[6];
		public short[] ev_lvl = new short[6];
		public short[] ev_df = new short[6];
		public short[] ev_wt = new short[6];
		public short[] ev_lch = new short[6];
		public short[] ev_act = new short[6];
		public short[] ev_dely = new short[6];
		/// <summary>
		/// Loop counter shared by Reading and Writing. After a run it holds the index where the
		/// loop stopped, not a selected slot.
		/// </summary>
		public short ev_inx;
		/// <summary>
		/// Set by Reading when bit 0 of register 0x0104 is on. Writing then returns at once, and
		/// Load disables all six groups.
		/// </summary>
		bool exe_flg = false;
		/// <summary>
		/// Option word of the machine type selected in the parent form, copied in Load. Only bit
		/// 0x0100 is tested; it picks the SRP30 mode list and ranges.
		/// </summary>
		uint op;

		public FP33_DO ()
		{
			// The parameterless constructor only builds the controls; it passes no parent form to
			// the base class.
			InitializeComponent ();
		}

		// コンストラクタ
		public FP33_DO (Priroza fm)
			: base (fm)
		{
			// The base constructor receives the main form first, so parent_form is available once
			// Load runs.
			InitializeComponent ();
		}

		//読込み処理
		public override void Reading ()
		{
			// Ten words of scratch space; the widest fetch below uses data[0] through data[5].
			short[] data = new short[10];

			// シーケンス運転の読み込み
			if (Write_data (0x0999, 1) != 0) return;
			//シーケンス種別ビットの確認
			if (Read_data (0x005F, ref data[0]) != 0) {
				// If the option word cannot be read, 0x0999 is still set back to 0 before
				// returning, so the device is not left holding the 1 written just before.
				Write_data (0x0999, 0);
				return;
			}
			//シーケンス種類データ取り込み
			if ((data[0] & 0x0001) == 0x0001) m_op_flg |= OUT2OP_ON;
			// Each set bit of the word from 0x005F adds one flag to m_op_flg: 0x0001 OUT2OP_ON,
			// 0x0020 HBOP_ON, 0x0800 REMOP_ON, 0x0004 DO1OP_ON, 0x0008 DO2OP_ON. Flags are only
			// ORed in here, so any flag already present stays set.
			if ((data[0] & 0x0020) == 0x0020) m_op_flg |= HBOP_ON;
			if ((data[0] & 0x0800) == 0x0800) m_op_flg |= REMOP_ON;
			if ((data[0] & 0x0004) == 0x0004) m_op_flg |= DO1OP_ON;
			if ((data[0] & 0x0008) == 0x0008) m_op_flg |= DO2OP_ON;

			// 0x0999 returns to 0 once the option word is in. A failure here ends Reading before
			// any slot is read.
			if (Write_data (0x0999, 0) != 0) return;

			// When the read at 0x0114 returns nonzero, the same fetch is tried at 0x0708. Reading
			// stops only if both fail, and sc_l and sc_h then take data[0] and data[1].
			if (Read_data (0x0114, ref data[0], 1, false) != 0) {
				if (Read_data (0x0708, ref data[0], 1) != 0) return;
			}
			sc_l = data[0];
			sc_h = data[1];

			// A missing DO1 skips slots 0–2 one by one with continue. A missing DO2 ends the loop
			// at slot 3 with break, because every later slot depends on it. Skipped slots keep
			// whatever the arrays already held, zeros on a new form.
			for (ev_inx = 0; ev_inx < 6; ev_inx++) {
				if (ev_inx < 3) {
					if ((m_op_flg & DO1OP_ON) != DO1OP_ON) continue;
				} else {
					if ((m_op_flg & DO2OP_ON) != DO2OP_ON) break;
				}
				// The fields taken next reach data[5], so this call is relied on for six
				// consecutive words from the slot base: +0 mode, +2 ev_df, +3 ev_wt, +4 ev_dely
				// and +5 the packed ev_lch/ev_act word. data[1] is not used.
				if (Read_data (mod_adr[ev_inx], ref data[0], 5) != 0) return;
				ev_md[ev_inx] = data[0];
				ev_df[ev_inx] = data[2];
				ev_wt[ev_inx] = data[3];
				ev_dely[ev_inx] = data[4];
				// Splits the packed word. For example 0x0101 gives ev_lch 1 and ev_act 1, and
				// 0x0100 gives ev_lch 1 and ev_act 0.
				ev_lch[ev_inx] = (short)(data[5] >> 8);
				ev_act[ev_inx] = (short)(data[5] & 0xff);
			}
			if ((m_op_flg & DO1OP_ON) == DO1OP_ON) {
				// One block read from lvl_adr[0] (0x0834) supplies the levels of slots 0–2 as
				// data[0]..data[2].
				if (Read_data (lvl_adr[0], ref data[0], 2) != 0) return;
				ev_lvl[0] = data[0];
				ev_lvl[1] = data[1];
				ev_lvl[2] = data[2];
			}
			if ((m_op_flg & DO2OP_ON) == DO2OP_ON) {
				// The levels of slots 3–5 come the same way from lvl_adr[3] (0x0837).
				if (Read_data (lvl_adr[3], ref data[0], 2) != 0) return;
				ev_lvl[3] = data[0];
				ev_lvl[4] = data[1];
				ev_lvl[5] = data[2];
			}
			// If this read fails, Reading returns with exe_flg unchanged. A set bit 0 marks the
			// device as running.
			if (Read_data (0x0104, ref data[0]) != 0) return;
			if ((data[0] & 0x0001) != 0) {
				exe_flg = true;
			}
		}

		//書込み処理
		public override void Writing ()
		{
			short d;

			// While exe_flg is set, Writing returns without touching any register, so the device
			// keeps its values.
			if (exe_flg) return;//実行中は書き込まない
			// The slot gating matches Reading, so only slots whose option was reported are
			// written.
			for (ev_inx = 0; ev_inx < 6; ev_inx++) {
				if (ev_inx < 3) {
					if ((m_op_flg & DO1OP_ON) != DO1OP_ON) continue;
				} else {
					if ((m_op_flg & DO2OP_ON) != DO2OP_ON) break;
				}
				// Each parameter goes to its own register. The first failure returns at once, and
				// registers already written for this slot or earlier ones stay changed.
				if (Write_data (mod_adr[ev_inx], ev_md[ev_inx]) != 0) return;
				if (Write_data (lvl_adr[ev_inx], ev_lvl[ev_inx]) != 0) return;
				if (Write_data (def_adr[ev_inx], ev_df[ev_inx]) != 0) return;
				if (Write_data (sty_adr[ev_inx], ev_wt[ev_inx]) != 0) return;
				if (Write_data (del_adr[ev_inx], ev_dely[ev_inx]) != 0) return;
				// Repacks ev_lch into the high byte and ev_act into the low byte, the inverse of
				// the split in Reading. For example, lch 1 and act 0 give 0x0100.
				d = (short)((ev_lch[ev_inx] << 8) | ev_act[ev_inx]);
				if (Write_data (act_adr[ev_inx], d) != 0) return;
			}
		}

		//シーケンス出力１ ファクトリフォーム ロード
		private void FP33_DO_Load (object sender, EventArgs e)
		{
			// op is copied before anything else, so the rest of Load and every later handler test
			// the same option word.
			op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
			// The read step runs first so that the ev_* arrays, m_op_flg and exe_flg are filled
			// before any control is set from them.
			ComExec (0);//読込み

			// The mode lists come from make_SRP30evdo_cmb or make_FP33evdo_cmb, chosen by bit
			// 0x0100. SelectedValue is later unboxed with (short), so these lists must supply
			// boxed short values; any other type throws InvalidCastException.
			if ((op & 0x0100u) != 0) {
				make_SRP30evdo_cmb (ref cmb_evmd1, false);
				make_SRP30evdo_cmb (ref cmb_evmd2, false);
				make_SRP30evdo_cmb (ref cmb_evmd3, false);
				make_SRP30evdo_cmb (ref cmb_evmd4, false);
				make_SRP30evdo_cmb (ref cmb_evmd5, false);
				make_SRP30evdo_cmb (ref cmb_evmd6, false);
			} else {
				make_FP33evdo_cmb (ref cmb_evmd1, false);
				make_FP33evdo_cmb (ref cmb_evmd2, false);
				make_FP33evdo_cmb (ref cmb_evmd3, false);
				make_FP33evdo_cmb (ref cmb_evmd4, false);
				make_FP33evdo_cmb (ref cmb_evmd5, false);
				make_FP33evdo_cmb (ref cmb_evmd6, false);
			}
			// Each wait list gets four entries, OFF, 1, 2 and 3, so ev_wt works as an index: 0 is
			// OFF and 2 is "2". The entries must exist before SelectedIndex is set, because an
			// index past the end throws ArgumentOutOfRangeException.
			cmb_wait1.Items.Add ("OFF");
			cmb_wait2.Items.Add ("OFF");
			cmb_wait3.Items.Add ("OFF");
			cmb_wait4.Items.Add ("OFF");
			cmb_wait5.Items.Add ("OFF");
			cmb_wait6.Items.Add ("OFF");
			for (int i = 1; i < 4; i++) {
				cmb_wait1.Items.Add (i.ToString ());
				cmb_wait2.Items.Add (i.ToString ());
				cmb_wait3.Items.Add (i.ToString ());
				cmb_wait4.Items.Add (i.ToString ());
				cmb_wait5.Items.Add (i.ToString ());
				cmb_wait6.Items.Add (i.ToString ());
			}
			cmb_wait1.SelectedIndex = ev_wt[0];
			cmb_wait2.SelectedIndex = ev_wt[1];
			cmb_wait3.SelectedIndex = ev_wt[2];
			cmb_wait4.SelectedIndex = ev_wt[3];
			cmb_wait5.SelectedIndex = ev_wt[4];
			cmb_wait6.SelectedIndex = ev_wt[5];

			// Modes are matched by value rather than position, which is why the mode lists had to
			// be built first.
			cmb_evmd1.SelectedValue = ev_md[0];
			cmb_evmd2.SelectedValue = ev_md[1];
			cmb_evmd3.SelectedValue = ev_md[2];
			cmb_evmd4.SelectedValue = ev_md[3];
			cmb_evmd5.SelectedValue = ev_md[4];
			cmb_evmd6.SelectedValue = ev_md[5];
			// 99 is the default second argument for text_change. Only when bit 0x0100 is set and
			// the mode is 7 through 10 is 1 passed instead; btn_ok_Click and the change methods
			// use the same rule.
			short[] cnv = new short[] { 99,99,99,99,99,99 };
			for (int i = 0; i < 6; i++) {
				if ((op & 0x0100u) != 0 && ev_md[i] >= 7 && ev_md[i] <= 10) {
					cnv[i] = 1; 
				}
			}
			txt_evlvl1.Text = parent_form.text_change (ev_lvl[0], cnv[0]);
			txt_evlvl2.Text = parent_form.text_change (ev_lvl[1], cnv[1]);
			txt_evlvl3.Text = parent_form.text_change (ev_lvl[2], cnv[2]);
			txt_evlvl4.Text = parent_form.text_change (ev_lvl[3], cnv[3]);
			txt_evlvl5.Text = parent_form.text_change (ev_lvl[4], cnv[4]);
			txt_evlvl6.Text = parent_form.text_change (ev_lvl[5], cnv[5]);
			txt_evdf1.Text = parent_form.text_change (ev_df[0]);
			txt_evdf2.Text = parent_form.text_change (ev_df[1]);
			txt_evdf3.Text = parent_form.text_change (ev_df[2]);
			txt_evdf4.Text = parent_form.text_change (ev_df[3]);
			txt_evdf5.Text = parent_form.text_change (ev_df[4]);
			txt_evdf6.Text = parent_form.text_change (ev_df[5]);
			// A delay of 0 selects item 0, the single entry loaded from resources. Any other value
			// is written as text through text_change(value, 0), since these combos accept typed
			// text.
			if (ev_dely[0] == 0) cmb_delay1.SelectedIndex = ev_dely[0];
			else cmb_delay1.Text = parent_form.text_change (ev_dely[0], 0);
			if (ev_dely[1] == 0) cmb_delay2.SelectedIndex = ev_dely[1];
			else cmb_delay2.Text = parent_form.text_change (ev_dely[1], 0);
			if (ev_dely[2] == 0) cmb_delay3.SelectedIndex = ev_dely[2];
			else cmb_delay3.Text = parent_form.text_change (ev_dely[2], 0);
			if (ev_dely[3] == 0) cmb_delay4.SelectedIndex = ev_dely[3];
			else cmb_delay4.Text = parent_form.text_change (ev_dely[3], 0);
			if (ev_dely[4] == 0) cmb_delay5.SelectedIndex = ev_dely[4];
			else cmb_delay5.Text = parent_form.text_change (ev_dely[4], 0);
			if (ev_dely[5] == 0) cmb_delay6.SelectedIndex = ev_dely[5];
			else cmb_delay6.Text = parent_form.text_change (ev_dely[5], 0);
			// The latch and action values are used as indexes, so a stored value must be below the
			// item count; the designer gives each of these combos two entries.
			cmb_lch1.SelectedIndex = ev_lch[0];
			cmb_lch2.SelectedIndex = ev_lch[1];
			cmb_lch3.SelectedIndex = ev_lch[2];
			cmb_lch4.SelectedIndex = ev_lch[3];
			cmb_lch5.SelectedIndex = ev_lch[4];
			cmb_lch6.SelectedIndex = ev_lch[5];
			cmb_act1.SelectedIndex = ev_act[0];
			cmb_act2.SelectedIndex = ev_act[1];
			cmb_act3.SelectedIndex = ev_act[2];
			cmb_act4.SelectedIndex = ev_act[3];
			cmb_act5.SelectedIndex = ev_act[4];
			cmb_act6.SelectedIndex = ev_act[5];
			// With false, the change methods only enable or disable controls to suit the loaded
			// modes. With true they would overwrite the loaded level and difference with defaults.
			cmb_evmd1_change (false);
			cmb_evmd2_change (false);
			cmb_evmd3_change (false);
			cmb_evmd4_change (false);
			cmb_evmd5_change (false);
			cmb_evmd6_change (false);
			// Groups whose option is absent are disabled even though their controls were filled,
			// from zeros or from earlier values.
			if ((m_op_flg & DO1OP_ON) != DO1OP_ON) {
				grp_ev1.Enabled = grp_ev2.Enabled = grp_ev3.Enabled = false;
			}
			if ((m_op_flg & DO2OP_ON) != DO2OP_ON) {
				grp_ev4.Enabled = grp_ev5.Enabled = grp_ev6.Enabled = false;
			}
			// A running device locks all six groups, whatever options it reports.
			if (exe_flg) {
				grp_ev1.Enabled = false;
				grp_ev2.Enabled = false;
				grp_ev3.Enabled = false;
				grp_ev4.Enabled = false;
				grp_ev5.Enabled = false;
				grp_ev6.Enabled = false;
			}
		}

		//OKボタンイベント
		private void btn_ok_Click (object sender, EventArgs e)
		{
			//イベント設定
			ev_md[0] = (short)cmb_evmd1.SelectedValue;
			// Each cast unboxes the combo's value, so it needs the short values supplied by the
			// mode list builders.
			ev_md[1] = (short)cmb_evmd2.SelectedValue;
			ev_md[2] = (short)cmb_evmd3.SelectedValue;
			ev_md[3] = (short)cmb_evmd4.SelectedValue;
			ev_md[4] = (short)cmb_evmd5.SelectedValue;
			ev_md[5] = (short)cmb_evmd6.SelectedValue;
			// The conversion argument is worked out again per slot from the mode just taken from
			// the combo, not from an earlier one.
			short[] cnv = new short[] { 99, 99, 99, 99, 99, 99 };
			for (int i = 0; i < 6; i++) {
				if ((op & 0x0100u) != 0 &&  ev_md[i] >= 7 && ev_md[i] <= 10) {
					cnv[i] = 1;
				}
			}
			// The int from vol_change is narrowed with a plain cast. In the default unchecked
			// context a result above 32767 would wrap to a negative number.
			ev_lvl[0] = (short)parent_form.vol_change (txt_evlvl1.Text, cnv[0]);
			ev_lvl[1] = (short)parent_form.vol_change (txt_evlvl2.Text, cnv[1]);
			ev_lvl[2] = (short)parent_form.vol_change (txt_evlvl3.Text, cnv[2]);
			ev_lvl[3] = (short)parent_form.vol_change (txt_evlvl4.Text, cnv[3]);
			ev_lvl[4] = (short)parent_form.vol_change (txt_evlvl5.Text, cnv[4]);
			ev_lvl[5] = (short)parent_form.vol_change (txt_evlvl6.Text, cnv[5]);
			ev_df[0] = (short)parent_form.vol_change (txt_evdf1.Text);
			ev_df[1] = (short)parent_form.vol_change (txt_evdf2.Text);
			ev_df[2] = (short)parent_form.vol_change (txt_evdf3.Text);
			ev_df[3] = (short)parent_form.vol_change (txt_evdf4.Text);
			ev_df[4] = (short)parent_form.vol_change (txt_evdf5.Text);
			ev_df[5] = (short)parent_form.vol_change (txt_evdf6.Text);
			// Wait is stored as the list index. After a trim to two entries, the index can only be
			// 0 or 1.
			ev_wt[0] = (short)cmb_wait1.SelectedIndex;
			ev_wt[1] = (short)cmb_wait2.SelectedIndex;
			ev_wt[2] = (short)cmb_wait3.SelectedIndex;
			ev_wt[3] = (short)cmb_wait4.SelectedIndex;
			ev_wt[4] = (short)cmb_wait5.SelectedIndex;
			ev_wt[5] = (short)cmb_wait6.SelectedIndex;
			// Delay text is parsed again with the bounds 0 to 9999, the same call the delay Leave
			// handlers make, so edits typed without leaving the box are still caught.
			ev_dely[0] = parent_form.cmb_Leave (ref cmb_delay1, 0, 9999, 0);
			ev_dely[1] = parent_form.cmb_Leave (ref cmb_delay2, 0, 9999, 0);
			ev_dely[2] = parent_form.cmb_Leave (ref cmb_delay3, 0, 9999, 0);
			ev_dely[3] = parent_form.cmb_Leave (ref cmb_delay4, 0, 9999, 0);
			ev_dely[4] = parent_form.cmb_Leave (ref cmb_delay5, 0, 9999, 0);
			ev_dely[5] = parent_form.cmb_Leave (ref cmb_delay6, 0, 9999, 0);
			// Latch and action are stored as list indexes, the same form Writing packs into one
			// word.
			ev_lch[0] = (short)cmb_lch1.SelectedIndex;
			ev_lch[1] = (short)cmb_lch2.SelectedIndex;
			ev_lch[2] = (short)cmb_lch3.SelectedIndex;
			ev_lch[3] = (short)cmb_lch4.SelectedIndex;
			ev_lch[4] = (short)cmb_lch5.SelectedIndex;
			ev_lch[5] = (short)cmb_lch6.SelectedIndex;
			ev_act[0] = (short)cmb_act1.SelectedIndex;
			ev_act[1] = (short)cmb_act2.SelectedIndex;
			ev_act[2] = (short)cmb_act3.SelectedIndex;
			ev_act[3] = (short)cmb_act4.SelectedIndex;
			ev_act[4] = (short)cmb_act5.SelectedIndex;
			ev_act[5] = (short)cmb_act6.SelectedIndex;
			//値を格納してから保存する
			ComExec (1);//書込み
		}

		/// <summary>
		/// Wired to txt_evlvl1 despite its name. The text is parsed with evlvl_flg(op, ev_md[0]),
		/// adjusted by txt_evlvl_check for the mode, written back in the same format, and the range
		/// hint is cleared. ev_md[0] changes only when a mode selection is committed, so the format
		/// follows the committed mode.
		/// </summary>
		private void txt_evlvl_Leave (object sender, EventArgs e)
		{
			int val = parent_form.vol_change (txt_evlvl1.Text, evlvl_flg (op, ev_md[0]));
			txt_evlvl_check (ev_md[0], ref val);
			txt_evlvl1.Text = parent_form.text_change ((short)val, evlvl_flg (op, ev_md[0]));
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evlvl1_Enter (object sender, EventArgs e)
		{
			// The hint is built by txt_evlvl_hint from the slot label, the slot's mode and the
			// mode's display text.
			txt_evlvl_hint ("DO1", ev_md[0], cmb_evmd1.Text);
		}

		private void txt_evlvl2_Leave (object sender, EventArgs e)
		{
			// The same parse, check and reformat steps as the DO1 handler, for slot index 1.
			int val = parent_form.vol_change (txt_evlvl2.Text, evlvl_flg (op, ev_md[1]));
			txt_evlvl_check (ev_md[1], ref val);
			txt_evlvl2.Text = parent_form.text_change ((short)val, evlvl_flg (op, ev_md[1]));
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evlvl2_Enter (object sender, EventArgs e)
		{
			txt_evlvl_hint ("DO2", ev_md[1], cmb_evmd2.Text);
		}

		private void txt_evlvl3_Leave (object sender, EventArgs e)
		{
			// Slot index 2 counterpart; it uses ev_md[2] for both parsing and formatting.
			int val = parent_form.vol_change (txt_evlvl3.Text, evlvl_flg (op, ev_md[2]));
			txt_evlvl_check (ev_md[2], ref val);
			txt_evlvl3.Text = parent_form.text_change ((short)val, evlvl_flg (op, ev_md[2]));
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evlvl3_Enter (object sender, EventArgs e)
		{
			txt_evlvl_hint ("DO3", ev_md[2], cmb_evmd3.Text);
		}

		private void txt_evlvl4_Leave (object sender, EventArgs e)
		{
			// Slot index 3 counterpart; the hint and format follow ev_md[3].
			int val = parent_form.vol_change (txt_evlvl4.Text, evlvl_flg (op, ev_md[3]));
			txt_evlvl_check (ev_md[3], ref val);
			txt_evlvl4.Text = parent_form.text_change ((short)val, evlvl_flg (op, ev_md[3]));
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evlvl4_Enter (object sender, EventArgs e)
		{
			txt_evlvl_hint ("DO4", ev_md[3], cmb_evmd4.Text);
		}

		private void txt_evlvl5_Leave (object sender, EventArgs e)
		{
			// Slot index 4 counterpart; the hint and format follow ev_md[4].
			int val = parent_form.vol_change (txt_evlvl5.Text, evlvl_flg (op, ev_md[4]));
			txt_evlvl_check (ev_md[4], ref val);
			txt_evlvl5.Text = parent_form.text_change ((short)val, evlvl_flg (op, ev_md[4]));
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evlvl5_Enter (object sender, EventArgs e)
		{
			txt_evlvl_hint ("DO5", ev_md[4], cmb_evmd5.Text);
		}

		private void txt_evlvl6_Leave (object sender, EventArgs e)
		{
			// Slot index 5 counterpart, the last level box.
			int val = parent_form.vol_change (txt_evlvl6.Text, evlvl_flg (op, ev_md[5]));
			txt_evlvl_check (ev_md[5], ref val);
			txt_evlvl6.Text = parent_form.text_change ((short)val, evlvl_flg (op, ev_md[5]));
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evlvl6_Enter (object sender, EventArgs e)
		{
			txt_evlvl_hint ("DO6", ev_md[5], cmb_evmd6.Text);
		}

		/// <summary>
		/// Wired to txt_evdf1. The parsed value goes through vol_check with the range 1 to 9999,
		/// the range shown by txt_evdf1_Enter, before being written back as text.
		/// </summary>
		private void txt_evdf_Leave (object sender, EventArgs e)
		{
			int val = parent_form.vol_change (txt_evdf1.Text);
			parent_form.vol_check (ref val, 1, 9999);
			txt_evdf1.Text = parent_form.text_change ((short)val);
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evdf1_Enter (object sender, EventArgs e)
		{
			// Shows the range while the box has focus; every Leave handler clears it with an empty
			// string.
			parent_form.Para_Rang_Label ("DO1_d (1 - 9999 Unit)");
		}

		private void txt_evdf2_Leave (object sender, EventArgs e)
		{
			// The same 1–9999 handling for slot index 1.
			int val = parent_form.vol_change (txt_evdf2.Text);
			parent_form.vol_check (ref val, 1, 9999);
			txt_evdf2.Text = parent_form.text_change ((short)val);
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evdf2_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO2_d (1 - 9999 Unit)");
		}

		private void txt_evdf3_Leave (object sender, EventArgs e)
		{
			// The same 1–9999 handling for slot index 2.
			int val = parent_form.vol_change (txt_evdf3.Text);
			parent_form.vol_check (ref val, 1, 9999);
			txt_evdf3.Text = parent_form.text_change ((short)val);
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evdf3_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO3_d (1 - 9999 Unit)");
		}

		private void txt_evdf4_Leave (object sender, EventArgs e)
		{
			// The same 1–9999 handling for slot index 3.
			int val = parent_form.vol_change (txt_evdf4.Text);
			parent_form.vol_check (ref val, 1, 9999);
			txt_evdf4.Text = parent_form.text_change ((short)val);
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evdf4_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO4_d (1 - 9999 Unit)");
		}

		private void txt_evdf5_Leave (object sender, EventArgs e)
		{
			// The same 1–9999 handling for slot index 4.
			int val = parent_form.vol_change (txt_evdf5.Text);
			parent_form.vol_check (ref val, 1, 9999);
			txt_evdf5.Text = parent_form.text_change ((short)val);
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evdf5_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO5_d (1 - 9999 Unit)");
		}

		private void txt_evdf6_Leave (object sender, EventArgs e)
		{
			// The same 1–9999 handling for slot index 5.
			int val = parent_form.vol_change (txt_evdf6.Text);
			parent_form.vol_check (ref val, 1, 9999);
			txt_evdf6.Text = parent_form.text_change ((short)val);
			parent_form.Para_Rang_Label ("");
		}

		private void txt_evdf6_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO6_d (1 - 9999 Unit)");
		}

		private void cmb_delay1_Leave (object sender, EventArgs e)
		{
			// Unlike the text boxes, the delay is stored in ev_dely at once when the combo loses
			// focus. btn_ok_Click parses it again anyway.
			ev_dely[0] = parent_form.cmb_Leave (ref cmb_delay1, 0, 9999, 0);
			parent_form.Para_Rang_Label ("");
		}

		private void cmb_delay1_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO1_dL (Off, 1 - 9999 Sec)");
		}

		private void cmb_delay2_Leave (object sender, EventArgs e)
		{
			// Delay for slot index 1, bounds 0 to 9999.
			ev_dely[1] = parent_form.cmb_Leave (ref cmb_delay2, 0, 9999, 0);
			parent_form.Para_Rang_Label ("");
		}

		private void cmb_delay2_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO2_dL (Off, 1 - 9999 Sec)");
		}

		private void cmb_delay3_Leave (object sender, EventArgs e)
		{
			// Delay for slot index 2, bounds 0 to 9999.
			ev_dely[2] = parent_form.cmb_Leave (ref cmb_delay3, 0, 9999, 0);
			parent_form.Para_Rang_Label ("");
		}

		private void cmb_delay3_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO3_dL (Off, 1 - 9999 Sec)");
		}

		private void cmb_delay4_Leave (object sender, EventArgs e)
		{
			// Delay for slot index 3, bounds 0 to 9999.
			ev_dely[3] = parent_form.cmb_Leave (ref cmb_delay4, 0, 9999, 0);
			parent_form.Para_Rang_Label ("");
		}

		private void cmb_delay4_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO4_dL (Off, 1 - 9999 Sec)");
		}

		private void cmb_delay5_Leave (object sender, EventArgs e)
		{
			// Delay for slot index 4, bounds 0 to 9999.
			ev_dely[4] = parent_form.cmb_Leave (ref cmb_delay5, 0, 9999, 0);
			parent_form.Para_Rang_Label ("");
		}

		private void cmb_delay5_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO5_dL (Off, 1 - 9999 Sec)");
		}

		private void cmb_delay6_Leave (object sender, EventArgs e)
		{
			// Delay for slot index 5, bounds 0 to 9999.
			ev_dely[5] = parent_form.cmb_Leave (ref cmb_delay6, 0, 9999, 0);
			parent_form.Para_Rang_Label ("");
		}

		private void cmb_delay6_Enter (object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label ("DO6_dL (Off, 1 - 9999 Sec)");
		}

		/// <summary>
		/// Brings the DO1 controls in line with the selected mode. flg true, used for a user
		/// change, also stores the mode and resets the level and difference. flg false, used from
		/// Load, only sets which controls are enabled and what the wait list holds.
		/// </summary>
		public void cmb_evmd1_change (bool flg = true)
		{
			short val = 0;
			short sign = 99;
			// Takes the committed mode, loads its starting level from ini_ev_data_get and resets
			// the difference to 20. The level is formatted with 1 instead of 99 for modes 7
			// through 10 when bit 0x0100 is set.
			if (flg) {
				ev_md[0] = (short)cmb_evmd1.SelectedValue;
				if ((op & 0x0100u) != 0 && ev_md[0] >= 7 && ev_md[0] <= 10) {
					sign = 1;
				}
				val = ini_ev_data_get (ev_md[0]);
				txt_evlvl1.Text = parent_form.text_change (val, sign);
				txt_evdf1.Text = parent_form.text_change (20);
			}

			// With bit 0x0100 set, modes 1–10 enable all five controls. Modes 33–38 enable only
			// wait and latch, with wait cut to OFF and 1. Any other mode, 0 included, disables all
			// five.
			if ((op & 0x0100u) != 0) {
				if ((short)cmb_evmd1.SelectedValue > 0 && (short)cmb_evmd1.SelectedValue <= 10) {
					txt_evlvl1.Enabled = true;
					txt_evdf1.Enabled = true;
					// A count of 2 means an earlier trim happened. Adding "2" and "3" back
					// restores four entries, so indexes 2 and 3 again mean those waits.
					if (cmb_wait1.Items.Count == 2) {
						cmb_wait1.Items.Add ("2");
						cmb_wait1.Items.Add ("3");
					}
					cmb_wait1.Enabled = true;
					cmb_delay1.Enabled = true;
					cmb_lch1.Enabled = true;
				} else {
					txt_evlvl1.Enabled = false;
					txt_evdf1.Enabled = false;
					cmb_wait1.Enabled = false;
					cmb_delay1.Enabled = false;
					cmb_lch1.Enabled = false;
					if ((short)cmb_evmd1.SelectedValue >= 33 && (short)cmb_evmd1.SelectedValue <= 38) {
						if (cmb_wait1.Items.Count == 4) {
							// The selection is moved to OFF before "2" and "3" are removed, so a
							// selected entry is not removed from under it; for example, index 3
							// becomes 0 first.
							if ((short)cmb_wait1.SelectedIndex >= 2) cmb_wait1.SelectedIndex = 0;
							cmb_wait1.Items.Remove ("2");
							cmb_wait1.Items.Remove ("3");
						}
						cmb_wait1.Enabled = true;
						cmb_lch1.Enabled = true;
					}
				}
			} else {
				// Without bit 0x0100 the ranges shift: 1–6 give full editing, and 29–34 give only
				// wait and latch with the trimmed list.
				if ((short)cmb_evmd1.SelectedValue > 0 && (short)cmb_evmd1.SelectedValue <= 6) {
					txt_evlvl1.Enabled = true;
					txt_evdf1.Enabled = true;
					if (cmb_wait1.Items.Count == 2) {
						cmb_wait1.Items.Add ("2");
						cmb_wait1.Items.Add ("3");
					}
					cmb_wait1.Enabled = true;
					cmb_delay1.Enabled = true;
					cmb_lch1.Enabled = true;
				} else {
					txt_evlvl1.Enabled = false;
					txt_evdf1.Enabled = false;
					cmb_wait1.Enabled = false;
					cmb_delay1.Enabled = false;
					cmb_lch1.Enabled = false;
					if ((short)cmb_evmd1.SelectedValue >= 29 && (short)cmb_evmd1.SelectedValue <= 34) {
						if (cmb_wait1.Items.Count == 4) {
							if ((short)cmb_wait1.SelectedIndex >= 2) cmb_wait1.SelectedIndex = 0;
							cmb_wait1.Items.Remove ("2");
							cmb_wait1.Items.Remove ("3");
						}
						cmb_wait1.Enabled = true;
						cmb_lch1.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// SelectionChangeCommitted fires only on a user's choice, not when Load sets
		/// SelectedValue, so Load calls the change method itself with false.
		/// </summary>
		private void cmb_evmd1_SelectionChangeCommitted (object sender, EventArgs e)
		{
			cmb_evmd1_change ();
		}

		/// <summary>
		/// Slot index 1 version of cmb_evmd1_change, with the same ranges and wait trimming.
		/// </summary>
		public void cmb_evmd2_change (bool flg = true)
		{
			short val = 0;
			short sign = 99;
			if (flg) {
				ev_md[1] = (short)cmb_evmd2.SelectedValue;
				if ((op & 0x0100u) != 0 && ev_md[1] >= 7 && ev_md[1] <= 10) {
					sign = 1;
				}
				val = ini_ev_data_get (ev_md[1]);
				txt_evlvl2.Text = parent_form.text_change (val, sign);
				txt_evdf2.Text = parent_form.text_change (20);
			}

			if ((op & 0x0100u) != 0) {
				if ((short)cmb_evmd2.SelectedValue > 0 && (short)cmb_evmd2.SelectedValue <= 10) {
					txt_evlvl2.Enabled = true;
					txt_evdf2.Enabled = true;
					if (cmb_wait2.Items.Count == 2) {
						cmb_wait2.Items.Add ("2");
						cmb_wait2.Items.Add ("3");
					}
					cmb_wait2.Enabled = true;
					cmb_delay2.Enabled = true;
					cmb_lch2.Enabled = true;
				} else {
					txt_evlvl2.Enabled = false;
					txt_evdf2.Enabled = false;
					cmb_wait2.Enabled = false;
					cmb_delay2.Enabled = false;
					cmb_lch2.Enabled = false;
					if ((short)cmb_evmd2.SelectedValue >= 33 && (short)cmb_evmd2.SelectedValue <= 38) {
						if (cmb_wait2.Items.Count == 4) {
							// Resets a wait of 2 or 3 to OFF before the trim, as in slot 1.
							if ((short)cmb_wait2.SelectedIndex >= 2) cmb_wait2.SelectedIndex = 0;
							cmb_wait2.Items.Remove ("2");
							cmb_wait2.Items.Remove ("3");
						}
						cmb_wait2.Enabled = true;
						cmb_lch2.Enabled = true;
					}
				}
			} else {
				if ((short)cmb_evmd2.SelectedValue > 0 && (short)cmb_evmd2.SelectedValue <= 6) {
					txt_evlvl2.Enabled = true;
					txt_evdf2.Enabled = true;
					if (cmb_wait2.Items.Count == 2) {
						cmb_wait2.Items.Add ("2");
						cmb_wait2.Items.Add ("3");
					}
					cmb_wait2.Enabled = true;
					cmb_delay2.Enabled = true;
					cmb_lch2.Enabled = true;
				} else {
					txt_evlvl2.Enabled = false;
					txt_evdf2.Enabled = false;
					cmb_wait2.Enabled = false;
					cmb_delay2.Enabled = false;
					cmb_lch2.Enabled = false;
					if ((short)cmb_evmd2.SelectedValue >= 29 && (short)cmb_evmd2.SelectedValue <= 34) {
						if (cmb_wait2.Items.Count == 4) {
							if ((short)cmb_wait2.SelectedIndex >= 2) cmb_wait2.SelectedIndex = 0;
							cmb_wait2.Items.Remove ("2");
							cmb_wait2.Items.Remove ("3");
						}
						cmb_wait2.Enabled = true;
						cmb_lch2.Enabled = true;
					}
				}
			}
		}

		private void cmb_evmd2_SelectionChangeCommitted (object sender, EventArgs e)
		{
			cmb_evmd2_change ();
		}

		/// <summary>
		/// Slot index 2 version, with the same ranges and wait trimming.
		/// </summary>
		public void cmb_evmd3_change (bool flg = true)
		{
			short val = 0;
			short sign = 99;
			if (flg) {
				ev_md[2] = (short)cmb_evmd3.SelectedValue;
				if ((op & 0x0100u) != 0 && ev_md[2] >= 7 && ev_md[2] <= 10) {
					sign = 1;
				}
				val = ini_ev_data_get (ev_md[2]);
				txt_evlvl3.Text = parent_form.text_change (val, sign);
				txt_evdf3.Text = parent_form.text_change (20);
			}

			if ((op & 0x0100u) != 0) {
				if ((short)cmb_evmd3.SelectedValue > 0 && (short)cmb_evmd3.SelectedValue <= 10) {
					txt_evlvl3.Enabled = true;
					txt_evdf3.Enabled = true;
					if (cmb_wait3.Items.Count == 2) {
						cmb_wait3.Items.Add ("2");
						cmb_wait3.Items.Add ("3");
					}
					cmb_wait3.Enabled = true;
					cmb_delay3.Enabled = true;
					cmb_lch3.Enabled = true;
				} else {
					txt_evlvl3.Enabled = false;
					txt_evdf3.Enabled = false;
					cmb_wait3.Enabled = false;
					cmb_delay3.Enabled = false;
					cmb_lch3.Enabled = false;
					if ((short)cmb_evmd3.SelectedValue >= 33 && (short)cmb_evmd3.SelectedValue <= 38) {
						if (cmb_wait3.Items.Count == 4) {
							// Resets a wait of 2 or 3 to OFF before removing those entries.
							if ((short)cmb_wait3.SelectedIndex >= 2) cmb_wait3.SelectedIndex = 0;
							cmb_wait3.Items.Remove ("2");
							cmb_wait3.Items.Remove ("3");
						}
						cmb_wait3.Enabled = true;
						cmb_lch3.Enabled = true;
					}
				}
			} else {
				if ((short)cmb_evmd3.SelectedValue > 0 && (short)cmb_evmd3.SelectedValue <= 6) {
					txt_evlvl3.Enabled = true;
					txt_evdf3.Enabled = true;
					if (cmb_wait3.Items.Count == 2) {
						cmb_wait3.Items.Add ("2");
						cmb_wait3.Items.Add ("3");
					}
					cmb_wait3.Enabled = true;
					cmb_delay3.Enabled = true;
					cmb_lch3.Enabled = true;
				} else {
					txt_evlvl3.Enabled = false;
					txt_evdf3.Enabled = false;
					cmb_wait3.Enabled = false;
					cmb_delay3.Enabled = false;
					cmb_lch3.Enabled = false;
					if ((short)cmb_evmd3.SelectedValue >= 29 && (short)cmb_evmd3.SelectedValue <= 34) {
						if (cmb_wait3.Items.Count == 4) {
							if ((short)cmb_wait3.SelectedIndex >= 2) cmb_wait3.SelectedIndex = 0;
							cmb_wait3.Items.Remove ("2");
							cmb_wait3.Items.Remove ("3");
						}
						cmb_wait3.Enabled = true;
						cmb_lch3.Enabled = true;
					}
				}
			}
		}

		private void cmb_evmd3_SelectionChangeCommitted (object sender, EventArgs e)
		{
			cmb_evmd3_change ();
		}

		/// <summary>
		/// Slot index 3 version, which only takes effect when the DO2 option enables its group.
		/// </summary>
		public void cmb_evmd4_change (bool flg = true)
		{
			short val = 0;
			short sign = 99;
			if (flg) {
				ev_md[3] = (short)cmb_evmd4.SelectedValue;
				if ((op & 0x0100u) != 0 && ev_md[3] >= 7 && ev_md[3] <= 10) {
					sign = 1;
				}
				val = ini_ev_data_get (ev_md[3]);
				txt_evlvl4.Text = parent_form.text_change (val, sign);
				txt_evdf4.Text = parent_form.text_change (20);
			}

			if ((op & 0x0100u) != 0) {
				if ((short)cmb_evmd4.SelectedValue > 0 && (short)cmb_evmd4.SelectedValue <= 10) {
					txt_evlvl4.Enabled = true;
					txt_evdf4.Enabled = true;
					if (cmb_wait4.Items.Count == 2) {
						cmb_wait4.Items.Add ("2");
						cmb_wait4.Items.Add ("3");
					}
					cmb_wait4.Enabled = true;
					cmb_delay4.Enabled = true;
					cmb_lch4.Enabled = true;
				} else {
					txt_evlvl4.Enabled = false;
					txt_evdf4.Enabled = false;
					cmb_wait4.Enabled = false;
					cmb_delay4.Enabled = false;
					cmb_lch4.Enabled = false;
					if ((short)cmb_evmd4.SelectedValue >= 33 && (short)cmb_evmd4.SelectedValue <= 38) {
						if (cmb_wait4.Items.Count == 4) {
							// Resets a wait of 2 or 3 to OFF before removing those entries.
							if ((short)cmb_wait4.SelectedIndex >= 2) cmb_wait4.SelectedIndex = 0;
							cmb_wait4.Items.Remove ("2");
							cmb_wait4.Items.Remove ("3");
						}
						cmb_wait4.Enabled = true;
						cmb_lch4.Enabled = true;
					}
				}
			} else {
				if ((short)cmb_evmd4.SelectedValue > 0 && (short)cmb_evmd4.SelectedValue <= 6) {
					txt_evlvl4.Enabled = true;
					txt_evdf4.Enabled = true;
					if (cmb_wait4.Items.Count == 2) {
						cmb_wait4.Items.Add ("2");
						cmb_wait4.Items.Add ("3");
					}
					cmb_wait4.Enabled = true;
					cmb_delay4.Enabled = true;
					cmb_lch4.Enabled = true;
				} else {
					txt_evlvl4.Enabled = false;
					txt_evdf4.Enabled = false;
					cmb_wait4.Enabled = false;
					cmb_delay4.Enabled = false;
					cmb_lch4.Enabled = false;
					if ((short)cmb_evmd4.SelectedValue >= 29 && (short)cmb_evmd4.SelectedValue <= 34) {
						if (cmb_wait4.Items.Count == 4) {
							if ((short)cmb_wait4.SelectedIndex >= 2) cmb_wait4.SelectedIndex = 0;
							cmb_wait4.Items.Remove ("2");
							cmb_wait4.Items.Remove ("3");
						}
						cmb_wait4.Enabled = true;
						cmb_lch4.Enabled = true;
					}
				}
			}
		}

		private void cmb_evmd4_SelectionChangeCommitted (object sender, EventArgs e)
		{
			cmb_evmd4_change ();
		}

		/// <summary>
		/// Slot index 4 version, with the same ranges and wait trimming.
		/// </summary>
		public void cmb_evmd5_change (bool flg = true)
		{
			short val = 0;
			short sign = 99;
			if (flg) {
				ev_md[4] = (short)cmb_evmd5.SelectedValue;
				if ((op & 0x0100u) != 0 && ev_md[4] >= 7 && ev_md[4] <= 10) {
					sign = 1;
				}
				val = ini_ev_data_get (ev_md[4]);
				txt_evlvl5.Text = parent_form.text_change (val, sign);
				txt_evdf5.Text = parent_form.text_change (20);
 			}

			if ((op & 0x0100u) != 0) {
				if ((short)cmb_evmd5.SelectedValue > 0 && (short)cmb_evmd5.SelectedValue <= 10) {
					txt_evlvl5.Enabled = true;
					txt_evdf5.Enabled = true;
					if (cmb_wait5.Items.Count == 2) {
						cmb_wait5.Items.Add ("2");
						cmb_wait5.Items.Add ("3");
					}
					cmb_wait5.Enabled = true;
					cmb_delay5.Enabled = true;
					cmb_lch5.Enabled = true;
				} else {
					txt_evlvl5.Enabled = false;
					txt_evdf5.Enabled = false;
					cmb_wait5.Enabled = false;
					cmb_delay5.Enabled = false;
					cmb_lch5.Enabled = false;
					if ((short)cmb_evmd5.SelectedValue >= 33 && (short)cmb_evmd5.SelectedValue <= 38) {
						if (cmb_wait5.Items.Count == 4) {
							// Resets a wait of 2 or 3 to OFF before removing those entries.
							if ((short)cmb_wait5.SelectedIndex >= 2) cmb_wait5.SelectedIndex = 0;
							cmb_wait5.Items.Remove ("2");
							cmb_wait5.Items.Remove ("3");
						}
						cmb_wait5.Enabled = true;
						cmb_lch5.Enabled = true;
					}
				}
			} else {
				if ((short)cmb_evmd5.SelectedValue > 0 && (short)cmb_evmd5.SelectedValue <= 6) {
					txt_evlvl5.Enabled = true;
					txt_evdf5.Enabled = true;
					if (cmb_wait5.Items.Count == 2) {
						cmb_wait5.Items.Add ("2");
						cmb_wait5.Items.Add ("3");
					}
					cmb_wait5.Enabled = true;
					cmb_delay5.Enabled = true;
					cmb_lch5.Enabled = true;
				} else {
					txt_evlvl5.Enabled = false;
					txt_evdf5.Enabled = false;
					cmb_wait5.Enabled = false;
					cmb_delay5.Enabled = false;
					cmb_lch5.Enabled = false;
					if ((short)cmb_evmd5.SelectedValue >= 29 && (short)cmb_evmd5.SelectedValue <= 34) {
						if (cmb_wait5.Items.Count == 4) {
							if ((short)cmb_wait5.SelectedIndex >= 2) cmb_wait5.SelectedIndex = 0;
							cmb_wait5.Items.Remove ("2");
							cmb_wait5.Items.Remove ("3");
						}
						cmb_wait5.Enabled = true;
						cmb_lch5.Enabled = true;
					}
				}
			}
		}

		private void cmb_evmd5_SelectionChangeCommitted (object sender, EventArgs e)
		{
			cmb_evmd5_change ();
		}

		/// <summary>
		/// Slot index 5 version, the last slot.
		/// </summary>
		public void cmb_evmd6_change (bool flg = true)
		{
			short val = 0;
			short sign = 99;
			if (flg) {
				ev_md[5] = (short)cmb_evmd6.SelectedValue;
				if ((op & 0x0100u) != 0 && ev_md[5] >= 7 && ev_md[5] <= 10) {
					sign = 1;
				}
				val = ini_ev_data_get (ev_md[5]);
				txt_evlvl6.Text = parent_form.text_change (val, sign);
				txt_evdf6.Text = parent_form.text_change (20);
			}

			if ((op & 0x0100u) != 0) {
				if ((short)cmb_evmd6.SelectedValue > 0 && (short)cmb_evmd6.SelectedValue <= 10) {
					txt_evlvl6.Enabled = true;
					txt_evdf6.Enabled = true;
					if (cmb_wait6.Items.Count == 2) {
						cmb_wait6.Items.Add ("2");
						cmb_wait6.Items.Add ("3");
					}
					cmb_wait6.Enabled = true;
					cmb_delay6.Enabled = true;
					cmb_lch6.Enabled = true;
				} else {
					txt_evlvl6.Enabled = false;
					txt_evdf6.Enabled = false;
					cmb_wait6.Enabled = false;
					cmb_delay6.Enabled = false;
					cmb_lch6.Enabled = false;
					if ((short)cmb_evmd6.SelectedValue >= 33 && (short)cmb_evmd6.SelectedValue <= 38) {
						if (cmb_wait6.Items.Count == 4) {
							// Resets a wait of 2 or 3 to OFF before removing those entries.
							if ((short)cmb_wait6.SelectedIndex >= 2) cmb_wait6.SelectedIndex = 0;
							cmb_wait6.Items.Remove ("2");
							cmb_wait6.Items.Remove ("3");
						}
						cmb_wait6.Enabled = true;
						cmb_lch6.Enabled = true;
					}
				}
			} else {
				if ((short)cmb_evmd6.SelectedValue > 0 && (short)cmb_evmd6.SelectedValue <= 6) {
					txt_evlvl6.Enabled = true;
					txt_evdf6.Enabled = true;
					if (cmb_wait6.Items.Count == 2) {
						cmb_wait6.Items.Add ("2");
						cmb_wait6.Items.Add ("3");
					}
					cmb_wait6.Enabled = true;
					cmb_delay6.Enabled = true;
					cmb_lch6.Enabled = true;
				} else {
					txt_evlvl6.Enabled = false;
					txt_evdf6.Enabled = false;
					cmb_wait6.Enabled = false;
					cmb_delay6.Enabled = false;
					cmb_lch6.Enabled = false;
					if ((short)cmb_evmd6.SelectedValue >= 29 && (short)cmb_evmd6.SelectedValue <= 34) {
						if (cmb_wait6.Items.Count == 4) {
							if ((short)cmb_wait6.SelectedIndex >= 2) cmb_wait6.SelectedIndex = 0;
							cmb_wait6.Items.Remove ("2");
							cmb_wait6.Items.Remove ("3");
						}
						cmb_wait6.Enabled = true;
						cmb_lch6.Enabled = true;
					}
				}
			}
		}

		private void cmb_evmd6_SelectionChangeCommitted (object sender, EventArgs e)
		{
			// Runs the full change for slot index 5, replacing its level and difference with the
			// mode's defaults.
			cmb_evmd6_change ();
		}
	}
}
