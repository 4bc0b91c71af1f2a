/*
 * Lets the user view and change the controller's selected SV number and its three SV values. On
 * load, the form reads registers into its fields, shows them in the controls, and locks controls
 * according to two flags set during the read. OK copies the controls back into the same fields and
 * runs the write step, so the fields are the only link between the two passes. Each SV box shows
 * the allowed low–high range while focused and checks its value against that range with vol_check
 * when focus leaves.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// 調節計(MRM57)の運転状況パラメータ 変更画面のクラス 
    /// </summary>
    public partial class MRM57_SV : BaseSetForm
    {
        /// <summary>
        /// The SV number is 1-based: values 1 to 3 map to combo indexes 0 to 2.
        /// </summary>
        short svno;           //設定SV番号
        short[] sv_vol = new short[3];//SV
        short svl;
        short svh;
        /// <summary>
        /// When true, the SV-number combo is disabled and Writing skips the SV-number register.
        /// </summary>
        bool di_esv=false;//設定SV番号の変更範囲フラグ
        /// <summary>
        /// Set from bit 0 of the command register; when true, every input is disabled and Writing
        /// sends nothing.
        /// </summary>
        bool exe_flg=false;//実行フラグ

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public MRM57_SV()
        {
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MRM57_SV(Priroza fm)
            : base(fm)
        {
            // This constructor hands the parent form to the base class, and the handlers below
            // reach it through parent_form.
            InitializeComponent();
        }

        /// <summary>
        /// このフォームの読込み処理
        /// </summary>
        public override void Reading()
        {
            short[] read_data = new short[3];
            int i;

            // A positive result from Read_data ends the read here, so the later fields keep their
            // previous values.
            if (Read_data(0x106, ref svno, 0, true, false, false, 1) > 0)    //設定SV番号
                return;
            // Both bits of the mask 0xa0000000 must be set; one of them alone does not set the
            // flag.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xa0000000) == 0xa0000000)
                di_esv = true;                   //専用設定SV（-1）のスルーを加える
            if (Read_data(0x300, ref sv_vol[0], 2, true, false, false, 1) > 0)// SV1,2,3
                return;
            // Only read_data[0] and read_data[1] are used afterwards, as the low and high limits
            // shared by all three SV boxes.
            if (Read_data(0x30a, ref read_data[0], 1, true, false, false, 1) > 0)  //SV下下限~SV上上限（Sv1）
                return;
            svl = read_data[0];
            svh = read_data[1];

            // When this option bit is set, the PV inputs are checked, and a code of 5 in any of
            // them locks the SV number. A failed read here skips the check instead of ending the
            // read.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x80000) == 0x80000)
            {
                if (Read_data(0x580, ref read_data[0], 2, false, false, false, 1) == 0)
                {//PV1,2,3
                    for (i = 0; i < 3; i++)   //設定SVの変更範囲を無効にする
                    {
                        if (read_data[i] == 5) di_esv = true;
                    }
                }
                // The second group of PV inputs is checked only when option bit 0 is also set.
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1) == 0x1)
                {
                    if (Read_data(0x583, ref read_data[0], 2, false, false, false, 1) == 0)                  //PV4,5,6
                    {
                        for (i = 0; i < 3; i++)   //設定SVの変更範囲を無効にする
                        {
                            if (read_data[i] == 5) di_esv = true;
                        }
                    }
                }
            }
            // The command register is read last, so any earlier failure leaves exe_flg false.
            if (Read_data(0x104, ref read_data[0], 0, true, false, false, 1) > 0)    //命令ﾚｼﾞｽﾀ
                return;
            if ((read_data[0] & 0x0001) != 0)//実行（Run）状態ﾁｪｯｸ
                exe_flg = true;
        }

        /// <summary>
        /// このフォームの書込み処理
        /// </summary>
        public override void Writing()
        {
            // While the controller is running, nothing is written, which matches the disabled
            // controls.
            if (!exe_flg)
            {
                if (di_esv == false)
                {
                    if (Write_data(0x180, svno, true, false) > 0)             //設定SV番号
                        return;
                }
                // Writing stops at the first failing register, and the result for SV3 is not
                // checked.
                if (Write_data(0x300, sv_vol[0], true, false) > 0)            //SV1
                    return;
                if (Write_data(0x301, sv_vol[1], true, false) > 0)            //SV2
                    return;
                Write_data(0x302, sv_vol[2], true, false);            //SV3
            }
        }

        /// <summary>
        /// 本画面のロード時
        /// </summary>
        private void SR80_SV_Load(object sender, EventArgs e)
        {
            ComExec(0, true);      //このフォームのﾃﾞｰﾀ読込み処理
            // Example: an svno of 2 selects combo index 1.
            cmb_svno.SelectedIndex = svno - 1;//SV番号
            txt_sv1.Text = parent_form.text_change(sv_vol[0], 99);//SV1
            txt_sv2.Text = parent_form.text_change(sv_vol[1], 99);//SV2
            txt_sv3.Text = parent_form.text_change(sv_vol[2], 99);//SV3

            if (di_esv == true)
            {
                cmb_svno.Enabled = false;               //設定SV番号
            }
            // The run check comes after the di_esv check, so a running controller disables every
            // input whatever di_esv is.
            if (exe_flg == true)
            {
                cmb_svno.Enabled = false;               //設定SV番号
                txt_sv1.Enabled = false;               //SV-1
                txt_sv2.Enabled = false;               //SV-2
                txt_sv3.Enabled = false;               //SV-3
            }
        }

        /// <summary>
        /// 本画面の「OK」ボタンをクリックした時
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // This reverses the load mapping: combo index 1 becomes svno 2.
            svno = (short)(cmb_svno.SelectedIndex + 1);                 //設定SV番号
            sv_vol[0] = (short)(parent_form.vol_change(txt_sv1.Text, 99));//sv1
            sv_vol[1] = (short)(parent_form.vol_change(txt_sv2.Text, 99));//sv2
            sv_vol[2] = (short)(parent_form.vol_change(txt_sv3.Text, 99));//sv3
            // Mode 1 is the write counterpart of the mode 0 call made at load.
            ComExec(1, true);                        //このフォームのﾃﾞｰﾀ書込み処理
        }

        /// <summary>
        /// 「SV1」テキストボックスからフォーカスが外れた時
        /// </summary>
        private void txt_sv1_Leave(object sender, EventArgs e)
        {
            // The text is converted to a number, checked against svl and svh, converted back to
            // text, and then the hint label is cleared.
            int ipt = parent_form.vol_change(txt_sv1.Text, 99);
            parent_form.vol_check(ref ipt, svl, svh);                //数値範囲チェック
            txt_sv1.Text = parent_form.text_change((short)ipt, 99);          //工業値を表示し直し 
            parent_form.Para_Rang_Label("");                //説明ラベルﾞを消去
        }
        /// <summary>
        /// 「SV1」テキストボックスにフォーカスが移った時
        /// </summary>
        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            // With svl 0 and svh 400, the label reads "SV (0 - 400 Unit)".
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");   //説明ラベル表示  
        }

        /// <summary>
        /// 「SV2」テキストボックスからフォーカスが外れた時
        /// </summary>
        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            // This follows the same round trip as the SV1 box.
            int ipt = parent_form.vol_change(txt_sv2.Text, 99);
            parent_form.vol_check(ref ipt, svl, svh);                //数値範囲チェック
            txt_sv2.Text = parent_form.text_change((short)ipt, 99);          //工業値を表示し直し 
            parent_form.Para_Rang_Label("");                //説明ラベルﾞを消去
        }
        /// <summary>
        /// 「SV2」テキストボックスにフォーカスが移った時
        /// </summary>
        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");   //説明ラベル表示  
        }
        /// <summary>
        /// 「SV3」テキストボックスからフォーカスが外れた時
        /// </summary>
        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            // This follows the same round trip as the SV1 box.
            int ipt = parent_form.vol_change(txt_sv3.Text, 99);
            parent_form.vol_check(ref ipt, svl, svh);                //数値範囲チェック
            txt_sv3.Text = parent_form.text_change((short)ipt, 99);          //工業値を表示し直し 
            parent_form.Para_Rang_Label("");                //説明ラベルﾞを消去
        }
        /// <summary>
        /// 「SV3」テキストボックスにフォーカスが移った時
        /// </summary>
        private void txt_sv3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");   //説明ラベル表示  
        }
    }
}
