/*
 * Reads controller values at fixed addresses into private fields, shows them in combo boxes, and
 * writes the edited fields back. Reading fills the fields in order and stops at the first call
 * that returns nonzero, leaving later fields as they were. The Load handler calls ComExec(0) and
 * then copies the fields into the controls. The OK handler copies the controls back into the
 * fields before ComExec(1). The fields therefore carry the values between the controller calls and
 * the form, and Writing sends nothing while exe_flg is set.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    /// <summary>
    /// ＭＲ１３のMISCファンクションクラスです
    /// </summary>
    public partial class MRM57_Misc : priroza.BaseSetForm
    {
        private Int16 ds_m;
        private Int16 com_m;
        private Int16 com_k;
        /// <summary>
        /// Set by the Load handler when any shown event has mode 0x0a; only then does Writing send
        /// ev_dir to 0x18d. Nothing in this class sets it back to false.
        /// </summary>
        private Boolean ev_cnt;
        private Int16 ev_dir;
        /// <summary>
        /// Set by Reading when bit 0 of the value at 0x104 is 1. It makes Writing return at once
        /// and disables the inputs on load.
        /// </summary>
        private Boolean exe_flg = false;
        /// <summary>
        /// Four event mode addresses spaced 8 apart; ev_md[i] holds what Reading got from
        /// ev_adr[i].
        /// </summary>
        short[] ev_adr = new short[4] {0x500, 0x508, 0x510, 0x518};
        short[] ev_md = new short[4];

        public MRM57_Misc()
        {
            InitializeComponent();
        }

        public MRM57_Misc(Priroza fm)
            : base(fm)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// コントローラからのデータ読み込み
        /// </summary>
        public override void Reading()
        {
            UInt32 ret;

            //	通信速度（上)
            ret = Read_data(0x5b0, ref com_m, 0, true);
            if (ret != 0)
            {
                return;
            }
            //	通信速度（下)
            ret = Read_data(0x5b1, ref com_k, 0, true);
            if (ret != 0)
            {
                return;
            }

            //	データビット
            ret = Read_data(0x4df, ref ds_m, 0, true);
            if (ret != 0)
            {
                return;
            }

            //	制御出力方向
            ret = Read_data(0x18d, ref ev_dir, 0, true);
            if (ret != 0)
            {
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                // Events 1 and 2 are always read. Events 3 and 4 are read only when the selected
                // machine's option flags have bit 0x0001; otherwise ev_md[2] and ev_md[3] keep
                // their earlier value.
                if (i < 2 || (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0001) != 0)
                {
                    ret = Read_data(ev_adr[i], ref ev_md[i], 0, true);
                    if (ret != 0)
                    {
                        return;
                    }
                }
            }

            //	実行状態
            Int16 op_flg = 0;
            ret = Read_data(0x104, ref op_flg, 0, true);
            if (ret != 0)
            {
                return;
            }
            if ((op_flg & 0x01) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// コントローラへのデータ書き込み
        /// </summary>
        public override void Writing()
        {
            UInt32 ret;
            if (exe_flg)
            {
                return;
            }

            //	通信速度（上)
            ret = Write_data(0x5b0, com_m);
            if (ret != 0)
            {
                return;
            }
            //	通信速度（下)
            ret = Write_data(0x5b1, com_k);
            if (ret != 0)
            {
                return;
            }

            //	データビット
            ret = Write_data(0x4df, ds_m);
            if (ret != 0)
            {
                return;
            }

            if (ev_cnt)
            {//EVENTが制御出力設定になっている
                //	制御出力方向
                ret = Write_data(0x18d, ev_dir);
                if (ret != 0)
                {
                    return;
                }
            }
            // The 200 ms pause runs only after every write has succeeded, since a failed write
            // returns before reaching it.
            Thread.Sleep(200);
        }

        //	MISC画面を開く時の処理です
        private void MR13_Misc2_Load(object sender, EventArgs e)
        {
            //通信仕様見積もり
            ComExec(0);

            //	通信速度（上)
            cmb_comm.Items.Clear();
            cmb_comm.Items.Add("EEP");
            cmb_comm.Items.Add("RAM");
            cmb_comm.Items.Add("r_E");
            // SelectedIndex throws ArgumentOutOfRangeException outside -1 to Count - 1, so com_m
            // must be 0 to 2 after the three items added above. cmb_comk and cmb_ds rely on their
            // designer items, two and three.
            cmb_comm.SelectedIndex = com_m;

            //	通信速度（下)
            cmb_comk.SelectedIndex = com_k;

            //	データビット
            cmb_ds.SelectedIndex = ds_m;

            //　制御出力方向
            cmb_ev1.SelectedIndex = ev_dir & 0x0001;
            // Each event combo shows one bit of ev_dir: ev_dir 0x000A gives indices 0, 1, 0, 1 for
            // EV1 to EV4.
            cmb_ev2.SelectedIndex = (ev_dir & 0x0002) >> 1 & 0x0001;
            cmb_ev3.SelectedIndex = (ev_dir & 0x0004) >> 2 & 0x0001;
            cmb_ev4.SelectedIndex = (ev_dir & 0x0008) >> 3 & 0x0001;

            for (int i = 0; i < 4; i++)
            {
                // For a machine without bit 0x0001, only the EV3 and EV4 labels are disabled here.
                if (i >= 2 && (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0001) == 0)
                {
                    if (i == 2)
                    {
                        lbl_ev3.Enabled = false;
                    }
                    else
                    {
                        lbl_ev4.Enabled = false;
                    }
                }
                else if (ev_md[i] == 0x0a)
                {
                    ev_cnt = true;
                    switch (i)
                    {
                        case 0:
                            //ev1
                            cmb_ev1.Enabled = true;
                            break;
                        case 1:
                            //ev2
                            cmb_ev2.Enabled = true;
                            break;
                        case 2:
                            //ev3
                            cmb_ev3.Enabled = true;
                            break;
                        case 3:
                            //ev4
                            cmb_ev4.Enabled = true;
                            break;
                    }
                }
            }

            if (exe_flg == true)
            {
                cmb_comm.Enabled = false;
                cmb_comk.Enabled = false;
                cmb_ds.Enabled = false;
                grp_ev.Enabled = false;
            }
        }
        //データ保存して終了
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //	通信速度（上)
            com_m = (Int16)cmb_comm.SelectedIndex;

            //	通信速度（下)
            com_k = (Int16)cmb_comk.SelectedIndex;

            //	データビット
            ds_m = (Int16)cmb_ds.SelectedIndex;

            //　制御出力方向
            ev_dir = (Int16)(cmb_ev1.SelectedIndex & 0x0001);
            // Packing is the reverse of the load: indices 1, 0, 1, 1 give 0x000D. An unselected
            // combo has index -1, and its mask still sets the bit, since -1 & 0x0001 is 1.
            ev_dir |= (Int16)((cmb_ev2.SelectedIndex << 1) & 0x0002);
            ev_dir |= (Int16)((cmb_ev3.SelectedIndex << 2) & 0x0004);
            ev_dir |= (Int16)((cmb_ev4.SelectedIndex << 3) & 0x0008);

            //通信仕様見積もり
            ComExec(1);
        }
    }
}
