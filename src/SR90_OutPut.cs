/*
 * Shows a device's output mode (auto or manual) and its manual output values, lets the user change
 * them, and sends them back. The form's fields are shared state: Reading fills them from the
 * device, the Load handler copies them into the controls, the OK handler copies the controls back
 * into the fields, and Writing sends them. Outputs are held as tenths of a percent, so 1000 means
 * 100.0 %. Output 2 is shown and handled only when bit 0 of the selected machine's m_op_flg is
 * set.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR90_OutPut : BaseSetForm
    {
        /// <summary>
        /// Index 0 is output 1 and index 1 is output 2, both in tenths of a percent; only index 0
        /// of each limit array is read from the device.
        /// </summary>
        short[] out_vol = new short[2],
                out_lim1 = new short[2] , out_lim2 = new short[2];
        /// <summary>
        /// 0 means auto and 1 means manual; Writing sends this value unchanged.
        /// </summary>
        short out_mode;
        /// <summary>
        /// Bits under mask 0x30000000 select output 1's kind and bits under 0x0E000000 select
        /// output 2's kind in the Leave handlers.
        /// </summary>
        UInt32 out_type;
        /// <summary>
        /// When zero, the Leave handlers accept only fixed values for that output; otherwise they
        /// clamp through vol_check.
        /// </summary>
        short out_p1,out_p2;           //パラメータ書込み禁止エラー
        bool exe_flg;                  // オートチューニング中フラグ
        public SR90_OutPut()
        {
            InitializeComponent();
        }
        public SR90_OutPut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each failed read returns at once, so every field after it keeps its previous value.
        /// </summary>
        public override void Reading()
        {
            short data = 0;

            out_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            if( Read_data(0x0104,ref data,0,true,false,false) !=0)        //OutPut mode
                return;

            // Bit 1 set means manual mode, and only then is output 1's value read.
            if( (data & 2) == 2)
            {
                out_mode = 1;
                if( Read_data(0x0102,ref out_vol[0],1,true,false,false) !=0)        // Out1
                    return;
            }
            else
                out_mode = 0;
            if( Read_data(0x0104,ref data,0,true,false,false) !=0)       // AT状態の取り込み
               return;
            // Mask 5 tests bits 0 and 2; the flag is set here but never cleared in this class.
            if((data & 5)!=0)
               exe_flg = true;

            if( Read_data(0x0405,ref out_lim1[0],1,true,false,false) !=0)     //out1 SV上限
                return;
            if( Read_data(0x0400,ref out_p1,0,true,false,false) !=0)     //out1_para
                return;
            // Output 2's limit and flag are read only for devices with bit 0 of m_op_flg set.
            if( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                if( Read_data(0x0465,ref out_lim2[0],1,true,false,false) !=0)     //out2 SV上限
                    return;
                Read_data(0x0460,ref out_p2,0,true,false,false);     //out2_para
            }
        }
        public override void Writing()
        {
            // While the flag is set nothing is written; output values go out only in manual mode.
            if( !exe_flg)
            {
                if( Write_data(0x0185,out_mode,true,false) !=0)        //出力モード
                    return;
                if( out_mode == 1)
                {
                    if( Write_data(0x0182,out_vol[0],true,false) !=0)    //制御出力１
                        return;
                    if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) ==1)//2出力機器
                    {
                        Write_data(0x0183,out_vol[1],true,false);    //制御出力2
                    }
                }
            }
        }
        private void SR90_OutPut_Load(object sender, EventArgs e)
        {
			ComExec(0,true);
			if( out_mode == 0)
   			{
				rdo_auto.Checked = true;
				rdo_man.Checked = false;
			}
		    else
		    {
				rdo_auto.Checked = false;
				rdo_man.Checked = true;
			}
			// Tenths become percent for display, e.g. 523 becomes 52.3.
			num_out1.Value =(decimal)(( (double)out_vol[0]) * 0.1);
			num_out2.Value =(decimal)(( (double)out_vol[1]) * 0.1);
			if( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
			{
				num_out2.Enabled = true;
				if( rdo_man.Checked == true)
				{
					num_out2.Enabled = true;
			    }
				else
				    num_out2.Enabled = false;
			}
			else
			{
				lbl_out2.Hide();
				num_out2.Hide();      //制御出力2無しの場合
			}
			// During tuning, mode and both outputs are locked regardless of the choices made
			// above.
			if( exe_flg == true)
			{
				groupBox1.Enabled = false;
		   		num_out1.Enabled = false;
			    num_out2.Enabled = false;
			}
		}

        private void btn_ok_Click(object sender, EventArgs e)
        {
			if( rdo_auto.Checked == true)
				out_mode = 0;
			else
				out_mode = 1;
			// Percent back to tenths, e.g. 52.3 becomes 523, before ComExec(1, true) runs.
			out_vol[0] = decimal.ToInt16( ( num_out1.Value * 10));
			out_vol[1] = decimal.ToInt16( ( num_out2.Value * 10));
			ComExec(1,true);							//書込み      
        }
        /// <summary>
        /// Auto mode turns off manual entry for both outputs.
        /// </summary>
        private void rdo_auto_CheckedChanged(object sender, EventArgs e)
        {
			num_out1.Enabled = false;
			num_out2.Enabled = false;
			if( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)	
				lbl_out2.Enabled = true;    	
			else
				lbl_out2.Enabled = false;    	

        }
        private void rdo_man_CheckedChanged(object sender, EventArgs e)
        {
			num_out1.Enabled = true;
			if( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
			{	
				lbl_out2.Enabled = true;    	
				num_out2.Enabled = true;    	
			}
			num_out1.Focus();
        }
        private void num_out1_Leave(object sender, EventArgs e)
        {
			int cal;

			// E.g. 55.0 becomes 550 tenths.
			cal = decimal.ToInt32( ( num_out1.Value * 10));
			if( out_p1 == 0)
			{
				switch( out_type & (UInt32)0x30000000)    //制御出力値MV
				{
					// For these kinds only 0 or 1000 is accepted; any other value shows an error
					// and falls back to 0.
					case 0x00000000:				//通常の０～１００％VO
					case 0x20000000:	
						if( ( cal != 0) && (cal != 1000))
						{
    						MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							cal = 0;		
						}
						break;
					// For these kinds only the two out_lim1 entries are accepted; otherwise the
					// value falls back to out_lim1[0].
					case 0x10000000:				//９００上下限付
					case 0x30000000:
						if( ( cal != out_lim1[0]) && (cal != out_lim1[1]))
					    {
    						MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							cal = out_lim1[0];		
				    	}
						break;
					default:
						break;
				}
			}
			else
				parent_form.vol_check(ref cal,0,1000);
			// The checked value is written back as percent, and the range hint set on Enter is
			// cleared.
			num_out1.Value =( (decimal)(double)( cal * 0.1));
			parent_form.Para_Rang_Label("");
        }
        private void num_out1_Enter(object sender, EventArgs e)
        {
			parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
        }
        /// <summary>
        /// Same checks as output 1, but using the 0x0E000000 kind bits, out_p2 and out_lim2.
        /// </summary>
        private void num_out2_Leave(object sender, System.EventArgs e)
        {
		    int		cal;

			cal = decimal.ToInt32( ( num_out2.Value * 10));
			if( out_p2 == 0)
			{
				switch( out_type & (UInt32)0x0E000000)    //制御出力値MV
				{
					case 0x02000000:				//通常の０～１００％VO
					case 0x06000000:	
						if( ( cal != 0) && (cal != 1000))
						{
    						MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							cal = 0;
						}
						break;
					case 0x04000000:				//９００上下限付
					case 0x08000000:
						if( ( cal != out_lim2[0]) && (cal != out_lim2[1]))
						{
    						MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							cal = out_lim2[0];
						}
						break;
					default:
						break;
				}
			}
			else
				parent_form.vol_check(ref cal,0,1000);
			num_out2.Value =((decimal)(double)( cal * 0.1));
			parent_form.Para_Rang_Label("");
        }

        private void num_out2_Enter(object sender, System.EventArgs e)
        {
			parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
        }
    }
}
