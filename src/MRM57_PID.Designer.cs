using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
	public class MRM57_PID : BaseSetForm
	{
		public MRM57_PID()
		{
			InitializeComponent();
		}

		private short pid_inx;
		private short pid1_flg;

		private bool exe_flg;

		public MRM57_PID(Priroza fm, short inx = -1)
			: base(fm)
		{
			if (inx < 0)
            {
				pid1_flg = 1;
				pid_inx = 0;
			}
			else
            {
				pid_inx = inx;
			}
			InitializeComponent();
		}

		
		// ++++++++++++++++++++++++++++
		// 通信データの読み込み
		// ============================
		private short[] pp = new short[2];
		private short[] ii = new short[2];
		private short[] dd = new short[2];
		private short[] df = new short[2];
		private short[] mr = new short[2];
		private short[] sf = new short[2];
		private short[] ol = new short[2];
		private short[] oh = new short[2];

		public override void Reading()
		{
			Int16[] data_buf = new Int16[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

            if (Read_data(out1_adr[pid_inx], ref data_buf[0], 7, true) != 0) { return; }
			pp[0] = data_buf[0];
			ii[0] = data_buf[1];
			dd[0] = data_buf[2];
			mr[0] = data_buf[3];
			df[0] = data_buf[4];
			ol[0] = data_buf[5];
			oh[0] = data_buf[6];
			sf[0] = data_buf[7];
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & (0x01)) == (0x01))
            {
                if (Read_data(out2_adr[pid_inx], ref data_buf[0], 7, true) != 0) { return; }
				pp[1] = data_buf[0];
				ii[1] = data_buf[1];
				dd[1] = data_buf[2];
				mr[1] = data_buf[3];
				df[1] = data_buf[4];
				ol[1] = data_buf[5];
				oh[1] = data_buf[6];
				sf[1] = data_buf[7];
			}

			// 運転モードが「設定可」か確認
            if (Read_data(0x0104, ref data_buf[0], 0, true) != 0) { return; }
			if ((data_buf[0] & 0x0001) != 0)
			{
				exe_flg = true;
			}

		}

		// ============================
		// 通信データの書き込み
		public override void Writing()
		{
			if (exe_flg == false)
			{
                for (int i = 0; i < 8; i++)
                {
                    if (Write_data((Int16)(out1_adr[pid_inx] + i), w_data1[i], true) != 0) { return; }
                }
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & (0x01)) != (0x01)) { return; }
                for (int i = 0; i < 8; i++)
                {
                    if (Write_data((Int16)(out2_adr[pid_inx] + i), w_data2[i], true) != 0) { return; }
                }
			}
		}

		// ++++++++++++++++++++++++++++
		// フォームロード
		// ============================
		private void SR90_PID_Load(object sender, EventArgs e)
		{
			ComExec(0, true);

			if (pid1_flg != 1)
			{
				this.Text = priroza.Properties.Resources.MSG_PID + (pid_inx+1) + " " + priroza.Properties.Resources.MSG_SET;
			}

			txt_df1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, df[0], 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
			txt_mr1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, mr[0], 1).ToString("F" + 1);
			txt_ol1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ol[0], 1).ToString("F" + 1);
			txt_oh1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, oh[0], 1).ToString("F" + 1);

			// P
			if (pp[0] == 0)
			{
				cmb_pp1.SelectedIndex = 0;
				txt_df1.Enabled = true;
				cmb_ii1.Enabled = false;
				cmb_dd1.Enabled = false;
				cmb_sf1.Enabled = false;
				txt_mr1.Enabled = false;
				txt_df1.Focus();
			}
			else
			{
				cmb_pp1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pp[0], 1).ToString("F" + 1);
				txt_df1.Enabled = false;
				cmb_ii1.Enabled = true;
				cmb_dd1.Enabled = true;
				cmb_sf1.Enabled = true;
				txt_mr1.Enabled = true;
				cmb_ii1.Focus();
			}
			// I
			if (ii[0] == 0)
			{
				cmb_ii1.SelectedIndex = 0;
			}
			else
			{
				cmb_ii1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ii[0], 0).ToString("F" + 0);
			}
			// D
			if (dd[0] == 0)
			{
				cmb_dd1.SelectedIndex = 0;
			}
			else
			{
				cmb_dd1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, dd[0], 0).ToString("F" + 0);
			}
			// SF
			if (sf[0] == 0)
			{
				cmb_sf1.SelectedIndex = 0;
			}
			else
			{
				cmb_sf1.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sf[0], 2).ToString("F" + 2);
			}

			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & (0x01)) != (0x01))
			{
				grp_out2.Enabled = false;
			}
			else
			{
				grp_out2.Enabled = true;

				txt_df2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, df[1], 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
				txt_db.Text = parent_form.vol_dp_change(parent_form.m_sel_index, mr[1], 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
				txt_ol2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ol[1], 1).ToString("F" + 1);
				txt_oh2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, oh[1], 1).ToString("F" + 1);
				// P
				if (pp[1] == 0)
				{
					cmb_pp2.SelectedIndex = 0;
					txt_df2.Enabled = true;
					cmb_ii2.Enabled = false;
					cmb_dd2.Enabled = false;
					cmb_sf2.Enabled = false;
					txt_db.Enabled = false;
					txt_df2.Focus();
				}
				else
				{
					cmb_pp2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pp[1], 1).ToString("F" + 1);
					txt_df2.Enabled = false;
					cmb_ii2.Enabled = true;
					cmb_dd2.Enabled = true;
					cmb_sf2.Enabled = true;
					txt_db.Enabled = true;
					cmb_ii2.Focus();
				}
				// I
				if (ii[1] == 0)
				{
					cmb_ii2.SelectedIndex = 0;
				}
				else
				{
					cmb_ii2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ii[1], 0).ToString("F" + 0);
				}
				// D
				if (dd[1] == 0)
				{
					cmb_dd2.SelectedIndex = 0;
				}
				else
				{
					cmb_dd2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, dd[1], 0).ToString("F" + 0);
				}
				// SF
				if (sf[1] == 0)
				{
					cmb_sf2.SelectedIndex = 0;
				}
				else
				{
					cmb_sf2.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sf[1], 2).ToString("F" + 2);
				}
			}
            if (exe_flg == true)
            {
                grp_out1.Enabled = false;
                grp_out2.Enabled = false;
            }
		}

        // ++++++++++++++++++++++++++++
        // OKボタン
        // ============================
        public Int16[] out1_adr = new Int16[] { 0x0400, 0x0408, 0x0410, 0x0418, 0x0420, 0x0428 };
        public Int16[] out2_adr = new Int16[] { 0x0460, 0x0468, 0x0470, 0x0478, 0x0480, 0x0488 };

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // データのセット
			w_data1[0] = pp[0];
			w_data1[1] = ii[0];
			w_data1[2] = dd[0];
			w_data1[3] = mr[0];
			w_data1[4] = df[0];
			w_data1[5] = ol[0];
			w_data1[6] = oh[0];
			w_data1[7] = sf[0];
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & (0x01)) == (0x01))
            {
				w_data2[0] = pp[1];
				w_data2[1] = ii[1];
				w_data2[2] = dd[1];
				w_data2[3] = mr[1];
				w_data2[4] = df[1];
				w_data2[5] = ol[1];
				w_data2[6] = oh[1];
				w_data2[7] = sf[1];
			}

            // 通信
            ComExec(1, true);
        }
        Int16[] w_data1 = new Int16[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        Int16[] w_data2 = new Int16[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

        // ++++++++++++++++++++++++++++
        // コンボボックスセルフチェック
        Int16 cmb_Leave(ref ComboBox cmb, Int16 min, Int16 max, Int16 dp = 99)
		{
			int tmp = 0;

			tmp = parent_form.vol_change(cmb.Text,dp);
			if (tmp == 0)
			{
				cmb.SelectedIndex = 0;


				cmb.Text = "OFF";
			}
			else
            {

				cmb.SelectedIndex = -1;
				parent_form.vol_check(ref tmp, min, max);
				cmb.Text = parent_form.text_change((short)tmp, dp);
			}
			return ((short)tmp);
		}

		// P
		private void cmb_pp1_Leave(object sender, EventArgs e)
		{
			pp[0] = cmb_Leave(ref cmb_pp1, 1, 10000, 1);
			if (cmb_pp1.SelectedIndex == 0)
			{
				txt_df1.Enabled = true;
				cmb_ii1.Enabled = false;
				cmb_dd1.Enabled = false;
				cmb_sf1.Enabled = false;
				txt_mr1.Enabled = false;
				txt_df1.Focus();
			}
			else
			{
				txt_df1.Enabled = false;
				cmb_ii1.Enabled = true;
				cmb_dd1.Enabled = true;
				cmb_sf1.Enabled = true;
				txt_mr1.Enabled = true;
				cmb_ii1.Focus();
			}
			parent_form.Para_Rang_Label("");
		}
		private void cmb_pp1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("P (Off, 0.1 - 1000.0 %)");
		}
		private void cmb_pp2_Leave(object sender, EventArgs e)
		{
			pp[1] = cmb_Leave(ref cmb_pp2,1, 10000, 1);
			if (cmb_pp2.SelectedIndex == 0)
			{
				txt_df2.Enabled = true;
				cmb_ii2.Enabled = false;
				cmb_dd2.Enabled = false;
				cmb_sf2.Enabled = false;
				txt_db.Enabled = false;
				txt_df2.Focus();
			}
			else
			{
				txt_df2.Enabled = false;
				cmb_ii2.Enabled = true;
				cmb_dd2.Enabled = true;
				cmb_sf2.Enabled = true;
				txt_db.Enabled = true;
				cmb_ii2.Focus();
			}
			parent_form.Para_Rang_Label("");
		}
		private void cmb_pp2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("P 2 (Off, 0.1 - 1000.0 %)");
		}

		// I
		private void cmb_ii1_Leave(object sender, EventArgs e)
		{
			ii[0] = cmb_Leave(ref cmb_ii1, 1, 6000, 0);
			parent_form.Para_Rang_Label("");
		}
		private void cmb_ii1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("i (Off, 1 - 6000 Sec)");
		}
		private void cmb_ii2_Leave(object sender, EventArgs e)
		{
			ii[1] = cmb_Leave(ref cmb_ii2, 1, 6000, 0);
			parent_form.Para_Rang_Label("");
		}
		private void cmb_ii2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("i 2 (Off, 1 - 6000 Sec)");
		}

		//D
		private void cmb_dd1_Leave(object sender, EventArgs e)
		{
			dd[0] = cmb_Leave(ref cmb_dd1, 1, 3600, 0);
			parent_form.Para_Rang_Label("");
		}
		private void cmb_dd1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("d (Off, 1 - 3600 Sec)");
		}
		private void cmb_dd2_Leave(object sender, EventArgs e)
		{
			dd[1] = cmb_Leave(ref cmb_dd2, 1, 3600, 0);
			parent_form.Para_Rang_Label("");
		}
		private void cmb_dd2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("d 2 (Off, 1 - 3600 Sec)");
		}

		// dF
		private void txt_df1_Leave(object sender, EventArgs e)
		{
			int tmp = 0;

			tmp = parent_form.vol_change(txt_df1.Text, 99);
			parent_form.vol_check(ref tmp, 1, 1000);
			txt_df1.Text = parent_form.text_change((short)tmp, 99);
			df[0] = (Int16)tmp;
			parent_form.Para_Rang_Label("");
		}
		private void txt_df1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("dF (1 - 1000 Unit)");
		}
		private void txt_df2_Leave(object sender, EventArgs e)
		{
			int tmp = 0;

			tmp = parent_form.vol_change(txt_df2.Text, 99);
			parent_form.vol_check(ref tmp, 1, 1000);
			txt_df2.Text = parent_form.text_change((short)tmp, 99);
			df[1] = (Int16)tmp;
			parent_form.Para_Rang_Label("");
		}
		private void txt_df2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("dF 2 (1 - 1000 Unit)");
		}

		// mr
		private void txt_mr1_Leave(object sender, EventArgs e)
		{
			int tmp = 0;

			tmp = parent_form.vol_change(txt_mr1.Text, 1);
			parent_form.vol_check(ref tmp, -500, 500);
			txt_mr1.Text = parent_form.text_change((short)tmp, 1);
			mr[0] = (Int16)tmp;
			parent_form.Para_Rang_Label("");
		}
		private void txt_mr1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("mr (-50.0 - 50.0 %)");
		}

        //db
        private void txt_db_Leave(object sender, EventArgs e)
        {
			int tmp = 0;

			tmp = parent_form.vol_change(txt_db.Text, 99);
			parent_form.vol_check(ref tmp, -2000, 5000);
			txt_db.Text = parent_form.text_change((short)tmp, 99);
			mr[1] = (Int16)tmp;
			parent_form.Para_Rang_Label("");
		}
        private void txt_db_Enter(object sender, EventArgs e)
        {
			parent_form.Para_Rang_Label("db 2 (-2000 - 5000 Unit)");
		}

        // SF
        private void cmb_sf1_Leave(object sender, EventArgs e)
		{
			sf[0] = cmb_Leave(ref cmb_sf1, 0, 100, 2);
			parent_form.Para_Rang_Label("");
		}
		private void cmb_sf1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("SF (Off, 0.01 - 1.00)");
		}
		private void cmb_sf2_Leave(object sender, EventArgs e)
		{
			sf[1] = cmb_Leave(ref cmb_sf2, 0, 100, 2);
			parent_form.Para_Rang_Label("");
		}
		private void cmb_sf2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("SF 2 (Off, 0.01 - 1.00)");
		}

		// OL
		private void txt_ol1_Leave(object sender, EventArgs e)
		{
			int tmp= 0;
			int tmp2 = 0;

			tmp = parent_form.vol_change(txt_ol1.Text, 1);
			parent_form.vol_check(ref tmp, 0, 999);
			txt_ol1.Text = parent_form.text_change((short)tmp, 1);
			ol[0] = (Int16)tmp;

			tmp2 = parent_form.vol_change(txt_oh1.Text, 1);
			if (tmp >= tmp2)
				tmp2 = tmp + 1;
			txt_oh1.Text = parent_form.text_change((short)tmp2, 1);
			oh[0] = (Int16)tmp2;
			parent_form.Para_Rang_Label("");
		}
		private void txt_ol1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("o_L (0.0 - 99.9 %)");
		}
		private void txt_ol2_Leave(object sender, EventArgs e)
		{
			int tmp = 0;
			int tmp2 = 0;

			tmp = parent_form.vol_change(txt_ol2.Text, 1);
			parent_form.vol_check(ref tmp, 0, 999);
			txt_ol2.Text = parent_form.text_change((short)tmp, 1);
			ol[1] = (Int16)tmp;

			tmp2 = parent_form.vol_change(txt_oh2.Text, 1);
			if (tmp >= tmp2)
				tmp2 = tmp + 1;
			txt_oh2.Text = parent_form.text_change((short)tmp2, 1);
			oh[1] = (Int16)tmp2;
			parent_form.Para_Rang_Label("");
		}
		private void txt_ol2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("o_L2 (0.0 - 99.9 %)");
		}

		// OH
		private void txt_oh1_Leave(object sender, EventArgs e)
		{
			int tmp= 0;
			int tmp2 = 0;

			tmp = parent_form.vol_change(txt_oh1.Text, 1);
			tmp2 = parent_form.vol_change(txt_ol1.Text, 1);
			parent_form.vol_check(ref tmp,(short)(tmp2+1), 1000);
			txt_oh1.Text = parent_form.text_change((short)tmp, 1);
			oh[0] = (Int16)tmp;
			parent_form.Para_Rang_Label("");
		}
		private void txt_oh1_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("o_H (o_L+0.1 - 100.0 %)");
		}
		private void txt_oh2_Leave(object sender, EventArgs e)
		{
			int tmp = 0;
			int tmp2 = 0;

			tmp = parent_form.vol_change(txt_oh2.Text, 1);
			tmp2 = parent_form.vol_change(txt_ol2.Text,1);
			parent_form.vol_check(ref tmp, (short)(tmp2 + 1), 1000);
			txt_oh2.Text = parent_form.text_change((short)tmp, 1);
			oh[1] = (Int16)tmp;
			parent_form.Para_Rang_Label("");
		}
		private void txt_oh2_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("o_H2 (o_L2+0.1 - 100.0 %)");
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grp_out1;
        private System.Windows.Forms.ComboBox cmb_sf1;
        private System.Windows.Forms.ComboBox cmb_pp1;
        private System.Windows.Forms.ComboBox cmb_ii1;
        private System.Windows.Forms.ComboBox cmb_dd1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_oh1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ol1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_mr1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_df1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grp_out2;
        private System.Windows.Forms.ComboBox cmb_sf2;
        private System.Windows.Forms.ComboBox cmb_pp2;
        private System.Windows.Forms.ComboBox cmb_ii2;
        private System.Windows.Forms.ComboBox cmb_dd2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_oh2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_ol2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_db;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_df2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_PID));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_out2 = new System.Windows.Forms.GroupBox();
            this.cmb_sf2 = new System.Windows.Forms.ComboBox();
            this.cmb_pp2 = new System.Windows.Forms.ComboBox();
            this.cmb_ii2 = new System.Windows.Forms.ComboBox();
            this.cmb_dd2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_oh2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_ol2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_db = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_df2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grp_out1 = new System.Windows.Forms.GroupBox();
            this.cmb_sf1 = new System.Windows.Forms.ComboBox();
            this.cmb_pp1 = new System.Windows.Forms.ComboBox();
            this.cmb_ii1 = new System.Windows.Forms.ComboBox();
            this.cmb_dd1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_oh1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ol1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_mr1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_df1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grp_out2.SuspendLayout();
            this.grp_out1.SuspendLayout();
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
            // grp_out2
            // 
            this.grp_out2.Controls.Add(this.cmb_sf2);
            this.grp_out2.Controls.Add(this.cmb_pp2);
            this.grp_out2.Controls.Add(this.cmb_ii2);
            this.grp_out2.Controls.Add(this.cmb_dd2);
            this.grp_out2.Controls.Add(this.label9);
            this.grp_out2.Controls.Add(this.label10);
            this.grp_out2.Controls.Add(this.txt_oh2);
            this.grp_out2.Controls.Add(this.label11);
            this.grp_out2.Controls.Add(this.txt_ol2);
            this.grp_out2.Controls.Add(this.label12);
            this.grp_out2.Controls.Add(this.label13);
            this.grp_out2.Controls.Add(this.txt_db);
            this.grp_out2.Controls.Add(this.label14);
            this.grp_out2.Controls.Add(this.txt_df2);
            this.grp_out2.Controls.Add(this.label15);
            this.grp_out2.Controls.Add(this.label16);
            resources.ApplyResources(this.grp_out2, "grp_out2");
            this.grp_out2.Name = "grp_out2";
            this.grp_out2.TabStop = false;
            // 
            // cmb_sf2
            // 
            this.cmb_sf2.FormattingEnabled = true;
            this.cmb_sf2.Items.AddRange(new object[] {
            resources.GetString("cmb_sf2.Items")});
            resources.ApplyResources(this.cmb_sf2, "cmb_sf2");
            this.cmb_sf2.Name = "cmb_sf2";
            this.cmb_sf2.Enter += new System.EventHandler(this.cmb_sf2_Enter);
            this.cmb_sf2.Leave += new System.EventHandler(this.cmb_sf2_Leave);
            // 
            // cmb_pp2
            // 
            this.cmb_pp2.FormattingEnabled = true;
            this.cmb_pp2.Items.AddRange(new object[] {
            resources.GetString("cmb_pp2.Items")});
            resources.ApplyResources(this.cmb_pp2, "cmb_pp2");
            this.cmb_pp2.Name = "cmb_pp2";
            this.cmb_pp2.Enter += new System.EventHandler(this.cmb_pp2_Enter);
            this.cmb_pp2.Leave += new System.EventHandler(this.cmb_pp2_Leave);
            // 
            // cmb_ii2
            // 
            this.cmb_ii2.FormattingEnabled = true;
            this.cmb_ii2.Items.AddRange(new object[] {
            resources.GetString("cmb_ii2.Items")});
            resources.ApplyResources(this.cmb_ii2, "cmb_ii2");
            this.cmb_ii2.Name = "cmb_ii2";
            this.cmb_ii2.Enter += new System.EventHandler(this.cmb_ii2_Enter);
            this.cmb_ii2.Leave += new System.EventHandler(this.cmb_ii2_Leave);
            // 
            // cmb_dd2
            // 
            this.cmb_dd2.FormattingEnabled = true;
            this.cmb_dd2.Items.AddRange(new object[] {
            resources.GetString("cmb_dd2.Items")});
            resources.ApplyResources(this.cmb_dd2, "cmb_dd2");
            this.cmb_dd2.Name = "cmb_dd2";
            this.cmb_dd2.Enter += new System.EventHandler(this.cmb_dd2_Enter);
            this.cmb_dd2.Leave += new System.EventHandler(this.cmb_dd2_Leave);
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
            // txt_oh2
            // 
            resources.ApplyResources(this.txt_oh2, "txt_oh2");
            this.txt_oh2.Name = "txt_oh2";
            this.txt_oh2.Enter += new System.EventHandler(this.txt_oh2_Enter);
            this.txt_oh2.Leave += new System.EventHandler(this.txt_oh2_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_ol2
            // 
            resources.ApplyResources(this.txt_ol2, "txt_ol2");
            this.txt_ol2.Name = "txt_ol2";
            this.txt_ol2.Enter += new System.EventHandler(this.txt_ol2_Enter);
            this.txt_ol2.Leave += new System.EventHandler(this.txt_ol2_Leave);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txt_db
            // 
            resources.ApplyResources(this.txt_db, "txt_db");
            this.txt_db.Name = "txt_db";
            this.txt_db.Enter += new System.EventHandler(this.txt_db_Enter);
            this.txt_db.Leave += new System.EventHandler(this.txt_db_Leave);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txt_df2
            // 
            resources.ApplyResources(this.txt_df2, "txt_df2");
            this.txt_df2.Name = "txt_df2";
            this.txt_df2.Enter += new System.EventHandler(this.txt_df2_Enter);
            this.txt_df2.Leave += new System.EventHandler(this.txt_df2_Leave);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // grp_out1
            // 
            this.grp_out1.Controls.Add(this.cmb_sf1);
            this.grp_out1.Controls.Add(this.cmb_pp1);
            this.grp_out1.Controls.Add(this.cmb_ii1);
            this.grp_out1.Controls.Add(this.cmb_dd1);
            this.grp_out1.Controls.Add(this.label1);
            this.grp_out1.Controls.Add(this.label2);
            this.grp_out1.Controls.Add(this.txt_oh1);
            this.grp_out1.Controls.Add(this.label3);
            this.grp_out1.Controls.Add(this.txt_ol1);
            this.grp_out1.Controls.Add(this.label4);
            this.grp_out1.Controls.Add(this.label5);
            this.grp_out1.Controls.Add(this.txt_mr1);
            this.grp_out1.Controls.Add(this.label6);
            this.grp_out1.Controls.Add(this.txt_df1);
            this.grp_out1.Controls.Add(this.label7);
            this.grp_out1.Controls.Add(this.label8);
            resources.ApplyResources(this.grp_out1, "grp_out1");
            this.grp_out1.Name = "grp_out1";
            this.grp_out1.TabStop = false;
            // 
            // cmb_sf1
            // 
            this.cmb_sf1.FormattingEnabled = true;
            this.cmb_sf1.Items.AddRange(new object[] {
            resources.GetString("cmb_sf1.Items")});
            resources.ApplyResources(this.cmb_sf1, "cmb_sf1");
            this.cmb_sf1.Name = "cmb_sf1";
            this.cmb_sf1.Enter += new System.EventHandler(this.cmb_sf1_Enter);
            this.cmb_sf1.Leave += new System.EventHandler(this.cmb_sf1_Leave);
            // 
            // cmb_pp1
            // 
            this.cmb_pp1.FormattingEnabled = true;
            this.cmb_pp1.Items.AddRange(new object[] {
            resources.GetString("cmb_pp1.Items")});
            resources.ApplyResources(this.cmb_pp1, "cmb_pp1");
            this.cmb_pp1.Name = "cmb_pp1";
            this.cmb_pp1.Enter += new System.EventHandler(this.cmb_pp1_Enter);
            this.cmb_pp1.Leave += new System.EventHandler(this.cmb_pp1_Leave);
            // 
            // cmb_ii1
            // 
            this.cmb_ii1.FormattingEnabled = true;
            this.cmb_ii1.Items.AddRange(new object[] {
            resources.GetString("cmb_ii1.Items")});
            resources.ApplyResources(this.cmb_ii1, "cmb_ii1");
            this.cmb_ii1.Name = "cmb_ii1";
            this.cmb_ii1.Enter += new System.EventHandler(this.cmb_ii1_Enter);
            this.cmb_ii1.Leave += new System.EventHandler(this.cmb_ii1_Leave);
            // 
            // cmb_dd1
            // 
            this.cmb_dd1.FormattingEnabled = true;
            this.cmb_dd1.Items.AddRange(new object[] {
            resources.GetString("cmb_dd1.Items")});
            resources.ApplyResources(this.cmb_dd1, "cmb_dd1");
            this.cmb_dd1.Name = "cmb_dd1";
            this.cmb_dd1.Enter += new System.EventHandler(this.cmb_dd1_Enter);
            this.cmb_dd1.Leave += new System.EventHandler(this.cmb_dd1_Leave);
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
            // txt_oh1
            // 
            resources.ApplyResources(this.txt_oh1, "txt_oh1");
            this.txt_oh1.Name = "txt_oh1";
            this.txt_oh1.Enter += new System.EventHandler(this.txt_oh1_Enter);
            this.txt_oh1.Leave += new System.EventHandler(this.txt_oh1_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ol1
            // 
            resources.ApplyResources(this.txt_ol1, "txt_ol1");
            this.txt_ol1.Name = "txt_ol1";
            this.txt_ol1.Enter += new System.EventHandler(this.txt_ol1_Enter);
            this.txt_ol1.Leave += new System.EventHandler(this.txt_ol1_Leave);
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
            // txt_mr1
            // 
            resources.ApplyResources(this.txt_mr1, "txt_mr1");
            this.txt_mr1.Name = "txt_mr1";
            this.txt_mr1.Enter += new System.EventHandler(this.txt_mr1_Enter);
            this.txt_mr1.Leave += new System.EventHandler(this.txt_mr1_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_df1
            // 
            resources.ApplyResources(this.txt_df1, "txt_df1");
            this.txt_df1.Name = "txt_df1";
            this.txt_df1.Enter += new System.EventHandler(this.txt_df1_Enter);
            this.txt_df1.Leave += new System.EventHandler(this.txt_df1_Leave);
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
            // MRM57_PID
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.grp_out2);
            this.Controls.Add(this.grp_out1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_PID";
            this.Load += new System.EventHandler(this.SR90_PID_Load);
            this.grp_out2.ResumeLayout(false);
            this.grp_out2.PerformLayout();
            this.grp_out1.ResumeLayout(false);
            this.grp_out1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
