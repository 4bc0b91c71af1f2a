/*
 * Edits the function code assigned to up to six digital input terminals, with md_data as the state
 * shared by every step. Reading loads each terminal's code into md_data and checks register 0x104.
 * Terminals 4–6 are read only when the model's f110 option bit is set. Load builds the lists
 * through di_cmb, and each committed selection updates md_data and rebuilds all six lists. Writing
 * first sets every active terminal to NON and then writes the chosen codes.
 */
using System;
using System.Windows.Forms;


namespace priroza
{
	/// <summary>DI機能コード（0x580～）</summary>
	public enum eDI_tbl : short
	{
		/// <summary>
		/// Each value is both the code written to a terminal register and, in di_cmb and
		/// make_srs10adi_cmb, a bit position; the largest, L_RS = 13, keeps 1 &lt;&lt; code within
		/// a short.
		/// </summary>
		NON = 0, Exe1 = 1, exe2 = 2, man = 3, At = 4, ESV2 = 5, Act1 = 6,
		Act2 = 7, Prog = 8, Hold = 9, Adv = 10, Ptn2 = 11, Ptn3 = 12, L_RS = 13
	}

	/// <summary>DI機能の対象端子（全端子共通）</summary>
	public static class eDI_di_tbl
	{
		public const ushort all = 0;
	}

	/// <summary>DI機能コードのビット（1 &lt;&lt; コード）</summary>
	public enum eDI_di2_tbl : short
	{
		/// <summary>
		/// Bit masks for EXE2 (1 &lt;&lt; 2 = 4) and MAN (1 &lt;&lt; 3 = 8), which di_cmb treats as
		/// one linked pair.
		/// </summary>
		exe2 = 1 << (int)eDI_tbl.exe2,
		man = 1 << (int)eDI_tbl.man
	}

	/// <summary>
	/// SRS10A型DI/DO初期設定
	/// </summary>
	public partial class MRM57_DI : BaseSetForm
	{
		/// <summary>オプション判定マスク</summary>
		private const uint op_ev_mask = 0xA0000000;
		/// <summary>DI/DO情報</summary>
		private dido_info info;
		/// <summary>DI4</summary>
		private bool di_op;
		/// <summary>自動調整モードの場合には設定しない</summary>
		private bool exe_flg = false;
		/// <summary>DI_NON固定</summary>
		private readonly short di_non = 0;
		/// <summary>読み込み用のローカル変数</summary>
		private short[] md_data = new short[6];

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MRM57_DI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fm">親フォーム</param>
		/// <param name="dio">DI/DO構造体</param>
		public MRM57_DI(Priroza fm, dido_info dio)
			: base(fm)
		{
			// info supplies the title, the label names and each terminal's register address
			// (com_top_adr); Load indexes a six-element label array and md_data has six slots, so
			// info.lbl must not have more than six entries.
			this.info = dio;
			InitializeComponent();
		}

