/*
 * Writes a fixed default configuration to the selected controller when the form is constructed.
 * The constructor captures the selected model record and its option flags, then calls ComExec(1,
 * true). Writing runs the digital input, 0x0720-block, range, common-register and event routines
 * in that order, stopping at the first that returns true for a failed write. Several values depend
 * on the f220, f230, f231 and f232 option bits.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
	public class SD24_Default : BaseSetForm
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Record of the selected model; w_range sets its m_disp_dp and stores it back into the
		/// parent form's list.
		/// </summary>
		private m_infomation w_infomation;
		private UInt32 op;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(priroza.SRS10A_Default));
            this.SuspendLayout();
            // 
            // SRS10A_Default
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fm"></param>
		public SD24_Default(Priroza fm)
			: base(fm)
		{
			// The write routines read op and w_infomation, so both are assigned before ComExec(1,
			// true).
			this.w_infomation = this.parent_form.m_machine_type[this.parent_form.m_sel_index];
			this.op = this.w_infomation.m_op_flg;
			this.ComExec(1, true);
		}

        /// <summary>
        /// 書き込み処理
        /// </summary>
		public override void Writing()
		{
			//デジタル入力
			if (this.w_di())
			{
				return;
			}
			if (this.w_sqr())
			{
				return;
			}
			//SPレンジ
			if (this.w_range())
			{
				return;
			}
			//共通レジスタ
			if (this.w_misc())
			{
				return;
			}
			//イベント
			this.w_ev();
		}

		/// <summary>
		/// デジタル入力の書き込み
		/// </summary>
		/// <returns>true:エラー、false:正常</returns>
		/// <remarks>デジタル入力1、デジタル入力2</remarks>
		private bool w_di()
		{
			// Writes code 1 (EXE1 in eDI_tbl) to 0x0580 and code 2 (EXE2) to 0x0581.
			if (this.Write_data(0x0580, 1, true, false) != 0)
			{
				return true;
			}
			if (this.Write_data(0x0581, 2, true, false) != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// SV選択数書き込み
		/// </summary>
		/// <returns>true:エラー、false:正常</returns>
		private bool w_sqr()
		{
			// With neither f230 nor f220 set, 0x0705 is written first and the thread waits 200 ms
			// before continuing.
			if ((this.op & (uint)(eModelOP_flg.f230 | eModelOP_flg.f220)) == 0)
			{
				if (this.Write_data(0x0705, 0x0047, true, false) != 0)
				{
					return true;
				}
				System.Threading.Thread.Sleep(200);
			}
			// 0x0736 is set to 1 before the 23 writes and back to 0 after them; the loop covers
			// 0x0720 through 0x0720 + 22 = 0x0736.
			if (this.Write_data(0x0736, 0x0001, true, false) != 0)
			{
				return true;
			}
			for (int l = 0; l < 23; l++)
			{
				if (this.Write_data((short)(0x0720 + l), 0x0000, true, false) != 0)
				{
					return true;
				}
			}
			if (this.Write_data(0x0736, 0x0000, true, false) != 0)
			{
				return true;
			}
			// The same pattern frames a single write of 10 to 0x0737 with 0x0738.
			if (this.Write_data(0x0738, 0x0001, true, false) != 0)
			{
				return true;
			}
			if (this.Write_data(0x0737, 0x000a, true, false) != 0)
			{
				return true;
			}
			if (this.Write_data(0x0738, 0x0000, true, false) != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// イベント書き込み
		/// </summary>
		/// <returns>true:エラー、false:正常</returns>
		private bool w_ev()
		{
			// f231 alone writes the groups at 0x0500, 0x0508, 0x0510 and 0x0518; f232 alone writes
			// only the first two; with both or neither set nothing is written and the result is
			// false.
			if ((this.op & (uint)(eModelOP_flg.f232 | eModelOP_flg.f231)) ==
					(uint)eModelOP_flg.f231)
			{
				if (this.Write_data(0x0500, 0x0001, true, false) != 0)
				{
					return true;
				}
				// 0x0501 gets 0x0FA0 (4000) without f220 and 0x2710 (10000) with it.
				if ((this.op & (uint)eModelOP_flg.f220) == 0)
				{
					if (this.Write_data(0x0501, 0x0fa0, true, false) != 0)
					{
						return true;
					}
				}
				else
				{
					if (this.Write_data(0x0501, 0x2710, true, false) != 0)
					{
						return true;
					}
				}
				if (this.Write_data(0x0502, 0x0014, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0503, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0508, 0x0002, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0509, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x050a, 0x0014, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x050b, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0510, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0511, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0512, 0x0014, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0513, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0518, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0519, 0x0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x051a, 0x0014, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x051b, 0x0000, true, false) != 0)
				{
					return true;
				}
			}
			else if ((this.op & (uint)(eModelOP_flg.f232 | eModelOP_flg.f231)) ==
				(uint)eModelOP_flg.f232)
			{
				if (this.Write_data(0X0500, 0X0001, true, false) != 0)
				{
					return true;
				}
				if ((this.op & (uint)eModelOP_flg.f220) == 0)
				{
					if (this.Write_data(0X0501, 0X0FA0, true, false) != 0)
					{
						return true;
					}
				}
				else
				{
					if (this.Write_data(0X0501, 0X2710, true, false) != 0)
					{
						return true;
					}
				}
				if (this.Write_data(0X0502, 0X0014, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0X0503, 0X0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0X0508, 0X0002, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0X0509, 0X0000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0X050A, 0X0014, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0X050B, 0X0000, true, false) != 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// SPレンジ書き込み
		/// </summary>
		/// <returns>true:エラー、false:正常</returns>
		private bool w_range()
		{
			// Neither f230 nor f220: 0x0705 = 5, a 200 ms wait, 0x0704 and 0x070A cleared, one
			// decimal place. Otherwise 0x0705 is 86 with f230 alone and 95 whenever f220 is set,
			// then 0x0708 = 0, 0x0709 = 10000, 0x0707 = 2, two decimal places.
			if ((this.op & (uint)(eModelOP_flg.f230 | eModelOP_flg.f220)) == 0)
			{
				if (this.Write_data(0x0705, 5, true, false) != 0)
				{
					return true;
				}
				System.Threading.Thread.Sleep(200);
				if (this.Write_data(0x0704, 0, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x070A, 0, true, false) != 0)
				{
					return true;
				}
				this.w_infomation.m_disp_dp = 1;
			}
			else
			{
				if ((this.op & (uint)(eModelOP_flg.f230 | eModelOP_flg.f220)) == (uint)(eModelOP_flg.f230))
				{
					if (this.Write_data(0x0705, 86, true, false) != 0)
					{
						return true;
					}
				}
				else
				{
					if (this.Write_data(0x0705, 95, true, false) != 0)
					{
						return true;
					}
				}
				System.Threading.Thread.Sleep(200);
				if (this.Write_data(0x0708, 0, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0709, 10000, true, false) != 0)
				{
					return true;
				}
				if (this.Write_data(0x0707, 2, true, false) != 0)
				{
					return true;
				}
				this.w_infomation.m_disp_dp = 2;
			}
			// Reached only when every write above succeeded; any early return leaves the model
			// list and the saved settings unchanged.
			this.parent_form.m_machine_type[this.parent_form.m_sel_index] = this.w_infomation;
			this.parent_form.IniTypeWrite();
			return false;
		}

		/// <summary>
		/// 共通レジスタ書き込み
		/// </summary>
		/// <returns>true:エラー、false:正常</returns>
		private bool w_misc()
		{
			// 0x0700 = 1000 is written only when f230 or f220 is set; the other four registers are
			// cleared for every model.
			if ((this.op & (uint)(eModelOP_flg.f230 | eModelOP_flg.f220)) != 0)
			{
				if (this.Write_data(0x0700, 1000, true, false) != 0)
				{
					return true;
				}
			}
			if (this.Write_data(0x0701, 0x0000, true, false) != 0)
			{
				return true;
			}
			if (this.Write_data(0x0702, 0x0000, true, false) != 0)
			{
				return true;
			}
			if (this.Write_data(0x05b0, 0, true, false) != 0)
			{
				return true;
			}
			if (this.Write_data(0x0611, 0x0000, true, false) != 0)
			{
				return true;
			}
			return false;
		}
	}
}
