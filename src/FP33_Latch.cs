/*
 * Edits ten on/off latch entries of a connected device. Reading reads one register and spreads its
 * low ten bits into ev_lch. The Load handler first calls ComExec(0, true), then uses ev_lch and
 * the selected machine's option flags to choose which combo boxes stay enabled. The OK handler
 * packs the ten selections back into ev_lch[0] and then calls ComExec(1, true). Writing sends
 * ev_lch[0] alone, so the packed word must already be in that element when it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace priroza
{
	/// <summary>
	/// ev_lch is shared by Reading, the Load handler, the OK handler and Writing, so the order of
	/// those calls decides what each one sees.
	/// </summary>
	public class FP33_Latch : BaseSetForm
	{
		/// <summary>
		/// 自己保持設定配列
		/// </summary>
		short[] ev_lch = new short[10];

		#region "コンストラクタ"

		/// <summary>
		/// 初期化処理
		/// </summary>
		public FP33_Latch()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fm">Prirozaクラス</param>
		public FP33_Latch(Priroza fm) : base(fm)
		{
			InitializeComponent();
		}
		#endregion

		#region "受信要求"
		/// <summary>
		/// 読み込み
		/// </summary>
		public override void Reading()
		{
			// If the read fails, the method returns before touching ev_lch, so the array keeps
			// whatever values it held before.
			Int16 ret = 0;
			//*********** 割り込み ***********
			//自己保持 1～10
			if (Read_data(0x10D, ref ret) != 0) return;
			// Element n gets bit n of the register, as 0 or 1. For example, ret = 0x0205 gives
			// ev_lch[0] = 1, ev_lch[2] = 1 and ev_lch[9] = 1, and every other element 0. Bits 10
			// to 15 are ignored.
			ev_lch[0] = (short)((int)ret & 0x0001);
			ev_lch[1] = (short)(((int)ret & 0x0002) >> 1);
			ev_lch[2] = (short)(((int)ret & 0x0004) >> 2);
			ev_lch[3] = (short)(((int)ret & 0x0008) >> 3);
			ev_lch[4] = (short)(((int)ret & 0x0010) >> 4);
			ev_lch[5] = (short)(((int)ret & 0x0020) >> 5);
			ev_lch[6] = (short)(((int)ret & 0x0040) >> 6);
			ev_lch[7] = (short)(((int)ret & 0x0080) >> 7);
			ev_lch[8] = (short)(((int)ret & 0x0100) >> 8);
			ev_lch[9] = (short)(((int)ret & 0x0200) >> 9);
		}
		#endregion

		#region "送信要求"
		/// <summary>
		/// 書き込み
		/// </summary>
		public override void Writing()
		{
			//************* 割込み *************
			Write_data(0x198, ev_lch[0], false, false);
		}
		#endregion

		#region "コントロールイベント処理群"
		/// <summary>
		/// 読み込み
		/// </summary>
		private void SD16A_AL_Load(object sender, EventArgs e)
		{
			ComExec(0, true);

			//コンボボックスに値を設定
			this.cmb_lch1.SelectedIndex = 0;
			// Every box starts at index 0. A box is disabled when its bit read back as 0, which
			// leaves it fixed at 0 until the next load.
			if (ev_lch[0] == 0)
			{
				this.cmb_lch1.Enabled = false;
			}
			this.cmb_lch2.SelectedIndex = 0;
			if (ev_lch[1] == 0)
			{
				this.cmb_lch2.Enabled = false;
			}
			this.cmb_lch3.SelectedIndex = 0;
			if (ev_lch[2] == 0)
			{
				this.cmb_lch3.Enabled = false;
			}
			this.cmb_lch4.SelectedIndex = 0;
			// Option flag 0x04000000 in the selected machine's m_op_flg gates entry 4. Without the
			// flag, both the label and the box are disabled whatever the bit says.
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x04000000) == 0x04000000)
			{
				if (ev_lch[3] == 0)
				{
					this.cmb_lch4.Enabled = false;
				}
			}
			else
			{
				this.label4.Enabled = false;
				this.cmb_lch4.Enabled = false;
			}
			this.cmb_lch5.SelectedIndex = 0;
			this.cmb_lch6.SelectedIndex = 0;
			this.cmb_lch7.SelectedIndex = 0;
			// One flag, 0x01000000, gates entries 5 to 7 together.
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01000000) == 0x01000000)
			{
				if (ev_lch[4] == 0)
				{
					this.cmb_lch5.Enabled = false;
				}
				if (ev_lch[5] == 0)
				{
					this.cmb_lch6.Enabled = false;
				}
				if (ev_lch[6] == 0)
				{
					this.cmb_lch7.Enabled = false;
				}
			}
			else
			{
				this.label5.Enabled = false;
				this.cmb_lch5.Enabled = false;
				this.label6.Enabled = false;
				this.cmb_lch6.Enabled = false;
				this.label7.Enabled = false;
				this.cmb_lch7.Enabled = false;
			}
			this.cmb_lch8.SelectedIndex = 0;
			this.cmb_lch9.SelectedIndex = 0;
			this.cmb_lch10.SelectedIndex = 0;
			// Flag 0x00800000 gates entries 8 to 10 together.
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00800000) == 0x00800000)
			{
				if (ev_lch[7] == 0)
				{
					this.cmb_lch8.Enabled = false;
				}
				if (ev_lch[8] == 0)
				{
					this.cmb_lch9.Enabled = false;
				}
				if (ev_lch[9] == 0)
				{
					this.cmb_lch10.Enabled = false;
				}
			}
			else
			{
				this.label8.Enabled = false;
				this.cmb_lch8.Enabled = false;
				this.label9.Enabled = false;
				this.cmb_lch9.Enabled = false;
				this.label10.Enabled = false;
				this.cmb_lch10.Enabled = false;
			}
		}

		/// <summary>
		/// OKボタンイベント処理
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			//************* 割込み *************
			//自己保持
			ev_lch[0] = (short)this.cmb_lch1.SelectedIndex;
			// ev_lch[0] already holds box 1's index and collects the other entries. Each element
			// from 1 to 9 is overwritten with its index shifted to its own bit and then ORed in.
			// For example, boxes 1 and 3 at index 1 with the rest at 0 give 1 | (1 << 2) = 5.
			// Afterward elements 1 to 9 hold shifted values rather than 0 or 1, so only ev_lch[0]
			// is meaningful until the next Reading.
			ev_lch[1] = (short)this.cmb_lch2.SelectedIndex;
			ev_lch[1] <<= 1;
			ev_lch[0] |= ev_lch[1];
			ev_lch[2] = (short)this.cmb_lch3.SelectedIndex;
			ev_lch[2] <<= 2;
			ev_lch[0] |= ev_lch[2];
			ev_lch[3] = (short)this.cmb_lch4.SelectedIndex;
			ev_lch[3] <<= 3;
			ev_lch[0] |= ev_lch[3];
			ev_lch[4] = (short)this.cmb_lch5.SelectedIndex;
			ev_lch[4] <<= 4;
			ev_lch[0] |= ev_lch[4];
			ev_lch[5] = (short)this.cmb_lch6.SelectedIndex;
			ev_lch[5] <<= 5;
			ev_lch[0] |= ev_lch[5];
			ev_lch[6] = (short)this.cmb_lch7.SelectedIndex;
			ev_lch[6] <<= 6;
			ev_lch[0] |= ev_lch[6];
			ev_lch[7] = (short)this.cmb_lch8.SelectedIndex;
			ev_lch[7] <<= 7;
			ev_lch[0] |= ev_lch[7];
			ev_lch[8] = (short)this.cmb_lch9.SelectedIndex;
			ev_lch[8] <<= 8;
			ev_lch[0] |= ev_lch[8];
			ev_lch[9] = (short)this.cmb_lch10.SelectedIndex;
			ev_lch[9] <<= 9;
			ev_lch[0] |= ev_lch[9];
			// This call runs only after the whole word is packed into ev_lch[0], which Writing
			// sends.
			ComExec(1, true);
		}
		#endregion

		#region 後始末（Dispose実装）
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_Latch));
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmb_lch1 = new System.Windows.Forms.ComboBox();
			this.cmb_lch2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmb_lch3 = new System.Windows.Forms.ComboBox();
			this.cmb_lch4 = new System.Windows.Forms.ComboBox();
			this.cmb_lch5 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmb_lch6 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cmb_lch7 = new System.Windows.Forms.ComboBox();
			this.cmb_lch8 = new System.Windows.Forms.ComboBox();
			this.cmb_lch9 = new System.Windows.Forms.ComboBox();
			this.cmb_lch10 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmb_lch1
			// 
			resources.ApplyResources(this.cmb_lch1, "cmb_lch1");
			this.cmb_lch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch1.FormattingEnabled = true;
			this.cmb_lch1.Items.AddRange(new object[] {
			resources.GetString("cmb_lch1.Items"),
			resources.GetString("cmb_lch1.Items1")});
			this.cmb_lch1.Name = "cmb_lch1";
			// 
			// cmb_lch2
			// 
			resources.ApplyResources(this.cmb_lch2, "cmb_lch2");
			this.cmb_lch2.AutoCompleteCustomSource.AddRange(new string[] {
			resources.GetString("cmb_lch2.AutoCompleteCustomSource"),
			resources.GetString("cmb_lch2.AutoCompleteCustomSource1")});
			this.cmb_lch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch2.FormattingEnabled = true;
			this.cmb_lch2.Items.AddRange(new object[] {
			resources.GetString("cmb_lch2.Items"),
			resources.GetString("cmb_lch2.Items1")});
			this.cmb_lch2.Name = "cmb_lch2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cmb_lch3
			// 
			resources.ApplyResources(this.cmb_lch3, "cmb_lch3");
			this.cmb_lch3.AutoCompleteCustomSource.AddRange(new string[] {
			resources.GetString("cmb_lch3.AutoCompleteCustomSource"),
			resources.GetString("cmb_lch3.AutoCompleteCustomSource1")});
			this.cmb_lch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch3.FormattingEnabled = true;
			this.cmb_lch3.Items.AddRange(new object[] {
			resources.GetString("cmb_lch3.Items"),
			resources.GetString("cmb_lch3.Items1")});
			this.cmb_lch3.Name = "cmb_lch3";
			// 
			// cmb_lch4
			// 
			resources.ApplyResources(this.cmb_lch4, "cmb_lch4");
			this.cmb_lch4.AutoCompleteCustomSource.AddRange(new string[] {
			resources.GetString("cmb_lch4.AutoCompleteCustomSource"),
			resources.GetString("cmb_lch4.AutoCompleteCustomSource1")});
			this.cmb_lch4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch4.FormattingEnabled = true;
			this.cmb_lch4.Items.AddRange(new object[] {
			resources.GetString("cmb_lch4.Items"),
			resources.GetString("cmb_lch4.Items1")});
			this.cmb_lch4.Name = "cmb_lch4";
			// 
			// cmb_lch5
			// 
			resources.ApplyResources(this.cmb_lch5, "cmb_lch5");
			this.cmb_lch5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch5.FormattingEnabled = true;
			this.cmb_lch5.Items.AddRange(new object[] {
			resources.GetString("cmb_lch5.Items"),
			resources.GetString("cmb_lch5.Items1")});
			this.cmb_lch5.Name = "cmb_lch5";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cmb_lch6
			// 
			resources.ApplyResources(this.cmb_lch6, "cmb_lch6");
			this.cmb_lch6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch6.FormattingEnabled = true;
			this.cmb_lch6.Items.AddRange(new object[] {
			resources.GetString("cmb_lch6.Items"),
			resources.GetString("cmb_lch6.Items1")});
			this.cmb_lch6.Name = "cmb_lch6";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// cmb_lch7
			// 
			resources.ApplyResources(this.cmb_lch7, "cmb_lch7");
			this.cmb_lch7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch7.FormattingEnabled = true;
			this.cmb_lch7.Items.AddRange(new object[] {
			resources.GetString("cmb_lch7.Items"),
			resources.GetString("cmb_lch7.Items1")});
			this.cmb_lch7.Name = "cmb_lch7";
			// 
			// cmb_lch8
			// 
			resources.ApplyResources(this.cmb_lch8, "cmb_lch8");
			this.cmb_lch8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch8.FormattingEnabled = true;
			this.cmb_lch8.Items.AddRange(new object[] {
			resources.GetString("cmb_lch8.Items"),
			resources.GetString("cmb_lch8.Items1")});
			this.cmb_lch8.Name = "cmb_lch8";
			// 
			// cmb_lch9
			// 
			resources.ApplyResources(this.cmb_lch9, "cmb_lch9");
			this.cmb_lch9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch9.FormattingEnabled = true;
			this.cmb_lch9.Items.AddRange(new object[] {
			resources.GetString("cmb_lch9.Items"),
			resources.GetString("cmb_lch9.Items1")});
			this.cmb_lch9.Name = "cmb_lch9";
			// 
			// cmb_lch10
			// 
			resources.ApplyResources(this.cmb_lch10, "cmb_lch10");
			this.cmb_lch10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_lch10.FormattingEnabled = true;
			this.cmb_lch10.Items.AddRange(new object[] {
			resources.GetString("cmb_lch10.Items"),
			resources.GetString("cmb_lch10.Items1")});
			this.cmb_lch10.Name = "cmb_lch10";
			// 
			// FP33_Latch
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.cmb_lch10);
			this.Controls.Add(this.cmb_lch9);
			this.Controls.Add(this.cmb_lch8);
			this.Controls.Add(this.cmb_lch7);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cmb_lch6);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmb_lch5);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cmb_lch4);
			this.Controls.Add(this.cmb_lch3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmb_lch2);
			this.Controls.Add(this.cmb_lch1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FP33_Latch";
			this.Load += new System.EventHandler(this.SD16A_AL_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Each combo box is filled with exactly two items, so SelectedIndex is 0 or 1 once set,
		/// and the OK handler turns it into a single bit.
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_lch1;
		private System.Windows.Forms.ComboBox cmb_lch2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmb_lch3;
		private System.Windows.Forms.ComboBox cmb_lch4;
		private System.Windows.Forms.ComboBox cmb_lch5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmb_lch6;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmb_lch7;
		private System.Windows.Forms.ComboBox cmb_lch8;
		private System.Windows.Forms.ComboBox cmb_lch9;
		private System.Windows.Forms.ComboBox cmb_lch10;
	}
}
