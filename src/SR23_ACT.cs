/*
 * Edits the output settings of the selected unit: output 1 always, output 2 only when bit 0 of the
 * unit's m_op_flg is set, plus a mode selector. On Load the unit record is cached, the top three
 * bits of m_op_flg become i_op_type, and ComExec(0, true) is called for the read; the controls are
 * then filled from the fields that Reading sets. The OK button copies the controls back into the
 * same fields and calls ComExec(1, true), marked as the write. Reading also sets run, standby and
 * DI-assigned flags. Load disables the matching controls and Writing skips the matching registers,
 * so both must test the same conditions. Leave handlers normalise each edited value, and Enter
 * handlers show its allowed range through parent_form.Para_Rang_Label.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 出力設定
	/// </summary>
	public partial class SR23_ACT : BaseSetForm
	{
		/// <summary>
		/// ユニット情報
		/// </summary>
		private m_infomation w_infomation;
		/// <summary>
		/// ユニットのタイプ
		/// </summary>
		private string type;		
		/// <summary>
		/// 入出力構成
		/// </summary>
		private short s_op_type;		
		/// <summary>
		/// 入出力構成オプション
		/// </summary>
		private uint i_op_type;
		/// <summary>
		/// 出力設定
		/// </summary>		
		public short[] out1_adr = { 1536, 1537, 1544, 1561, 1562 };
		/// <summary>
		/// 出力設定
		/// </summary>		
		public short[] out2_adr = { 1543, 1540, 1545, 1565, 1566 };
		/// <summary>
		/// PID出力
		/// </summary>
		private short out_md;
		/// <summary>
		/// プリセット出力
		/// </summary>
		private short sb;
		/// <summary>
		/// 出力１動作
		/// </summary>
		private short out_act1;
		/// <summary>
		/// 出力２動作
		/// </summary>
		private short out_act2;
		/// <summary>
		/// 出力１動作
		/// </summary>
		private short out_c1;
		/// <summary>
		/// 出力２動作
		/// </summary>
		private short out_c2;
		/// <summary>
		/// 出力１動作
		/// </summary>
		private short out_soft1;
		/// <summary>
		/// 出力２動作
		/// </summary>
		private short out_soft2;
		/// <summary>
		/// 出力１動作
		/// </summary>
		private short out_rst1;
		/// <summary>
		/// 出力２動作
		/// </summary>
		private short out_rst2;
		/// <summary>
		/// 出力１動作
		/// </summary>
		private short out_err1;
		/// <summary>
		/// 出力２動作
		/// </summary>
		private short out_err2;
		/// <summary>
		/// 出力状態
		/// </summary>
		private bool di_act1;
		/// <summary>
		/// 出力状態
		/// </summary>
		private bool di_act2;
		/// <summary>
		/// RUN状態
		/// </summary>
		private bool exe_flg;
		/// <summary>
		/// スタンバイ状態
		/// </summary>
		private bool stby_flg;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SR23_ACT()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fm"></param>
		public SR23_ACT(Priroza fm)
			: base(fm)
		{
			InitializeComponent();
		}

		/// <summary>
		/// データ読込
		/// </summary>
		public override void Reading()
		{
			// Ten words is the largest block read below: address 1408 with the validation option
			// fills ary[0] through ary[9].
			Int16[] ary = new Int16[10];
			Int16[] s_adr;

			//コントローラ出力状態表示
			s_adr = out1_adr;
			// A unit whose m_sub is 2 takes output 1 from the second address table, so the action
			// word comes from 1543 instead of 1536.
			if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2) s_adr = out2_adr;
			// A nonzero result from Read_data ends the read, and every field after that point
			// keeps the value it already held.
			if (Read_data(s_adr[0], ref out_act1) != 0) return;
			if (Read_data(s_adr[1], ref out_c1) != 0) return;
			if (Read_data(s_adr[2], ref out_soft1) != 0) return;
			// With a count of 1 the code takes ary[1] as the following word, so 1561 and the
			// adjacent 1562 become rst and err; Writing sends them back as two single words
			// through s_adr[3] and s_adr[4].
			if (Read_data(s_adr[3], ref ary[0], 1) != 0) return;
			out_rst1 = ary[0];
			out_err1 = ary[1];
			// Bit 0 of m_op_flg marks a second output, and the same test gates output 2 in Load,
			// in the OK handler and in Writing.
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
			{
				if (Read_data(out2_adr[1], ref out_c2) != 0) return;
				if (Read_data(out2_adr[0], ref out_act2) != 0) return;
				if (Read_data(out2_adr[2], ref out_soft2) != 0) return;
				if (Read_data(out2_adr[3], ref ary[0], 1) != 0) return;
				out_rst2 = ary[0];
				out_err2 = ary[1];
			}
			// Only these four top-bit values have a mode word at 1556. The value 0xC0000000 has
			// the preset word at 1617 instead, which decides the rst/err choices in Load. Any
			// other value reads neither word, so out_md stays at 0.
			if ((i_op_type == 0) || (i_op_type == 0x20000000u) || (i_op_type == 0x80000000u) || (i_op_type == 0xA0000000u))
			{
				if (Read_data(1556, ref out_md) != 0) return;
			}
			else if (i_op_type == 0xC0000000u)
			{
				if (Read_data(1617, ref sb) != 0) return;
			}

			//接点出力、DI = 5、6の検索
			if (type == "SR23")
			{
				Int16 s_data = 0;
				byte s_dat_len = 3;
				if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1024u) == 1024u)
				{//バリデーションオプションの場合
					s_dat_len += 6;
				}
				// The loop bound below is inclusive, so s_dat_len 3 checks ary[0] to ary[3] and 9
				// checks ary[0] to ary[9].
				if (Read_data(1408, ref ary[0], s_dat_len) != 0) return;
				for (int ix = 0; ix <= s_dat_len; ix++)
				{
					// The low byte is matched against 5 or 6 and the high byte against 2 or m_sub
					// - 1. For example, 0x0105 on a unit with m_sub 2 has low byte 5 and high byte
					// 1, so di_act1 is set.
					if ((ary[ix] & 0x00ff) == 5)
					{
						s_data = (Int16)(ary[ix] >> 8);
						if ((s_data == 2) ||
							(s_data == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)))
						{
							di_act1 = true;
						}
					}
					else if ((ary[ix] & 0x00ff) == 6)
					{
						s_data = (Int16)(ary[ix] >> 8);
						if ((s_data == 2) ||
							(s_data == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)))
						{
							di_act2 = true;
						}
					}
				}
			}

			// Bit 0 of word 260 sets exe_flg, which blocks all writing and disables every group in
			// Load; these flags are only set here and are never cleared.
			if (Read_data(260, ref ary[0]) != 0) return;
			if ((ary[0] & 0x0001) != 0)
			{
				exe_flg = true;
			}
			// The standby test differs by type: SR23 uses a clear bit 2 of word 260, while FP23
			// uses a set bit 0 of word 288.
			if ((type == "SR23") && ((ary[0] & 0x0004) == 0))
			{	//スタンバイ
				stby_flg = true;
			}
			if (type == "FP23")
			{
				if (Read_data(288, ref ary[0]) != 0) return;
				if ((ary[0] & 0x0001) != 0)
				{
					stby_flg = true;
				}
			}		
		}

		/// <summary>
		/// データ書込
		/// </summary>
		public override void Writing()
		{
			// While running nothing is written, and Load has already locked the controls in that
			// case.
			if (exe_flg == true) return;

			Int16[] s_adr;

			s_adr = out1_adr;
			// This is the same table choice as in Reading, so each value goes back to the address
			// it was read from.
			if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2) s_adr = out2_adr;
			// A DI-assigned action is not written back, and its combo was disabled in Load.
			if (di_act1 != true)
			{
				if (Write_data(s_adr[0], out_act1) != 0) return;
			}
			if (Write_data(s_adr[1], out_c1) != 0) return;
			if (Write_data(s_adr[2], out_soft1) != 0) return;
			if (Write_data(s_adr[3], out_rst1) != 0) return;
			if (Write_data(s_adr[4], out_err1) != 0) return;

			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
			{
				if (di_act2 != true)
				{
					if (Write_data(out2_adr[0], out_act2) != 0) return;
				}
				if (Write_data(out2_adr[1], out_c2) != 0) return;
				if (Write_data(out2_adr[2], out_soft2) != 0) return;
				if (Write_data(out2_adr[3], out_rst2) != 0) return;
				if (Write_data(out2_adr[4], out_err2) != 0) return;
			}

			// Type names beginning with FP3 skip both the mode write and the rebuild of the cached
			// I/O flags.
			if (type.Substring(0, 3) != "FP3")
			{
				if ((i_op_type == 0) || (i_op_type == 0x20000000u) || (i_op_type == 0x80000000u) || (i_op_type == 0xA0000000u))
				{
					// In standby the mode combo is disabled and the mode word is left unwritten.
					if (stby_flg != true)
					{
						if (Write_data(1556, out_md) != 0) return;
					}

					// Word 96 gives the current I/O configuration, which is used to rebuild the
					// cached flags after the write.
					if (Read_data(96, ref s_op_type) != 0) return;

					// The mask clears the top three bits and bit 0 and keeps bits 1 to 28. For
					// example, 0xA0000401 becomes 0x00000400, and each branch then sets the top
					// bits that Load reads back as i_op_type, plus bit 0 for two-output layouts.
					w_infomation.m_op_flg &= 0x1FFFFFFEu;
					if (s_op_type == parent_form.IOMD_1IN1OUT)
					{
					}
					else if (s_op_type == parent_form.IOMD_1IN2OUT)
					{
						// Starting from 0x00000400 this gives 0x20000401, which means i_op_type
						// 0x20000000 with output 2 enabled.
						w_infomation.m_op_flg |= 0x20000001u;
					}
					else if (s_op_type == parent_form.IOMD_2IN1OUTS)
					{
						w_infomation.m_op_flg |= 0x80000000u;
					}
					else if (s_op_type == parent_form.IOMD_2IN2OUTS)
					{
						w_infomation.m_op_flg |= 0xA0000001u;
					}
					else if (s_op_type == parent_form.IOMD_2IN1OUTD)
					{
						w_infomation.m_op_flg |= 0x60000000u;
					}
					else if (s_op_type == parent_form.IOMD_2IN2OUT)
					{
						w_infomation.m_op_flg |= 0x40000000u;
					}
					else
					{
						// Any unlisted configuration falls to 0xC0000000, the case that uses the
						// choice-list rst/err combos.
						w_infomation.m_op_flg |= 0xC0000000u;
					}
					// Storing the edited record back into the selected slot and calling
					// IniTypeWrite publishes the new flags, and the next Load derives i_op_type
					// from them.
					parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
					parent_form.IniTypeWrite();
				}
			}	
		}
		
		/// <summary>
		/// ロードイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FP33_ACT_Load(object sender, EventArgs e)
		{
			// The record cached here is edited and stored back in Writing.
			w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

			this.type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
			// Only the top three bits are kept; for example, an m_op_flg of 0xA0000401 gives
			// 0xA0000000.
			this.i_op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000u;

			// Every control below is filled from fields set by the read, and a field the read did
			// not reach still holds its earlier value.
			ComExec(0, true);	//読込
			// cmb_md has two items, so out_md must be 0 or 1 here.
			cmb_md.SelectedIndex = out_md;
			if ((i_op_type != 0) && (i_op_type != 0x20000000u) && (i_op_type != 0x80000000u) && (i_op_type != 0xA0000000u))
			{
				cmb_md.Enabled = false;
			}

			if (stby_flg == true)
			{
				cmb_md.Enabled = false;
			}

			//out1
			cmb_act1.Items.Clear();
			cmb_act1.Items.Add("rA");//逆動作
			cmb_act1.Items.Add("dA");//正動作
			// out_act1 is the index of rA (0) or dA (1).
			cmb_act1.SelectedIndex = out_act1;
			txt_oc1.Text = parent_form.text_change(out_c1, 0);
			// Zero selects the first designer item, which the Leave handler treats as OFF; any
			// other value is shown as format-1 text.
			if (out_soft1 == 0)
			{
				cmb_soft1.SelectedIndex = 0;
			}
			else
			{
				cmb_soft1.Text = parent_form.text_change(out_soft1, 1);
			}

			// Under 0xC0000000 the rst/err values are indices into a choice list rather than
			// percentages, so the text boxes are hidden and the combos are filled.
			if (i_op_type == 0xC0000000u)
			{
				txt_rst1.Visible = false;
				txt_err1.Visible = false;

				cmb_rst1.Items.Clear();
				cmb_rst1.Items.Add("Stop");//解除値
				// A nonzero preset word gives eight choices (Stop and Preset1 to Preset7, indices
				// 0 to 7); zero gives three choices (Stop, Close, Open).
				if (sb != 0)
				{
					cmb_rst1.Items.Add("Preset1");
					cmb_rst1.Items.Add("Preset2");
					cmb_rst1.Items.Add("Preset3");
					cmb_rst1.Items.Add("Preset4");
					cmb_rst1.Items.Add("Preset5");
					cmb_rst1.Items.Add("Preset6");
					cmb_rst1.Items.Add("Preset7");
				}
				else
				{
					cmb_rst1.Items.Add("Close");
					cmb_rst1.Items.Add("Open");
				}
				// The read value is used directly as the index, so it must fall inside the list
				// that was just built.
				cmb_rst1.SelectedIndex = out_rst1;

				cmb_err1.Items.Clear();
				cmb_err1.Items.Add("Stop");//異常値
				if (sb != 0)
				{
					cmb_err1.Items.Add("Preset1");
					cmb_err1.Items.Add("Preset2");
					cmb_err1.Items.Add("Preset3");
					cmb_err1.Items.Add("Preset4");
					cmb_err1.Items.Add("Preset5");
					cmb_err1.Items.Add("Preset6");
					cmb_err1.Items.Add("Preset7");
				}
				else
				{
					cmb_err1.Items.Add("Close");
					cmb_err1.Items.Add("Open");
				}
				cmb_err1.SelectedIndex = out_err1;

			}
			else
			{
				// Otherwise rst and err are format-1 percentages, so the combos are hidden
				// instead.
				cmb_rst1.Visible = false;
				cmb_err1.Visible = false;
				txt_rst1.Text = parent_form.text_change(out_rst1, 1);
				txt_err1.Text = parent_form.text_change(out_err1, 1);
			}

			//out2
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
			{
				cmb_act2.Items.Clear();
				cmb_act2.Items.Add("rA");//逆動作
				cmb_act2.Items.Add("dA");//正動作
				cmb_act2.SelectedIndex = out_act2;
				txt_oc2.Text = parent_form.text_change(out_c2, 0);
				if (out_soft2 == 0)
				{
					cmb_soft2.SelectedIndex = 0;
				}
				else
				{
					cmb_soft2.Text = parent_form.text_change(out_soft2, 1);
				}
				if (i_op_type == 0xC0000000u)
				{
					txt_rst2.Visible = false;
					txt_err2.Visible = false;

					cmb_rst2.Items.Clear();
					cmb_rst2.Items.Add("Stop");//解除値
					if (sb != 0)
					{
						cmb_rst2.Items.Add("Preset1");
						cmb_rst2.Items.Add("Preset2");
						cmb_rst2.Items.Add("Preset3");
						cmb_rst2.Items.Add("Preset4");
						cmb_rst2.Items.Add("Preset5");
						cmb_rst2.Items.Add("Preset6");
						cmb_rst2.Items.Add("Preset7");
					}
					else
					{
						cmb_rst2.Items.Add("Close");
						cmb_rst2.Items.Add("Open");
					}
					cmb_rst2.SelectedIndex = out_rst2;

					cmb_err2.Items.Clear();
					cmb_err2.Items.Add("Stop");//異常値
					if (sb != 0)
					{
						cmb_err2.Items.Add("Preset1");
						cmb_err2.Items.Add("Preset2");
						cmb_err2.Items.Add("Preset3");
						cmb_err2.Items.Add("Preset4");
						cmb_err2.Items.Add("Preset5");
						cmb_err2.Items.Add("Preset6");
						cmb_err2.Items.Add("Preset7");
					}
					else
					{
						cmb_err2.Items.Add("Close");
						cmb_err2.Items.Add("Open");
					}
					cmb_err2.SelectedIndex = out_err2;
				}
				else
				{
					cmb_rst2.Visible = false;
					cmb_err2.Visible = false;
					txt_rst2.Text = parent_form.text_change(out_rst2, 1);
					txt_err2.Text = parent_form.text_change(out_err2, 1);
				}
			}
			else
			{	//出力２なし
				// Without a second output the whole group is disabled, and its fields are neither
				// read nor written.
				grpB_out2.Enabled = false;
			}

			// These disables mirror the skips in Writing, so a DI-assigned action can't be edited
			// and is not written back.
			if (di_act1 == true)
			{
				cmb_act1.Enabled = false;
			}
			if (di_act2 == true)
			{
				cmb_act2.Enabled = false;
			}

			// The running state locks every control, which matches the early return in Writing.
			if (exe_flg == true)
			{	
				cmb_md.Enabled = false;	
				grpB_out1.Enabled = false;
				grpB_out2.Enabled = false;
			}
		}

		/// <summary>
		/// oKボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			out_md = (short)cmb_md.SelectedIndex;

			out_act1 = (short)(cmb_act1.SelectedIndex);
			out_c1 = (short)(parent_form.vol_change(txt_oc1.Text, 0));
			// Index 0 means OFF and stores 0. A typed value has index -1 from the Leave handler
			// and is parsed in format 1.
			if (cmb_soft1.SelectedIndex != 0)
			{
				out_soft1 = (short)(parent_form.vol_change(cmb_soft1.Text, 1));
			}
			else
			{
				out_soft1 = 0;
			}
			// Choice-list layouts store the selected index; other layouts parse the text as a
			// format-1 value.
			if (i_op_type == 0xC0000000u)
			{
				out_rst1 = (short)(cmb_rst1.SelectedIndex);
				out_err1 = (short)(cmb_err1.SelectedIndex);
			}
			else
			{
				out_rst1 = (short)(parent_form.vol_change(txt_rst1.Text, 1));
				out_err1 = (short)(parent_form.vol_change(txt_err1.Text, 1));
			}

			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1u) == 1u)
			{
				out_act2 = (short)(cmb_act2.SelectedIndex);
				out_c2 = (short)(parent_form.vol_change(txt_oc2.Text, 0));
				if (cmb_soft2.SelectedIndex != 0)
				{
					out_soft2 = (short)(parent_form.vol_change(cmb_soft2.Text, 1));
				}
				else
				{
					out_soft2 = 0;
				}

				if (i_op_type == 0xC0000000u)
				{
					out_rst2 = (short)(cmb_rst2.SelectedIndex);
					out_err2 = (short)(cmb_err2.SelectedIndex);
				}
				else
				{
					out_rst2 = (short)(parent_form.vol_change(txt_rst2.Text, 1));
					out_err2 = (short)(parent_form.vol_change(txt_err2.Text, 1));
				}
			}
			// Every field that Writing sends has been refreshed from the controls before this
			// call.
			ComExec(1, true);	//書込
		}

		/// <summary>
		/// oC１　入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_oc1_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// The text is parsed, passed by ref to vol_check with the range 1 to 120, and written
			// back formatted, so the box shows what OK will parse; then the prompt is cleared.
			i_buf = parent_form.vol_change(txt_oc1.Text, 0);
			parent_form.vol_check(ref i_buf, 1, 120);
			s_buf = parent_form.text_change((short)i_buf, 0);
			txt_oc1.Text = s_buf;
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// oC１　入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_oc1_Enter(object sender, EventArgs e)
		{
			// The prompt stays until the matching Leave handler clears it with an empty string.
			parent_form.Para_Rang_Label("o_C (1 - 120 S)");
		}

		/// <summary>
		/// oC２　入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_oc2_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			i_buf = parent_form.vol_change(txt_oc2.Text, 0);
			parent_form.vol_check(ref i_buf, 1, 120);
			s_buf = parent_form.text_change((short)i_buf, 0);
			txt_oc2.Text = s_buf;
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// oC２　入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_oc2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("o_C (1 - 120 S)");
		}

		/// <summary>
		/// Soft1　入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_soft1_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// Zero shows OFF at index 0, which OK turns into 0. Any other value clears the
			// selection so OK parses the text, after vol_check limits it to 1 to 1000, which the
			// prompt shows as 0.1 - 100.0 S.
			i_buf = parent_form.vol_change(cmb_soft1.Text, 1);
			if (i_buf == 0)
			{
				cmb_soft1.SelectedIndex = 0;
				cmb_soft1.Text = "OFF";
			}
			else
			{
				cmb_soft1.SelectedIndex = -1;
				parent_form.vol_check(ref i_buf, 1, 1000);
				s_buf = parent_form.text_change((short)i_buf, 1);
				cmb_soft1.Text = s_buf;
			}
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// Soft1　入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_soft1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("oLiM (OFF, 0.1 - 100.0 S)");
		}

		/// <summary>
		/// Soft2　入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_soft2_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// Same handling as cmb_soft1_Leave, applied to output 2.
			i_buf = parent_form.vol_change(cmb_soft2.Text, 1);
			if (i_buf == 0)
			{
				cmb_soft2.SelectedIndex = 0;
				cmb_soft2.Text = "OFF";
			}
			else
			{
				cmb_soft2.SelectedIndex = -1;
				parent_form.vol_check(ref i_buf, 1, 1000);
				s_buf = parent_form.text_change((short)i_buf, 1);
				cmb_soft2.Text = s_buf;
			}
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// Soft2　入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_soft2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("oLiM2 (OFF, 0.1 - 100.0 S)");
		}

		/// <summary>
		/// スタンバイ入力、入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_rst1_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// The range is 0 to 1000 in format 1, shown as 0.0 - 100.0 %; unlike the soft limit,
			// zero is a real value here.
			i_buf = parent_form.vol_change(txt_rst1.Text, 1);
			parent_form.vol_check(ref i_buf, 0, 1000);
			s_buf = parent_form.text_change((short)i_buf, 1);
			txt_rst1.Text = s_buf;
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// スタンバイ入力、入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_rst1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("Stby (0.0 - 100.0 %)");
		}

		/// <summary>
		/// スタンバイ２入力、入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_rst2_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// Same range and formatting as txt_rst1_Leave, applied to output 2.
			i_buf = parent_form.vol_change(txt_rst2.Text, 1);
			parent_form.vol_check(ref i_buf, 0, 1000);
			s_buf = parent_form.text_change((short)i_buf, 1);
			txt_rst2.Text = s_buf;
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// スタンバイ2入力、入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_rst2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("Stby2 (0.0 - 100.0 %)");
		}

		/// <summary>
		/// Err１入力、入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_err1_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// The error value uses the same 0 to 1000 format-1 range as the rst value.
			i_buf = parent_form.vol_change(txt_err1.Text, 1);
			parent_form.vol_check(ref i_buf, 0, 1000);
			s_buf = parent_form.text_change((short)i_buf, 1);
			txt_err1.Text = s_buf;
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// Err１入力、入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_err1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("Err (0.0 - 100.0 %)");
		}

		/// <summary>
		/// Err２入力、入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_err2_Leave(object sender, EventArgs e)
		{
			int i_buf = 0;
			string s_buf = "";
			// Same check as txt_err1_Leave, applied to output 2.
			i_buf = parent_form.vol_change(txt_err2.Text, 1);
			parent_form.vol_check(ref i_buf, 0, 1000);
			s_buf = parent_form.text_change((short)i_buf, 1);
			txt_err2.Text = s_buf;
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// Err２入力、入力チェックメッセージ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txt_err2_Enter(object sender, EventArgs e)
		{
			// Output 2 reuses the prompt text of output 1.
			parent_form.Para_Rang_Label("Err (0.0 - 100.0 %)");
		}
	}
}
