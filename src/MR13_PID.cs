/*
 * A dialog that edits one group of eight PID settings on a device. Reading loads the group's eight
 * words from address 1024 + 8 × p_index into the fields. It also sets a busy flag from bit 0 of
 * word 260. The Load handler turns those raw integers into decimal text for the controls. Each
 * Leave handler parses its control, clamps the value, writes it back as text and updates the
 * field, while the Enter handlers show the allowed range through the parent form. OK copies every
 * control into w_data in slot order, and Writing sends those values only while the busy flag is
 * clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    public class MR13_PID : BaseSetForm
    {
        private short pp ;               // P(Proportional Band) 比例带 P
        private short ii ;               // i(Integral Time) 积分时间 i
        private short dd ;               // d(DerivativeTime) 微分时间 d
        private short df, mr;         // dF、mr
        private short sf;                // SF
        private short ol, oh;         // o_L(Output Limit Low) 输出下限 o_L  o_H(OutputLimit High) 输出上限 o_H
        /// <summary>
        /// Selects which eight-word group is read and written; for example, p_index 2 gives base
        /// address 1024 + 16 = 1040.
        /// </summary>
        private short p_index;        // 增设作为PID组合调出设定的索引变量
        /// <summary>
        /// Set from bit 0 of word 260 in Reading; while true, Load disables the whole input group
        /// box and Writing sends nothing.
        /// </summary>
        private bool exe_flg;         // 命令执行中，禁止操作。

        public MR13_PID()
        {
            InitializeComponent();
        }

		#region 初始化部分
		//增设构造函数
        public MR13_PID(Priroza fm, short inx) : base(fm)
        {
            // Stored before InitializeComponent so the group index is fixed before Load can
            // trigger any device access; the parameterless constructor leaves it at 0.
            p_index = inx;
            InitializeComponent();
        }
		//释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		//实现界面
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR13_PID));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmb_sf = new System.Windows.Forms.ComboBox();
            this.cmb_pp = new System.Windows.Forms.ComboBox();
            this.cmb_ii = new System.Windows.Forms.ComboBox();
            this.cmb_dd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_oh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ol = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_mr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_df = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmb_sf);
            this.groupBox1.Controls.Add(this.cmb_pp);
            this.groupBox1.Controls.Add(this.cmb_ii);
            this.groupBox1.Controls.Add(this.cmb_dd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_oh);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_ol);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_mr);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_df);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmb_sf
            // 
            this.cmb_sf.FormattingEnabled = true;
            this.cmb_sf.Items.AddRange(new object[] {
            resources.GetString("cmb_sf.Items")});
            resources.ApplyResources(this.cmb_sf, "cmb_sf");
            this.cmb_sf.Name = "cmb_sf";
            this.cmb_sf.Enter += new System.EventHandler(this.cmb_sf_Enter);
            this.cmb_sf.Leave += new System.EventHandler(this.cmb_sf_Leave);
            // 
            // cmb_pp
            // 
            this.cmb_pp.FormattingEnabled = true;
            this.cmb_pp.Items.AddRange(new object[] {
            resources.GetString("cmb_pp.Items")});
            resources.ApplyResources(this.cmb_pp, "cmb_pp");
            this.cmb_pp.Name = "cmb_pp";
            this.cmb_pp.Enter += new System.EventHandler(this.cmb_pp_Enter);
            this.cmb_pp.Leave += new System.EventHandler(this.cmb_pp_Leave);
            // 
            // cmb_ii
            // 
            this.cmb_ii.FormattingEnabled = true;
            this.cmb_ii.Items.AddRange(new object[] {
            resources.GetString("cmb_ii.Items")});
            resources.ApplyResources(this.cmb_ii, "cmb_ii");
            this.cmb_ii.Name = "cmb_ii";
            this.cmb_ii.Enter += new System.EventHandler(this.cmb_ii_Enter);
            this.cmb_ii.Leave += new System.EventHandler(this.cmb_ii_Leave);
            // 
            // cmb_dd
            // 
            this.cmb_dd.FormattingEnabled = true;
            this.cmb_dd.Items.AddRange(new object[] {
            resources.GetString("cmb_dd.Items")});
            resources.ApplyResources(this.cmb_dd, "cmb_dd");
            this.cmb_dd.Name = "cmb_dd";
            this.cmb_dd.Enter += new System.EventHandler(this.cmb_dd_Enter);
            this.cmb_dd.Leave += new System.EventHandler(this.cmb_dd_Leave);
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
            // txt_oh
            // 
            resources.ApplyResources(this.txt_oh, "txt_oh");
            this.txt_oh.Name = "txt_oh";
            this.txt_oh.Enter += new System.EventHandler(this.txt_oh_Enter);
            this.txt_oh.Leave += new System.EventHandler(this.txt_oh_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ol
            // 
            resources.ApplyResources(this.txt_ol, "txt_ol");
            this.txt_ol.Name = "txt_ol";
            this.txt_ol.Enter += new System.EventHandler(this.txt_ol_Enter);
            this.txt_ol.Leave += new System.EventHandler(this.txt_ol_Leave);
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
            // txt_mr
            // 
            resources.ApplyResources(this.txt_mr, "txt_mr");
            this.txt_mr.Name = "txt_mr";
            this.txt_mr.Enter += new System.EventHandler(this.txt_mr_Enter);
            this.txt_mr.Leave += new System.EventHandler(this.txt_mr_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_df
            // 
            resources.ApplyResources(this.txt_df, "txt_df");
            this.txt_df.Name = "txt_df";
            this.txt_df.Enter += new System.EventHandler(this.txt_df_Enter);
            this.txt_df.Leave += new System.EventHandler(this.txt_df_Leave);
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
            // MR13_PID
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR13_PID";
            this.Load += new System.EventHandler(this.MR13_ProgPID_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds every input control, so disabling this one box in Load locks all eight fields at
        /// once and leaves only OK and Cancel active.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmb_sf;
        private System.Windows.Forms.ComboBox cmb_pp;
        private System.Windows.Forms.ComboBox cmb_ii;
        private System.Windows.Forms.ComboBox cmb_dd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_oh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_mr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_df;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;

        #endregion
		
		//读取PID组数据
		public override void Reading()
        {
            // Slot order here is P, i, d, mr, dF, o_L, o_H, SF; btn_ok_Click fills w_data in the
            // same order, so Writing can use the slot number as an address offset.
            short[] rd_data = new short[8];
            uint ret;

            // Any nonzero result leaves every field at its previous value and does not check the
            // busy flag.
            ret = Read_data((short)(1024 + p_index * 8), ref rd_data[0], 7, true, false, false, 1);
            if (ret != 0)
            {
                return;
            }
            pp = rd_data[0];
            ii = rd_data[1];
            dd = rd_data[2];
            mr = rd_data[3];
            df = rd_data[4];
            ol = rd_data[5];
            oh = rd_data[6];
            sf = rd_data[7];
			
			// Only bit 0 of this word is tested; other bits are ignored, and if the bit is clear
			// exe_flg keeps its current value.
			ret = Read_data(260, ref rd_data[0], 0, true, false, false, 1);
			if (ret != 0)
            {
                return;
            }
			if((rd_data[0] & 1) != 0)
			{
            	exe_flg = true;
			}
			
        }

        // 指令执行，更改数据
        public override void Writing()
        {
            // When a command is running, the method returns without sending anything, although the
            // fields already hold the new values from btn_ok_Click.
            if (!exe_flg)				//无指令执行时，更改数据
            {
                // Slots are written in ascending address order, and the first nonzero result stops
                // the rest; for example, p_index 1 covers addresses 1032 to 1039.
                for (int i = 0; i < 8; i++)
                {
                    // Slot 5 (o_L) is skipped here, so it is written only after o_H and SF.
                    if (i != 5)
                    {
                        if (Write_data((short)(1024 + i + p_index * 8), w_data[i], true, false) != 0)
                        {
                            return;
                        }
                    }
                }
                // Same address as the skipped slot 5 (1024 + 5 + 8 × p_index); its result is not
                // checked.
                Write_data((short)(1029 + p_index * 8), w_data[5], true, false);  // o_L
            }
        }
		
		/// <summary>
		/// Raw integer values in device slot order; only btn_ok_Click fills them, and Writing reads
		/// them.
		/// </summary>
		private short[] w_data = new short[8];

		#region 窗体事件操作
		//初始化界面数据较验,开始把数据都按照各单位显示
        private void MR13_ProgPID_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            // The third argument gives the decimal scale; dF uses 99 on both display and parse,
            // and its digit count comes from the selected machine's display setting rather than a
            // fixed value.
            txt_df.Text = parent_form.vol_dp_change(parent_form.m_sel_index, df, 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
            // Values are stored in tenths; for example, a raw mr of -125 is shown as -12.5.
            txt_mr.Text = parent_form.vol_dp_change(parent_form.m_sel_index, mr, 1).ToString("F" + 1);
            txt_ol.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ol, 1).ToString("F" + 1);
            txt_oh.Text = parent_form.vol_dp_change(parent_form.m_sel_index, oh, 1).ToString("F" + 1);
            // A raw 0 means OFF, which is item 0 of each combo box. With P off, only dF is
            // editable; with P on, dF is locked and i, d, SF and mr are unlocked.
            if (pp == 0)
            {
                cmb_pp.SelectedIndex = 0;
                this.txt_df.Enabled = true;
                this.cmb_ii.Enabled = false;
                this.cmb_dd.Enabled = false;
                this.cmb_sf.Enabled = false;
                this.txt_mr.Enabled = false;
            }
            else
            {
                cmb_pp.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pp, 1).ToString("F" + 1);
                this.txt_df.Enabled = false;
                this.cmb_ii.Enabled = true;
                this.cmb_dd.Enabled = true;
                this.cmb_sf.Enabled = true;
                this.txt_mr.Enabled = true;
            }
            if (ii == 0)
            {
                cmb_ii.SelectedIndex = 0;
            }
            else
            {
                // Integral and derivative times use 0 decimals, so the raw value is the number of
                // seconds.
                cmb_ii.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ii, 0).ToString("F" + 0);
            }
            if (dd == 0)
            {
                cmb_dd.SelectedIndex = 0;
            }
            else
            {
                cmb_dd.Text = parent_form.vol_dp_change(parent_form.m_sel_index, dd, 0).ToString("F" + 0);
            }
            if (sf == 0)
            {
                cmb_sf.SelectedIndex = 0;
            }
            else
            {
                // SF uses two decimals; for example, a raw 35 is shown as 0.35.
                cmb_sf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sf, 2).ToString("F" + 2);
            }
            if (exe_flg)
            {
                this.groupBox1.Enabled = false;
            }
        }
		//确认键
        private void btn_ok_Click(object sender, EventArgs e)
        {
			
			//按照各单位显示。截取字符串,形式不一样转换不一样。把textbox的值，由相应的单位转换成数据信息。
            if (cmb_pp.SelectedIndex != 0)
            {
                // Reads SelectedIndex rather than the field, so a combo box left on OFF always
                // writes 0; any other text goes through dpdel and Int32.Parse, which throws if the
                // text is not numeric.
                w_data[0] = pp = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_pp.Text, 1));
            }
            else
            {
                w_data[0] = pp = 0;
            }
            if (cmb_ii.SelectedIndex != 0)
            {
                w_data[1] = ii = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_ii.Text, 0));
            }
            else
            {
                w_data[1] = ii = 0;
            }
            if (cmb_dd.SelectedIndex != 0)
            {
                w_data[2] = dd = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_dd.Text, 0));
            }
            else
            {
                w_data[2] = dd = 0;
            }
            // These four text boxes have no OFF state, so their text is always parsed, including
            // controls that are disabled at the time.
            w_data[3] = mr = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_mr.Text, 1));
            w_data[4] = df = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_df.Text, 99));
            w_data[5] = ol = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_ol.Text, 1));
            w_data[6] = oh = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_oh.Text, 1));
            if (cmb_sf.SelectedIndex != 0)
            {
                w_data[7] = sf = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_sf.Text, 2));
            }
            else
            {
                w_data[7] = sf = 0;
            }
            // Runs after every w_data slot is filled, so the command always sees a complete set of
            // eight values.
            ComExec(1, true);
        }
		#endregion
		
		#region 控件的离开和进入事件
		
        // P
        private void cmb_pp_Leave(object sender, EventArgs e)
        {
            int x = 0;
            // A parsed value of 0 is treated as OFF; any other value is clamped to 1 to 9999
            // tenths, which is 0.1 to 999.9 %.
            x = parent_form.vol_change(cmb_pp.Text, 1);
            if (x == 0)
            {
                cmb_pp.SelectedIndex = 0;
                cmb_pp.Text = "OFF";
            }
            else
            {
                cmb_pp.SelectedIndex = -1;
                parent_form.vol_check(ref x, 1, 9999);  // 最小值=1，最大值=9999
                cmb_pp.Text = parent_form.text_change((short)x, 1);
            }
            // Enable states and focus change only when the value switches between OFF and on, or
            // when the number itself changes. Leaving the box without a change keeps focus where
            // the user sent it.
            if (cmb_pp.SelectedIndex == 0)
            {
                if (pp != 0)
                {
                    pp = 0;
                    this.txt_df.Enabled = true;
                    this.cmb_ii.Enabled = false;
                    this.cmb_dd.Enabled = false;
                    this.cmb_sf.Enabled = false;
                    this.txt_mr.Enabled = false;
                    txt_df.Focus();
                }
            }
            else
            {
                // Compares the newly formatted text with the stored raw value; for example,
                // entering 12.3 gives 123, and if pp was 0 the PID fields are unlocked and focus
                // moves to i.
                if (pp != (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_pp.Text, 1)))
                {
                    pp = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, cmb_pp.Text, 1));
                    this.txt_df.Enabled = false;
                    this.cmb_ii.Enabled = true;
                    this.cmb_dd.Enabled = true;
                    this.cmb_sf.Enabled = true;
                    this.txt_mr.Enabled = true;
                    cmb_ii.Focus();
                }
            }
            parent_form.Para_Rang_Label("");
        }
        private void cmb_pp_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("P (Off, 0.1 - 999.9 %)");
        }

        // i
        private void cmb_ii_Leave(object sender, EventArgs e)
        {
            int x = 0;
            x = parent_form.vol_change(cmb_ii.Text, 0);
            // The OFF branch returns before the range label is cleared, and it leaves ii
            // unchanged; btn_ok_Click decides OFF from SelectedIndex instead.
            if (x == 0)
            {
                cmb_ii.SelectedIndex = 0;
                cmb_ii.Text = "OFF";
                return;
            }
            else
            {
                cmb_ii.SelectedIndex = -1;
                // Clamps seconds to 1 to 6000; for example, 7000 becomes 6000 and is written back
                // to the box.
                parent_form.vol_check(ref x, 1, 6000);  // 最小值=1，最大值=6000
                cmb_ii.Text = parent_form.text_change((short)x, 0);
                ii = (short)x;
            }
            parent_form.Para_Rang_Label("");
        }
        private void cmb_ii_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("i (Off, 1 - 6000 Sec)");
        }

        // d
        private void cmb_dd_Leave(object sender, EventArgs e)
        {
            int x = 0;
            x = parent_form.vol_change(cmb_dd.Text, 0);
            if (x == 0)
            {
                cmb_dd.SelectedIndex = 0;
                cmb_dd.Text = "OFF";
                return;
            }
            else
            {
                cmb_dd.SelectedIndex = -1;
                // Clamps seconds to 1 to 3600; like i, the OFF branch returns early without
                // touching dd.
                parent_form.vol_check(ref x, 1, 3600);  // 最小值=1，最大值=3600
                cmb_dd.Text = parent_form.text_change((short)x, 0);
                dd = (short)x;
            }
            parent_form.Para_Rang_Label("");
        }
        private void cmb_dd_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("d (Off, 1 - 3600 Sec)");
        }

        // dF
        private void txt_df_Leave(object sender, EventArgs e)
        {
            int x = 0;
            x = parent_form.vol_change(txt_df.Text, 99);
            // dF has no OFF state, so it is clamped to a minimum of 1 even when the user enters 0.
            parent_form.vol_check(ref x, 1, 999);  		// 最小值=1，最大值=999
            txt_df.Text = parent_form.text_change((short)x, 99);
            df = (short)x;
            parent_form.Para_Rang_Label("");
        }
        private void txt_df_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("dF (1 - 999 Unit)");
        }

        // mr
        private void txt_mr_Leave(object sender, EventArgs e)
        {
            int x = 0;
            x = parent_form.vol_change(txt_mr.Text, 1);
            // Tenths clamped to -500 to 500, which is -50.0 to 50.0 %; for example, -60.0 becomes
            // -50.0.
            parent_form.vol_check(ref x, -500, 500);  	// 最小值=-500，最大值=500
            txt_mr.Text = parent_form.text_change((short)x, 1);
            mr = (short)x;
            parent_form.Para_Rang_Label("");
        }
        private void txt_mr_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("mr (-50.0 - 50.0 %)");
        }

        // SF
        private void cmb_sf_Leave(object sender, EventArgs e)
        {
            int x = 0;
            x = parent_form.vol_change(cmb_sf.Text, 2);
            if (x == 0)
            {
                cmb_sf.SelectedIndex = 0;
                cmb_sf.Text = "OFF";
                return;
            }
            else
            {
                cmb_sf.SelectedIndex = -1;
                // Hundredths clamped to 1 to 100, which is 0.01 to 1.00; for example, 1.5 becomes
                // 1.00.
                parent_form.vol_check(ref x, 1, 100);  // 最小值=1，最大值=100
                cmb_sf.Text = parent_form.text_change((short)x, 2);
                sf = (short)x;
            }
            parent_form.Para_Rang_Label("");
        }
        private void cmb_sf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SF (Off, 0.01 - 1.00)");
        }

        // o_L
        private void txt_ol_Leave(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            x = parent_form.vol_change(txt_ol.Text, 1);
            // o_L is clamped to 0 to 999 tenths, so it always leaves room for o_H to be at least
            // 0.1 higher.
            parent_form.vol_check(ref x, 0, 999);  		// 最小值=0，最大值=999
            txt_ol.Text = parent_form.text_change((short)x, 1);

            // 联动范围检查
            y = parent_form.vol_change(txt_oh.Text, 1);
            // Pushes o_H up so that it stays above o_L; for example, o_L 50.0 (500) with o_H 40.0
            // (400) sets o_H to 501, shown as 50.1. The field oh is not updated here.
            if (x >= y)
            {
                y = x + 1;
            }
            txt_oh.Text = parent_form.text_change((short)y, 1);
            ol = (short)x;
            parent_form.Para_Rang_Label("");
        }
        private void txt_ol_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_L (0.0 - 99.9 %)");
        }

        // o_H
        private void txt_oh_Leave(object sender, EventArgs e)
        {
            int x = 0;
            int y = 0;
            x = parent_form.vol_change(txt_oh.Text, 1);
            y = parent_form.vol_change(txt_ol.Text, 1);
            // The lower limit follows the current o_L text; for example, o_L 99.9 forces o_H to
            // exactly 100.0.
            parent_form.vol_check(ref x, (short)(y + 1), 1000);  // 最小值=o_L + 1，最大值=1000
            txt_oh.Text = parent_form.text_change((short)x, 1);
            oh = (short)x;
            parent_form.Para_Rang_Label("");
        }
        private void txt_oh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_H (o_L+0.1 - 100.0 %)");
        }

        #endregion
    }
}
