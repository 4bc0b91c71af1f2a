/*
 * Two settings dialogs built on BaseSetForm. Each one reads device words by numeric address with
 * Read_data into fields, shows those fields in its controls on Load, copies edited control values
 * back into the fields on OK, and sends them with Write_data in Writing. Load calls ComExec(0,
 * true) before it fills the controls, and OK calls ComExec(1, true) after it updates the fields.
 * Bits of m_op_flg for the selected machine type decide which addresses are read, which are
 * written and which controls are active; bit 0 enables the second output everywhere. A flag taken
 * from the word at address 260 greys out the editable controls and stops Writing from sending
 * anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

namespace priroza
{
	/// <summary>
	/// アラーム動作方向(KEE,KUL専用)
	/// </summary>
	public class MRM57_ACT : BaseSetForm
	{
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmb_soft1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmb_act1;
		private System.Windows.Forms.TextBox txt_oc1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox grp_out1;
		private System.Windows.Forms.GroupBox grp_out2;
		private System.Windows.Forms.ComboBox cmb_act2;
		private System.Windows.Forms.ComboBox cmb_soft2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_oc2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

		/// <summary>
		/// out_act1/out_act2 hold combo indexes (0 is "rA", 1 is "dA"). out_c1/out_c2 are kept
		/// within 1 to 120 by the Leave handlers. A zero out_soft1/out_soft2 is shown as the first
		/// (OFF) entry.
		/// </summary>
		short out_act1, out_act2, out_c1, out_c2, out_soft1, out_soft2;	//制御対象機器ならび変更可/不可(0:変更可、1:変更不可)
		/// <summary>
		/// di_act1/di_act2 are set when an input-assignment word reads 6 or 7. They lock the
		/// matching action combo and skip its write. exe_flg comes from bit 0 of the word at 260.
		/// </summary>
		bool di_act1, di_act2, exe_flg;	//制御対象機器動作履歴ならび変更可/不可(0:変更可、1:変更不可

		public MRM57_ACT()
		{
			InitializeComponent();
		}

		public MRM57_ACT(Priroza fm): base(fm)
		{
			InitializeComponent();
		}
		/// <summary>
		/// 設定操作データの読み込み
		/// </summary>
		public override void Reading()
		{
			short[] wData = new short[10];
			// Passing 1 fills wData[0] and wData[1]. The second word becomes out_c1, which Writing
			// sends to 1537. Any nonzero return ends Reading early and leaves the later fields
			// unchanged.
			if(Read_data(1536, ref wData[0], 1, true, false, false, 1) != 0)	return;	//アラーム動作
			out_act1 = wData[0];	//アラーム動作匨E格壥E
			out_c1 = wData[1];		//アラーム動作匨E格壥E
			if(Read_data(1546, ref out_soft1, 0, true, false, false, 1) != 0)	return;			//アラーム動作ソフトスタート時E

			//KEE,KULは出力EのみN
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				// The second-output words are read only for types with bit 0 set. Otherwise they
				// stay zero and Load disables grp_out2.
				if(Read_data(1540, ref out_c2, 0, true, false, false, 1) != 0)	return;	//アラーム2動佁E
				if(Read_data(1543, ref out_act2, 0, true, false, false, 1) != 0)	return;	//アラーム2動作匨E格壥E
				if(Read_data(1547, ref out_soft2, 0, true, false, false, 1) != 0)	return;	//アラーム2動作ソフトスタート時E
			}

			//入力属性ならび制御対象機器履歴 
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00080000) == 0x00080000)
			{
				// A failed read here is ignored rather than ending Reading, so the locks simply
				// stay false. Three words starting at 1408 are scanned. For example, {0, 7, 0}
				// sets only di_act2.
				if(Read_data(1408, ref wData[0], 2, false, false, false, 1) == 0)
				{
					for(int i = 0; i < 3; ++i)
					{
						if(wData[i] == 6){
							di_act1 = true;
						}else if(wData[i] == 7){
							di_act2 = true;
						}
					}
				}

				//KEE,KULは出力EのみN
				if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
				{
					// The second block of three words from 1411 is scanned only when bit 19 and
					// bit 0 are both set. It applies the same 6/7 rule, so either block can set a
					// lock.
					if(Read_data(1411, ref wData[0], 2, false, false, false, 1) == 0)
					{
						for(int i = 0; i < 3; ++i)
						{
							if(wData[i] == 6){
								di_act1 = true;
							}else if(wData[i] == 7){
								di_act2 = true;
							}
						}
					}
				}
			}

			//コンペア動佁E状慁ERUN/RESET) 
			if(Read_data(260, ref wData[0], 0, true, false, false, 1) != 0)	return;
			// Only bit 0 counts here. SRS10A_OutPut tests a wider mask on the same word.
			if((wData[0] & 0x0001) != 0)	exe_flg = true;	//コンペア

		}

		/// <summary>
		/// 設定操作データの書き込み
		/// </summary>
		public override void Writing()
		{
			// While exe_flg is set, nothing is written, which matches the greyed-out groups in
			// Load.
			if (!exe_flg)	//コンペア動佁E状慁EがRESETならば設定変更N
			{
				//アラーム動作
				//制御対象機器動作履歴が動作してないことNOKUL
				if(!di_act1)
				{
					// The action word is skipped when an input assignment has locked it, so the
					// device value read in Reading is left as it was.
					if(Write_data(1536, out_act1, true, false) != 0)	return;
				}
				// Writes run in a fixed order, 1536, 1537, 1546 and then 1543, 1540, 1547. The
				// first nonzero return abandons every write after it.
				if(Write_data(1537, out_c1, true, false) != 0)	return;
				if(Write_data(1546, out_soft1, true, false) != 0)	return;

				//KEE,KULは出力EのみN
				if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
				{
					//制御対象機器動作履歴が動作してないことNOKUL
					if(!di_act2)
					{
						if(Write_data(1543, out_act2, true, false) != 0)	return;
					}
					if(Write_data(1540, out_c2, true, false) != 0)	return;
					Write_data(1547, out_soft2, true, false);
				}
			}
		}
		/*****************************************************************/

		private void SRS10A_ACT_Load(object sender, System.EventArgs e)
		{
			// The fields shown below are the ones Reading fills, so the controls show device
			// values only after this call.
			ComExec(0, true);
			//設定値_示E
			cmb_act1.Items.Clear();
			cmb_act1.Items.Add("rA");
			cmb_act1.Items.Add("dA");
			// out_act1 must be 0 or 1, because SelectedIndex on a two-item list throws for any
			// other index.
			cmb_act1.SelectedIndex = out_act1;
			txt_oc1.Text = parent_form.text_change(out_c1, 0);
			// A zero soft value selects the resource-defined first item. Any other value is shown
			// as formatted text with SelectedIndex left unset.
			if(out_soft1 == 0){
				cmb_soft1.SelectedIndex = 0;
			}else{
				cmb_soft1.Text = parent_form.text_change(out_soft1, 0);
			}

			//KEE,KULは出力EのみN
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				cmb_act2.Items.Clear();
				cmb_act2.Items.Add("rA");
				cmb_act2.Items.Add("dA");
				cmb_act2.SelectedIndex = out_act2;
				txt_oc2.Text = parent_form.text_change(out_c2, 0);
				if(out_soft2 == 0){
					cmb_soft2.SelectedIndex = 0;
				}else{
					cmb_soft2.Text = parent_form.text_change(out_soft2, 0);
				}
			}else{
				// Single-output types disable the whole second group, and btn_ok_Click skips
				// reading it.
				grp_out2.Enabled = false;
			}

			//YZ詳細設定値K?KUL)KEEの場合、アラーム動作KA?Eは_示E
			if(di_act1){
				// The action combo is greyed when an input assignment locked it, matching the
				// skipped write in Writing.
				cmb_act1.Enabled = false;
			}

			//YZ詳細設定値K?KUL)KEEはDI入力なし)
			if(di_act2){
				cmb_act2.Enabled = false;
			}

			//コンペア動佁K?輓E状態B_RESET時の灰色）KEE,KUL)
			if(exe_flg){
				// Both groups are disabled during a run, even if grp_out2 was enabled above.
				grp_out1.Enabled = false;
				grp_out2.Enabled = false;
			}
		}

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			//画面S\ITCpNX観価
			out_act1 = (short)cmb_act1.SelectedIndex;
			// The text is parsed with 0 decimals, the same setting text_change uses to show it.
			out_c1 = (short)parent_form.vol_change(txt_oc1.Text, 0);
			// Index 0 is the OFF entry. A typed number leaves SelectedIndex at -1 after
			// cmb_soft1_Leave, so its text is parsed here.
			if(cmb_soft1.SelectedIndex != 0){
				out_soft1 = (short)parent_form.vol_change(cmb_soft1.Text, 0);
			}else{
				out_soft1 = 0;
			}

			//KEE,KULは出力EのみN
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				// These fields are updated only for dual-output types, so single-output types keep
				// their read values.
				out_act2 = (short)cmb_act2.SelectedIndex;
				out_c2 = (short)parent_form.vol_change(txt_oc2.Text, 0);

				if(cmb_soft2.SelectedIndex != 0){
					out_soft2 = (short)parent_form.vol_change(cmb_soft2.Text, 0);
				}else{
					out_soft2 = 0;
				}
			}

			//送信噂E
			ComExec(1, true);
		}

		private void txt_oc1_Leave(object sender, System.EventArgs e)
		{
			int val = 0;
            // The value is parsed, passed to vol_check by ref with the bounds 1 and 120, and then
            // reformatted. This keeps the box holding the same value that btn_ok_Click will parse.
            val = parent_form.vol_change(txt_oc1.Text, 0);
            parent_form.vol_check(ref val, 1, 120);
            txt_oc1.Text = parent_form.text_change((short)val, 0);
            // This clears the range hint set by txt_oc1_Enter.
            parent_form.Para_Rang_Label("");
		}

		private void txt_oc1_Enter(object sender, System.EventArgs e)
		{
			parent_form.Para_Rang_Label("o_C1 (1 - 120 S)");
		}

		private void txt_oc2_Leave(object sender, System.EventArgs e)
		{
            int val = 0;
            val = parent_form.vol_change(txt_oc2.Text, 0);
            parent_form.vol_check(ref val, 1, 120);
            txt_oc2.Text = parent_form.text_change((short)val, 0);
            parent_form.Para_Rang_Label("");
		}

		private void txt_oc2_Enter(object sender, System.EventArgs e)
		{
			parent_form.Para_Rang_Label("o_C2 (1 - 120 S)");
		}

		private void cmb_soft1_Leave(object sender, System.EventArgs e)
		{
			int val = 0;
            val = parent_form.vol_change(cmb_soft1.Text, 0);
            // A parsed zero goes back to the OFF entry. For example, "0" gives index 0 with the
            // text "OFF", while "30" gives index -1 with range-checked text.
            if (val == 0)
            {
                cmb_soft1.SelectedIndex = 0;
                cmb_soft1.Text = "OFF";
            }
            else
            {
                // Deselecting the OFF entry makes btn_ok_Click parse the text rather than store
                // zero.
                cmb_soft1.SelectedIndex = -1;
                parent_form.vol_check(ref val, 1, 120);
                cmb_soft1.Text = parent_form.text_change((short)val, 0);
            }
			parent_form.Para_Rang_Label("");
		}

		private void cmb_soft1_Enter(object sender, System.EventArgs e)
		{
			parent_form.Para_Rang_Label("SoF1 (OFF, 1 - 120 S)");
		}

		private void cmb_soft2_Leave(object sender, System.EventArgs e)
		{
			int val = 0;
            // This works the same way as cmb_soft1_Leave, but for the second output's combo.
            val = parent_form.vol_change(cmb_soft2.Text, 0);
            if (val == 0)
            {
                cmb_soft2.SelectedIndex = 0;
                cmb_soft2.Text = "OFF";
            }
            else
            {
                cmb_soft2.SelectedIndex = -1;
                parent_form.vol_check(ref val, 1, 120);
                cmb_soft2.Text = parent_form.text_change((short)val, 0);
            }
            parent_form.Para_Rang_Label("");
		}

		private void cmb_soft2_Enter(object sender, System.EventArgs e)
		{
			parent_form.Para_Rang_Label("SoF2 (OFF, 1 - 120 S)");
		}

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// アラーム動作方向(KEE,KUL専用)
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_ACT));
            this.cmb_soft1 = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_act1 = new System.Windows.Forms.ComboBox();
            this.txt_oc1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.grp_out1 = new System.Windows.Forms.GroupBox();
            this.grp_out2 = new System.Windows.Forms.GroupBox();
            this.cmb_act2 = new System.Windows.Forms.ComboBox();
            this.cmb_soft2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_oc2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grp_out1.SuspendLayout();
            this.grp_out2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_soft1
            // 
            this.cmb_soft1.FormattingEnabled = true;
            this.cmb_soft1.Items.AddRange(new object[] {
            resources.GetString("cmb_soft1.Items")});
            resources.ApplyResources(this.cmb_soft1, "cmb_soft1");
            this.cmb_soft1.Name = "cmb_soft1";
            this.cmb_soft1.Enter += new System.EventHandler(this.cmb_soft1_Enter);
            this.cmb_soft1.Leave += new System.EventHandler(this.cmb_soft1_Leave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmb_act1
            // 
            this.cmb_act1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_act1, "cmb_act1");
            this.cmb_act1.Name = "cmb_act1";
            // 
            // txt_oc1
            // 
            resources.ApplyResources(this.txt_oc1, "txt_oc1");
            this.txt_oc1.Name = "txt_oc1";
            this.txt_oc1.Enter += new System.EventHandler(this.txt_oc1_Enter);
            this.txt_oc1.Leave += new System.EventHandler(this.txt_oc1_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // grp_out1
            // 
            this.grp_out1.Controls.Add(this.cmb_act1);
            this.grp_out1.Controls.Add(this.cmb_soft1);
            this.grp_out1.Controls.Add(this.label11);
            this.grp_out1.Controls.Add(this.txt_oc1);
            this.grp_out1.Controls.Add(this.label9);
            this.grp_out1.Controls.Add(this.label2);
            resources.ApplyResources(this.grp_out1, "grp_out1");
            this.grp_out1.Name = "grp_out1";
            this.grp_out1.TabStop = false;
            // 
            // grp_out2
            // 
            this.grp_out2.Controls.Add(this.cmb_act2);
            this.grp_out2.Controls.Add(this.cmb_soft2);
            this.grp_out2.Controls.Add(this.label1);
            this.grp_out2.Controls.Add(this.txt_oc2);
            this.grp_out2.Controls.Add(this.label4);
            this.grp_out2.Controls.Add(this.label5);
            resources.ApplyResources(this.grp_out2, "grp_out2");
            this.grp_out2.Name = "grp_out2";
            this.grp_out2.TabStop = false;
            // 
            // cmb_act2
            // 
            this.cmb_act2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_act2, "cmb_act2");
            this.cmb_act2.Name = "cmb_act2";
            // 
            // cmb_soft2
            // 
            this.cmb_soft2.FormattingEnabled = true;
            this.cmb_soft2.Items.AddRange(new object[] {
            resources.GetString("cmb_soft2.Items")});
            resources.ApplyResources(this.cmb_soft2, "cmb_soft2");
            this.cmb_soft2.Name = "cmb_soft2";
            this.cmb_soft2.Enter += new System.EventHandler(this.cmb_soft2_Enter);
            this.cmb_soft2.Leave += new System.EventHandler(this.cmb_soft2_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_oc2
            // 
            resources.ApplyResources(this.txt_oc2, "txt_oc2");
            this.txt_oc2.Name = "txt_oc2";
            this.txt_oc2.Enter += new System.EventHandler(this.txt_oc2_Enter);
            this.txt_oc2.Leave += new System.EventHandler(this.txt_oc2_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // MRM57_ACT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_out2);
            this.Controls.Add(this.grp_out1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_ACT";
            this.Load += new System.EventHandler(this.SRS10A_ACT_Load);
            this.grp_out1.ResumeLayout(false);
            this.grp_out1.PerformLayout();
            this.grp_out2.ResumeLayout(false);
            this.grp_out2.PerformLayout();
            this.ResumeLayout(false);

		}
	}

	/// <summary>
	/// KYR(SRS10A)出力D定
	/// </summary>
	public class SRS10A_OutPut : BaseSetForm
	{
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdo_man;
		private System.Windows.Forms.RadioButton rdo_auto;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label lbl_out2;
		private System.Windows.Forms.NumericUpDown num_out1;
		private System.Windows.Forms.NumericUpDown num_out2;

		/// <summary>
		/// out_mode is 1 (manual) when bit 1 of the word at 260 is set, and 0 otherwise. Writing
		/// sends it to 389.
		/// </summary>
		short out_mode;	//操作_(AUTO:0、MAN:1)
		/// <summary>
		/// Values are in tenths of a percent, so 523 is shown as 52.3.
		/// </summary>
		short[] out_vol = new short[2];	//出力1/出力2[%]
		/// <summary>
		/// out_type is a copy of m_op_flg. Bits 29 to 30 pick the rule that num_out1_Leave applies,
		/// and bits 26 to 28 pick the rule for num_out2_Leave.
		/// </summary>
		uint out_type;	//タイプ(各Index)
		/// <summary>
		/// pid_no is zero-based after Reading subtracts one, and it indexes rows 0 to 2 of the
		/// limit and type arrays.
		/// </summary>
		short pid_no;	//動I中PIDNo
		/// <summary>
		/// Row i holds the two words read from 0x0405+8i onward. num_out1_Leave accepts only these
		/// two values when the rule calls for limits.
		/// </summary>
		short[,] out_lim1 = new short[3, 2];
		short[,] out_lim2 = new short[3, 2];
		/// <summary>
		/// A zero entry for the active PID turns on the restricted-value check in the Leave
		/// handlers. Any other value allows the plain 0 to 1000 range.
		/// </summary>
		short[] out_p1 = new short[3];
		short[] out_p2 = new short[3];
		bool di_man, exe_flg;	//DI構成(NONE甘囲O, MAN甘囲O)
		
		public SRS10A_OutPut()
		{
			InitializeComponent();
		}

		public SRS10A_OutPut(Priroza fm): base(fm)
		{
			InitializeComponent();
		}
		/// <summary>
		/// 設定操作データの読み込み
		/// </summary>
		public override void Reading()
		{
			short wData = 0;
			out_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;	//出力タイプ(各Index)

			// Both output words from 258 are read only in manual mode. In auto mode out_vol keeps
			// its earlier contents.
			if(Read_data(260, ref wData, 0, true, false, false, 1) != 0)	return;
			if((wData & 0x0002) == 0x0002)	//コンペア動佁E= XN」の場合はMAN
			{
				out_mode = 1;
				if(Read_data(258, ref out_vol[0], 1, true, false, false, 1) != 0)	return;	//出力1操佁E
			}
			else
			{
				out_mode = 0;	//コンペア動佁E= 」の場合は出力操作はAUTO
			}
			//DI構成NOをREADし、制御モ`ドがMANの場合はDIを@得する
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00020000) == 0x00020000)
			{
				short[] data2 = new short[3];
				// Unlike MRM57_ACT, a failed read here ends Reading. A value of 3 in any of the
				// three words sets di_man.
				if(Read_data(1408, ref data2[0], 2, true, false, false, 1) != 0)	return;
				for(int i = 0; i < 3; ++i)
				{
					if(data2[i] == 3)//制御モ`ド
					{
						di_man = true;
					}
				}
			}

			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01000000) == 0x01000000)
			{
				short di_ch = 0;
				// Types with bit 24 set check one more word, and the same value 3 also locks the
				// mode.
				if(Read_data(1411, ref di_ch, 0, true, false, false, 1) != 0)	return;
				if(di_ch == 3)//制御モ`ド
				{
					di_man = true;
				}
			}
			if(Read_data(260, ref wData, 0, true, false, false, 1) != 0)	return;
			// Bits 0 and 2 both count. For example, 0x0004 sets exe_flg while leaving the mode as
			// auto.
			if((wData & 0x0005) != 0)	exe_flg = true;	//コンペア動作がRUNならば表示を灰色に

			for(int i = 0; i < 3; ++i)
			{
				// For i = 0 to 2 the limits come from 0x0405, 0x040D and 0x0415, and the types
				// come from 0x0400, 0x0408 and 0x0410.
				if(Read_data((short)(0x0405+(i*0x0008)), ref out_lim1[i,0], 1, true, false, false, 1) != 0)	return;	//PID1出力上下限
				if(Read_data((short)(0x0400+(i*0x0008)), ref out_p1[i], 0, true, false, false, 1) != 0)	return;			//出力上下限入力タイプ

				//ch1_ch2独立出力
				if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
				{
					if(Read_data((short)(0x0465+(i*0x0008)), ref out_lim2[i,0], 1, true, false, false, 1) != 0)	return;	//PID2出力上下限
					if(Read_data((short)(0x0460+(i*0x0008)), ref out_p2[i], 0, true, false, false, 1) != 0)	return;			//出力上下限入力タイプ
				}
			}
            // The Leave handlers index arrays with pid_no, so this read must yield 1 to 3. If
            // Reading returns before this line, pid_no stays 0.
            if (Read_data(263 , ref pid_no, 0, true, false, false, 1) != 0) return;		//動作中PID
			pid_no--;	//0oしe
		}

		/// <summary>
		/// 設定操作データの書き込み
		/// </summary>
		public override void Writing()
		{
			if(!exe_flg)	//コンペア動佁E状慁EがRESETならば設定変更N
			{
				//操作_轣WP」="XN」
				if(!di_man)
				{
                    // The mode is not written when an input assignment controls it.
                    if (Write_data(389, out_mode, true, false) != 0) return;
				}
                System.Threading.Thread.Sleep(100); // added to prevent error in combination with the output limit
                // Output values are sent only in manual mode, and output 2 only for dual-output
                // types.
                if (out_mode == 1)	//MAN操佁E= XN」-> 出力1T実行/詳細設定に出力2を有りAY出力2
				{
					if(Write_data(386, out_vol[0], true, false) != 0)	return;	//出力1操佁E
					if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)	//出力独立タイプAY
					{
						Write_data(387, out_vol[1], true, false);	//出力2操佁E
					}
				}
			}
		}


		private void SR90_OutPut_Load(object sender, System.EventArgs e)
		{
			ComExec(0, true);
			//OΕ\
			if(out_mode == 0)
			{
				rdo_auto.Checked = true;
				rdo_man.Checked = false;
			}
			else
			{
				rdo_auto.Checked = false;
				rdo_man.Checked = true;
			}
			// Tenths are scaled to percent. NumericUpDown throws if the result falls outside its
			// resource-set bounds.
			num_out1.Value = (decimal)(out_vol[0] * 0.1);
			num_out2.Value = (decimal)(out_vol[1] * 0.1);
			//出力2を有りAY出力2を表示
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				// The second output is editable only in manual mode, which mirrors the
				// CheckedChanged handlers.
				num_out2.Enabled = true;
				if(rdo_man.Checked)//出力操作方法AUTO/MAN
				{
					num_out2.Enabled = true;
				}
				else//AUTO
				{
					num_out2.Enabled = false;
				}
			}
			else
			{
				// Single-output types hide the second label and box instead of disabling them.
				lbl_out2.Hide();	//非表示
				num_out2.Hide();	//非表示
			}
			//入力属性。制御対象機器YMAN)
			if(di_man)
			{
				// Only the mode radios are locked here, and the output values stay editable.
				groupBox1.Enabled = false;
			}
			//コンペア
			if(exe_flg)
			{
				groupBox1.Enabled = false;
				num_out1.Enabled = false;
				num_out2.Enabled = false;
			}
		}

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			if(rdo_auto.Checked)	//O
			{
				out_mode = 0;
			}
			else //手
			{
				out_mode = 1;
			}
			// The percent value is scaled back to tenths, so 52.3 becomes 523.
			out_vol[0] = decimal.ToInt16(num_out1.Value * 10);
			out_vol[1] = decimal.ToInt16(num_out2.Value * 10);
			ComExec(1, true);
		}

		private void rdo_auto_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting Checked in Load also raises this handler and rdo_man_CheckedChanged, so
			// control states follow the loaded mode.
			num_out1.Enabled = false;
			num_out2.Enabled = false;
			//独立出力でないならば2力と力を表示しない
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				// Only the label follows bit 0, because both boxes are always disabled in auto
				// mode.
				lbl_out2.Enabled = true;	//表示
			}
			else
			{
				lbl_out2.Enabled = false;	//非表示
			}
		}

		private void rdo_man_CheckedChanged(object sender, System.EventArgs e)
		{
			num_out1.Enabled = true;
			//独立出力
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				lbl_out2.Enabled = true;	//表示
				num_out2.Enabled = true;
			}
			//出力1にカ`ソルを移
			num_out1.Focus();
		}

		private void num_out1_Leave(object sender, System.EventArgs e)
		{
            // val is in tenths, the same unit as out_lim1 and out_vol.
            int val = decimal.ToInt32(num_out1.Value * 10);
            if (out_p1[pid_no] == 0)
            {
                // Patterns 00 and 10 in bits 29 to 30 allow only 0 or 1000. For example, 55.0
                // becomes 550, which raises the error and resets to 0.
                if ((out_type & 0x60000000) == 0x00000000 ||	//10:100.0% 0/Lim 
                     (out_type & 0x60000000) == 0x40000000)			//11:0.0/100.0% 0/1000
                {
                    if (val != 0 &&
                        val != 1000)
                    {
                        System.Windows.Forms.MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        val = 0;
                    }
                }
                else if ((out_type & 0x60000000) == 0x20000000 ||	//01:100.0% Lim1/Lim2
                          (out_type & 0x60000000) == 0x60000000)	//11:制御出力0%/100.0% 0.0 - 100.0% 
                {
                    // Patterns 01 and 11 accept only the active PID's two limits. Any other value
                    // falls back to the first limit.
                    if (val != out_lim1[pid_no, 0] &&
                        val != out_lim1[pid_no, 1])
                    {
                        System.Windows.Forms.MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        val = out_lim1[pid_no, 0];
                    }
                }
            }
            else
            {
                // A nonzero input type is passed to vol_check with the bounds 0 and 1000.
                parent_form.vol_check(ref val, 0, 1000);
            }
            // The checked tenths are scaled back to percent for display.
            num_out1.Value = (decimal)(val * 0.1);
            parent_form.Para_Rang_Label("");
		}

		private void num_out1_Enter(object sender, System.EventArgs e)
		{
			parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
		}

		private void num_out2_Leave(object sender, System.EventArgs e)
		{
            int val = decimal.ToInt32(num_out2.Value * 10);
            // In bits 26 to 28, patterns 001 and 011 allow 0 or 1000, and patterns 010 and 100
            // allow only the two limits. Any other pattern skips the check.
            if (out_p2[pid_no] == 0)
            {
                if ((out_type & 0x1C000000) == 0x04000000 ||	//100:0.0%～00.0% 0/1000
                     (out_type & 0x1C000000) == 0x0C000000)			//101:00.0%～0.0% 0/1000
                {
                    if (val != 0 &&
                        val != 1000)
                    {
                        System.Windows.Forms.MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        val = 0;
                    }
                }
                else if ((out_type & 0x1C000000) == 0x08000000 ||	//001:100.0%ラン1/ラン2
                          (out_type & 0x1C000000) == 0x10000000)	   //011:制御出力0%～00.0% -100.0% - 0.0% 
                {
                    if (val != out_lim2[pid_no, 0] &&
                        val != out_lim2[pid_no, 1])
                    {
                        System.Windows.Forms.MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        val = out_lim2[pid_no, 0];
                    }
                }
            }
            else
            {
                parent_form.vol_check(ref val, 0, 1000);
            }
            num_out2.Value = (decimal)(val * 0.1);
            parent_form.Para_Rang_Label("");
		}
		private void num_out2_Enter(object sender, System.EventArgs e)
		{
			parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
		}

		#region Dispose
		/// <summary>
		/// Disposal releases components only when disposing, and then always defers to the base
		/// class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// KYR(SRS10A)出力D定
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_OutPut));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_out2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_man = new System.Windows.Forms.RadioButton();
            this.rdo_auto = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.num_out1 = new System.Windows.Forms.NumericUpDown();
            this.num_out2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).BeginInit();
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
            // lbl_out2
            // 
            resources.ApplyResources(this.lbl_out2, "lbl_out2");
            this.lbl_out2.Name = "lbl_out2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_man);
            this.groupBox1.Controls.Add(this.rdo_auto);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdo_man
            // 
            resources.ApplyResources(this.rdo_man, "rdo_man");
            this.rdo_man.Name = "rdo_man";
            this.rdo_man.TabStop = true;
            this.rdo_man.UseVisualStyleBackColor = true;
            this.rdo_man.CheckedChanged += new System.EventHandler(this.rdo_man_CheckedChanged);
            // 
            // rdo_auto
            // 
            resources.ApplyResources(this.rdo_auto, "rdo_auto");
            this.rdo_auto.Name = "rdo_auto";
            this.rdo_auto.TabStop = true;
            this.rdo_auto.UseVisualStyleBackColor = true;
            this.rdo_auto.CheckedChanged += new System.EventHandler(this.rdo_auto_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // num_out1
            // 
            this.num_out1.DecimalPlaces = 1;
            this.num_out1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_out1, "num_out1");
            this.num_out1.Name = "num_out1";
            this.num_out1.Enter += new System.EventHandler(this.num_out1_Enter);
            this.num_out1.Leave += new System.EventHandler(this.num_out1_Leave);
            // 
            // num_out2
            // 
            this.num_out2.DecimalPlaces = 1;
            this.num_out2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.num_out2, "num_out2");
            this.num_out2.Name = "num_out2";
            this.num_out2.Enter += new System.EventHandler(this.num_out2_Enter);
            this.num_out2.Leave += new System.EventHandler(this.num_out2_Leave);
            // 
            // SRS10A_OutPut
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.num_out2);
            this.Controls.Add(this.num_out1);
            this.Controls.Add(this.lbl_out2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_OutPut";
            this.Load += new System.EventHandler(this.SR90_OutPut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