		/// <summary>
		/// 読み込み
		/// </summary>
		public override void Reading()
		{
			// Indexes 0–2 are DI1–DI3 and are always read; index 3 and up are read only when f110
			// is set in the selected model's option flags, and di_op records that result for
			// Writing and di_cmb.
			for (int l = 0; l < this.info.lbl.Length; l++)
			{
				if (l >= 3)
				{
					if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg &
						(uint)eModelOP_flg.f110) == (uint)eModelOP_flg.f110)
					{
						this.di_op = true;
						if (this.Read_data(this.info.lbl[l].com_top_adr,
							ref this.md_data[l], 0, true, false, false, 1) != 0)
						{
							// A nonzero return from Read_data ends reading at once, leaving later
							// slots at their previous values and exe_flg unchanged.
							return;
						}
					}
					else
					{
						this.di_op = false;
					}
				}
				else
				{
					if (this.Read_data(this.info.lbl[l].com_top_adr,
						ref this.md_data[l], 0, true, false, false, 1) != 0)
					{
						return;
					}
				}
			}
			Int16 r = 0;
			if (this.Read_data(0x104, ref r, 0, true, false, false, 1) != 0)
			{
				return;
			}
			// Bit 0 of register 0x104 sets exe_flg, which makes Writing skip every write and Load
			// disable all six combos.
			if ((r & (1 << 0)) != 0)
			{
				this.exe_flg = true;
			}
		}

        /// <summary>
        /// 書き込み
        /// </summary>
		public override void Writing()
		{
			if (!this.exe_flg)
			{
				// First pass: every active terminal (DI1–DI3 always, the rest only when di_op) is
				// set to di_non, so by the time the second pass starts no active terminal still
				// holds its old code.
				for (int l = 0; l < this.info.lbl.Length; l++)
				{
					if (l < 3)
					{
						if (this.Write_data(this.info.lbl[l].com_top_adr,
							this.di_non, true, false) != 0 )
						{
							return;
						}
					}
					else if ((l >= 3) && (this.di_op == true))
					{
						if (this.Write_data(this.info.lbl[l].com_top_adr,
							this.di_non, true, false) != 0)
						{
							return;
						}
					}
				}
				for (int l = 0; l < this.info.lbl.Length; l++)
				{
					if (l < 3)
					{
						// DI2 is not written when DI1 holds ESV2, Ptn2 or Ptn3, and DI3 is not
						// written when DI2 holds ESV2 or Ptn2 or DI1 holds Ptn3; a skipped
						// terminal keeps the NON from the first pass.
						if ((l == 1) &&
							(
							(this.md_data[0] == (short)priroza.eDI_tbl.ESV2) ||
							(this.md_data[0] == (short)priroza.eDI_tbl.Ptn2) ||
							(this.md_data[0] == (short)priroza.eDI_tbl.Ptn3)
							)
							)
						{
							continue;
						}
						else if ((l == 2) &&
							(
							(this.md_data[1] == (short)priroza.eDI_tbl.ESV2) ||
							(this.md_data[1] == (short)priroza.eDI_tbl.Ptn2) ||
							(this.md_data[0] == (short)priroza.eDI_tbl.Ptn3)
							)
							)
						{
							continue;
						}
						else
						{
							if (this.Write_data(this.info.lbl[l].com_top_adr,
								this.md_data[l], true, false) != 0)
							{
								return;
							}
						}
					}
					else if ((l >= 3) && (this.di_op == true))
					{
						if (this.Write_data(this.info.lbl[l].com_top_adr,
							this.md_data[l], true, false) != 0)
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SRS10A_DI_Load(object sender, EventArgs e)
		{
			System.Windows.Forms.Label[] mlab = new System.Windows.Forms.Label[6] {
				this.lbl_1,this.lbl_2,this.lbl_3,
				this.lbl_4,this.lbl_5,this.lbl_6 };
			this.Text = this.info.titile_name;
			for (int l = 0; l < this.info.lbl.Length; l++)
			{
				mlab[l].Text = this.info.lbl[l].lbl_name;
			}
			// di_cmb builds the lists from md_data and di_op, so it runs after ComExec(0, true);
			// the exe_flg lock comes last because di_cmb re-enables combos 1–3 on every call.
			this.ComExec(0, true);
			this.di_cmb();
			if (this.exe_flg == true)
			{
				this.cmb_1.Enabled = false;
				this.cmb_2.Enabled = false;
				this.cmb_3.Enabled = false;
				this.cmb_4.Enabled = false;
				this.cmb_5.Enabled = false;
				this.cmb_6.Enabled = false;
			}
		}

		/// <summary>
		/// OKボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			// Only the first four combos are copied here; slots 4 and 5 keep whatever the cmb_5
			// and cmb_6 handlers or Reading stored.
			this.md_data[0] = (Int16)this.cmb_1.SelectedValue;
			this.md_data[1] = (Int16)this.cmb_2.SelectedValue;
			this.md_data[2] = (Int16)this.cmb_3.SelectedValue;
			this.md_data[3] = (Int16)this.cmb_4.SelectedValue;

			this.ComExec(1, true);
		}

		#region コンボボックスの設定

		/// <summary>
		/// コンボボックス
		/// </summary>
		private void di_cmb()
		{
			// Example: md_data = {2, 4, 0, 0, 0, 0}. Slot 0 gives 4, the EXE2 mask, so its mask
			// becomes 12 and di_or 12. Slot 1 gives 16, making di_or 28, and slots 2–5 give 1,
			// ending di_or at 29. DI1's list then offers EXE2 and MAN, DI2's offers AT, and NON
			// appears everywhere.
			Int16[] di_m = new Int16[] { 0, 0, 0, 0, 0, 0 };
			Int16 di_or = 0;

			for (int l = 0; l < 6; l++)
			{
				di_m[l] = (short)(1 << this.md_data[l]);
				// Choosing either EXE2 or MAN marks both bits as used, so once one terminal holds
				// either code neither appears in another terminal's list.
				if ((di_m[l] == (int)eDI_di2_tbl.exe2) ||
					(di_m[l] == (int)eDI_di2_tbl.man))
				{
					di_m[l] |= (int)(eDI_di2_tbl.exe2 | eDI_di2_tbl.man);
					di_or |= (int)(eDI_di2_tbl.exe2 | eDI_di2_tbl.man);
				}
				else
				{
					di_or |= di_m[l];
				}
			}
			this.make_srs10adi_cmb(ref this.cmb_1, 0, di_m[0], di_or);
			this.make_srs10adi_cmb(ref this.cmb_2, 1, di_m[1], di_or);
			this.make_srs10adi_cmb(ref this.cmb_3, 2, di_m[2], di_or);
			this.make_srs10adi_cmb(ref this.cmb_4, 3, di_m[3], di_or);
			this.make_srs10adi_cmb(ref this.cmb_5, 4, di_m[4], di_or);
			this.make_srs10adi_cmb(ref this.cmb_6, 5, di_m[5], di_or);

			// Setting SelectedValue in code does not raise SelectionChangeCommitted, so these
			// assignments do not recurse into di_cmb.
			this.cmb_1.SelectedValue = this.md_data[0];
			this.cmb_2.SelectedValue = this.md_data[1];
			this.cmb_3.SelectedValue = this.md_data[2];
			this.cmb_4.SelectedValue = this.md_data[3];
			this.cmb_5.SelectedValue = this.md_data[4];
			this.cmb_6.SelectedValue = this.md_data[5];
			this.cmb_1.Enabled = true;
			this.cmb_2.Enabled = true;
			this.cmb_3.Enabled = true;
			this.cmb_4.Enabled = this.di_op;
			this.cmb_5.Enabled = this.di_op;
			this.cmb_6.Enabled = this.di_op;

			// ESV2 or Ptn2 on DI1 claims DI2, and Ptn3 claims DI2 and DI3; a claimed combo is
			// disabled and forced to NON in both the control and md_data, so the next rebuild and
			// Writing see NON.
			if (((Int16)this.cmb_1.SelectedValue == (Int16)eDI_tbl.ESV2) ||
				((Int16)this.cmb_1.SelectedValue == (Int16)eDI_tbl.Ptn2))
			{
				this.cmb_2.Enabled = false;
				this.cmb_2.SelectedValue = (Int16)eDI_tbl.NON;
				this.md_data[1] = (Int16)eDI_tbl.NON;
			}
			else if ((Int16)this.cmb_1.SelectedValue == (Int16)eDI_tbl.Ptn3)
			{
				this.cmb_2.Enabled = false;
				this.cmb_3.Enabled = false;
				this.cmb_2.SelectedValue = (Int16)eDI_tbl.NON;
				this.cmb_3.SelectedValue = (Int16)eDI_tbl.NON;
				this.md_data[1] = (Int16)eDI_tbl.NON;
				this.md_data[2] = (Int16)eDI_tbl.NON;
			}
			// The same rule one step down, checked after the block above may already have reset
			// cmb_2 to NON.
			if (((Int16)this.cmb_2.SelectedValue == (Int16)eDI_tbl.ESV2) ||
				((Int16)this.cmb_2.SelectedValue == (Int16)eDI_tbl.Ptn2))
			{
				this.cmb_3.Enabled = false;
				this.cmb_3.SelectedValue = (Int16)eDI_tbl.NON;
				this.md_data[2] = (Int16)eDI_tbl.NON;
			}

		}

		/// <summary>
		/// DI1変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_1_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Every handler rebuilds all six lists, because a change in one terminal alters which
			// codes the others may offer.
			this.md_data[0] = (Int16)this.cmb_1.SelectedValue;
			this.di_cmb();

		}

		/// <summary>
		/// DI2変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_2_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.md_data[1] = (Int16)this.cmb_2.SelectedValue;
			this.di_cmb();
		}

		/// <summary>
		/// DI3変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_3_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.md_data[2] = (Int16)this.cmb_3.SelectedValue;
			this.di_cmb();
		}

		/// <summary>
		/// DI4変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_4_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.md_data[3] = (Int16)this.cmb_4.SelectedValue;
			this.di_cmb();
		}

		/// <summary>
		/// DI5変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_5_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.md_data[4] = (Int16)this.cmb_5.SelectedValue;
			this.di_cmb();
		}

		/// <summary>
		/// DI6変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_6_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.md_data[5] = (Int16)this.cmb_6.SelectedValue;
			this.di_cmb();
		}


		/// <summary>
		/// DI/DOベースコンボボックス作成処理
		/// </summary>
		/// <param name="cmb">コンボボックス</param>
		/// <param name="di_inx">0～5</param>
		/// <param name="di_m"></param>
		/// <param name="di_or"></param>
		public void make_srs10adi_cmb(ref System.Windows.Forms.ComboBox cmb, Int16 di_inx, Int16 di_m, Int16 di_or)
		{
			// The table must stay in eDI_tbl order, since the loop uses the index l both as a code
			// to compare with eDI_tbl values and as the bit tested against di_m and di_or.
			dimd_tbl[] di_md = new dimd_tbl[] {
				new dimd_tbl((int)eDI_tbl.NON, eDI_di_tbl.all, "NON"),
				new dimd_tbl((int)eDI_tbl.Exe1,eDI_di_tbl.all, "EXE1"),
				new dimd_tbl((int)eDI_tbl.exe2,eDI_di_tbl.all, "EXE2"),
				new dimd_tbl((int)eDI_tbl.man, eDI_di_tbl.all,"MAN"),
				new dimd_tbl((int)eDI_tbl.At,   eDI_di_tbl.all,"AT"),
				new dimd_tbl((int)eDI_tbl.ESV2,   eDI_di_tbl.all,"ESV2"),
				new dimd_tbl((int)eDI_tbl.Act1,   eDI_di_tbl.all,"ACT1"),
				new dimd_tbl((int)eDI_tbl.Act2,eDI_di_tbl.all,"ACT2"),
				new dimd_tbl((int)eDI_tbl.Prog,eDI_di_tbl.all,"PROG"),
				new dimd_tbl((int)eDI_tbl.Hold,eDI_di_tbl.all,"HoLd"),
				new dimd_tbl((int)eDI_tbl.Adv,eDI_di_tbl.all,"Adv"),
				new dimd_tbl((int)eDI_tbl.Ptn2,eDI_di_tbl.all,"Ptn2"),
				new dimd_tbl((int)eDI_tbl.Ptn3,eDI_di_tbl.all,"Ptn3"),
				new dimd_tbl((int)eDI_tbl.L_RS,eDI_di_tbl.all,"L_RS") };
			struct_cmbbox[] datasource = new struct_cmbbox[di_md.Length];
			Int16 temp = 0;

			for (int l = 0; l < di_md.Length; l++)
			{
				// ACT2 needs f110; PROG through Ptn3 (codes 8–12) need f180 and are dropped when
				// both op_ev_mask bits are set, which also drops ESV2.
				if ((l == (int)eDI_tbl.Act2) &&
					((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg &
					(uint)eModelOP_flg.f110) == 0))
				{
					continue;
				}
				if (((l >= (int)eDI_tbl.Prog) &&
					(l <= (int)eDI_tbl.Ptn3)) &&
					(((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg &
					(uint)eModelOP_flg.f180) == 0) ||
					((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg &
					op_ev_mask) == op_ev_mask)))
				{
					continue;
				}
				if (((di_md[l].di_md == (int)eDI_tbl.ESV2) &&
					((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg &
					op_ev_mask) == op_ev_mask)))
				{
					continue;
				}
				// ESV2 and Ptn2 are offered only to DI1 and DI2 (di_inx 0 or 1), and Ptn3 only to
				// DI1.
				if ((di_md[l].di_md == (int)eDI_tbl.ESV2) ||
					(di_md[l].di_md == (int)eDI_tbl.Ptn2))
				{
					if ((di_inx == 2) ||
						(di_inx == 3) ||
						(di_inx == 4))
					{
						continue;
					}
					else if (di_inx == 5)
					{
						continue;
					}
				}
				else if ((di_md[l].di_md == (int)eDI_tbl.Ptn3) &&
					(di_inx != 0))
				{
					continue;
				}
				// A code that passed the filters is listed when it is NON, when it is in this
				// terminal's own mask, or when no terminal has claimed its bit in di_or.
				if ((l == (int)eDI_tbl.NON) ||
					((di_m & (1 << l)) != 0) ||
					((di_or & (1 << l)) == 0))
				{
					datasource[temp++] = new struct_cmbbox(di_md[l].di_md, di_md[l].md_str);
				}
			}
			this.parent_form.make_cmb(ref cmb, datasource);
		}
		#endregion

	}
}
