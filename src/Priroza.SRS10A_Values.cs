/*
 * Holds the SRS10A tables, list builders, parameter buttons and value helpers of the main form.
 * The tables pair button captions with option bits and list input ranges in °C and °F. Each list
 * builder keeps only the entries the selected model's m_op_flg allows and passes the result to
 * make_cmb. SRS10A_Button turns each allowed table row into a button whose handler opens a modal
 * dialog and then calls Para_Rang_Label(""). The text helpers convert between typed decimals or
 * times and the scaled integers used elsewhere, using m_sel_index and m_machine_type to find the
 * default decimal places. The remaining methods build the home panel, the controller tree and the
 * header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Resources;
using System.Linq;

namespace priroza
{
	public partial class Priroza : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a list with the modes OFF, LINI, PV_BP and PV_BS. Each item stores its di_md
		/// code, so PV_BS keeps the value 3 even when LINI is left out.
		/// </summary>
		public void make_fp33pmd_cmb(ref ComboBox cmb, bool lini_flg = false)
		{
			anacmd_tbl[] anacmd =
			{
				new anacmd_tbl(0,0x00_000000,"OFF"),
				new anacmd_tbl(1,0x00_000000,"LINI"),
				new anacmd_tbl(2,0x00_000000,"PV_BP"),
				new anacmd_tbl(3,0x00_000000,"PV_BS")
			};	
			struct_cmbbox[] struct_cmd; 
			short h_cnt = 0;			
			
			struct_cmd = new struct_cmbbox[anacmd.Length]; 
			for(int i=0;i<anacmd.Length;i++)
			{
				// LINI, at index 1, is offered only when lini_flg is true. The last slot then
				// stays at its default value.
				if(i == 1 && lini_flg != true)continue;
				struct_cmd[h_cnt] = new struct_cmbbox(anacmd[i].di_md,anacmd[i].md_str);
				h_cnt++;
			}
			make_cmb(ref cmb,struct_cmd);
		}	
		/* SRS10A ボタン情報（行の並びは SRS10A_Button の sub と同じ） */
		public struct srs10a_btn_tbl
		{
			public string md_str;
			/// <summary>
			/// These are the option bits a button needs. A value of 0 means the button has no
			/// option requirement.
			/// </summary>
			public uint op_inf;

			public srs10a_btn_tbl(string str, uint op)
			{
				md_str = str;
				op_inf = op;
			}
		}

		/// <summary>
		/// SRS10A_Button filters these rows. A row whose op_inf is 0 always gets a button, and any
		/// other row needs at least one bit in common with the model's m_op_flg. For example, the
		/// LCH row (0x02200000) is shown when the model has either 0x00200000 or 0x02000000.
		/// </summary>
		public srs10a_btn_tbl[] srs10a_btn_info = {
			new srs10a_btn_tbl(Properties.Resources.MSG_CONTROLLER, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_LCH_SET, 0x02200000),		// EV付き
			new srs10a_btn_tbl(Properties.Resources.MSG_FIX_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_OUT_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_AT_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_PID + "1" + Properties.Resources.MSG_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_PID + "2" + Properties.Resources.MSG_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_PID + "3" + Properties.Resources.MSG_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_EV1_SET, 0x00200000),		// EV1,2付き
			new srs10a_btn_tbl(Properties.Resources.MSG_EV2_SET, 0x00200000),
			new srs10a_btn_tbl(Properties.Resources.MSG_EV3_SET, 0x02000000),		// EV3(E)付き
			new srs10a_btn_tbl(Properties.Resources.MSG_MISC_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_MISC2_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_PROG_SET, 0x00400000),		// プログラム付き
			new srs10a_btn_tbl(Properties.Resources.MSG_DI_SET, 0x01020000),		// DI付き
			new srs10a_btn_tbl(Properties.Resources.MSG_ANA_SET, 0x00180000),		// アナログ出力付き
			new srs10a_btn_tbl(Properties.Resources.MSG_ACT_SET, 0),
			new srs10a_btn_tbl(Properties.Resources.MSG_CT_SET, 0x00040000),		// CT付き
			new srs10a_btn_tbl(Properties.Resources.MSG_RANGE_SET, 0)};

		/* SRS10A 入力レンジ（コード、名称）: 15～18は単位なし、71以上はリニア入力 */
		public struct_cmbbox[] srs10a_range_c = {
			new struct_cmbbox(1, "B 0-1800C"),
			new struct_cmbbox(2, "R 0-1700C"),
			new struct_cmbbox(3, "S 0-1700C"),
			new struct_cmbbox(4, "K -199.9-400.0C"),
			new struct_cmbbox(5, "K 0.0-800.0C"),
			new struct_cmbbox(6, "K 0-1370C"),
			new struct_cmbbox(7, "E 0.0-700.0C"),
			new struct_cmbbox(8, "J 0.0-600.0C"),
			new struct_cmbbox(9, "T -199.9-400.0C"),
			new struct_cmbbox(10, "N 0-1300C"),
			new struct_cmbbox(31, "Pt100 -200.0-600.0C"),
			new struct_cmbbox(32, "Pt100 -100.0-100.0C"),
			new struct_cmbbox(33, "JPt100 -200.0-500.0C"),
			new struct_cmbbox(71, "0-10mV"),
			new struct_cmbbox(72, "0-100mV"),
			new struct_cmbbox(81, "0-1V"),
			new struct_cmbbox(82, "1-5V"),
			new struct_cmbbox(83, "0-10V"),
			new struct_cmbbox(85, "0-20mA"),
			new struct_cmbbox(86, "4-20mA")};
		/// <summary>
		/// This list has the same codes in the same order as srs10a_range_c, so one code selects
		/// the matching row in either unit.
		/// </summary>
		public struct_cmbbox[] srs10a_range_f = {
			new struct_cmbbox(1, "B 0-3300F"),
			new struct_cmbbox(2, "R 0-3100F"),
			new struct_cmbbox(3, "S 0-3100F"),
			new struct_cmbbox(4, "K -300-750F"),
			new struct_cmbbox(5, "K 0-1500F"),
			new struct_cmbbox(6, "K 0-2500F"),
			new struct_cmbbox(7, "E 0-1300F"),
			new struct_cmbbox(8, "J 0-1100F"),
			new struct_cmbbox(9, "T -300-750F"),
			new struct_cmbbox(10, "N 0-2300F"),
			new struct_cmbbox(31, "Pt100 -300.0-1100.0F"),
			new struct_cmbbox(32, "Pt100 -150.0-200.0F"),
			new struct_cmbbox(33, "JPt100 -300.0-900.0F"),
			new struct_cmbbox(71, "0-10mV"),
			new struct_cmbbox(72, "0-100mV"),
			new struct_cmbbox(81, "0-1V"),
			new struct_cmbbox(82, "1-5V"),
			new struct_cmbbox(83, "0-10V"),
			new struct_cmbbox(85, "0-20mA"),
			new struct_cmbbox(86, "4-20mA")};

		/* SRS10A レンジごとのスケール（[行,0]既定の小数点、[行,1]小数点なし） */
		public range_tbl[,] srs10a_tbl_c { get { return sr23_tbl_c; } }
		/// <summary>
		/// Both properties return the sr23 arrays themselves. Any change made through srs10a_tbl_c
		/// or srs10a_tbl_f is therefore also seen through sr23_tbl_c or sr23_tbl_f.
		/// </summary>
		public range_tbl[,] srs10a_tbl_f { get { return sr23_tbl_f; } }

		/* イベントレベル範囲（モード0～4の最小・最大、5以上はスケール範囲） */
		public short[,] lvl_mnmx = new short[,] {
			{0, 0},
			{0, 2000},
			{-1999, 0},
			{0, 2000},
			{0, 2000}};

		/* プログラム運転モード（0:PRG、1:FIX） */
		public void make_progmode_cmb(ref ComboBox cmb)
		{
			// The stored values are 0 for the program item and 1 for the fixed item, in that
			// order.
			struct_cmbbox[] md = {
				new struct_cmbbox(0, Properties.Resources.MSG_PRG),
				new struct_cmbbox(1, Properties.Resources.MSG_FIX)};
			make_cmb(ref cmb, md);
		}
		/* パターン数（3パターンの割り付けはない） */
		public void make_pcnt_cmb(ref ComboBox cmb)
		{
			struct_cmbbox[] cnt = {
				new struct_cmbbox(1, "1"),
				new struct_cmbbox(2, "2"),
				new struct_cmbbox(4, "4")};
			make_cmb(ref cmb, cnt);
		}
		/* 開始パターン（1～パターン数） */
		public void make_strptn_cmb(ref ComboBox cmb, int ptnc)
		{
			// Builds one item per pattern, and each item's text equals its value. With ptnc 4 the
			// items are 1, 2, 3 and 4, and with ptnc 0 the list is empty.
			struct_cmbbox[] ptn = new struct_cmbbox[ptnc];
			for (int i = 0; i < ptnc; i++)
			{
				ptn[i] = new struct_cmbbox(i + 1, (i + 1).ToString());
			}
			make_cmb(ref cmb, ptn);
		}
		/* ステップ時間単位（0:時/分、1:分/秒） */
		public void make_tunit_cmb(ref ComboBox cmb)
		{
			struct_cmbbox[] tu = {
				new struct_cmbbox(0, Properties.Resources.MSG_TIME_HM),
				new struct_cmbbox(1, Properties.Resources.MSG_TIME_MS)};
			make_cmb(ref cmb, tu);
		}
		/// <summary>
		/// Creates the buttons in two passes over srs10a_btn_info. The first pass counts the
		/// visible rows so that srs10a_button can be sized. The second pass creates, places and
		/// wires each button. Because the option flags come from m_machine_type[m_sel_index],
		/// m_sel_index must already point at the displayed model.
		/// </summary>
		public void SRS10A_Button(int x,int y)
		{
			int btn_x = x;
			int btn_y = y;				
			uint machi_flg = m_machine_type[m_sel_index].m_op_flg;
			short cnt = 0;
			for(int i=0;i<srs10a_btn_info.Length;i++)
			{
				// This filter must stay identical to the one in the second loop, or the array size
				// will not match the number of buttons created.
				if(srs10a_btn_info[i].op_inf == 0x00_000000 || (srs10a_btn_info[i].op_inf & machi_flg) != 0x00_000000 )
				{
					cnt++;
				}
			}
			srs10a_button = new Button[cnt];
			// The handlers are picked by the index into srs10a_btn_info, not by button count, so
			// this list must keep the same order and length as srs10a_btn_info.
			msg_func[] sub =
			{
				srs10a_Contriller_Click,
				srs10a_LCH_Click,
				srs10a_FIX_Click,
				srs10a_OUT_Click,
				srs10a_AT_Click,
				srs10a_PID1_Click,
				srs10a_PID2_Click,
				srs10a_PID3_Click,
				srs10a_EV1_Click,
				srs10a_EV2_Click,
				srs10a_EV3_Click,
				srs10a_MISC_Click,
				srs10a_MISC2_Click,
				srs10a_PROG_Click,
				srs10a_DI_Click,
				srs10a_ANA_Click,
				srs10a_ACT_Click,
				srs10a_CT_Click,
				srs10a_RANGE_Click
				
			};
			cnt=0;			
			for(int i=0;i<srs10a_btn_info.Count();i++)
			{				
				if(srs10a_btn_info[i].op_inf == 0x00_000000 || (srs10a_btn_info[i].op_inf & machi_flg) != 0x00_000000 )
				{
					srs10a_button[cnt] = new Button();
					srs10a_button[cnt].Location = new System.Drawing.Point(btn_x,btn_y);
					srs10a_button[cnt].Size = new System.Drawing.Size(GROUP_SIZE,23);
					srs10a_button[cnt].Text = srs10a_btn_info[i].md_str;
					// The font size is parsed from the BTN_FONT_SIZE resource string each time, so
					// that resource must hold an integer.
					srs10a_button[cnt].Font =  new Font("MS UI Gothic",(float)int.Parse(Properties.Resources.BTN_FONT_SIZE));
					srs10a_button[cnt].TextAlign = ContentAlignment.MiddleCenter;
					splitContainer2.Panel2.Controls.Add(srs10a_button[cnt]);
					// Bit 0x01 of m_access lock turns off every model parameter button. The button
					// is still created and placed, so the layout does not change.
					if((m_acc_lock & 0x01) == 0x01)
					{
						srs10a_button[cnt].Enabled = false;
					}
					// The index i is used here, not cnt, so a button that is skipped does not
					// shift the handlers of the buttons after it.
					srs10a_button[cnt].Click += new EventHandler(sub[i]);
					// Buttons are placed 101 pixels apart. With x = 10, they go at 10, 111, … 919;
					// the next step gives 1020, which is past 1010, so the 11th button starts
					// again at x = 10 on the row at y + 28.
					btn_x += 101;
					if(btn_x > 1010)
					{
						btn_x = x;
						btn_y = y + 28;
					}
					cnt++;				
				}				
			}
		}
		/// <summary>
		/// Every handler below follows the same pattern. It constructs a dialog with this form as
		/// its argument and shows it modally, and the using block disposes the dialog whether
		/// ShowDialog returns or throws.
		/// </summary>
		private void srs10a_Contriller_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_Controller form = new SRS10A_Controller(this))
			{	
				try
				{
					form.ShowDialog();
					// The range label is refreshed after the dialog closes. Any exception from the
					// dialog is swallowed, so the refresh is skipped then.
					Para_Rang_Label("");
				}
				catch { }
			}
		}	
		private void srs10a_LCH_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_Latch form = new SRS10A_Latch(this))
			{	
				try
				{
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}	
		private void srs10a_FIX_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_SV form = new SRS10A_SV(this))
			{	
				try
				{
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}	
		private void srs10a_OUT_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_OutPut form = new SRS10A_OutPut(this))
			{	
				try
				{
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}		
		private void srs10a_AT_Click(object sender, EventArgs e) 
		{
			com_bit com_inf;
			
			// The AT setting is read at 0x0104 and written at 0x0184, using bit 0x01. MSG_ON and
			// MSG_OFF label the two states in the dialog.
			com_inf.com_adr = 0x0104;
			com_inf.write_adr = 0x0184;
			com_inf.data_bit = 0x01;
			com_inf.title_name = Properties.Resources.MSG_AT;
			com_inf.on_str = Properties.Resources.MSG_ON;
			com_inf.off_str = Properties.Resources.MSG_OFF;
			com_inf.com_cntl = true;
			com_inf.r_data = 0;
			// Read address, write address and bit are passed to the generic on/off dialog. r_data
			// starts at 0.
			using (ComMode form = new ComMode(this,com_inf))
			{	
				try
				{
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}	
		private void srs10a_EV1_Click(object sender, EventArgs e) 
		{											
			// The second argument selects the event: 0, 1 and 2 correspond to the EV1, EV2 and EV3
			// buttons, which all share the SRS10A_Event dialog.
			using (SRS10A_Event form = new SRS10A_Event(this,0))
			{	
				try
				{	
					form.ShowDialog();	
					Para_Rang_Label("");
				}
				catch { }
			}
		}			
		private void srs10a_EV2_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_Event form = new SRS10A_Event(this,1))
			{	
				try
				{	
					form.ShowDialog();	
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_EV3_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_Event form = new SRS10A_Event(this,2))
			{	
				try
				{	
					form.ShowDialog();	
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_MISC_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_Misc form = new SRS10A_Misc(this))
			{	
				try
				{
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_MISC2_Click(object sender, EventArgs e) 
		{											
			using (MR13_Misc2 form = new MR13_Misc2(this))
			{	
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_PROG_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_PROG form = new SRS10A_PROG(this))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}		
		private void srs10a_PID1_Click(object sender, EventArgs e) 
		{											
			// The three PID buttons share one dialog class. The index 0, 1 or 2 selects the PID
			// set it edits.
			using (SR90_PID form = new SR90_PID(this,0))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_PID2_Click(object sender, EventArgs e) 
		{											
			using (SR90_PID form = new SR90_PID(this,1))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_PID3_Click(object sender, EventArgs e) 
		{											
			using (SR90_PID form = new SR90_PID(this,2))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
					}
				catch { }
			}
		}
		private void srs10a_DI_Click(object sender, EventArgs e) 
		{											
			dido_info dido_inf;
			// The DI dialog gets four rows. Each row is labelled MSG_DI followed by a number from
			// 1 to 4, and each has its own address.
			dido_inf.dido_kind = 0;
			dido_inf.titile_name = Properties.Resources.MSG_DI_SET;
			dido_inf.lbl = new lbl_info[4];
			for(int i=0;i<dido_inf.lbl.Length;i++)
			{
				dido_inf.lbl[i].lbl_name = Properties.Resources.MSG_DI + (i + 1).ToString();
			}
			// Each DI label maps to one consecutive address starting at 0x580.
			dido_inf.lbl[0].com_top_adr = 0x580;
			dido_inf.lbl[1].com_top_adr = 0x581;
			dido_inf.lbl[2].com_top_adr = 0x582;
			dido_inf.lbl[3].com_top_adr = 0x583;
			using (SRS10A_DI form = new SRS10A_DI(this,dido_inf))
			{
				try
				{
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_ANA_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_AnalogOut form = new SRS10A_AnalogOut(this))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}	
		private void srs10a_ACT_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_ACT form = new SRS10A_ACT(this))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		private void srs10a_CT_Click(object sender, EventArgs e) 
		{											
			using (SRS10A_CT form = new SRS10A_CT(this))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}		
		private void srs10a_RANGE_Click(object sender, EventArgs e) 
		{											
			range_set_tbl[] range;
			// Two tables are passed, one per temperature unit, each pairing a combo box with its
			// min/max table.
			range = new range_set_tbl[]
			{
				new range_set_tbl
				{
					cmb = srs10a_range_c,
					mnmx = srs10a_tbl_c,
				},
				new range_set_tbl
				{
					cmb = srs10a_range_f,
					mnmx = srs10a_tbl_f
				}
			};
			
			using (SRS10A_Range form = new SRS10A_Range(this,range))
			{
				 try
				{			
					form.ShowDialog();
					Para_Rang_Label("");
				}
				catch { }
			}
		}
		/// <summary>
		/// Builds the event output list from dimd. The option checks below test positions in dimd,
		/// so reordering or inserting rows changes which entries each check hides.
		/// </summary>
		public void make_SRS10Aevdo_cmb(ref ComboBox cmb,int ed_flg = 0)
		{
			
			dimd_tbl[] dimd = 
			{
				new dimd_tbl(0,0,"NON"),
				new dimd_tbl(1,0,"Hd"),
				new dimd_tbl(2,0,"Ld"),
				new dimd_tbl(3,0,"od"),
				new dimd_tbl(4,0,"id"),		
				new dimd_tbl(5,0,"HA"),		
				new dimd_tbl(6,0,"LA"),	
				new dimd_tbl(7,0,"So"),
				new dimd_tbl(8,0,"EXE/RUN"),
				new dimd_tbl(9,0,"ROT1"),
				new dimd_tbl(10,0,"HC1"),
				new dimd_tbl(11,0,"HC2"),
				new dimd_tbl(12,0,"STEPS"),
				new dimd_tbl(13,0,"PTNS"),
				new dimd_tbl(14,0,"ENDS"),
				new dimd_tbl(15,0,"Hold"),
				new dimd_tbl(16,0,"PROG"),
				new dimd_tbl(17,0,"U_SL"),
				new dimd_tbl(18,0,"D_SL"),
				new dimd_tbl(19,0,"GUA")
			};
			// The array is sized for every entry. Slots left over by skipped entries stay at their
			// default value.
			struct_cmbbox[] struct_cmd; 
			// h_cnt counts the items kept so far and is the next free slot in struct_cmd.
			short h_cnt = 0;			
			
			struct_cmd = new struct_cmbbox[dimd.Length]; 
			for(int i=0;i<dimd.Length;i++)
			{ 
				//d ROT1チェック
				if(i == 9)
				{
					// ROT1 is hidden when any bit of 0x6000_0000 is set.
					if((m_machine_type[m_sel_index].m_op_flg & 0x6000_0000) != 0x00_000000)continue;
				}
				if (i == 10 || i == 11 )
				{
					// HC1 and HC2 need bit 0x40000.
					if ((m_machine_type[m_sel_index].m_op_flg & 262144) == 0)continue;
					
				}
				if (i >= 12 && i <= 19)
				{
					// The program items STEPS through GUA need bit 0x400000.
					if((m_machine_type[m_sel_index].m_op_flg & 4194304) == 0)continue;
				}
				
				
				// Each item stores its di_md code, not its list position, so codes stay fixed when
				// earlier entries are skipped. For example, a model without 0x400000 but with
				// 0x40000 and no bit of 0x6000_0000 gets 12 items, NON to HC2, with HC1 still
				// stored as 10.
				struct_cmd[h_cnt] = new struct_cmbbox(dimd[i].di_md,dimd[i].md_str);
				h_cnt++;
			}
			make_cmb(ref cmb,struct_cmd);
		}	
		//SRS10A出力設定
		public void make_srs10aana_cmb(ref ComboBox cmb)
		{
			anacmd_tbl[] anacmd =
			{
				new anacmd_tbl(0,0x00_000000,"PV"),
				new anacmd_tbl(1,0x00_000000,"SV"),	
				new anacmd_tbl(2,0x00_000000,"OUT1"),
				new anacmd_tbl(3,0x1C00_0000,"OUT2")//拡張出力
			};
			struct_cmbbox[] struct_cmd; 
			short h_cnt = 0;			
			
			// The array is sized for all four entries. When OUT2 is filtered out, its slot keeps
			// the default struct_cmbbox value.
			struct_cmd = new struct_cmbbox[anacmd.Length]; 
			for(int i=0;i<anacmd.Length;i++)
			{				
				// An op_inf of 0 means always shown. Otherwise the model must have at least one of
				// the same option bits. OUT2 needs a bit of 0x1C00_0000.
				if(anacmd[i].op_inf == 0x00_000000 || (anacmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0x00_000000 )
				{
					struct_cmd[h_cnt] = new struct_cmbbox(anacmd[i].di_md,anacmd[i].md_str);
					h_cnt++;
				}
			}
			make_cmb(ref cmb,struct_cmd);
		}
		/*******************************************************/
		//機能　文字列エラーチェック
		//引数　str_err_chk		エラーチェック文字
		//      dp				小数位置
		//戻り値　true → エラー
		//		  fales → 正常			
		/*******************************************************/
		public bool str_err_chk(string str, short dp = 99)
		{
			// Returns true for text that is not a plain signed decimal. That covers a character
			// other than a digit, '.', or a '-' at index 0; a lone "-"; more than one '.'; any '.'
			// when dp is 0; and more characters after the point than dp. A '-' records its index,
			// and only index 0 leaves mnus_flg at 0, so "-1.5" passes while "1-5" fails. For
			// example, "1.23" with dp 1 has two characters after the point, and 2 > 1, so it
			// returns true.
			int dot_cnt = 0;//小数数
			int mnus_flg = 0;//マイナスの位置
			int keta_cnt = 0;//小数桁数
			short data_keta = dp;
			if (str == "")return true;
			if(str.Length == 1 && str == "-")return true;
			for (int i=0; i < str.Length; i++)
			{
				// The count grows before the current character is looked at, so the point itself
				// is not counted but every character after it is.
				if (dot_cnt > 0)keta_cnt++;
				if (str[i] < '0' || str[i] > '9')
				{
					if (str[i] == '.')dot_cnt++;
					else if (str[i] == '-')mnus_flg = i;
					else return true;
				}
				if(data_keta == 0 && dot_cnt != 0)return true;
				if (dot_cnt > 1)return true;
				if (mnus_flg != 0)return true;
			}
			if (keta_cnt > data_keta)return true;
			return false;
		}
		 /*******************************************************/
		//機能　数字の一番小さい値、一番大きい値を超えていたら一番
		//      近い値を代入　文字列処理しやすいし統一感出したいので数字処理しやすいし
		//引数　vol,入力桁数を考慮済みの数字　min、0と入力で判断すと0はマイナスにならない(符号なし)
		//      マイナスの表示する場合は符号付き
		//戻り値　なし	　	
		/*******************************************************/
		public void vol_check(ref int vol,short min,short max)
		{
			// Clamps vol in place to the range min to max. If either limit is applied, one error
			// message box is shown. For example, 2500 with max 2000 becomes 2000 and the message
			// appears.
			bool check_flg = false;
			
			if (vol > max)
			{
				vol = max;
				check_flg = true;
			}			
			
			if (vol < min)
			{
				vol = min;
				check_flg = true;
			}
			
			if (check_flg)
			{
				MessageBox.Show(Properties.Resources.MSG_PARA_ERR,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//小数位を変更する、ディフォルトは表示小数位
		public int dsp_dp_change(float vol, short dp)
		{
			// Scales a shown value up to a stored integer. It multiplies by 10 once per decimal
			// place and casts to int, which drops any remaining fraction toward zero. For example,
			// 12.34 with dp 1 gives 123.4, and the result is 123. This is the reverse of
			// vol_dp_change.
			short ctrl_dp = dp;
			float ctrl_ones = 1f;
			
			if (ctrl_dp == 0)return (int)vol;
			for (int i = 0; i < ctrl_dp; i++)ctrl_ones *= 10;
			float retu_vol = vol * ctrl_ones;
			return (int)retu_vol;
		}
		/*******************************************************/
		//機能　入力された分数を中データに変換
		//引数　文字列
		//戻り値　int型									
		/*******************************************************/
		public short vol_time_change(string time, int flg = 1)
		{
			// Reads the trimmed text by character position and turns each digit into a number by
			// subtracting '0'. The character third from the end is treated as a separator and
			// skipped. Text of any length other than 4, 5 or 6 returns 0, and "OFF" returns -1,
			// which time_change shows as "OFF" when its off_flg is set. With flg 0 each digit is
			// weighted by CNT_1MIN, CSV_10MIN or GROUP_SIZE products; any other flg puts one digit
			// in each 4-bit group.
			short ctn = 0;
			if(time == "OFF")return -1;
			string num =  time.Trim();
			if (num.Length == 4)
			{
				if (flg == 0)
				{	
					ctn = (short)((num[0] - 0x30) * CNT_1MIN);
					ctn += (short)((num[2] - 0x30) * CSV_10MIN);
					ctn += (short)(num[3] - 0x30);
				}
				else
				{
					// For example, "1:23" gives (1 << 8) + (2 << 4) + 3, which is 0x123.
					ctn = (short)(((num[0] - 0x30) << 8) & 0x0F00);
					ctn += (short)(((num[2] - 0x30) << 4) & 0x0F0);
					ctn += (short)((num[3] - 0x30) & 0x000F);
				}
			}
			else if (num.Length == 5)
			{
				if (flg == 0)
				{	
					ctn = (short)((num[0] - 0x30) * (CNT_1MIN * CSV_10MIN));
					ctn += (short)((num[1] - 0x30) * CNT_1MIN);
					ctn += (short)((num[3] - 0x30) * CSV_10MIN);
					ctn += (short)(num[4] - 0x30);
				}
				else
				{
					// For example, "12:34" gives (1 << 12) + (2 << 8) + (3 << 4) + 4, which is
					// 0x1234.
					ctn = (short)(((num[0] - 0x30) << 12) & 0xF000);	
					ctn += (short)(((num[1] - 0x30) << 8) & 0x0F00);
					ctn += (short)(((num[3] - 0x30) << 4) & 0x0F0);
					ctn += (short)((num[4] - 0x30) & 0x000F);
				}
			}
			else if (num.Length == 6)
			{
				if (flg == 0)
				{	
					ctn = (short)((num[0] - 0x30) * (CNT_1MIN * GROUP_SIZE));
					ctn += (short)((num[1] - 0x30) * (CNT_1MIN * CSV_10MIN));
					ctn += (short)((num[2] - 0x30) * CNT_1MIN);
					ctn += (short)((num[4] - 0x30) * CSV_10MIN);
					ctn += (short)(num[5] - 0x30);
				}
				else
				{
					// Only the last five characters are packed. A non-zero leading digit is
					// replaced by "099:59", which gives 0x9959.
					if(num[0] != 0x30)num = "099:59";//４分が最大なので上位桁は０だけ入力を許可する
					ctn = (short)(((num[1] - 0x30) << 12) & 0xF000);	
					ctn += (short)(((num[2] - 0x30) << 8) & 0x0F00);
					ctn += (short)(((num[4] - 0x30) << 4) & 0x0F0);
					ctn += (short)((num[5] - 0x30) & 0x000F);
				}
			}
			return ctn;
		}
		/*******************************************************/
		//機能　中データから分数を表示
		//引数　time → 分のデータ flg → 変換形態決定
		//戻り値　文字列									
		/*******************************************************/
		public string time_change(short time,short flg = 1,short keta = 0,short off_flg = 0)
		{
			// Turns a stored time back into text and is the reverse of vol_time_change. The buffer
			// has six characters when keta is 1, or when flg is 0 and time is at least CNT_1MIN *
			// GROUP_SIZE; otherwise it has five. A time of -1 gives "OFF" when off_flg is
			// non-zero, and "00:00" or "000:00" (chosen by keta) otherwise.
			char [] ch;
			int cnt = 0;
			if(time == -1)
			{
				if(off_flg == 0)
				{
					if (keta == 0)return "00:00";
					else return "000:00";
				}
				else return "OFF";
			}
			if(keta == 1 || (flg == 0 && time >= (CNT_1MIN * GROUP_SIZE)))ch = new char [] {'0','0','0','0','0','0'};
			else ch = new char [] {'0','0','0','0','0'};
				
			if (flg == 0)
			{
				// Values below CNT_1MIN * GROUP_SIZE fit two minute digits. Larger values use all
				// six positions, and only the keta 1 buffer has six.
				if (time < (CNT_1MIN * GROUP_SIZE))
				{
					if(keta == 1)ch[cnt++] = '0';
					ch[cnt++] = (char)((time / CNT_1MIN / CSV_10MIN) + 0x30);
					ch[cnt++] = (char)((time / CNT_1MIN % CSV_10MIN) + 0x30);
					ch[cnt++] = ':';
					ch[cnt++] = (char)((time % CNT_1MIN / CSV_10MIN) + 0x30);
					ch[cnt++] = (char)((time % CNT_1MIN % CSV_10MIN) + 0x30);
				}
				else
				{
					ch[0] = (char)((time / CNT_1MIN / GROUP_SIZE) + 0x30);
					ch[1] = (char)((time / CNT_1MIN % GROUP_SIZE / CSV_10MIN) + 0x30);
					ch[2] = (char)((time / CNT_1MIN % GROUP_SIZE % CSV_10MIN) + 0x30);
					ch[3] = ':';
					ch[4] = (char)((time % CNT_1MIN / CSV_10MIN) + 0x30);
					ch[5] = (char)((time  % CNT_1MIN % CSV_10MIN) + 0x30);
				}
			}
			else
			{
				// With flg 1, each 4-bit group becomes one digit. For example, 0x1234 gives
				// "12:34", or "012:34" when keta is 1 and a leading '0' is written first.
				if(keta == 1)	ch[cnt++] = '0';
				ch[cnt++] = (char)(((time >> 12) & 0x0F) + 0x30);
				ch[cnt++] = (char)(((time >> 8) & 0x0F) + 0x30);
				ch[cnt++] = ':';
				ch[cnt++] = (char)(((time >> 4) & 0x0F) + 0x30);
				ch[cnt++] = (char)(((time >> 0) & 0x0F) + 0x30);
			}
						
			string str = new string(ch);
			return str;
		}
	
		
		//デシベル表示文字列処理
		public string text_change(short vol, short dp = 99)
		{
			// With the default dp of 99, the selected model's m_disp_dp sets both the scaling and
			// the format string from sp_form_make. Any other dp is used directly. For example,
			// 1234 with dp 2 is shown as "12.34".
			if (dp == 99)
			{
				float h_vol = vol_dp_change(m_sel_index,vol);
				return h_vol.ToString(sp_form_make(m_sel_index));
			}
			else
			{
				float h_vol = vol_dp_change(m_sel_index,vol,dp);
				return h_vol.ToString("F" + dp);
			}
		}
		//target_adr　コントローラーのアドレスを入力　デシベル値を取得用
		//ほとんどのパラメータは小数位を表示用時には使わない
		//内部で使うのでint型
		//dp 99で初期化
		public float vol_dp_change(int inx, short vol, short dp = 99)
		{
			// Divides the stored integer by 10 once per decimal place. When dp is 99, the places
			// come from the model at inx. For example, 1234 with 2 places gives 12.34.
			short ctrl_dp = dp;
			float set_ones = 1f;
			if (ctrl_dp == 99)ctrl_dp = (short)m_machine_type[inx].m_disp_dp;
			if (ctrl_dp == 0)return vol;
			for (int i = 0; i < ctrl_dp; i++)set_ones *= 10;
			return (float)vol / set_ones;
		}
		/*******************************************************/
		//機能　文字列を数値に変換する
		//引数　str 文字列, vol,入力桁数を考慮済みの数字
		//戻り値　なし										
		/*******************************************************/
		public int vol_change(string str, short dp = 99)
		{
			// Converts text to a scaled integer through dpdel. For rejected text dpdel returns
			// "err", int.Parse then throws, and the catch returns 0, so invalid text and "0" give
			// the same result. For example, "12.3" with dp 2 becomes "1230", which parses to 1230.
			int retu_vol = 0;
			//0の時は整数部分しか解析しない
			if (dp == 0 && str.IndexOf(".") >= 0) str = str.Remove(str.IndexOf("."));

			try
			{
				retu_vol = int.Parse(dpdel(m_sel_index,str,dp));
			}
			catch
			{
				retu_vol = 0;
			}
			return retu_vol;
		}	
		/*******************************************************/
		//機能　文字列から小数点を削除した文字列
		//引数　inx →　機種のインデックス　str_frm → 小数点追加
		//戻り値　なし										
		/*******************************************************/
		public string dpdel(int inx,string str, short dp = 99)
		{
			// Removes the point and makes the digits after it exactly data_keta long. Extra digits
			// are cut off by the break, and missing ones are padded with '0', for data_keta up to
			// 4. Validation uses the dp as passed, before 99 is replaced by the model's places.
			// For example, "12.3" with dp 2 gives "123", then a padded "0", so "1230". "1.2345"
			// with 2 model places stops after "123".
			string str_retu = "";
			short data_keta = dp;
			int dot_posi =  0;
			short dot_cnt = 0;
			if (str_err_chk(str,dp))
			{
				str_retu = "err";
				return str_retu;
			}
			// 99 means use the display decimal places of the model at index inx.
			if (data_keta == 99)data_keta = (short)m_machine_type[inx].m_disp_dp;
			for (int i=0; i < str.Length; i++)
			{
				if (str[i] != '.')
				{
					if(dot_posi != 0)
					{
						if(dot_cnt == data_keta)break;
						dot_cnt++;
					}
					str_retu += str[i];
				}
				//小数点位置
				else
				{
					// dot_posi records how far from the end the point sits: 1 means it is the last
					// character, and 5 means four or more characters follow it. For example, the
					// '.' in "12.3" is at Length - 2, so dot_posi is 2 and one digit follows.
					if(i == (str.Length - 1))dot_posi = 1;
					else if(i == (str.Length - 2))dot_posi = 2;					
					else if(i == (str.Length - 3))dot_posi = 3;
					else if(i == (str.Length - 4))dot_posi = 4;
					else dot_posi = 5;
				}
			}
			if (dot_posi == 0 || dot_posi == 1)
			{
				if(data_keta == 4)str_retu += "0000";
				else if(data_keta == 3)str_retu += "000";
				else if(data_keta == 2)str_retu += "00";
				else if(data_keta == 1)str_retu += "0";
			}
			else if (dot_posi == 2)
			{
				if(data_keta == 4)str_retu += "000";
				else if(data_keta == 3)str_retu += "00";
				else if(data_keta == 2)str_retu += "0";
			}				
			else if (dot_posi == 3)
			{
				if(data_keta == 4)str_retu += "00";
				else if(data_keta == 3)str_retu += "0";
			}					
			else if (dot_posi == 4)
			{
				if(data_keta == 4)str_retu += "0";
			}					
			return str_retu;	
		}	
		//%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%
		//機能　コントローラーの小数表示桁からフォーマットを作成する
		//入力　機種情報テーブルのインデックス
		//戻り値　フォーマット
		//%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%
		public string sp_form_make(int inx)
		{
			// Appends the model's decimal places as one character, so 1 place gives "F1", a
			// fixed-point format string for ToString.
			string form = "F";
			form += (char)(m_machine_type[inx].m_disp_dp + 0x30);
			return form;
		}
		/*******************************************************/
		//機能　jijo(2,2) → 4を返す　累乗を返す
		/*******************************************************/
		public long jijo(long data, int cnt)
		{
			// Computes the power by repeated multiplication. A cnt of 0 or less returns 1, and a
			// cnt of 1 returns data itself. For example, jijo(10, 3) multiplies 10 by 10 twice and
			// gives 1000.
			long retu_data = data;
			if(cnt <= 0)
			{
				return 1;
			}
			else
			{
				for(int i=0; i<(cnt - 1);i++)
				{
					retu_data *= data;			
				}
				return retu_data;
			}
		}
		/*******************************************************/
		//機能　入力文字定値のエラーと範囲チェック
		//引数　string str 文字列
		//      short min,max 最大最小値
		//      short data_keta 小数桁
		//戻り　bool 1 エラー０いじょう		
		/*******************************************************/
		public bool input_vol_check(string str, short min, short max,short dp)
		{
			// Returns true if str fails str_err_chk, or if its scaled value falls outside the
			// range min to max. str_err_chk runs first, so float.Parse only sees text it accepted.
			// For example, "12.5" with dp 1 scales to 125, which lies inside a range of 0 to 200,
			// so the result is false.
			if (!str_err_chk(str,dp))
			{
				int vol = dsp_dp_change((float.Parse(str)) , dp);
				if (vol < min || vol > max)return true;
				else return false;
			}
			return true;
		}		
		//コントローラ検索
		void find_machine()
		{
			// Communication is paused while the search dialog is open and resumed at the end.
			stop_communication(true);
			// The search dialog is modal. Only an OK result with a non-empty m_machine_type
			// redraws the tree and rewrites the saved lists.
			using (Find form = new Find(this))
			{	
				if(form.ShowDialog() == DialogResult.OK && m_machine_type.Count != 0)
				{ 
					FindMachineDisp();					
					// The found controllers are written to the ini files and then reread, so the
					// in-memory table matches what was saved.
					IniTypeWrite();
					IniGroupWrite();
					m_machine_type.Clear();
					IniTypeRead();
				}
			}
			GC.Collect();//ガベージコレクションを実行
			// This step and the restart of communication below run whatever result the dialog
			// gave.
			csv_file_open(1);
			stop_communication(false);
		}
		/// <summary>
		/// Builds the home panel in this order: the search and alert buttons, the command group
		/// box, the code and cancel buttons, and the access group box. New buttons and handlers are
		/// created on every call. Each group box is added after its buttons, so it sits lower in
		/// the WinForms z-order and is drawn behind them.
		/// </summary>
		public void Machine_Root_Disp()
		{	
			find_btn = new Button();
			find_btn.Location = new System.Drawing.Point(CSV_10MIN,80);
			find_btn.Size = new System.Drawing.Size(85,23);
			find_btn.Text = Properties.Resources.HOME_FIND;
			// Bit 0x02 of m_acc_lock disables search, as it does the group button.
			if((m_acc_lock & 0x2) == 0x2)
			{
				find_btn.Enabled = false;
			}
			// When m_alt_opn is set, search is disabled whatever the lock bits are.
			if(m_alt_opn)
			{
				find_btn.Enabled = false;
			}
			splitContainer2.Panel1.Controls.Add(find_btn);
			find_btn.Click += new EventHandler(find_StripButton_Click);	
			
			alert_btn = new Button();
			alert_btn.Location = new System.Drawing.Point(97,80);
			alert_btn.Size = new System.Drawing.Size(85,23);
			alert_btn.Text = Properties.Resources.HOME_ALERTS;
			if(m_alt_opn)
			{
				alert_btn.Enabled = false;
			}
			splitContainer2.Panel1.Controls.Add(alert_btn);
			alert_btn.Click += new EventHandler(alert_StripButton_Click);

			cmd_grp = new GroupBox();
			cmd_grp.Location = new System.Drawing.Point(5,CNT_1MIN);
			cmd_grp.Size = new System.Drawing.Size(182,65);
			cmd_grp.Text = Properties.Resources.HOME_COMMAND;
			splitContainer2.Panel1.Controls.Add(cmd_grp);	
			
			acc_cde_btn = new Button();
			acc_cde_btn.Location = new System.Drawing.Point(CSV_10MIN,150);
			acc_cde_btn.Size = new System.Drawing.Size(85,23);
			acc_cde_btn.Text = Properties.Resources.HOME_CODE;
			splitContainer2.Panel1.Controls.Add(acc_cde_btn);
			acc_cde_btn.Click += new EventHandler(acc_cde_StripButton_Click);
			
			acc_csl_btn = new Button();
			acc_csl_btn.Location = new System.Drawing.Point(97,150);
			acc_csl_btn.Size = new System.Drawing.Size(85,23);
			acc_csl_btn.Text = Properties.Resources.HOME_CANCEL;
			// The 0x04 lock check runs only on the first call. Later rebuilds disable cancel only
			// when both 0x01 and 0x02 are set.
			if(m_start == false)
			{
				m_start = true;
				if((m_acc_lock & 0x04) == 0x04)acc_csl_set();
			}
			else
			{
				if((m_acc_lock & 0x03) == 0x03)
				{
					acc_csl_btn.Enabled = false;
				}
			}
			splitContainer2.Panel1.Controls.Add(acc_csl_btn);
			acc_csl_btn.Click += new EventHandler(acc_csl_StripButton_Click);
			
			acc_grp = new GroupBox();
			acc_grp.Location = new System.Drawing.Point(5,130);
			acc_grp.Size = new System.Drawing.Size(182,65);
			acc_grp.Text = Properties.Resources.HOME_ACCESS;
			splitContainer2.Panel1.Controls.Add(acc_grp);	
		}
		/// <summary>
		/// The button width is read from the BTN_GROUP_SIZE resource, which must parse as an
		/// integer.
		/// </summary>
		public void Group_Root_Disp()
		{	
			group_btn = new Button();
			group_btn.Location = new System.Drawing.Point(CSV_10MIN,CNT_1MIN);
			group_btn.Size = new System.Drawing.Size(int.Parse(Properties.Resources.BTN_GROUP_SIZE) ,23);
			group_btn.Text = Properties.Resources.GROUP;
			splitContainer2.Panel1.Controls.Add(group_btn);	
			if((m_acc_lock & 0x02) == 0x02)
			{
				group_btn.Enabled = false;
			}
			group_btn.Click += new EventHandler(Group_btn_Click);			
		}
		/// <summary>
		/// Rebuilds the tree from scratch. The first node gets one child per controller in table
		/// order, so a controller node's Index equals its position in m_machine_type. The groups
		/// node then gets one child per m_gourp_brivaria entry.
		/// </summary>
		void FindMachineDisp()
		{	
			treeMachineView.Nodes.Clear();
			treeMachineView.Font = new Font("MS UI Gothic",10, FontStyle.Regular );
			TreeNode node = treeMachineView.Nodes.Add(Properties.Resources.NODE_DRATELIO);
			for(int i = 0;i < M_INFO_SIZE;i++)
			{
				// The list ends at the first entry with no type name. Image indices 1/2 are for
				// controllers and 3/4 for groups.
				if(m_machine_type[i].m_type_name == null)break;
				string dsp_name = m_machine_type[i].m_disp_name; 
				node.Nodes.Add("", dsp_name,1,2);
			}
			TreeNode node2 = treeMachineView.Nodes.Add("",Properties.Resources.NODE_GROUPS,3,4);
			for(int i = 0;i < m_gourp_brivaria.Count;i++)
			{
				string g_name = m_gourp_brivaria[i].m_title_name;
				node2.Nodes.Add("",g_name,3,4);
			}
			treeMachineView.ImageList = imageList1;
			treeMachineView.ExpandAll();
		}
		/*******************************************************/
		//機能　画面上部の文字表示
		//引数　txt 表示文字
		//戻り値　なし										
		/*******************************************************/
		public void Header_Disp(string txt)
		{
			// Each call creates a new label and docks it across the top of Panel1. UseMnemonic is
			// false, so an '&' in txt is shown as itself and does not mark an access key.
			header_text = new Label();
			header_text.Location = new System.Drawing.Point(0,(0));
			header_text.Size = new System.Drawing.Size(50,50);
			header_text.Font = new Font("MS UI Gothic",20, FontStyle.Bold );
			header_text.Dock = DockStyle.Top;
			header_text.BorderStyle = BorderStyle.Fixed3D;
			header_text.UseMnemonic = false;			
			splitContainer2.Panel1.Controls.Add(header_text);
			header_text.Text = txt;				
		}
		/*******************************************************/
		//機能　製品のパラメータ表示
		//引数　inx　機種のインデックス
		//戻り値　なし										
		/*******************************************************/
		public void Machine_Disp(int inx)
		{
			// Builds the parameter view for the model at inx: the base controls, the model
			// information, the footer for the selected tree node, and then the graph. The base
			// controls and the graph start from the same x and y.
			int x = CSV_10MIN;
			int y = 55;
			// m_sel_index is set first because the building methods below read it. SelectedNode
			// must not be null here.
			m_sel_index = inx;
			Machine_Base(x,y,0);
			Machine_infomation(inx,0);
			footer_Disp(treeMachineView.SelectedNode.Index);
			Gparh_Disp(x,y,inx);
				
		}
		
	}
	
}
