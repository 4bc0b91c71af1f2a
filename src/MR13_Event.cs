/*
 * Edits one of three event settings of the connected device in a dialog built on BaseSetForm.
 * Reading fills the short fields from registers chosen by ev_inx. The Load handler copies those
 * fields into the controls, and btn_ok_Click copies them back before ComExec(1, true). Editing is
 * allowed only when the event's channel equals m_sub - 1 of the selected machine type and bit 0 of
 * register 260 is clear. Otherwise the controls are locked, and Writing writes nothing or only the
 * channel.
 */
using System;
using System.Windows.Forms;

namespace priroza {
	public partial class MR13_Event : priroza.BaseSetForm {

		enum regist {
			event_ch = 1286,
			event_mode = 1280,
			sp29_l = 276,
			sp29_h = 1800
		};

		/// <summary>
		/// Compared with cmb_evmd's SelectedIndex and SelectedValue: off is 0, high_limit 5 and
		/// low_limit 6, and 1 to 6 are the modes that take a level.
		/// </summary>
		enum ev_stype {
			off,
			high,
			low,
			high_low,
			high_low_in,
			high_limit,
			low_limit
		}

		public short ev_inx;
		short sc_l, sc_h, ev_ch, ev_md, ev_lvl, ev_df, ev_wt, ev_dl;
		bool exe_flg;
		/// <summary>
		/// Entry i serves event i + 1, so ev_inx must be 0 to 2. Each event's block is 16 above the
		/// previous one; for example, event 2 uses 1296 to 1300 for mode, level, dF, wait and
		/// delay.
		/// </summary>
		short [] ch_adr = {
			1286,
			1302,
			1318
		};
		short [] mod_adr = {
			1280,
			1296,
			1312
		};
		short [] lvl_adr = {
			1281,
			1297,
			1313
		};
		short [] def_adr = {
			1282,
			1298,
			1314
		};
		short [] sty_adr = {
			1283,
			1299,
			1315
		};
		short [] del_adr = {
			1284,
			1300,
			1316
		};

		public MR13_Event() {
			InitializeComponent();
		}
		public MR13_Event(Priroza fm, short inx)
			: base(fm) {
			ev_inx = inx;
			InitializeComponent();
		}
		public override void Reading() {
			short [] dat = new short[5];
			//レンジ読み込み
			if (Read_data(((short)regist.sp29_l), ref dat[0], 1, false) != 0 && Read_data(((short)regist.sp29_h), ref dat[0], 1, true) != 0) return;
			sc_l = dat[0]; sc_h = dat[1];
			//CH読み込み
			if (Read_data(ch_adr[ev_inx], ref dat[0], 0) != 0) return;
			// The device stores the channel one-based. ev_ch is zero-based so it can serve as
			// cmb_evch's index, and Writing adds the one back.
			ev_ch = (short)(dat[0] - 1);
			// For another channel the device's values are not read; the fields get mode 1, level
			// lvl_mnmx[1, 1] = 1999, dF 5, wait 1 and delay 0.
			if (ev_ch != (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)) {
				ev_md = 1;
				ev_lvl = lvl_mnmx[1, 1];
				ev_df = 5;
				ev_wt = 1;
				ev_dl = 0;
				//実行フラグ
				if (Read_data(260, ref dat[0], 0) != 0) return;
				// Bit 0 of register 260 sets exe_flg, which makes Writing skip every write and the
				// Load handler disable every control.
				if ((dat[0] & 0x1) != 0) exe_flg = true;
				return;
			}	//CH違えばデフォルトを代入
			else {
				//該当CH読み込み
				if (Read_data(mod_adr[ev_inx], ref dat[0], 4) != 0) return;
				// dat[0] to dat[4] follow the consecutive mode, level, dF, wait and delay
				// addresses that start at mod_adr[ev_inx].
				ev_md = dat[0];
				ev_lvl = dat[1];
				ev_df = dat[2];
				ev_wt = dat[3];
				ev_dl = dat[4];
			}
			//実行フラグ
			if (Read_data(260, ref dat[0], 0) != 0) return;
			if ((dat[0] & 0x1) != 0) exe_flg = true; //停止、リセット時はフラグ立たない→変更可能
		}

