/*
 * Edits the mode and channel of up to ten digital inputs in a fixed dialog. Reading fetches an
 * option flag, the I/O mode, a lock bit and one packed word per input (channel in the high byte,
 * mode in the low byte) into the di_ch and di_mode arrays. The load handler fills the combos from
 * those arrays. The OK handler copies the combos back into the arrays, and Writing packs them into
 * the same registers. While the dialog is open, the channel handlers and the DI2 and DI7 mode
 * handlers keep the arrays in step with the combos and lock the inputs that depend on DI2 or DI7.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace priroza
{
	/// <summary>
	/// SR23_DIのフォームクラスです.
	/// </summary>
	public class SR23_DI : SR23_Form
	{
		//Adress
		private short[] di_adr = new short[]{0x580, 0x581, 0x582, 0x583, 0x584, 0x585, 0x586, 0x587, 0x588, 0x589 };
		// DI mode
		private short[] di_mode = new short[10];
		// DI Channel
		private short[] di_ch = new short[10];

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Okボタン
		/// </summary>
		private System.Windows.Forms.Button btn_ok;
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private System.Windows.Forms.Button btn_cancel;
		/// <summary>
		/// DI1モード設定
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di1;
		private System.Windows.Forms.GroupBox grp_di1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lbl_ch1;
		private System.Windows.Forms.ComboBox cmb_ch1;
		private System.Windows.Forms.GroupBox grp_di2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl_ch2;
		/// <summary>
		/// Ch2
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch2;
		/// <summary>
		/// DI2 Mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di2;
		private System.Windows.Forms.GroupBox grp_di3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbl_ch3;
		/// <summary>
		/// DI3 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch3;
		/// <summary>
		/// DI3 Mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di3;
		private System.Windows.Forms.GroupBox grp_di4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lbl_ch4;
		/// <summary>
		/// DI4 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch4;
		/// <summary>
		/// DI4 mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di4;
		private System.Windows.Forms.GroupBox grp_di9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lbl_ch9;
		/// <summary>
		/// DI9 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch9;
		/// <summary>
		/// DI9 mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di9;
		private System.Windows.Forms.GroupBox grp_di8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lbl_ch8;
		/// <summary>
		/// DI8 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch8;
		/// <summary>
		/// DI8 mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di8;
		private System.Windows.Forms.GroupBox grp_di6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lbl_ch6;
		/// <summary>
		/// DI6 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch6;
		/// <summary>
		/// DI6 mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di6;
		private System.Windows.Forms.GroupBox grp_di5;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lbl_ch5;
		/// <summary>
		/// DI5 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch5;
		/// <summary>
		/// DI5 mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di5;
		private System.Windows.Forms.GroupBox grp_di10;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lbl_ch10;
		/// <summary>
		/// DI10 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch10;
		/// <summary>
		/// DI10 mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di10;
		private System.Windows.Forms.GroupBox grp_di7;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lbl_ch7;
		/// <summary>
		/// DI7 Ch
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_ch7;
		/// <summary>
		/// DI7 Mode
		/// </summary>
		private System.Windows.Forms.ComboBox cmb_di7;
		private System.Windows.Forms.GroupBox groupBox7;
		/// <summary>
		/// Set from bit 0 of register 0x104 in Reading and never cleared here. When it is true,
		/// Writing writes nothing and the load handler disables every input group.
		/// </summary>
		bool exe_flg;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_DI));
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.cmb_di1 = new System.Windows.Forms.ComboBox();
			this.grp_di1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_ch1 = new System.Windows.Forms.Label();
			this.cmb_ch1 = new System.Windows.Forms.ComboBox();
			this.grp_di2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_ch2 = new System.Windows.Forms.Label();
			this.cmb_ch2 = new System.Windows.Forms.ComboBox();
			this.cmb_di2 = new System.Windows.Forms.ComboBox();
			this.grp_di3 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lbl_ch3 = new System.Windows.Forms.Label();
			this.cmb_ch3 = new System.Windows.Forms.ComboBox();
			this.cmb_di3 = new System.Windows.Forms.ComboBox();
			this.grp_di4 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lbl_ch4 = new System.Windows.Forms.Label();
			this.cmb_ch4 = new System.Windows.Forms.ComboBox();
			this.cmb_di4 = new System.Windows.Forms.ComboBox();
			this.grp_di9 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.lbl_ch9 = new System.Windows.Forms.Label();
			this.cmb_ch9 = new System.Windows.Forms.ComboBox();
			this.cmb_di9 = new System.Windows.Forms.ComboBox();
			this.grp_di8 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.lbl_ch8 = new System.Windows.Forms.Label();
			this.cmb_ch8 = new System.Windows.Forms.ComboBox();
			this.cmb_di8 = new System.Windows.Forms.ComboBox();
			this.grp_di6 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.lbl_ch6 = new System.Windows.Forms.Label();
			this.cmb_ch6 = new System.Windows.Forms.ComboBox();
			this.cmb_di6 = new System.Windows.Forms.ComboBox();
			this.grp_di5 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.lbl_ch5 = new System.Windows.Forms.Label();
			this.cmb_ch5 = new System.Windows.Forms.ComboBox();
			this.cmb_di5 = new System.Windows.Forms.ComboBox();
			this.grp_di10 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.lbl_ch10 = new System.Windows.Forms.Label();
			this.cmb_ch10 = new System.Windows.Forms.ComboBox();
			this.cmb_di10 = new System.Windows.Forms.ComboBox();
			this.grp_di7 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.lbl_ch7 = new System.Windows.Forms.Label();
			this.cmb_ch7 = new System.Windows.Forms.ComboBox();
			this.cmb_di7 = new System.Windows.Forms.ComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.grp_di1.SuspendLayout();
			this.grp_di2.SuspendLayout();
			this.grp_di3.SuspendLayout();
			this.grp_di4.SuspendLayout();
			this.grp_di9.SuspendLayout();
			this.grp_di8.SuspendLayout();
			this.grp_di6.SuspendLayout();
			this.grp_di5.SuspendLayout();
			this.grp_di10.SuspendLayout();
			this.grp_di7.SuspendLayout();
			this.SuspendLayout();
			//
			// btn_ok
			//
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			//
			// btn_cancel
			//
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			//
			// cmb_di1
			//
			this.cmb_di1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di1.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di1, "cmb_di1");
			this.cmb_di1.Name = "cmb_di1";
			//
			// grp_di1
			//
			this.grp_di1.Controls.Add(this.label2);
			this.grp_di1.Controls.Add(this.lbl_ch1);
			this.grp_di1.Controls.Add(this.cmb_ch1);
			this.grp_di1.Controls.Add(this.cmb_di1);
			resources.ApplyResources(this.grp_di1, "grp_di1");
			this.grp_di1.Name = "grp_di1";
			this.grp_di1.TabStop = false;
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// lbl_ch1
			//
			resources.ApplyResources(this.lbl_ch1, "lbl_ch1");
			this.lbl_ch1.Name = "lbl_ch1";
			//
			// cmb_ch1
			//
			this.cmb_ch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch1.FormattingEnabled = true;
			this.cmb_ch1.Items.AddRange(new object[] {
			resources.GetString("cmb_ch1.Items"),
			resources.GetString("cmb_ch1.Items1"),
			resources.GetString("cmb_ch1.Items2")});
			resources.ApplyResources(this.cmb_ch1, "cmb_ch1");
			this.cmb_ch1.Name = "cmb_ch1";
			this.cmb_ch1.SelectedIndexChanged += new System.EventHandler(this.cmb_ch1_SelectedIndexChanged);
			//
			// grp_di2
			//
			this.grp_di2.Controls.Add(this.label1);
			this.grp_di2.Controls.Add(this.lbl_ch2);
			this.grp_di2.Controls.Add(this.cmb_ch2);
			this.grp_di2.Controls.Add(this.cmb_di2);
			resources.ApplyResources(this.grp_di2, "grp_di2");
			this.grp_di2.Name = "grp_di2";
			this.grp_di2.TabStop = false;
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// lbl_ch2
			//
			resources.ApplyResources(this.lbl_ch2, "lbl_ch2");
			this.lbl_ch2.Name = "lbl_ch2";
			//
			// cmb_ch2
			//
			this.cmb_ch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch2.FormattingEnabled = true;
			this.cmb_ch2.Items.AddRange(new object[] {
			resources.GetString("cmb_ch2.Items"),
			resources.GetString("cmb_ch2.Items1"),
			resources.GetString("cmb_ch2.Items2")});
			resources.ApplyResources(this.cmb_ch2, "cmb_ch2");
			this.cmb_ch2.Name = "cmb_ch2";
			this.cmb_ch2.SelectedIndexChanged += new System.EventHandler(this.cmb_ch2_SelectedIndexChanged);
			//
			// cmb_di2
			//
			this.cmb_di2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di2.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di2, "cmb_di2");
			this.cmb_di2.Name = "cmb_di2";
			this.cmb_di2.SelectionChangeCommitted += new System.EventHandler(this.cmb_di2_SelectionChangeCommitted);
			//
			// grp_di3
			//
			this.grp_di3.Controls.Add(this.label4);
			this.grp_di3.Controls.Add(this.lbl_ch3);
			this.grp_di3.Controls.Add(this.cmb_ch3);
			this.grp_di3.Controls.Add(this.cmb_di3);
			resources.ApplyResources(this.grp_di3, "grp_di3");
			this.grp_di3.Name = "grp_di3";
			this.grp_di3.TabStop = false;
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// lbl_ch3
			//
			resources.ApplyResources(this.lbl_ch3, "lbl_ch3");
			this.lbl_ch3.Name = "lbl_ch3";
			//
			// cmb_ch3
			//
			this.cmb_ch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch3.FormattingEnabled = true;
			this.cmb_ch3.Items.AddRange(new object[] {
			resources.GetString("cmb_ch3.Items"),
			resources.GetString("cmb_ch3.Items1"),
			resources.GetString("cmb_ch3.Items2")});
			resources.ApplyResources(this.cmb_ch3, "cmb_ch3");
			this.cmb_ch3.Name = "cmb_ch3";
			this.cmb_ch3.SelectedIndexChanged += new System.EventHandler(this.cmb_ch3_SelectedIndexChanged);
			//
			// cmb_di3
			//
			this.cmb_di3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di3.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di3, "cmb_di3");
			this.cmb_di3.Name = "cmb_di3";
			//
			// grp_di4
			//
			this.grp_di4.Controls.Add(this.label6);
			this.grp_di4.Controls.Add(this.lbl_ch4);
			this.grp_di4.Controls.Add(this.cmb_ch4);
			this.grp_di4.Controls.Add(this.cmb_di4);
			resources.ApplyResources(this.grp_di4, "grp_di4");
			this.grp_di4.Name = "grp_di4";
			this.grp_di4.TabStop = false;
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			// lbl_ch4
			//
			resources.ApplyResources(this.lbl_ch4, "lbl_ch4");
			this.lbl_ch4.Name = "lbl_ch4";
			//
			// cmb_ch4
			//
			this.cmb_ch4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch4.FormattingEnabled = true;
			this.cmb_ch4.Items.AddRange(new object[] {
			resources.GetString("cmb_ch4.Items"),
			resources.GetString("cmb_ch4.Items1"),
			resources.GetString("cmb_ch4.Items2")});
			resources.ApplyResources(this.cmb_ch4, "cmb_ch4");
			this.cmb_ch4.Name = "cmb_ch4";
			this.cmb_ch4.SelectedIndexChanged += new System.EventHandler(this.cmb_ch4_SelectedIndexChanged);
			//
			// cmb_di4
			//
			this.cmb_di4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di4.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di4, "cmb_di4");
			this.cmb_di4.Name = "cmb_di4";
			//
			// grp_di9
			//
			this.grp_di9.Controls.Add(this.label8);
			this.grp_di9.Controls.Add(this.lbl_ch9);
			this.grp_di9.Controls.Add(this.cmb_ch9);
			this.grp_di9.Controls.Add(this.cmb_di9);
			resources.ApplyResources(this.grp_di9, "grp_di9");
			this.grp_di9.Name = "grp_di9";
			this.grp_di9.TabStop = false;
			//
			// label8
			//
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			//
			// lbl_ch9
			//
			resources.ApplyResources(this.lbl_ch9, "lbl_ch9");
			this.lbl_ch9.Name = "lbl_ch9";
			//
			// cmb_ch9
			//
			this.cmb_ch9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch9.FormattingEnabled = true;
			this.cmb_ch9.Items.AddRange(new object[] {
			resources.GetString("cmb_ch9.Items"),
			resources.GetString("cmb_ch9.Items1"),
			resources.GetString("cmb_ch9.Items2")});
			resources.ApplyResources(this.cmb_ch9, "cmb_ch9");
			this.cmb_ch9.Name = "cmb_ch9";
			this.cmb_ch9.SelectedIndexChanged += new System.EventHandler(this.cmb_ch9_SelectedIndexChanged);
			//
			// cmb_di9
			//
			this.cmb_di9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di9.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di9, "cmb_di9");
			this.cmb_di9.Name = "cmb_di9";
			//
			// grp_di8
			//
			this.grp_di8.Controls.Add(this.label10);
			this.grp_di8.Controls.Add(this.lbl_ch8);
			this.grp_di8.Controls.Add(this.cmb_ch8);
			this.grp_di8.Controls.Add(this.cmb_di8);
			resources.ApplyResources(this.grp_di8, "grp_di8");
			this.grp_di8.Name = "grp_di8";
			this.grp_di8.TabStop = false;
			//
			// label10
			//
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			//
			// lbl_ch8
			//
			resources.ApplyResources(this.lbl_ch8, "lbl_ch8");
			this.lbl_ch8.Name = "lbl_ch8";
			//
			// cmb_ch8
			//
			this.cmb_ch8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch8.FormattingEnabled = true;
			this.cmb_ch8.Items.AddRange(new object[] {
			resources.GetString("cmb_ch8.Items"),
			resources.GetString("cmb_ch8.Items1"),
			resources.GetString("cmb_ch8.Items2")});
			resources.ApplyResources(this.cmb_ch8, "cmb_ch8");
			this.cmb_ch8.Name = "cmb_ch8";
			this.cmb_ch8.SelectedIndexChanged += new System.EventHandler(this.cmb_ch8_SelectedIndexChanged);
			//
			// cmb_di8
			//
			this.cmb_di8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di8.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di8, "cmb_di8");
			this.cmb_di8.Name = "cmb_di8";
			//
			// grp_di6
			//
			this.grp_di6.Controls.Add(this.label12);
			this.grp_di6.Controls.Add(this.lbl_ch6);
			this.grp_di6.Controls.Add(this.cmb_ch6);
			this.grp_di6.Controls.Add(this.cmb_di6);
			resources.ApplyResources(this.grp_di6, "grp_di6");
			this.grp_di6.Name = "grp_di6";
			this.grp_di6.TabStop = false;
			//
			// label12
			//
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			//
			// lbl_ch6
			//
			resources.ApplyResources(this.lbl_ch6, "lbl_ch6");
			this.lbl_ch6.Name = "lbl_ch6";
			//
			// cmb_ch6
			//
			this.cmb_ch6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch6.FormattingEnabled = true;
			this.cmb_ch6.Items.AddRange(new object[] {
			resources.GetString("cmb_ch6.Items"),
			resources.GetString("cmb_ch6.Items1"),
			resources.GetString("cmb_ch6.Items2")});
			resources.ApplyResources(this.cmb_ch6, "cmb_ch6");
			this.cmb_ch6.Name = "cmb_ch6";
			this.cmb_ch6.SelectedIndexChanged += new System.EventHandler(this.cmb_ch6_SelectedIndexChanged);
			//
			// cmb_di6
			//
			this.cmb_di6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di6.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di6, "cmb_di6");
			this.cmb_di6.Name = "cmb_di6";
			//
			// grp_di5
			//
			this.grp_di5.Controls.Add(this.label14);
			this.grp_di5.Controls.Add(this.lbl_ch5);
			this.grp_di5.Controls.Add(this.cmb_ch5);
			this.grp_di5.Controls.Add(this.cmb_di5);
			resources.ApplyResources(this.grp_di5, "grp_di5");
			this.grp_di5.Name = "grp_di5";
			this.grp_di5.TabStop = false;
			//
			// label14
			//
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			//
			// lbl_ch5
			//
			resources.ApplyResources(this.lbl_ch5, "lbl_ch5");
			this.lbl_ch5.Name = "lbl_ch5";
			//
			// cmb_ch5
			//
			this.cmb_ch5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch5.FormattingEnabled = true;
			this.cmb_ch5.Items.AddRange(new object[] {
			resources.GetString("cmb_ch5.Items"),
			resources.GetString("cmb_ch5.Items1"),
			resources.GetString("cmb_ch5.Items2")});
			resources.ApplyResources(this.cmb_ch5, "cmb_ch5");
			this.cmb_ch5.Name = "cmb_ch5";
			this.cmb_ch5.SelectedIndexChanged += new System.EventHandler(this.cmb_ch5_SelectedIndexChanged);
			//
			// cmb_di5
			//
			this.cmb_di5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di5.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di5, "cmb_di5");
			this.cmb_di5.Name = "cmb_di5";
			//
			// grp_di10
			//
			this.grp_di10.Controls.Add(this.label16);
			this.grp_di10.Controls.Add(this.lbl_ch10);
			this.grp_di10.Controls.Add(this.cmb_ch10);
			this.grp_di10.Controls.Add(this.cmb_di10);
			resources.ApplyResources(this.grp_di10, "grp_di10");
			this.grp_di10.Name = "grp_di10";
			this.grp_di10.TabStop = false;
			//
			// label16
			//
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			//
			// lbl_ch10
			//
			resources.ApplyResources(this.lbl_ch10, "lbl_ch10");
			this.lbl_ch10.Name = "lbl_ch10";
			//
			// cmb_ch10
			//
			this.cmb_ch10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch10.FormattingEnabled = true;
			this.cmb_ch10.Items.AddRange(new object[] {
			resources.GetString("cmb_ch10.Items"),
			resources.GetString("cmb_ch10.Items1"),
			resources.GetString("cmb_ch10.Items2")});
			resources.ApplyResources(this.cmb_ch10, "cmb_ch10");
			this.cmb_ch10.Name = "cmb_ch10";
			this.cmb_ch10.SelectedIndexChanged += new System.EventHandler(this.cmb_ch10_SelectedIndexChanged);
			//
			// cmb_di10
			//
			this.cmb_di10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di10.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di10, "cmb_di10");
			this.cmb_di10.Name = "cmb_di10";
			//
			// grp_di7
			//
			this.grp_di7.Controls.Add(this.label18);
			this.grp_di7.Controls.Add(this.lbl_ch7);
			this.grp_di7.Controls.Add(this.cmb_ch7);
			this.grp_di7.Controls.Add(this.cmb_di7);
			resources.ApplyResources(this.grp_di7, "grp_di7");
			this.grp_di7.Name = "grp_di7";
			this.grp_di7.TabStop = false;
			//
			// label18
			//
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			//
			// lbl_ch7
			//
			resources.ApplyResources(this.lbl_ch7, "lbl_ch7");
			this.lbl_ch7.Name = "lbl_ch7";
			//
			// cmb_ch7
			//
			this.cmb_ch7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ch7.FormattingEnabled = true;
			this.cmb_ch7.Items.AddRange(new object[] {
			resources.GetString("cmb_ch7.Items"),
			resources.GetString("cmb_ch7.Items1"),
			resources.GetString("cmb_ch7.Items2")});
			resources.ApplyResources(this.cmb_ch7, "cmb_ch7");
			this.cmb_ch7.Name = "cmb_ch7";
			this.cmb_ch7.SelectedIndexChanged += new System.EventHandler(this.cmb_ch7_SelectedIndexChanged);
			//
			// cmb_di7
			//
			this.cmb_di7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_di7.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_di7, "cmb_di7");
			this.cmb_di7.Name = "cmb_di7";
			this.cmb_di7.SelectionChangeCommitted += new System.EventHandler(this.cmb_di7_SelectionChangeCommitted);
			//
			// groupBox7
			//
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			//
			// SR23_DI
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.grp_di10);
			this.Controls.Add(this.grp_di9);
			this.Controls.Add(this.grp_di7);
			this.Controls.Add(this.grp_di8);
			this.Controls.Add(this.grp_di4);
			this.Controls.Add(this.grp_di6);
			this.Controls.Add(this.grp_di3);
			this.Controls.Add(this.grp_di5);
			this.Controls.Add(this.grp_di2);
			this.Controls.Add(this.grp_di1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SR23_DI";
			this.Load += new System.EventHandler(this.SR23_DI_Load);
			this.grp_di1.ResumeLayout(false);
			this.grp_di1.PerformLayout();
			this.grp_di2.ResumeLayout(false);
			this.grp_di2.PerformLayout();
			this.grp_di3.ResumeLayout(false);
			this.grp_di3.PerformLayout();
			this.grp_di4.ResumeLayout(false);
			this.grp_di4.PerformLayout();
			this.grp_di9.ResumeLayout(false);
			this.grp_di9.PerformLayout();
			this.grp_di8.ResumeLayout(false);
			this.grp_di8.PerformLayout();
			this.grp_di6.ResumeLayout(false);
			this.grp_di6.PerformLayout();
			this.grp_di5.ResumeLayout(false);
			this.grp_di5.PerformLayout();
			this.grp_di10.ResumeLayout(false);
			this.grp_di10.PerformLayout();
			this.grp_di7.ResumeLayout(false);
			this.grp_di7.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// ディフォルトコンストラクタ.
		/// </summary>
		public SR23_DI()
		{
			InitializeComponent();
		}
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="fm">Prirozaクラス</param>
		public SR23_DI(Priroza fm) 
			: base(fm)
		{
			InitializeComponent();
		}
		/// <summary>
		/// 機器データ読み込み.
		/// </summary>
		public override void Reading()
		{
			// Scratch buffer: index 0 is reused for each single-word read, and the whole buffer
			// receives the DI block.
			short[] arrlist = new short[10];

			// Option Flag
			if(Read_data(0x5F, ref arrlist[0]) != 0)
			{
				return;
			}
			m_op_flg = (ushort)arrlist[0];

			// I/O Mode
			if(Read_data(0x60, ref io_mode) != 0)
			{
				return;
			}

			// DI CMode
			byte dilen = 3;
			// With OP_DIO set, the block length grows from 3 to 9 so that DI5 to DI10 are fetched
			// as well.
			if((m_op_flg& OP_DIO) == OP_DIO)
			{
				dilen += 6;
			}
			if(Read_data(di_adr[0], ref arrlist[0], dilen) != 0)
			{
				return;
			}
			// The bound is inclusive, so with dilen 3 it unpacks indexes 0 to 3 (DI1 to DI4), and
			// with 9 it unpacks indexes 0 to 9.
			for(int i = 0; i <= dilen; i++)
			{
				// Example: the word 0x0205 gives channel 2 and mode 5.
				di_ch[i] = (short)(arrlist[i] >> 8);
				di_mode[i] = (short)(arrlist[i] & 0xFF);
			}

			// Multwait
			if(Read_data(0x104, ref arrlist[0]) != 0)
			{
				return;
			}
			// Only bit 0 matters; any word with it set locks the dialog for the life of this form.
			if((arrlist[0] & 0x0001) != 0)
			{
				exe_flg = true;
			}
		}
		/// <summary>
		/// 機器データ書き込み.
		/// </summary>
		public override void Writing()
		{
			short swrk5 = 0;
			// When exe_flg is set, the method returns without touching any register.
			if(!exe_flg)
			{
				for(int i  = 0; i < 10; i++)
				{
					// Without OP_DIO, only DI1 to DI4 (indexes 0 to 3) are written, matching what
					// Reading fetched.
					if((i >= 4) && ((m_op_flg & OP_DIO) != OP_DIO))
					{
						break;
					}
					// When DI2 holds certain mode codes, the dependent inputs are skipped so their
					// registers keep their device values, as di2_chenge_mask locks them. Code 10
					// skips DI3, and code 11 skips DI3 and DI4.
					if(((i == 2) && (di_mode[1] == 10))
						||((i >= 2) && (i <= 3) && (di_mode[1] == 11)))
					{
						continue;
					}
					// When DI7's mode is 12, DI8 to DI10 are left unwritten.
					if((i > 6) && (di_mode[6] == 12))
					{
						break;
					}

					// This is the reverse of Reading's unpacking: channel 1 with mode 5 gives
					// 0x0105.
					swrk5 = (short)((di_ch[i] << 8) | di_mode[i]);
					// The first failed write ends the loop, so later inputs keep their device
					// values.
					if(Write_data(di_adr[i], swrk5) != 0)
					{
						return;
					}
				}
			}
		}
		/// <summary>
		/// SR23_DI_Loadイベントハンドラです。
		/// SR23_DI画面を開きます。
		/// </summary>
		private void SR23_DI_Load(object sender, System.EventArgs e)
		{
			// データ読み込み
			ComExec(0);

			make_SR23di_cmb(ref cmb_di1, 0);
			make_SR23di_cmb(ref cmb_di2, 1);
			make_SR23di_cmb(ref cmb_di3, 2);
			make_SR23di_cmb(ref cmb_di4, 3);
			make_SR23di_cmb(ref cmb_di5, 4);
			make_SR23di_cmb(ref cmb_di6, 5);
			make_SR23di_cmb(ref cmb_di7, 6);
			make_SR23di_cmb(ref cmb_di8, 7);
			make_SR23di_cmb(ref cmb_di9, 8);
			make_SR23di_cmb(ref cmb_di10, 9);

			// Setting SelectedIndex raises each channel handler. The handler stores the same index
			// back in di_ch and enables the matching mode combo only where channel_check passes.
			cmb_ch1.SelectedIndex = di_ch[0];
			cmb_ch2.SelectedIndex = di_ch[1];
			cmb_ch3.SelectedIndex = di_ch[2];
			cmb_ch4.SelectedIndex = di_ch[3];
			cmb_di1.SelectedValue = di_mode[0];
			cmb_di2.SelectedValue = di_mode[1];
			cmb_di3.SelectedValue = di_mode[2];
			cmb_di4.SelectedValue = di_mode[3];

			cmb_ch5.SelectedIndex = di_ch[4];
			cmb_ch6.SelectedIndex = di_ch[5];
			cmb_ch7.SelectedIndex = di_ch[6];
			cmb_ch8.SelectedIndex = di_ch[7];
			cmb_ch9.SelectedIndex = di_ch[8];
			cmb_ch10.SelectedIndex = di_ch[9];

			cmb_di5.SelectedValue = di_mode[4];
			cmb_di6.SelectedValue = di_mode[5];
			cmb_di7.SelectedValue = di_mode[6];
			cmb_di8.SelectedValue = di_mode[7];
			cmb_di9.SelectedValue = di_mode[8];
			cmb_di10.SelectedValue = di_mode[9];

			// SelectionChangeCommitted is raised only by user choices, not by the programmatic
			// SelectedValue sets above. The DI2 and DI7 locks are therefore applied here from the
			// modes that were read.
			di2_chenge_mask(di_mode[1]);
			di7_chenge_mask(di_mode[6]);
			// Without OP_DIO, DI5 to DI10 are shown but disabled, matching the four-input limit in
			// Reading and Writing.
			if((OP_DIO & m_op_flg) != OP_DIO)
			{
				grp_di5.Enabled = false;
				grp_di6.Enabled = false;
				grp_di7.Enabled = false;
				grp_di8.Enabled = false;
				grp_di9.Enabled = false;
				grp_di10.Enabled = false;
			}
			// The channel selectors are only hidden. Their indexes are still copied into di_ch on
			// OK and packed into the high byte.
			if(io_mode < parent_form.IOMD_2IN1OUTD)
			{
				lbl_ch1.Hide();
				cmb_ch1.Hide();
				lbl_ch2.Hide();
				cmb_ch2.Hide();
				lbl_ch3.Hide();
				cmb_ch3.Hide();
				lbl_ch4.Hide();
				cmb_ch4.Hide();
				lbl_ch5.Hide();
				cmb_ch5.Hide();
				lbl_ch6.Hide();
				cmb_ch6.Hide();
				lbl_ch7.Hide();
				cmb_ch7.Hide();
				lbl_ch8.Hide();
				cmb_ch8.Hide();
				lbl_ch9.Hide();
				cmb_ch9.Hide();
				lbl_ch10.Hide();
				cmb_ch10.Hide();
			}
			// The lock bit overrides every enable state set above, including those set by the mask
			// methods.
			if(exe_flg)
			{
				grp_di1.Enabled = false;
				grp_di2.Enabled = false;
				grp_di3.Enabled = false;
				grp_di4.Enabled = false;
				grp_di5.Enabled = false;
				grp_di6.Enabled = false;
				grp_di7.Enabled = false;
				grp_di8.Enabled = false;
				grp_di9.Enabled = false;
				grp_di10.Enabled = false;
			}
		}

		/// <summary>
		/// btn_ok_Click
		/// <br>Note		: Okボタンがクリックされた際の処理.</br>
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントデータ</param>
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			// Copies every combo back before ComExec(1) writes. The (short) casts on SelectedValue
			// unbox, so each mode combo must hold boxed short values. A channel combo with no
			// selection stores -1.
			di_ch[0] = (short)cmb_ch1.SelectedIndex;
			di_ch[1] = (short)cmb_ch2.SelectedIndex;
			di_ch[2] = (short)cmb_ch3.SelectedIndex;
			di_ch[3] = (short)cmb_ch4.SelectedIndex;
			di_mode[0] = (short)cmb_di1.SelectedValue;
			di_mode[1] = (short)cmb_di2.SelectedValue;
			di_mode[2] = (short)cmb_di3.SelectedValue;
			di_mode[3] = (short)cmb_di4.SelectedValue;
			di_ch[4] = (short)cmb_ch5.SelectedIndex;
			di_ch[5] = (short)cmb_ch6.SelectedIndex;
			di_ch[6] = (short)cmb_ch7.SelectedIndex;
			di_ch[7] = (short)cmb_ch8.SelectedIndex;
			di_ch[8] = (short)cmb_ch9.SelectedIndex;
			di_ch[9] = (short)cmb_ch10.SelectedIndex;
			di_mode[4] = (short)cmb_di5.SelectedValue;
			di_mode[5] = (short)cmb_di6.SelectedValue;
			di_mode[6] = (short)cmb_di7.SelectedValue;
			di_mode[7] = (short)cmb_di8.SelectedValue;
			di_mode[8] = (short)cmb_di9.SelectedValue;
			di_mode[9] = (short)cmb_di10.SelectedValue;
			// データ書込み
			ComExec(1);
		}
		/// <summary>
		/// Channel Check
		/// </summary>
		/// <param name="ch">Channel</param>
		/// <returns>Check result</returns>
		private bool channel_check(short ch)
		{
			// Passes channel index 2, or the index equal to the selected machine type's m_sub
			// minus one. Example: with m_sub 2, indexes 1 and 2 pass and index 0 fails.
			if(ch == 2)
			{
				return true;
			}
			if(ch == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Each channel handler stores the new index in di_ch before gating its mode combo. Later
		/// channel_check calls in the mask methods therefore see the current channel.
		/// </summary>
		private void cmb_ch1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[0] = (short)cmb_ch1.SelectedIndex;
			cmb_di1.Enabled = channel_check(di_ch[0]);
		}

		private void cmb_ch2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[1] = (short)cmb_ch2.SelectedIndex;
			cmb_di2.Enabled = channel_check(di_ch[1]);
		}

		private void cmb_ch3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[2] = (short)cmb_ch3.SelectedIndex;
			cmb_di3.Enabled = channel_check(di_ch[2]);
		}

		private void cmb_ch4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[3] = (short)cmb_ch4.SelectedIndex;
			cmb_di4.Enabled = channel_check(di_ch[3]);
		}

		private void cmb_ch5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[4] = (short)cmb_ch5.SelectedIndex;
			cmb_di5.Enabled = channel_check(di_ch[4]);
		}

		private void cmb_ch6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[5] = (short)cmb_ch6.SelectedIndex;
			cmb_di6.Enabled = channel_check(di_ch[5]);
		}

		private void cmb_ch7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[6] = (short)cmb_ch7.SelectedIndex;
			cmb_di7.Enabled = channel_check(di_ch[6]);
		}

		private void cmb_ch8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[7] = (short)cmb_ch8.SelectedIndex;
			cmb_di8.Enabled = channel_check(di_ch[7]);
		}

		private void cmb_ch9_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[8] = (short)cmb_ch9.SelectedIndex;
			cmb_di9.Enabled = channel_check(di_ch[8]);
		}

		private void cmb_ch10_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			di_ch[9] = (short)cmb_ch10.SelectedIndex;
			cmb_di10.Enabled = channel_check(di_ch[9]);
		}

		/// <summary>
		/// vol is the new DI7 mode and ch_flg holds the previous one, so leaving DIMD_CHG_ALL_SV
		/// can be detected. On load the two are equal, because di_mode[6] already holds vol.
		/// </summary>
		private void di7_chenge_mask(short vol)
		{
			short ch_flg = di_mode[6];

			di_mode[6] = vol;
			if(di_mode[6] == (short)DI_MODE.DIMD_CHG_ALL_SV)
			{
				// DI8 to DI10 follow DI7's channel and are forced to DIMD_NOP. Assigning
				// SelectedIndex raises their channel handlers, which may re-enable the mode
				// combos, so the Enabled = false lines must come after these assignments.
				cmb_ch8.SelectedIndex = cmb_ch7.SelectedIndex;
				cmb_ch9.SelectedIndex = cmb_ch7.SelectedIndex;
				cmb_ch10.SelectedIndex = cmb_ch7.SelectedIndex;
				cmb_di8.SelectedValue = DI_MODE.DIMD_NOP;
				cmb_di9.SelectedValue = DI_MODE.DIMD_NOP;
				cmb_di10.SelectedValue = DI_MODE.DIMD_NOP;

				cmb_ch8.Enabled = false;
				cmb_ch9.Enabled = false;
				cmb_ch10.Enabled = false;
				cmb_di8.Enabled = false;
				cmb_di9.Enabled = false;
				cmb_di10.Enabled = false;
			}
			else
			{
				// DI8 to DI10 are reset to DIMD_NOP only when leaving DIMD_CHG_ALL_SV; a switch
				// between other modes keeps their values.
				if(ch_flg == (short)DI_MODE.DIMD_CHG_ALL_SV)
				{
					cmb_di8.SelectedValue = DI_MODE.DIMD_NOP;
					cmb_di9.SelectedValue = DI_MODE.DIMD_NOP;
					cmb_di10.SelectedValue = DI_MODE.DIMD_NOP;
				}
				// The blanket enables are then narrowed by channel_check, so a mode combo stays
				// off when its channel fails.
				cmb_ch8.Enabled = true;
				cmb_ch9.Enabled = true;
				cmb_ch10.Enabled = true;
				cmb_di8.Enabled = true;
				cmb_di9.Enabled = true;
				cmb_di10.Enabled = true;
				cmb_di8.Enabled = channel_check(di_ch[7]);
				cmb_di9.Enabled = channel_check(di_ch[8]);
				cmb_di10.Enabled = channel_check(di_ch[9]);
			}
		}

		/// <summary>
		/// Stores the committed DI7 mode in di_mode[6] through the mask method and applies the DI8
		/// to DI10 locks.
		/// </summary>
		private void cmb_di7_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			short superbw = 0;
			superbw = (short)cmb_di7.SelectedValue;
			di7_chenge_mask(superbw);
		}

		/// <summary>
		/// Sets the DI3 and DI4 locks from the new DI2 mode. The range test relies on DIMD_PTN_MAN
		/// to DIMD_SUP_ADV being numerically ordered. Inside that range, a value other than the
		/// three tested returns and leaves the current enables unchanged. Any value outside the
		/// range frees both inputs.
		/// </summary>
		private void di2_chenge_mask(short vol)
		{
			// 変更後
			di_mode[1] = vol;
			if((di_mode[1] >= (short)DI_MODE.DIMD_PTN_MAN)
				&& (di_mode[1] <= (short)DI_MODE.DIMD_SUP_ADV))
			{
				if(di_mode[1] == (short)DI_MODE.DIMD_SUP_ADV)
				{
					// DIMD_SUP_ADV makes DI3 and DI4 copy DI2's channel and forces their modes to
					// DIMD_NOP. Disabling comes after the SelectedIndex assignments, because those
					// raise the channel handlers that re-enable the mode combos.
					cmb_ch3.SelectedIndex = cmb_ch2.SelectedIndex;
					cmb_di3.SelectedValue = DI_MODE.DIMD_NOP;
					cmb_ch3.Enabled = false;
					cmb_di3.Enabled = false;
					cmb_ch4.SelectedIndex = cmb_ch2.SelectedIndex;
					cmb_di4.SelectedValue = DI_MODE.DIMD_NOP;
					cmb_ch4.Enabled = false;
					cmb_di4.Enabled = false;
					return;
				}
				if(di_mode[1] == (short)DI_MODE.DIMD_PATRN)
				{
					// DIMD_PATRN locks only DI3 to DI2's channel. DI4 is freed, with its mode
					// combo still gated by its own channel.
					cmb_ch3.SelectedIndex = cmb_ch2.SelectedIndex;
					cmb_di3.SelectedValue = DI_MODE.DIMD_NOP;
					cmb_ch3.Enabled = false;
					cmb_di3.Enabled = false;
					cmb_ch4.Enabled = true;
					cmb_di4.Enabled = true;
					cmb_di4.Enabled = channel_check(di_ch[3]);
					return;
				}
				if(di_mode[1] == (short)DI_MODE.DIMD_PTN_MAN)
				{
					cmb_ch3.Enabled = true;
					cmb_di3.Enabled = true;
					cmb_ch4.Enabled = true;
					cmb_di4.Enabled = true;
					cmb_di3.Enabled = channel_check(di_ch[2]);
					cmb_di4.Enabled = channel_check(di_ch[3]);
				}
				return;
			}

			cmb_ch4.Enabled = true;
			cmb_di4.Enabled = true;
			cmb_ch3.Enabled = true;
			cmb_di3.Enabled = true;
			cmb_di3.Enabled = channel_check(di_ch[2]);
			cmb_di4.Enabled = channel_check(di_ch[3]);
		}

		/// <summary>
		/// The cast requires a boxed short as the selected value. The mask method then records it
		/// in di_mode[1] and relocks DI3 and DI4.
		/// </summary>
		private void cmb_di2_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			short superbw = 0;
			superbw = (short)cmb_di2.SelectedValue;
			di2_chenge_mask(superbw);
		}
	}
}
