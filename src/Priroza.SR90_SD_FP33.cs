/*
 * Builds the parameter-area buttons and choice lists for the SR90, SD24, SD16A and FP33 models,
 * and holds their input-range tables. Each *_Button method walks a button table and keeps the rows
 * whose option mask is zero or shares a bit with the selected model's m_op_flg. It places one
 * button per kept row on splitContainer2.Panel2 and binds it to the handler at the same row index.
 * Each handler opens a modal settings dialog with this form as owner, then refreshes the display
 * through Para_Rang_Label. The make_*_cmb methods filter their choice tables by the same option
 * rule before passing them to make_cmb.
 */
#undef DEBUG

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace priroza
{
	public partial class Priroza : Form
	{
		/* parameter and range label make (対象機種、温度単位が変わった時対象となる項目の範囲を作成し表示）*/
		#region parameter and range label make

		/* SR90のボタン情報（op_inf: 表示に要るオプションビット, md_str: 表示文字） */
		internal struct sr90_btn_tbl
		{
			/// <summary>
			/// A row is kept when this is zero, or when op_inf &amp; m_op_flg is nonzero, so any
			/// one shared bit is enough and all bits need not match. Example: 0x00180000 passes for
			/// a model that has only bit 19 set.
			/// </summary>
			public uint op_inf;
			public string md_str;

			public sr90_btn_tbl(uint op, string str)
			{
				op_inf = op;
				md_str = str;
			}
		}

		// One row per handler of SR90_Button, in the same order. Bit 23 is the event option, 21-22
		// the heater break (CT) and 19-20 the analog output.
		internal sr90_btn_tbl[] sr90_btn_info =
		{
			new sr90_btn_tbl(0, Properties.Resources.MSG_SV_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_OUT_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_AT_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_STBY_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_PID_SET),
			new sr90_btn_tbl(0x00800000, Properties.Resources.MSG_STBY_EV_SET),
			new sr90_btn_tbl(0x00800000, Properties.Resources.MSG_EV1_SET),
			new sr90_btn_tbl(0x00800000, Properties.Resources.MSG_EV2_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_MISC_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_MISC2_SET),
			new sr90_btn_tbl(0x00180000, Properties.Resources.MSG_ANA_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_ACT_SET),
			new sr90_btn_tbl(0x00600000, Properties.Resources.MSG_CT_SET),
			new sr90_btn_tbl(0, Properties.Resources.MSG_RANGE_SET),
		};

		// Range codes in C: thermocouple, Pt, then the linear inputs (71 and up, free scale).
		internal struct_cmbbox[] sr90_range_c =
		{
			new struct_cmbbox(1, "B  0 - 1800"),
			new struct_cmbbox(2, "R  0 - 1700"),
			new struct_cmbbox(3, "S  0 - 1700"),
			new struct_cmbbox(4, "K  -199.9 - 400.0"),
			new struct_cmbbox(5, "K  0.0 - 800.0"),
			new struct_cmbbox(6, "K  0 - 1370"),
			new struct_cmbbox(7, "E  0 - 700"),
			new struct_cmbbox(8, "J  0 - 600"),
			new struct_cmbbox(9, "T  -199.9 - 200.0"),
			new struct_cmbbox(10, "N  0 - 1300"),
			new struct_cmbbox(31, "Pt100  -199.9 - 600.0"),
			new struct_cmbbox(32, "Pt100  -100.0 - 100.0"),
			new struct_cmbbox(33, "JPt100  -199.9 - 500.0"),
			new struct_cmbbox(81, "-1 - 1 V"),
			new struct_cmbbox(82, "0 - 1 V"),
			new struct_cmbbox(83, "0 - 2 V"),
			new struct_cmbbox(84, "0 - 5 V"),
			new struct_cmbbox(85, "0 - 10 V"),
			new struct_cmbbox(86, "1 - 5 V"),
			new struct_cmbbox(91, "0 - 20 mA"),
			new struct_cmbbox(92, "4 - 20 mA"),
		};
		/// <summary>
		/// Row i holds the limits for sr90_range_c entry i, so both lists must keep 21 rows in the
		/// same order. Where the label shows one decimal, column 0 holds the limits times ten with
		/// 1 as the third value, and column 1 holds the whole-number limits with 0. Example: K
		/// -199.9 - 400.0 gives (-1999, 4000, 1) and (-199, 400, 0). Rows without decimals repeat
		/// the same values in both columns.
		/// </summary>
		internal range_tbl[,] sr90_tbl_c =
		{
			{ new range_tbl(0, 1800, 0), new range_tbl(0, 1800, 0) },
			{ new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0) },
			{ new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0) },
			{ new range_tbl(-1999, 4000, 1), new range_tbl(-199, 400, 0) },
			{ new range_tbl(0, 8000, 1), new range_tbl(0, 800, 0) },
			{ new range_tbl(0, 1370, 0), new range_tbl(0, 1370, 0) },
			{ new range_tbl(0, 700, 0), new range_tbl(0, 700, 0) },
			{ new range_tbl(0, 600, 0), new range_tbl(0, 600, 0) },
			{ new range_tbl(-1999, 2000, 1), new range_tbl(-199, 200, 0) },
			{ new range_tbl(0, 1300, 0), new range_tbl(0, 1300, 0) },
			{ new range_tbl(-1999, 6000, 1), new range_tbl(-199, 600, 0) },
			{ new range_tbl(-1000, 1000, 1), new range_tbl(-100, 100, 0) },
			{ new range_tbl(-1999, 5000, 1), new range_tbl(-199, 500, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
			{ new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
		};
		// The same temperature codes in F.
		internal struct_cmbbox[] sr90_range_f =
		{
			new struct_cmbbox(1, "B  32 - 3272"),
			new struct_cmbbox(2, "R  32 - 3092"),
			new struct_cmbbox(3, "S  32 - 3092"),
			new struct_cmbbox(4, "K  -328 - 752"),
			new struct_cmbbox(5, "K  32 - 1472"),
			new struct_cmbbox(6, "K  32 - 2498"),
			new struct_cmbbox(7, "E  32 - 1292"),
			new struct_cmbbox(8, "J  32 - 1112"),
			new struct_cmbbox(9, "T  -328 - 392"),
			new struct_cmbbox(10, "N  32 - 2372"),
			new struct_cmbbox(31, "Pt100  -328 - 1112"),
			new struct_cmbbox(32, "Pt100  -148.0 - 212.0"),
			new struct_cmbbox(33, "JPt100  -328 - 932"),
		};
		/// <summary>
		/// Parallel to sr90_range_f: 13 rows for the temperature codes only, because codes 81 - 92
		/// have no entry in F. Only the Pt100 -148.0 - 212.0 row differs between its columns, with
		/// (-1480, 2120, 1) against (-148, 212, 0).
		/// </summary>
		internal range_tbl[,] sr90_tbl_f =
		{
			{ new range_tbl(32, 3272, 0), new range_tbl(32, 3272, 0) },
			{ new range_tbl(32, 3092, 0), new range_tbl(32, 3092, 0) },
			{ new range_tbl(32, 3092, 0), new range_tbl(32, 3092, 0) },
			{ new range_tbl(-328, 752, 0), new range_tbl(-328, 752, 0) },
			{ new range_tbl(32, 1472, 0), new range_tbl(32, 1472, 0) },
			{ new range_tbl(32, 2498, 0), new range_tbl(32, 2498, 0) },
			{ new range_tbl(32, 1292, 0), new range_tbl(32, 1292, 0) },
			{ new range_tbl(32, 1112, 0), new range_tbl(32, 1112, 0) },
			{ new range_tbl(-328, 392, 0), new range_tbl(-328, 392, 0) },
			{ new range_tbl(32, 2372, 0), new range_tbl(32, 2372, 0) },
			{ new range_tbl(-328, 1112, 0), new range_tbl(-328, 1112, 0) },
			{ new range_tbl(-1480, 2120, 1), new range_tbl(-148, 212, 0) },
			{ new range_tbl(-328, 932, 0), new range_tbl(-328, 932, 0) },
		};

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	SR90_Button */
		/* 機能概要　　： SR90のパラメータエリアのボタンとfuncの設定 */
		/* 入力値　　　： int x --> コントロール X位置 */
		/*               ：int y --> コントロール Y位置 */
		/* 出力値　　　： なし */
		/* 備考　　　　： */
		/* ----------------------------------------------------------------------- */
		public void SR90_Button(int x, int y)
		{
			// x1 and y1 move with each placed button, while x and y stay as the starting corner
			// that the row wrap returns to.
			int x1 = x;
			int y1 = y;
			// Option flags of the selected model. m_sel_index has to index m_machine_type, or this
			// line throws before any button is made.
			uint us1 = m_machine_type[m_sel_index].m_op_flg;

			//全部のボタンの数を確定
			short tcnt = 0;
			// This first pass only counts, so that sr90_button can be sized exactly. It uses the
			// same test as the placing loop below, so every slot of the array gets filled and none
			// is overrun.
			for (int i = 0; i < sr90_btn_info.Length; i++)
			{
				// 共通集団もしく特定機種な対象となるけしを区別して数える
				if (sr90_btn_info[i].op_inf == 0 || ((sr90_btn_info[i].op_inf & us1) > 0))
					tcnt++;//1覚え
			}

			// ボタンクラス生成と設定
			sr90_button = new Button[tcnt];
			// The handlers follow the order of the sr90_btn_info rows, and the placing loop picks
			// func[i] by table row i, not by button number. A row added to the table without a
			// handler at the same position binds the wrong dialog or throws
			// IndexOutOfRangeException.
			msg_func[] func = new msg_func[]
				{
					new msg_func(sr90_SV_Click),		// 温調設定値の設定
					new msg_func(sr90_OUT_Click),		// 制御出力値の設定
					new msg_func(sr90_AT_Click),		// オートチューニング
					new msg_func(sr90_STBY_Click),		// スタンバイ
					new msg_func(sr90_PID_Click),		// PID関連のパラメータの設定
					new msg_func(sr90_STBY_EV_Click),	// EVの待機動作
					new msg_func(sr90_EV1_Click),		// 1点目の警報値の設定
					new msg_func(sr90_EV2_Click),		// 2点目の警報値の設定
					new msg_func(sr90_MISC_Click),		// その他のパラメータの設定
					new msg_func(sr90_MISC2_Click),		// その他のパラメータの設定2
					new msg_func(sr90_ANA_Click),		// アナログコンバータの設定
					new msg_func(sr90_ACT_Click),		// 遠隔設定でスポットしたパラメータの追加
					new msg_func(sr90_CT_Click),		// 機種ごとの各種接続先指定(CT等)
					new msg_func(sr90_RANGE_Click),		// パラメータの範囲設定
		};
			// From here tcnt counts placed buttons and is the index into sr90_button, while i
			// stays the table row.
			tcnt = 0;
			for (int i = 0; i < sr90_btn_info.Count<sr90_btn_tbl>(); i++)
			{
				// 共通集団もしく特定機種なものを区別して、特定機種なものと共通なものを追加する
				if (sr90_btn_info[i].op_inf == 0 || ((sr90_btn_info[i].op_inf & us1) > 0))
				{
					sr90_button[tcnt] = new Button();		// ボタンの生成

					// Each kept row takes the next free position from x1 and y1, so filtered-out
					// rows leave no gap on the panel.
					sr90_button[tcnt].Location = new Point(x1, y1);		                        // ボタンの位置
					sr90_button[tcnt].Size = new Size(GROUP_SIZE, 23);		                        // ボタンサイズ
					// The caption comes from table row i, the same row that selects the handler,
					// so text and action always belong together.
					sr90_button[tcnt].Text = sr90_btn_info[i].md_str;	                            // 表示文字
					// int.Parse reads the size from the resource text, so a non-integer value
					// there throws FormatException while the buttons are being built. Each button
					// gets its own Font object.
					sr90_button[tcnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));		// フォント
					sr90_button[tcnt].TextAlign = ContentAlignment.MiddleCenter;	                // 文字位置

					// The button joins the panel before the lock test, so under lock level 1 it is
					// still shown, only disabled.
					splitContainer2.Panel2.Controls.Add(sr90_button[tcnt]);		                    // パネルに張り付け

					// パスワード がかかっている場合（ロックレベル１）はenable=false
					if ((m_acc_lock & 0x0001) == 0x0001)
						sr90_button[tcnt].Enabled = false;

					// The handler is attached even to a disabled button. A disabled WinForms
					// button raises no Click, so the dialog cannot open while the lock bit leaves
					// it disabled.
					sr90_button[tcnt].Click += func[i].Invoke;				                        // クリック時の処理

					// Buttons step 101 pixels across. With x = 10 the tenth button sits at 919; x1
					// then becomes 1020, which passes 1010 and starts the next row.
					x1 += 101;			// パネルの大きさによって調整
					if (x1 > 1010)		// パネルの大きさによって調整
					{
						x1 = x;			// パネルの大きさによって調整
						// The new row is set to y + 28, measured from the starting y.
						y1 = y + 28;
					}
					tcnt++;
				}
			}
		}


		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	SR90_SV_Click												*/
		/* 機能概要　　： 温調設定値設定画面のメソッド（コントローラごと)				   	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			*/
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_SV_Click(Object sender, EventArgs e)
		{
			// The using block disposes the dialog once it closes. ShowDialog blocks until the user
			// closes the dialog, and only then does Para_Rang_Label redraw the main display,
			// whatever the dialog result was. An exception from either call is caught and
			// discarded, and one from ShowDialog also skips the refresh. The handlers below follow
			// this same pattern.
			using (SR90_SV frm2 = new SR90_SV(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_OUT_Click												*/
		/* 機能概要　　： 制御出力値設定画面のメソッド				(コントローラごと)	    */
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_OUT_Click(Object sender, EventArgs e)
		{
			using (SR90_OutPut frm2 = new SR90_OutPut(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_AT_Click												*/
		/* 機能概要　　： オートチューニングメソッド				(コントローラごと)	    */
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_AT_Click(Object sender, EventArgs e)
		{
			// Auto-tuning goes through the shared one-bit dialog ComMode, described by this
			// com_bit: where the state is read, where it is written and which bit to act on.
			com_bit pit = new com_bit();			// 個々略

			// Reads word 260 and writes word 388; data_bit 0x0001 limits the action to bit 0.
			pit.com_adr = 260;						// 表示されているものの読み出しアドレスを記入(解除なし)
			pit.write_adr = 388;					// 軟ラッチ
			pit.data_bit = 0x0001;				// ビット位置のみ記入
			pit.title_name = Properties.Resources.MSG_AT;			                        // パラメータの名前
			pit.on_str = Properties.Resources.MSG_ON;				                        // onの意味
			pit.off_str = Properties.Resources.MSG_OFF;				                        // 0fの意味
			// com_cntl is set to true and r_data starts at 0 in every com_bit built in this file.
			pit.com_cntl = true;					// 着信数値が文値のみの場合は０を記入、グラフ処理をする場合はtureを記入
			pit.r_data = 0;							// rd_value(計測値)グラフ用

			using (ComMode frm2 = new ComMode(this, pit))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_STBY_Click												*/
		/* 機能概要　　： スタンバイメソッド									    */
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_STBY_Click(Object sender, EventArgs e)
		{
			// Standby reads the same address 260 as auto-tuning, but writes word 390 and acts on
			// bit 2 (mask 0x0004). Both states therefore come from the one word that is read.
			com_bit bit = new com_bit();			// 個々略
			bit.com_adr = 260;						// 表示されているものの読み出しアドレスを記入(解除なし)
			bit.write_adr = 390;
			bit.data_bit = 0x0004;				// ビット位置のみ記入
			bit.title_name = Properties.Resources.MSG_STBY;			                        // パラメータの名前
			bit.on_str = Properties.Resources.MSG_ON;				                        // onの意味
			bit.off_str = Properties.Resources.MSG_OFF;				                        // 0fの意味
			bit.com_cntl = true;					// 着信数値が文値のみの場合は０を記入、グラフ処理をする場合はtureを記入
			bit.r_data = 0;							// rd_value(計測値)グラフ用

			using (ComMode frm2 = new ComMode(this, bit))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_PID_Click												*/
		/* 機能概要　　： PIDコンスタント群のメソッド				(コントローラごと)	    */
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_PID_Click(Object sender, EventArgs e)
		{
			// SR90_PID receives -1 as a second argument, while FP33_PID in fp33_PID_Click takes
			// only the form.
			using (SR90_PID frm2 = new SR90_PID(this, -1))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}


		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_STBY_EV_Click											*/
		/* 機能概要　　： EVの待機動作設定メソッド				(コントローラごと)	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_STBY_EV_Click(Object sender, EventArgs e)
		{
			com_bit bit = new com_bit();	// 個々略

			// Here the read and write address are both 1278, so the dialog writes back to the same
			// word it shows, with bit 0 as the flag.
			bit.com_adr = 1278;			// 表示されているものの読み出しアドレスを記入(解除なし)
			bit.write_adr = 1278;
			bit.data_bit = 0x0001;		// ビット位置のみ記入
			bit.title_name = Properties.Resources.MSG_STBY_EV;	                        // パラメータの名前
			bit.on_str = Properties.Resources.MSG_ON;				                        // onの意味
			bit.off_str = Properties.Resources.MSG_OFF;				                        // 0fの意味
			bit.com_cntl = true;					// 着信数値が文値のみの場合は０を記入、グラフ処理をする場合はtureを記入
			bit.r_data = 0;							// rd_value(計測値)グラフ用
    
			using (ComMode frm2 = new ComMode(this, bit))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_EV1_Click												*/
		/* 機能概要　　： 1点目の警報値の設定のメソッド			(コントローラごと)		*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_EV1_Click(Object sender, EventArgs e)
		{
			// ev1code picks the event: 0 here and 1 in sr90_EV2_Click, the rest of the call being
			// the same. Both pass 1 as the mode.
			short ev1code = 0;		// Event 1の通し番号
			short ev1mode = 1;		// FP93用読み書き回数

			using (FP93_Event frm2 = new FP93_Event(this, ev1code, ev1mode))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_EV2_Click												*/
		/* 機能概要　　： 2点目の警報値の設定のメソッド			(コントローラごと)	   	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_EV2_Click(Object sender, EventArgs e)
		{
			short ev1code = 1;		// Event 2の通し番号
			short ev1mode = 1;		// FP93用読み書き回数

			using (FP93_Event frm2 = new FP93_Event(this, ev1code, ev1mode))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_MISC_Click												*/
		/* 機能概要　　： その他パラメータ設定のメソッド			(コントローラごと)	   	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_MISC_Click(Object sender, EventArgs e)
		{
			// The SR90 reuses FP93_Misc here and MR13_Misc2 in the next handler. fp33_MISC2_Click
			// opens MR13_Misc2 as well, so a change to that dialog reaches both models.
			using (FP93_Misc frm2 = new FP93_Misc(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_MISC2_Click											*/
		/* 機能概要　　： その他パラメータ2設定のメソッド			(コントローラごと)	   	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_MISC2_Click(Object sender, EventArgs e)
		{
			using (MR13_Misc2 frm2 = new MR13_Misc2(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_ANA_Click												*/
		/* 機能概要　　： アナログモニター出力設定メソッド				(コントローラごと)	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_ANA_Click(Object sender, EventArgs e)
		{
			using (SR90_AnalogOut frm2 = new SR90_AnalogOut(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_ACT_Click												*/
		/* 機能概要　　： 遠隔設定でスポットしたパラメータの追加メソッド(コントローラごと)*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_ACT_Click(Object sender, EventArgs e)
		{
			using (SR90_ACT frm2 = new SR90_ACT(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_CT_Click												*/
		/* 機能概要　　： 機種ごとの各種接続先指定(CT等)メソッド		(コントローラごと)	*/
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_CT_Click(Object sender, EventArgs e)
		{
			// This button exists only for models with bit 21 or 22 set (mask 0x00600000 in
			// sr90_btn_info). Unlike the FP33 version, this handler makes no check of its own.
			using (SR90_CT frm2 = new SR90_CT(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	sr90_RANGE_Click											*/
		/* 機能概要　　： パラメータの範囲設定メソッド				(コントローラごと)	    */
		/* 入力値　　　： Object sender --> 下記固定,EventArgs e --> either			    */
		/* 出力値　　　： なし														    */
		/* 備考　　　　：															    */
		/* ----------------------------------------------------------------------- */
		private void sr90_RANGE_Click(Object sender, EventArgs e)
		{
			// The dialog receives two pairs: the _c combo and table at index 0, and the _f pair at
			// index 1. That order must match what SRS10A_Range expects.
			range_set_tbl[] rng = new range_set_tbl[2];
			// Index 0 takes the 21-entry C list and table, and index 1 the 13-entry F pair, so the
			// two pairs differ in length.
			rng[0].cmb = sr90_range_c;
			rng[0].mnmx = sr90_tbl_c;
			rng[1].cmb = sr90_range_f;
			rng[1].mnmx = sr90_tbl_f;
			using (SRS10A_Range frm2 = new SRS10A_Range(this, rng))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	make_SR90ev_cmb												*/
		/* 機能概要　　： 主にEV1, EV2用のコンボボックスの生産メソッド			    */
		/* 入力値　　　： ref ComboBox cmb --> the combo box */
		/* 出力値　　　： なし（コンボボックス）										*/
		/* 備考　　　　： 				                                                */
		/* ----------------------------------------------------------------------- */
		public void make_SR90ev_cmb(ref ComboBox cmb)
		{
			// Construction of the set value
			anacmd_tbl[] ev1 = new anacmd_tbl[9];
			// di_md runs 0 to 8 with the table position. 'Hb' is offered only when the model has
			// bit 21 or 22 (0x00600000), the same mask that shows the CT button.
			ev1[0] = new anacmd_tbl(0, 0x00000000, "oFF");
			ev1[1] = new anacmd_tbl(1, 0x00000000, "Hd");
			ev1[2] = new anacmd_tbl(2, 0x00000000, "Ld");
			ev1[3] = new anacmd_tbl(3, 0x00000000, "od");
			ev1[4] = new anacmd_tbl(4, 0x00000000, "id");
			ev1[5] = new anacmd_tbl(5, 0x00000000, "HA");
			ev1[6] = new anacmd_tbl(6, 0x00000000, "LA");
			ev1[7] = new anacmd_tbl(7, 0x00000000, "So");
			ev1[8] = new anacmd_tbl(8, 0x00600000, "Hb");

			// 選択肢のためのcmbボックスを生成
			struct_cmbbox[] sssbox = new struct_cmbbox[ev1.Count<anacmd_tbl>()];

			// 機種と共通な選択肢をcboに埋め込む作業
			short tcnt = 0;
			// Kept entries are packed from index 0, but sssbox keeps the full length. Example: a
			// model without bits 21 - 22 fills eight of the nine slots, and the ninth stays at its
			// default value when make_cmb receives the array.
			for (int i = 0; i < ev1.Count<anacmd_tbl>(); i++)
			{
				// 可能な選択肢を追加する
				// 機種依存なしもしくは機種と一致したら選択肢は有効
				if ((ev1[i].op_inf == 0) || (ev1[i].op_inf & m_machine_type[m_sel_index].m_op_flg) > 0)
				{
					// Each entry carries its own di_md, so its value stays tied to the caption
					// even when filtering shifts its position.
					sssbox[tcnt] = new struct_cmbbox(ev1[i].di_md, ev1[i].md_str);
					tcnt++;//1覚え
				}
			}
			make_cmb(ref cmb, sssbox);	// cboに文字列を埋め込む
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	make_sr90ana_cmb											*/
		/* 機能概要　　： 主にanalog output用のコンボボックスの生産メソッド			*/
		/* 入力値　　　： ref ComboBox cmb --> the combo box */
		/* 出力値　　　： なし（コンボボックス）										*/
		/* 備考　　　　： 				                                                */
		/* ----------------------------------------------------------------------- */
		public void make_sr90ana_cmb(ref ComboBox cmb)
		{
			// Construction of the set value
			anacmd_tbl[] ana = new anacmd_tbl[4];
			ana[0] = new anacmd_tbl(0, 0x00000000, "PV");
			ana[1] = new anacmd_tbl(1, 0x00000000, "SV");
			ana[2] = new anacmd_tbl(2, 0x00000000, "OUT1");
			// OUT2 needs any of bits 25, 26 or 27 (mask 0x0e000000); the other three entries
			// always appear.
			ana[3] = new anacmd_tbl(3, 0x0e000000, "OUT2");

			// 選択肢のためのcmbボックスを生成
			struct_cmbbox[] sssbox = new struct_cmbbox[ana.Count<anacmd_tbl>()];

			// 機種と共通な選択肢をcboに埋め込む作業
			short tcnt = 0;
			for (int i = 0; i < ana.Count<anacmd_tbl>(); i++)
			{
				// 可能な選択肢を追加する
				// 機種依存なしもしくは機種と一致したら選択肢は有効
				if ((ana[i].op_inf == 0) || (ana[i].op_inf & m_machine_type[m_sel_index].m_op_flg) > 0)
				{
					sssbox[tcnt] = new struct_cmbbox(ana[i].di_md, ana[i].md_str);
					tcnt++;//1覚え
				}
			}
			make_cmb(ref cmb, sssbox);	// cboに文字列を埋め込む
		}


		/// <summary>
		/// Same layout as sr90_btn_tbl; both the SD24 and the SD16A button tables use it.
		/// </summary>
		internal struct sd24_btn_tbl
		{
			public uint op_inf;
			public string md_str;

			public sd24_btn_tbl(uint op, string str)
			{
				op_inf = op;
				md_str = str;
			}
		}

		// One row per handler of sd24_Button, in the same order. Bits 27-28 are the alarm option
		// (AL3 and AL4 only with four alarms, f231) and bit 26 the communication/DI option.
		internal sd24_btn_tbl[] sd24_btn_info =
		{
			new sd24_btn_tbl(0x18000000, Properties.Resources.MSG_LCH_SET),
			new sd24_btn_tbl(0x18000000, Properties.Resources.MSG_AL1_SET),
			new sd24_btn_tbl(0x18000000, Properties.Resources.MSG_AL2_SET),
			new sd24_btn_tbl((uint)eModelOP_flg.f231, Properties.Resources.MSG_AL3_SET),
			new sd24_btn_tbl((uint)eModelOP_flg.f231, Properties.Resources.MSG_AL4_SET),
			new sd24_btn_tbl(0x04000000, Properties.Resources.MSG_DI_SET),
			new sd24_btn_tbl(0, Properties.Resources.MSG_MISC_SET),
			new sd24_btn_tbl(0, Properties.Resources.MSG_RANGE_SET),
			new sd24_btn_tbl(0, Properties.Resources.MSG_SQPM_SET),
			new sd24_btn_tbl(0, Properties.Resources.MSG_PW_SET),
		};

		// One row per handler of sd16a_Button, in the same order. On the SD16A bit 29 is the
		// alarm option and bits 27-28 the analog output (SD24_Type, SD16A_Default).
		internal sd24_btn_tbl[] sd16a_btn_info =
		{
			new sd24_btn_tbl(0x20000000, Properties.Resources.MSG_LCH_SET),
			new sd24_btn_tbl(0x20000000, Properties.Resources.MSG_AL1_SET),
			new sd24_btn_tbl(0x20000000, Properties.Resources.MSG_AL2_SET),
			new sd24_btn_tbl(0x18000000, Properties.Resources.MSG_ANA_SET),
			new sd24_btn_tbl(0, Properties.Resources.MSG_MISC_SET),
			new sd24_btn_tbl(0, Properties.Resources.MSG_RANGE_SET),
		};

		// The SD24 and SD16A take the SR90's input range codes and the current input 95 that
		// SD24_Default writes (scale 0.00 - 100.00).
		internal struct_cmbbox[] sd24_range_c { get { return sr90_range_c.Concat(sd24_range_95).ToArray(); } }
		/// <summary>
		/// Like sd24_range_c, each get builds a fresh array by appending sd24_range_95. The C list
		/// ends with 22 entries (code 95 at index 21) and this F list with 14 (code 95 at index
		/// 13).
		/// </summary>
		internal struct_cmbbox[] sd24_range_f { get { return sr90_range_f.Concat(sd24_range_95).ToArray(); } }
		/// <summary>
		/// The limit tables are extended the same way, so each keeps one row per entry of its list:
		/// 22 rows for C and 14 for F.
		/// </summary>
		internal range_tbl[,] sd24_tbl_c { get { return sd24_tbl(sr90_tbl_c); } }
		internal range_tbl[,] sd24_tbl_f { get { return sd24_tbl(sr90_tbl_f); } }
		/// <summary>
		/// A single shared entry, appended to both the C and the F list.
		/// </summary>
		static readonly struct_cmbbox[] sd24_range_95 = { new struct_cmbbox(95, "4 - 20 mA") };

		/// <summary>
		/// Returns a new array with one row more than tbl; tbl itself is only read.
		/// </summary>
		static range_tbl[,] sd24_tbl(range_tbl[,] tbl)
		{
			int n = tbl.GetLength(0);
			range_tbl[,] all = new range_tbl[n + 1, 2];
			// Array.Copy treats both two-column arrays as one flat sequence in row order, so
			// copying tbl.Length elements fills rows 0 to n-1 unchanged. For sr90_tbl_c, 42
			// elements go into a 22 x 2 array, leaving row 21 free.
			Array.Copy(tbl, all, tbl.Length);
			// Both columns of the appended row get (0, 10000, 2), so code 95 has the same limits
			// in either column.
			all[n, 0] = all[n, 1] = new range_tbl(0, 10000, 2);
			return all;
		}

		/* m_alt_cnt: inputs of an SD24 or SD16A, and the first value slot that they leave unused */
		public enum single_dual { single = 0, ALT_D = 2 }
		public enum sd24_sin { ANS = 3 }
		public enum sd24_dul { V_ANS = 5 }
		public enum sd16a_set { single = 0 }
		public enum sd16a_sin { V_INP = 1 }

		/* ----------------------------------------------------------------------- */
		/* SD16A: same layout as sd24_Button, with its own table.                  */
		/* ----------------------------------------------------------------------- */
		public void sd16a_Button(int x, int y)
		{
			// Unlike sd24_Button there is no count pass, because the buttons are not kept in an
			// array field; only the panel's Controls collection holds them.
			int x1 = x;
			int y1 = y;
			uint us1 = m_machine_type[m_sel_index].m_op_flg;
			// Six handlers in the order of the sd16a_btn_info rows, with func[i] following table
			// row i. sd24_LCH_Click, sd24_AL1_Click, sd24_AL2_Click and sd24_RANGE_Click are
			// shared with the SD24.
			msg_func[] func = new msg_func[]
				{
					new msg_func(sd24_LCH_Click),
					new msg_func(sd24_AL1_Click),
					new msg_func(sd24_AL2_Click),
					new msg_func(sd16a_ANA_Click),
					new msg_func(sd16a_MISC_Click),
					new msg_func(sd24_RANGE_Click),
				};
			for (int i = 0; i < sd16a_btn_info.Length; i++)
			{
				if (sd16a_btn_info[i].op_inf == 0 || ((sd16a_btn_info[i].op_inf & us1) > 0))
				{
					Button btn = new Button();
					btn.Location = new Point(x1, y1);
					btn.Size = new Size(GROUP_SIZE, 23);
					btn.Text = sd16a_btn_info[i].md_str;
					btn.Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));
					btn.TextAlign = ContentAlignment.MiddleCenter;
					splitContainer2.Panel2.Controls.Add(btn);
					if ((m_acc_lock & 0x0001) == 0x0001)
						btn.Enabled = false;
					btn.Click += func[i].Invoke;
					// This loop has no row wrap, so with all six rows shown the last button sits
					// at x + 505.
					x1 += 101;
				}
			}
		}

		private void sd16a_ANA_Click(Object sender, EventArgs e)
		{
			// Same modal-dialog pattern as the SR90 handlers, with the SD16A analog-output dialog.
			using (SD16A_AnalogOut frm2 = new SD16A_AnalogOut(this))
			{
				try
				{
					frm2.ShowDialog();
					Para_Rang_Label("");
				}
				catch
				{
				}
			}
		}

		private void sd16a_MISC_Click(Object sender, EventArgs e)
		{
			using (SD16A_Misc frm2 = new SD16A_Misc(this))
			{
				try
				{
					frm2.ShowDialog();
					Para_Rang_Label("");
				}
				catch
				{
				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	SD24_Button													*/
		/* 機能概要　　： SD24のパラメータエリアのボタンとfuncの設定				*/
		/* 入力値　　　： int x --> コントロール X位置									*/
		/*               ：int y --> コントロール Y位置									*/
		/* 出力値　　　： なし															*/
		/* 備考　　　　：																*/
		/* ----------------------------------------------------------------------- */
		public void sd24_Button(int x, int y)
		{
			int x1 = x;
			int y1 = y;
			// Follows the same structure as SR90_Button: a count pass, an exactly sized
			// sd24_button array, then placement with func[i] chosen by table row.
			uint us1 = m_machine_type[m_sel_index].m_op_flg;

			//全部のボタンの数を確定
			short tcnt = 0;
			for (int i = 0; i < sd24_btn_info.Length; i++)
			{
				// 共通集団もしく特定機種な対象となるけしを区別して数える
				if (sd24_btn_info[i].op_inf == 0 || ((sd24_btn_info[i].op_inf & us1) > 0))
					tcnt++;//1覚え
			}

			// ボタンクラス生成と設定
			sd24_button = new Button[tcnt];

			// 入力値変化判斷用の関数先
			msg_func[] func = new msg_func[]
				{
					new msg_func(sd24_LCH_Click),		// Set values and 定値設定値の設定
					new msg_func(sd24_AL1_Click),		// 警報値設定値の設定									    
					new msg_func(sd24_AL2_Click),		// 警報値設定値の設定									    
					new msg_func(sd24_AL3_Click),		// 警報値設定値の設定									    
					new msg_func(sd24_AL4_Click),		// 警報値設定値の設定									    
					new msg_func(sd24_DI_Click),		// 外部接点入力機能の設定
					new msg_func(sd24_MISC_Click),		// MISCの設定
					new msg_func(sd24_RANGE_Click),		// パラメータの範囲設定
					new msg_func(sd24_SQPM_Click),		// SEQ/PTN
					new msg_func(sd24_PW_Click),		// PASSWORD
			};
			// ボタンクラスの位置指定と入力値変化判斷用の関数設定                
			tcnt = 0;
			// Ten handlers serve ten rows. The AL3 and AL4 rows appear only for f231 models, but
			// their handlers keep positions 3 and 4 so the later rows still line up.
			for (int i = 0; i < sd24_btn_info.Count<sd24_btn_tbl>(); i++)
			{
				// 共通集団もしく特定機種なものを区別して、特定機種なものと共通なものを追加する
				if (sd24_btn_info[i].op_inf == 0 || ((sd24_btn_info[i].op_inf & us1) > 0))
				{
					sd24_button[tcnt] = new Button();		// ボタンの生成

					sd24_button[tcnt].Location = new Point(x1, y1);		                        // ボタンの位置
					sd24_button[tcnt].Size = new Size(GROUP_SIZE, 23);		                        // ボタンサイズ
					sd24_button[tcnt].Text = sd24_btn_info[i].md_str;	                            // 表示文字
					sd24_button[tcnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));		// フォント
					sd24_button[tcnt].TextAlign = ContentAlignment.MiddleCenter;	                // 文字位置

					splitContainer2.Panel2.Controls.Add(sd24_button[tcnt]);		                    // パネルに張り付け

					// パスワード がかかっている場合（ロックレベル１）はenable=false
					if ((m_acc_lock & 0x0001) == 0x0001)
						sd24_button[tcnt].Enabled = false;

					sd24_button[tcnt].Click += func[i].Invoke;				                        // クリック時の処理

					// Same wrap rule as SR90_Button: once x1 passes 1010, the following buttons go
					// 28 pixels below the starting y.
					x1 += 101;			// パネルの大きさによって調整
					if (x1 > 1010)		// パネルの大きさによって調整
					{
						x1 = x;			// パネルの大きさによって調整
						y1 = y + 28;
					}
					tcnt++;
				}
			}
		}


		/// <summary>
		/// The SD24 and SD16A button sets share this handler, which opens SD16A_Latch for both.
		/// </summary>
		private void sd24_LCH_Click(Object sender, EventArgs e)
		{
			using (SD16A_Latch frm2 = new SD16A_Latch(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_AL1_Click(Object sender, EventArgs e)
		{
			// The second argument picks the alarm, running 0 to 3 for AL1 to AL4 across these four
			// handlers.
			using (SD24_AL frm2 = new SD24_AL(this, 0))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_AL2_Click(Object sender, EventArgs e)
		{
			using (SD24_AL frm2 = new SD24_AL(this, 1))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_AL3_Click(Object sender, EventArgs e)
		{
			using (SD24_AL frm2 = new SD24_AL(this, 2))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_AL4_Click(Object sender, EventArgs e)
		{
			using (SD24_AL frm2 = new SD24_AL(this, 3))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_DI_Click(Object sender, EventArgs e)
		{
			using (SD24_DI frm2 = new SD24_DI(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_MISC_Click(Object sender, EventArgs e)
		{
			using (SD24_Misc frm2 = new SD24_Misc(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_RANGE_Click(Object sender, EventArgs e)
		{
			// sd24_range_c and the other three are properties, so each of these lines builds a new
			// array. The dialog gets 22 C entries at index 0 and 14 F entries at index 1, each
			// list matching its table row for row.
			range_set_tbl[] rng = new range_set_tbl[2];
			rng[0].cmb = sd24_range_c;
			rng[0].mnmx = sd24_tbl_c;
			rng[1].cmb = sd24_range_f;
			rng[1].mnmx = sd24_tbl_f;
			using (SRS10A_Range frm2 = new SRS10A_Range(this, rng))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		private void sd24_SQPM_Click(Object sender, EventArgs e)
		{
			using (SD24_SqPm frm2 = new SD24_SqPm(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void sd24_PW_Click(Object sender, EventArgs e)
		{
			using (SD24_PW frm2 = new SD24_PW(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* FP33 ボタン情報（行の並びは FP33_Button の func と同じ） */
		public struct fp33_btn_tbl
		{
			/// <summary>
			/// The field and constructor order is the reverse of sr90_btn_tbl: caption first, mask
			/// second.
			/// </summary>
			public string md_str;
			public uint op_inf;

			public fp33_btn_tbl(string str, uint op)
			{
				md_str = str;
				op_inf = op;
			}
		}

		/// <summary>
		/// 21 rows, matched one to one by the 21 handlers in FP33_Button. Only REM, ANA and CT
		/// depend on options.
		/// </summary>
		public fp33_btn_tbl[] fp33_btn_info = {
			new fp33_btn_tbl(Properties.Resources.MSG_CONTROLLER, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_LCH_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_FIX_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_OUT_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_AT_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_PID_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_ZONE_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_EVENT_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_DO_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_MISC_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_MISC2_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_MISC3_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_PROG_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_DI_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_REM_SET, 0x00300000),	// REM付き
			new fp33_btn_tbl(Properties.Resources.MSG_ANA_SET, 0x000C0000),	// アナログ出力付き
			new fp33_btn_tbl(Properties.Resources.MSG_ACT_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_CT_SET, 0x00400000),	// CT付き
			new fp33_btn_tbl(Properties.Resources.MSG_RANGE_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_EXEC_SET, 0),
			new fp33_btn_tbl(Properties.Resources.MSG_SQPM_SET, 0)};

		/* FP33/SRP30 イベントレベル範囲（モード0～4の最小・最大） */
		public short[,] lvl_sr33mnmx = new short[,] {
			{-1999, 9999},
			{-1999, 9999},
			{-1999, 9999},
			{0, 9999},
			{0, 9999}};

		/* FP33 入力レンジ: SR23 と同じコード（71以上はリニア入力） */
		public struct_cmbbox[] fp33_range_c { get { return sr23_range_c; } }
		/// <summary>
		/// The FP33 code lists are the SR23 ones, so editing sr23_range_c or sr23_range_f also
		/// changes what the FP33 range dialog offers.
		/// </summary>
		public struct_cmbbox[] fp33_range_f { get { return sr23_range_f; } }

		/// <summary>
		/// Likewise the limit tables come from sr23_tbl_c and sr23_tbl_f, and must stay parallel to
		/// those lists.
		/// </summary>
		public range_tbl[,] fp33_tbl_c { get { return sr23_tbl_c; } }
		public range_tbl[,] fp33_tbl_f { get { return sr23_tbl_f; } }

		/* プログラム終了動作リスト（0:OFF、1:ON） */
		public void make_stop_cmb(ref ComboBox cmb)
		{
			// Two fixed entries, 0 with OFF and 1 with ON, not filtered by model options.
			struct_cmbbox[] stp = new struct_cmbbox[2];
			stp[0] = new struct_cmbbox(0, Properties.Resources.MSG_OFF);
			stp[1] = new struct_cmbbox(1, Properties.Resources.MSG_ON);
			make_cmb(ref cmb, stp);
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	FP33_Button													*/
		/* 機能概要　　： FP33のパラメータエリアのボタンとfuncの設定				*/
		/* 入力値　　　： int x --> コントロール X位置									*/
		/*               ：int y --> コントロール Y位置									*/
		/* 出力値　　　： なし															*/
		/* 備考　　　　：																*/
		/* ----------------------------------------------------------------------- */
		public void FP33_Button(int x, int y)
		{
			int x1 = x;
			int y1 = y;
			// Same structure as SR90_Button and sd24_Button: count, size fp33_button, then place
			// each kept row and bind func[i].
			uint us1 = m_machine_type[m_sel_index].m_op_flg;

			//全部のボタンの数を確定
			short tcnt = 0;
			for (int i = 0; i < fp33_btn_info.Length; i++)
			{
				// 共通集団もしく特定機種な対象となるけしを区別して数える
				if (fp33_btn_info[i].op_inf == 0 || ((fp33_btn_info[i].op_inf & us1) > 0))
					tcnt++;//1覚え
			}

			// ボタンクラス生成と設定
			fp33_button = new Button[tcnt];
			// Entry i must handle row i of fp33_btn_info. Rows 14, 15 and 17 (REM, ANA, CT) depend
			// on options, and their handlers keep their places when those buttons are left out.
			msg_func[] func = new msg_func[]
				{
					new msg_func(fp33_Contriller_Click),		// コントローラの設定
					new msg_func(fp33_LCH_Click),				// 定値設定のラッチの設定
					new msg_func(fp33_FIX_Click),				// 定値設定値の設定
					new msg_func(fp33_OUT_Click),				// 制御出力値の設定
					new msg_func(fp33_AT_Click),				// オートチュニング
					new msg_func(fp33_PID_Click),				// PID関連のパラメータの設定
					new msg_func(fp33_ZONE_Click),				// PID関連のゾーン値の設定
					new msg_func(fp33_EV1_Click),				// 1点目の警報値の設定
					new msg_func(fp33_DO1_Click),				// DOパラメータの設定
					new msg_func(fp33_MISC_Click),				// その他のパラメータの設定
					new msg_func(fp33_MISC2_Click),				// その他のパラメータの設定2
					new msg_func(fp33_MISC3_Click),				// その他のパラメータの設定3
					new msg_func(fp33_PROG_Click),				// PROGRAMの設定
					new msg_func(fp33_DI_Click),				// 外部接点入力機能の設定
					new msg_func(fp33_REM_Click),				// リモートモード
					new msg_func(fp33_ANA_Click),				// アナログコンバータの設定
					new msg_func(fp33_ACT_Click),				// 遠隔設定でスポットしたパラメータの追加
					new msg_func(fp33_CT_Click),				// 機種ごとの各種接続先指定(CT等)
					new msg_func(fp33_RANGE_Click),				// パラメータの範囲設定
					new msg_func(fp33_EXEC_Click),				// HSQ,REM,LOC等
					new msg_func(fp33_SQPM_Click),				// SEQ/PTN
			};
			// ボタンクラスの位置指定と入力値変化判斷用の関数設定                
			tcnt = 0;
			for (int i = 0; i < fp33_btn_info.Count<fp33_btn_tbl>(); i++)
			{
				// 共通集団もしく特定機種なものを区別して、特定機種なものと共通なものを追加する
				if (fp33_btn_info[i].op_inf == 0 || ((fp33_btn_info[i].op_inf & us1) > 0))
				{
					fp33_button[tcnt] = new Button();		// ボタンの生成

					fp33_button[tcnt].Location = new Point(x1, y1);		                        // ボタンの位置
					fp33_button[tcnt].Size = new Size(GROUP_SIZE, 23);		                        // ボタンサイズ
					fp33_button[tcnt].Text = fp33_btn_info[i].md_str;	                            // 表示文字
					fp33_button[tcnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));		// フォント
					fp33_button[tcnt].TextAlign = ContentAlignment.MiddleCenter;	                // 文字位置

					splitContainer2.Panel2.Controls.Add(fp33_button[tcnt]);		                    // パネルに張り付け

					// パスワード がかかっている場合（ロックレベル１）はenable=false
					if ((m_acc_lock & 0x0001) == 0x0001)
						fp33_button[tcnt].Enabled = false;

					fp33_button[tcnt].Click += func[i].Invoke;				                        // クリック時の処理


					// Same 101-pixel step and wrap at 1010 as the other button builders.
					x1 += 101;			// パネルの大きさによって調整
					if (x1 > 1010)		// パネルの大きさによって調整
					{
						x1 = x;			// パネルの大きさによって調整
						y1 = y + 28;
					}
					tcnt++;
				}
			}
		}

		private void fp33_Contriller_Click(Object sender, EventArgs e)
		{
			using (FP33_Controller frm2 = new FP33_Controller(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		private void fp33_LCH_Click(Object sender, EventArgs e)
		{
			using (FP33_Latch frm2 = new FP33_Latch(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}

		}
		private void fp33_FIX_Click(Object sender, EventArgs e)
		{
			using (FP33_SV frm2 = new FP33_SV(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}


		}
		private void fp33_OUT_Click(Object sender, EventArgs e)
		{
			using (FP33_OutPut frm2 = new FP33_OutPut(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		// Construction of AT button (the function operates )
		private void fp33_AT_Click(Object sender, EventArgs e)
		{
			// Same com_bit values as sr90_AT_Click: read 260, write 388, bit 0.
			com_bit bit = new com_bit();		// 個々略

			bit.com_adr = 260;					// 表示されているものの読み出しアドレスを記入(解除なし)
			bit.write_adr = 388;				// ソフトラッチ
			bit.data_bit = 0x0001;			// ビット位置のみ記入
			bit.title_name = Properties.Resources.MSG_AT;		                        // パラメータの名前
			bit.on_str = Properties.Resources.MSG_ON;			                        // onの意味
			bit.off_str = Properties.Resources.MSG_OFF;			                        // 0fの意味
			bit.com_cntl = true;				// 着信数値が文値のみの場合は０を記入、グラフ処理をする場合はtureを記入
			bit.r_data = 0;						// rd_valueグラフ用

			using (ComMode frm2 = new ComMode(this, bit))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		private void fp33_PID_Click(Object sender, EventArgs e)
		{
			// FP33_PID takes only the form, unlike SR90_PID, which also gets -1.
			using (FP33_PID frm2 = new FP33_PID(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_ZONE_Click(Object sender, EventArgs e)
		{
			using (FP33_Zone frm2 = new FP33_Zone(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_EV1_Click(Object sender, EventArgs e)
		{
			// The FP33 has a single event button, and FP33_Event gets no event index, unlike the
			// FP93_Event calls of the SR90.
			using (FP33_Event frm2 = new FP33_Event(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_DO1_Click(Object sender, EventArgs e)
		{
			using (FP33_DO frm2 = new FP33_DO(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_MISC_Click(Object sender, EventArgs e)
		{
			using (FP33_Misc frm2 = new FP33_Misc(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_MISC2_Click(Object sender, EventArgs e)
		{
			// The same MR13_Misc2 dialog that sr90_MISC2_Click opens.
			using (MR13_Misc2 frm2 = new MR13_Misc2(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_MISC3_Click(Object sender, EventArgs e)
		{
			// Bit 8 (0x00000100) of the option flags picks SRP30_Misc, and without it FP33_Misc2
			// opens. fp33_RANGE_Click splits on the same bit.
			uint op = m_machine_type[m_sel_index].m_op_flg;
			if ((op & 0x00000100) > 0)	// check C21 / SRP30
			{
				using (SRP30_Misc frm2 = new SRP30_Misc(this))
				{
					try
					{
						frm2.ShowDialog();	// 2画面の表示
						Para_Rang_Label(""); // データ更新
					}
					catch
					{

					}
				}
			}
			else
			{
				using (FP33_Misc2 frm2 = new FP33_Misc2(this))
				{
					try
					{
						frm2.ShowDialog();	// 2画面の表示
						Para_Rang_Label("");	// データ更新
					}
					catch
					{

					}
				}
			}
		}

		private void fp33_PROG_Click(Object sender, EventArgs e)
		{
			using (FP33_PROG frm2 = new FP33_PROG(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_DI_Click(Object sender, EventArgs e)
		{
			using (FP33_DI frm2 = new FP33_DI(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_REM_Click(Object sender, EventArgs e)
		{
			// Repeats the REM row's mask, bits 20 - 21, and returns without opening anything when
			// the model has neither bit.
			uint op = m_machine_type[m_sel_index].m_op_flg;
			if ((op & 0x00300000) == 0)
				return;
			using (FP33_REM frm2 = new FP33_REM(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		private void fp33_ANA_Click(Object sender, EventArgs e)
		{
			// Same guard with the ANA row's mask, bits 18 - 19.
			uint op = m_machine_type[m_sel_index].m_op_flg;
			if ((op & 0x000c0000) == 0)
				return;
			using (FP33_AnalogOut frm2 = new FP33_AnalogOut(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		private void fp33_ACT_Click(Object sender, EventArgs e)
		{
			using (FP33_ACT frm2 = new FP33_ACT(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_CT_Click(Object sender, EventArgs e)
		{
			// Guard on bit 22, the CT row's mask. The dialog used is SRS10A_CT, not an FP33 one.
			uint op = m_machine_type[m_sel_index].m_op_flg;
			if ((op & 0x00400000) == 0)
				return;
			using (SRS10A_CT frm2 = new SRS10A_CT(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_RANGE_Click(Object sender, EventArgs e)
		{
			// op is read only to choose the dialog, and the same rng pair goes to SRP30_Range or
			// to SRS10A_Range.
			uint op = m_machine_type[m_sel_index].m_op_flg;

			// Slot 0 is the C pair and slot 1 the F pair, as in the SR90 and SD24 range handlers.
			range_set_tbl[] rng = new range_set_tbl[2];
			rng[0].cmb = fp33_range_c;
			rng[0].mnmx = fp33_tbl_c;
			rng[1].cmb = fp33_range_f;
			rng[1].mnmx = fp33_tbl_f;

			if ((op & 0x00000100) > 0)
			{
				using (SRP30_Range frm2 = new SRP30_Range(this, rng))
				{
					try
					{
						frm2.ShowDialog();	// 2画面の表示
						Para_Rang_Label("");	// データ更新
					}
					catch
					{

					}
				}
			}
			else
			{
				using (SRS10A_Range frm2 = new SRS10A_Range(this, rng))
				{
					try
					{
						frm2.ShowDialog();	// 2画面の表示
						Para_Rang_Label("");	// データ更新
					}
					catch
					{

					}
				}
			}
		}
		private void fp33_EXEC_Click(Object sender, EventArgs e)
		{
			using (FP33_Exec frm2 = new FP33_Exec(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}
		private void fp33_SQPM_Click(Object sender, EventArgs e)
		{
			using (FP33_SqPm frm2 = new FP33_SqPm(this))
			{
				try
				{
					frm2.ShowDialog();	// 2画面の表示
					Para_Rang_Label("");	// データ更新
				}
				catch
				{

				}
			}
		}

		/* ----------------------------------------------------------------------- */
		/* 関数　　　名 ：	cmb_Leave													*/
		/* 機能概要　　： cmbに入力された文字列からSV値を求める							*/
		/* 入力値　　　： ref ComboBox cmb --> the combo that has lost focus */
		/* 　　　　　　：short min, max    margin on inputs                             */
		/* 　　　　　　：short dp  小数点位置                                           */
		/* 出力値　　　： cmbのテキストからSV値に変換してＳＶを返す							*/
		/* 備考　　　　： cmbはref　*/
		/* ----------------------------------------------------------------------- */
		public short cmb_Leave(ref ComboBox cmb, short min, short max, short dp = 99)
		{
			// The result starts at 0 and stays 0 whenever a list item is selected. Only free text
			// typed into the combo is converted, clamped and reformatted, and the int result is
			// narrowed to short on return.
			int sv_value = 0;

			// 選択肢以外の文字が入力された場合
			if (cmb.SelectedIndex == -1)
			{
				// 入力された文字 -> SV値 変換
				sv_value = vol_change(cmb.Text,dp);
				// Any text that vol_change turns into 0 selects the first list item and returns 0
				// at once, with no range check or reformatting.
				if (sv_value == 0)
				{
					cmb.SelectedIndex = 0;
					return (short)sv_value;
				}
				// SVをmin, maxで範囲制限
				vol_check(ref sv_value, min, max);
				// 表示用に書式を変換
				cmb.Text = text_change((short)sv_value,dp);
			}

			return (short)sv_value;
		}

		public void make_fp33ana_cmb(ref ComboBox cmb)
		{
			// Construction of the set value
			anacmd_tbl[] ana = new anacmd_tbl[5];
			ana[0] = new anacmd_tbl(0, 0x00000000, "PV");
			ana[1] = new anacmd_tbl(1, 0x00000000, "SV");
			ana[2] = new anacmd_tbl(2, 0x00000000, "dEV");
			ana[3] = new anacmd_tbl(3, 0x00000000, "OUT1");
			// OUT2 needs any of bits 27, 28 or 29 (0x38000000), a different mask from the
			// 0x0e000000 in make_sr90ana_cmb.
			ana[4] = new anacmd_tbl(4, 0x38000000, "OUT2");

			// cmbのつくり
			struct_cmbbox[] sssbox = new struct_cmbbox[ana.Count<anacmd_tbl>()];

			// 機種と共通な選択肢をcboに埋め込む作業
			short tcnt = 0;
			// As in the other builders, kept entries are packed at the front, and filtered-out
			// rows leave default slots at the end of sssbox.
			for (int i = 0; i < ana.Count<anacmd_tbl>(); i++)
			{
				// 可能な選択肢を追加する
				// 機種依存なしもしくは機種と一致したら選択肢は有効
				if ((ana[i].op_inf == 0) || (ana[i].op_inf & m_machine_type[m_sel_index].m_op_flg) > 0)
				{
					sssbox[tcnt] = new struct_cmbbox(ana[i].di_md, ana[i].md_str);
					tcnt++;//1覚え
				}
			}
			make_cmb(ref cmb, sssbox);		// cboに入力
		}

		public void make_fp33bar_cmb(ref ComboBox cmb)
		{
			// Construction of the set value
			anacmd_tbl[] bar = new anacmd_tbl[6];
			bar[0] = new anacmd_tbl(0, 0x00000000, "out1");
			// out2 is the only conditional entry and depends on bit 0 of the option flags. Without
			// that bit, 'dEV' moves to the second position but keeps value 2.
			bar[1] = new anacmd_tbl(1, 0x00000001, "out2");
			bar[2] = new anacmd_tbl(2, 0x00000000, "dEV");
			bar[3] = new anacmd_tbl(3, 0x00000000, "StEP");
			bar[4] = new anacmd_tbl(4, 0x00000000, "Ptn");
			bar[5] = new anacmd_tbl(5, 0x00000000, "Ecnt");

			// cmbのつくり
			struct_cmbbox[] sssbox = new struct_cmbbox[bar.Count<anacmd_tbl>()];

			// 機種と共通な選択肢をcboに埋め込む作業
			short tcnt = 0;
			for (int i = 0; i < bar.Count<anacmd_tbl>(); i++)
			{
				// 可能な選択肢を追加する
				// 機種依存なしもしくは機種と一致したら選択肢は有効
				if ((bar[i].op_inf == 0) || (bar[i].op_inf & m_machine_type[m_sel_index].m_op_flg) > 0)
				{
					sssbox[tcnt] = new struct_cmbbox(bar[i].di_md, bar[i].md_str);
					tcnt++;//1覚え
				}
			}
			make_cmb(ref cmb, sssbox);		// cboに入力
		}

		public void make_fp33svno_cmb(ref ComboBox cmb)
		{
			// Construction of the set value
			anacmd_tbl[] svn = new anacmd_tbl[10];
			svn[0] = new anacmd_tbl(0, 0x00000000, "1");
			svn[1] = new anacmd_tbl(1, 0x00000000, "2");
			svn[2] = new anacmd_tbl(2, 0x00000000, "3");
			svn[3] = new anacmd_tbl(3, 0x00000000, "4");
			svn[4] = new anacmd_tbl(4, 0x00000000, "5");
			svn[5] = new anacmd_tbl(5, 0x00000000, "6");
			svn[6] = new anacmd_tbl(6, 0x00000000, "7");
			svn[7] = new anacmd_tbl(7, 0x00000000, "8");
			svn[8] = new anacmd_tbl(8, 0x00000000, "9");
			// REM uses the REM button's mask 0x00300000, so models without that option get only
			// the nine entries 1 - 9, with values 0 to 8.
			svn[9] = new anacmd_tbl(9, 0x00300000, "REM");

			// cmbのつくり
			struct_cmbbox[] sssbox = new struct_cmbbox[svn.Count<anacmd_tbl>()];

			// 機種と共通な選択肢をcboに埋め込む作業
			short tcnt = 0;
			for (int i = 0; i < svn.Count<anacmd_tbl>(); i++)
			{
				// 可能な選択肢を追加する
				// 機種依存なしもしくは機種と一致したら選択肢は有効
				if ((svn[i].op_inf == 0) || (svn[i].op_inf & m_machine_type[m_sel_index].m_op_flg) > 0)
				{
					sssbox[tcnt] = new struct_cmbbox(svn[i].di_md, svn[i].md_str);
					tcnt++;//1覚え
				}
			}
			make_cmb(ref cmb, sssbox);		// cboに入力
		}

		public void make_fp33link_cmb(ref ComboBox cmb, short ptncnt)
		{
			// Construction of the set value
			anacmd_tbl[] lnk = new anacmd_tbl[10];
			// Unlike the other builders, no option filter applies here; ptncnt alone sets how many
			// entries are used.
			lnk[0] = new anacmd_tbl(0, 0x00000000, "OFF");
			lnk[1] = new anacmd_tbl(1, 0x00000000, "1");
			lnk[2] = new anacmd_tbl(2, 0x00000000, "2");
			lnk[3] = new anacmd_tbl(3, 0x00000000, "3");
			lnk[4] = new anacmd_tbl(4, 0x00000000, "4");
			lnk[5] = new anacmd_tbl(5, 0x00000000, "5");
			lnk[6] = new anacmd_tbl(6, 0x00000000, "6");
			lnk[7] = new anacmd_tbl(7, 0x00000000, "7");
			lnk[8] = new anacmd_tbl(8, 0x00000000, "8");
			lnk[9] = new anacmd_tbl(9, 0x00000000, "9");
			// cmbのつくり
			struct_cmbbox[] sssbox = new struct_cmbbox[10];

			// 機種と共通な選択肢をcboに埋め込む作業
			short tcnt = 0;
			// Takes entries 0 to ptncnt: ptncnt = 3 gives OFF, 1, 2, 3 and leaves six default
			// slots. A negative ptncnt gives no entries, and any value above 9 reads past lnk and
			// throws IndexOutOfRangeException.
			for (int i = 0; i < ptncnt + 1; i++)
			{
				sssbox[tcnt] = new struct_cmbbox(lnk[i].di_md, lnk[i].md_str);
				tcnt++;//1覚え
			}
			make_cmb(ref cmb, sssbox);		// cboに入力
		}
		#endregion
	}
}
