/*
 * Edits the output mode and the manual output levels of the selected device in a fixed dialog.
 * Load runs ComExec(0, true), marked as the read, shows the mode in two radio buttons and the
 * levels, kept in tenths, in numeric boxes; OK converts them back and runs ComExec(1, true),
 * marked as the write. Reading and Writing share out_mode, out_vol, di_man and exe_flg. Bit 0 of
 * m_op_flg decides whether a second output exists, a digital input mode can lock the mode choice,
 * and status bits can lock everything.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR80_OutPut : BaseSetForm
    {
        /// <summary>
        /// Levels in tenths of a percent, index 0 for the first output and 1 for the second; 455
        /// shows as 45.5.
        /// </summary>
        private short[] out_vol = new short[2];
        private short[] out_lim1 = new short[2];
        private short[] out_lim2 = new short[2];
        private short[] out_p = new short[2];
        /// <summary>
        /// 0 for auto, 1 for manual, as both Reading and btn_ok_Click set it.
        /// </summary>
        private short out_mode;
        private uint out_type;
        /// <summary>
        /// True when either of the two values read at 1408 equals 4; it locks the auto/manual group
        /// and stops Writing from sending out_mode.
        /// </summary>
        private bool di_man;
        private bool exe_flg;

        public SR80_OutPut()
        {
            InitializeComponent();
        }

        public SR80_OutPut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        //読み込み
        public override void Reading()
        {
            short data =0;
            out_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;// パラメータの種類

            if (Read_data(260,ref data, 0, true,  false,  false,1) != 0)
                return;
            // Bit 1 (value 2) means manual, and only then is the stored level read, so in auto
            // mode out_vol keeps its old contents.
            if ((data & 2) == 2)
            {
                out_mode = 1;	//out1 man
                if (Read_data(258, ref out_vol[0], 1, true, false, false, 1) != 0)
                    return;
            }
            else
            {
                out_mode = 0;//out1 auto
            }
            // 2048 is bit 11 (0x0800); the digital input modes are read only when it is set,
            // otherwise di_man stays false.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 2048) == 0x0800)
            {
                // D/I
                short[] di_mod = new short[2];
                if (Read_data(1408,ref di_mod[0], 1, true, false, false, 1) != 0)
                     return;
                // Both entries are checked, so either one equal to 4 is enough.
                for (int i = 0; i < 2; i++)
                {
                    if (di_mod[i] == 0x04)
                    {
                        di_man = true;
                    }
                }
            }
            if (Read_data(260, ref data, 0, true, false, false, 1) != 0)
                return;
            // 0x05 tests bits 0 and 2, so 1, 4 or 5 set exe_flg while 2 alone does not.
            if ((data & 0x05) != 0)
                exe_flg = true;
        }

        //書き込み
        public override void Writing()
        {
            if(!exe_flg)
            {
                // The mode is kept from being written when a digital input is in mode 4, but
                // levels still go out in manual mode.
                if (!di_man)
                {
                    if (Write_data(389, out_mode, true, false) != 0)
                        return;
                }
                // Auto mode writes no level; in manual the second level goes out only when bit 0
                // of m_op_flg marks a second output.
                if (out_mode == 1)
                {
                    if (Write_data(386, out_vol[0], true, false) != 0)
                        return;
                    if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1)==1)
                    {
                        Write_data(387, out_vol[1], true, false);
                    }
                }
            }
        }


        //Load
        private void SR90_OutPut_Load(object sender, EventArgs e)
        {
            ComExec(0, true);	//読み込み
            // Setting Checked raises the CheckedChanged handlers, which set the enabled state of
            // the numeric boxes.
            if (out_mode == 0)	// OUT1/2用
            {
                rdo_auto.Checked = true;
                rdo_man.Checked = false;
            }
            else
            {
                rdo_auto.Checked = false;
                rdo_man.Checked = true;
            }
            // Tenths to display value, e.g. 455 becomes 45.5.
            num_out1.Value = (decimal)(out_vol[0] * 0.1);
            num_out2.Value = (decimal)(out_vol[1] * 0.1);

            // With bit 0 clear there is no second output, so its label and box are hidden rather
            // than disabled.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                num_out2.Enabled = true;
                if (rdo_man.Checked)//手動の場合有効化
                {
                    num_out2.Enabled = true;
                }
                else
                {
                    num_out2.Enabled = false;
                }
            }
            else
            {
                lbl_out2.Hide();
                num_out2.Hide();
            }
            // These checks follow the radio setup, so they override any enable the handlers made.
            if (di_man)
            {
                this.groupBox1.Enabled = false;
            }
            if (exe_flg)
            {
                this.groupBox1.Enabled = false;
                num_out1.Enabled = false;
                num_out2.Enabled = false;
            }
        }


        //OKボタン
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (rdo_auto.Checked)
            {
                out_mode = 0;//old(0=Auto 1=Man) AUTO
            }
            else
            {
                out_mode = 1;//old MAN
            }
            // Back to tenths, e.g. 45.5 becomes 455; the decimal-to-Int16 conversion drops any
            // further fraction. The button's DialogResult of OK closes the dialog after this
            // handler returns.
            out_vol[0] = (Int16)(num_out1.Value * 10);
            out_vol[1] = (Int16)(num_out2.Value * 10);
            ComExec(1, true);	//書込み
        }

        //オートボタン
        private void rdo_auto_CheckedChanged(object sender, EventArgs e)
        {
            // Neither radio handler reads Checked, and each one runs on both check and uncheck.
            num_out1.Enabled = false;
            num_out2.Enabled = false;
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
                lbl_out2.Enabled = true; // 造花２
            else
                lbl_out2.Enabled = false;

        }

        //マニュアルボタン
        private void rdo_man_CheckedChanged(object sender, EventArgs e)
        {
            num_out1.Enabled = true;
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                lbl_out2.Enabled = true;
                num_out2.Enabled = true;
            }

            // Puts the cursor in the first level so it can be typed at once.
            num_out1.Focus();
        }


        //造花１　フォーカスアウト
        private void num_out1_Leave(object sender, EventArgs e)
        {
            // Converts to tenths, e.g. 45.5 becomes 455, passes it to vol_check with the bounds 0
            // and 1000 that match the 0 - 100 % hint, and shows the result again in percent.
            int vol = (Int32)(num_out1.Value * 10);
            parent_form.vol_check(ref vol, 0, 1000);
            num_out1.Value = (decimal)(vol * 0.1);
            // Clears the hint shown on entry.
            parent_form.Para_Rang_Label("");
        }
        //造花１　フォーカスイン
        private void num_out1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
        }

        //造花２　フォーカスアウト
        private void num_out2_Leave(object sender, EventArgs e)
        {
            // Same conversion and bounds as the first output.
            int vol = (Int32)(num_out2.Value * 10);
            parent_form.vol_check(ref vol, 0, 1000);
            num_out2.Value = (decimal)(vol * 0.1);
            parent_form.Para_Rang_Label("");
        }
        //造花２　フォーカスイン
        private void num_out2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
        }

	}
}