		public override void Writing() {
			// Each write stops the sequence at its first nonzero result, leaving later registers
			// as they were.
			if (!exe_flg) {
				//CH書き込み
				if (Write_data(ch_adr[ev_inx], (short)(ev_ch + 1)) != 0) return;
				//CH違えば終わり
				if (ev_ch != (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)) return;
				//モード書き込み
				if (Write_data(mod_adr[ev_inx], (short)ev_md) != 0) return;
				//ALARM1設定値書き込み
				if (ev_md > 0 && ev_md < 7) {
					// Off (0) and modes above 6 leave the device's level register unwritten.
					if (Write_data(lvl_adr[ev_inx], (short)ev_lvl) != 0) return;
				}
				//ALARM1不感帯書き込み
				if (Write_data(def_adr[ev_inx], (short)ev_df) != 0) return;
				//Wait and Stbyモード
				if (Write_data(sty_adr[ev_inx], (short)ev_wt) != 0) return;
				//遅延
				if (Write_data(del_adr[ev_inx], (short)ev_dl) != 0) return;
			}
		}

		//フォームロード
		private void SR80_Event_Load(object sender, EventArgs e) {
			parent_form.make_mr13ev_cmb(ref cmb_evmd, 0);
			parent_form.make_evwait_cmb(ref cmb_wait);
			ComExec(0, true);
			this.Text = priroza.Properties.Resources.MSG_EVENT + (ev_inx + 1).ToString() + priroza.Properties.Resources.MSG_SET;
			// Setting SelectedIndex raises cmb_evch_SelectedIndexChanged, which locks or unlocks
			// the settings. The checks below then narrow that by mode and running state.
			cmb_evch.SelectedIndex = (int)ev_ch;
			cmb_evmd.SelectedValue = ev_md;
			txt_evlvl.Text = parent_form.text_change(ev_lvl, 99);
			txt_evdf.Text = parent_form.text_change(ev_df, 99);
			cmb_wait.SelectedValue = ev_wt;
			// A delay of 0 shows as the list's first item, the OFF entry that cmb_delay_Leave also
			// uses. Any other delay goes into the editable text.
			if (ev_dl == 0) {
				cmb_delay.SelectedIndex = 0;
			}
			else {
				cmb_delay.Text = parent_form.text_change(ev_dl, 0);
			}
			//CHが共通CH以外はreadonly
			if (ev_ch != (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)) {
				cmb_evmd.Enabled = false;
				txt_evlvl.Enabled = false;
				txt_evdf.Enabled = false;
				cmb_wait.Enabled = false;
				cmb_delay.Enabled = false;
			}
			else if (ev_md == 0 || ev_md> 6) {
				txt_evlvl.Enabled = false;
				txt_evdf.Enabled = false;
				cmb_wait.Enabled = false;
				cmb_delay.Enabled = false;
			}
			//実行中はreadonly
			if (exe_flg) {
				cmb_evch.Enabled = false;
				cmb_evmd.Enabled = false;
				txt_evlvl.Enabled = false;
				txt_evdf.Enabled = false;
				cmb_wait.Enabled = false;
				cmb_delay.Enabled = false;
			}
		}
		
		//OKボタン
		private void btn_ok_Click(object sender, EventArgs e) {
			ev_md = (short)cmb_evmd.SelectedValue;
			ev_lvl = (short)(parent_form.vol_change(txt_evlvl.Text, 99));
			ev_df = (short)(parent_form.vol_change(txt_evdf.Text, 99));
			ev_wt = (short)cmb_wait.SelectedValue;
			if (cmb_delay.SelectedIndex == 0) ev_dl = 0;
			else				ev_dl = (short)(parent_form.vol_change(cmb_delay.Text, 0));
			ComExec(1,true);
		}
		private void cmb_evmd_SelectionChangeCommitted(object sender, EventArgs e) {
			short buf = 0;
			ev_md = (short)cmb_evmd.SelectedIndex;
			// A new mode preloads the level. Low (2) takes the table minimum -1999, and high,
			// high_low and high_low_in take 1999. high_limit takes sc_h, low_limit sc_l, and off
			// 0. dF is reset to 20.
			if (cmb_evmd.SelectedIndex >= (int)ev_stype.high && cmb_evmd.SelectedIndex <= (int)ev_stype.high_low_in) {
				if (cmb_evmd.SelectedIndex == (int)ev_stype.low) buf = lvl_mnmx[cmb_evmd.SelectedIndex, 0];
				else buf = lvl_mnmx[cmb_evmd.SelectedIndex, 1];
            }
			else if (cmb_evmd.SelectedIndex == 5) buf = sc_h;
			else if (cmb_evmd.SelectedIndex == 6) buf = sc_l;
			else buf = 0;
			txt_evlvl.Text = parent_form.text_change(buf, 99);
			txt_evdf.Text = parent_form.text_change(20, 99);
			if (cmb_evmd.SelectedIndex >= (int)ev_stype.high && cmb_evmd.SelectedIndex <= (int)ev_stype.low_limit) {
				txt_evlvl.Enabled = true;
				txt_evdf.Enabled = true;
				cmb_wait.Enabled = true;
				cmb_delay.Enabled = true;
			}
			else {
				txt_evlvl.Enabled = false;
				txt_evdf.Enabled = false;
				cmb_wait.Enabled = false;
				cmb_delay.Enabled = false;
			}
		}

		/// <summary>
		/// Minimum and maximum level per mode, with rows for modes 0 to 4. The limit modes 5 and 6
		/// are bounded by sc_l and sc_h from the sp29 range instead.
		/// </summary>
		public short[,] lvl_mnmx = new short[,]	// レベル用
		{
			{0, 0},
			{0, 1999},
			{-1999, 0},
			{0, 1999},
			{0, 1999}
		};
		/********************************************/
		/*		LEVEL		*/
		private void txt_evlvl_Leave(object sender, EventArgs e) {
			// The typed level goes through vol_check with the current mode's bounds, for example
			// -1999 and 0 for low. The result is redisplayed and the range hint cleared.
			int vol = parent_form.vol_change(txt_evlvl.Text, 99);
			if ((short)cmb_evmd.SelectedValue == (short)ev_stype.high_limit || (short)cmb_evmd.SelectedValue == (short)ev_stype.low_limit)
				parent_form.vol_check(ref vol, sc_l, sc_h);	// レンジチェック
			else parent_form.vol_check(ref vol, lvl_mnmx[cmb_evmd.SelectedIndex, 0], lvl_mnmx[cmb_evmd.SelectedIndex, 1]);	// レンジチェック
			txt_evlvl.Text = parent_form.text_change((short)vol, 99);
			parent_form.Para_Rang_Label("");
		}
		private void txt_evlvl_Enter(object sender, EventArgs e) {
			if ((short)cmb_evmd.SelectedValue == (short)ev_stype.high_limit || (short)cmb_evmd.SelectedValue == (short)ev_stype.low_limit) {
				parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text + " (" + sc_l + " - " + sc_h + " Unit)");
			}
			else {
				parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text + " (" + lvl_mnmx[cmb_evmd.SelectedIndex, 0] + " - " + lvl_mnmx[cmb_evmd.SelectedIndex, 1] + " Unit)");
			}
		}
		/********************************************/
		/********************************************/
		/*		dF		*/
		private void txt_evdf_Leave(object sender, EventArgs e) {
			int vol = parent_form.vol_change(txt_evdf.Text, 99);
			parent_form.vol_check(ref vol, 1, 1000);			// レンジチェック
			txt_evdf.Text = parent_form.text_change((short)vol, 99);
			parent_form.Para_Rang_Label("");
		}
		private void txt_evdf_Enter(object sender, EventArgs e) {
			parent_form.Para_Rang_Label("E" + (ev_inx + 1) + "dF (1 - 999 Unit)");
		}
		/********************************************/
		/********************************************/
		/*		dL		*/
		//遅延時間
		private void cmb_delay_Leave(object sender, EventArgs e) {
			int buf = 0;
			// A parsed delay of 0 selects the OFF item. Any other value deselects the list (index
			// -1), so the checked number, bounded 1 to 9999, stays as free text.
			buf = parent_form.vol_change(cmb_delay.Text, 0);
			if (buf == 0) {
				cmb_delay.SelectedIndex = 0;
				cmb_delay.Text = "OFF";
			}
			else {
				cmb_delay.SelectedIndex = -1;
				parent_form.vol_check(ref buf, 1, 9999);			// レンジチェック
				cmb_delay.Text = parent_form.text_change((short)buf, 0);
			}
			parent_form.Para_Rang_Label("");
		}
		private void cmb_delay_Enter(object sender, EventArgs e) {
			parent_form.Para_Rang_Label("E" + (ev_inx + 1) + "dL (Off, 1 - 9999 Unit)");
		}
		/********************************************/
		//CHの変更
		private void cmb_evch_SelectedIndexChanged(object sender, EventArgs e) {
			// Another channel than m_sub - 1 locks every setting but the channel, since Writing
			// then writes only the channel.
			ev_ch = (short)cmb_evch.SelectedIndex;
			if (ev_ch != (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)) {
				cmb_evmd.Enabled = false;
				cmb_wait.Enabled = false;
				txt_evdf.Enabled = false;
				txt_evlvl.Enabled = false;
				cmb_delay.Enabled = false;
			}
			else {
				cmb_evmd.Enabled = true;
				cmb_wait.Enabled = true;
				txt_evdf.Enabled = true;
				txt_evlvl.Enabled = true;
				cmb_delay.Enabled = true;
			}
		}
	}
}
