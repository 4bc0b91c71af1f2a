/*
 * Edits and transfers a controller's input settings: scaled setting, bias and filter for one input
 * and optionally a second, plus so_m and the SV_L/SV_H pair. Load reads the machine type name and
 * the top three option-flag bits from the parent form. It then calls ComExec(0, true), copies the
 * fields that Reading fills into the controls, and enables controls according to range, op_type,
 * pv_m, run_flg and exe_flg. OK copies the controls back into the same fields and calls ComExec(1,
 * true), and Writing sends them unless exe_flg is set. Each Leave handler re-checks its box
 * against the range its Enter hint shows.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR23_Misc : BaseSetForm
    {
        /// <summary>
        /// These three are filled together from the three values read at 0x700 and are written back
        /// separately to 0x700, 0x701 and 0x702.
        /// </summary>
        short pv_s;     //入力種類
        short pv_b;     //入力バイアス
        short pv_f;     //入力ディジタルフィルタ
        
        /// <summary>
        /// The second trio is read from 0x714 and written to 0x714–0x716 only when op_type is
        /// 0x80000000 or 0xA0000000; otherwise it keeps its default 0 and its group box is
        /// disabled.
        /// </summary>
        short pv_s2;    //入力ｺﾝﾄﾛｰﾙ設定2
        short pv_b2;    //入力ﾊﾞｲｱｽ2
        short pv_f2;    //入力ﾌｨﾙﾀ2
        
        /// <summary>
        /// pv_m is read only when run_flg is set; otherwise it keeps its default 0, which fails
        /// every pv_m &gt;= 3 test, so so_m is neither written nor editable and the bounds are not
        /// passed to sr23_abs.
        /// </summary>
        short pv_m;     //演算式
        short so_m;     //断線処理方式
        
        /// <summary>
        /// Written to 0x30A and 0x30B; the Leave handlers keep SV_L within scl..sch-1 and SV_H
        /// within SV_L+1..sch.
        /// </summary>
        short sv_l;     //SV_L
        short sv_h;     //SV_H
        
        /// <summary>
        /// Bounds for SV_L and SV_H, read from 0x114, or from 0x708 if that read returns nonzero.
        /// </summary>
        short scl;      //設定下限値
        short sch;      //設定上限値
        /// <summary>
        /// Read from 0x111; at 71 or above pv_s and pv_s2 are editable and written, below it both
        /// boxes are disabled and neither value is sent.
        /// </summary>
        short range;
        string type;    //機種名
        /// <summary>
        /// Holds only the top three bits of the machine's option flags, masked in Load; 0x80000000
        /// and 0xA0000000 are the two values that enable the second input and so_m.
        /// </summary>
        uint op_type;   //追加機能情報

        /// <summary>
        /// Set from bit 0 of 0x104; when true, Writing sends nothing and Load disables every
        /// editable control.
        /// </summary>
        bool exe_flg;   //実行中
        /// <summary>
        /// Set from the type-specific status word in Reading; it gates the read of pv_m and, in
        /// Load, editing of SV_L, SV_H and so_m.
        /// </summary>
        bool run_flg;

        public SR23_Misc()
        {
            InitializeComponent();
        }

        public SR23_Misc(Priroza fm)
            :base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads in a fixed order and returns at the first call that gives a nonzero result, so
        /// later fields keep their earlier values. It branches on type and op_type, which Load
        /// assigns before calling ComExec(0, true).
        /// </summary>
        public override void Reading()
        {
            // Shared scratch buffer: each read is followed by lines that take one, two or three of
            // its slots.
            short[] tmp_dat = new short[3];

            //パラメータ読み込み
            if (Read_data(0x700, ref tmp_dat[0], 2, true, false, false, 1) != 0)
            {
                return;
            }
            pv_s = tmp_dat[0];
            pv_b = tmp_dat[1];
            pv_f = tmp_dat[2];

            if(Read_data(0x111, ref range, 0, true, false, false, 1) != 0)
            {
                return;
            }

            //演算式
            if (op_type == 0x80000000 || op_type == 0xA0000000)
            {
                //ｺﾝﾊﾟｲﾙ値状態読み出し
                if (type == "SR23")
                {
                    // For the type named "SR23" the status comes from 0x104, and bit 2 (value 4)
                    // sets run_flg; other types read 0x120, where a clear bit 0 sets run_flg.
                    if (Read_data(0x104, ref tmp_dat[0], 0, true, false, false,1) != 0)
                    {
                        return;
                    }
                    if ((tmp_dat[0] & 4) == 4)
                    {
                        run_flg = true;
                    }
                }
                else
                {
                    if (Read_data(0x120, ref tmp_dat[0], 0, true, false, false,1) != 0)
                    {
                        return;
                    }
                    if ((tmp_dat[0] & 1) == 0)
                    {
                        run_flg = true;
                    }
                }

                if (run_flg)
                {
                    // The read of pv_m at 0x70E is bracketed by writing 1 and then 0 to 0x999, and
                    // that read passes false where the other reads pass true.
                    if (Write_data(0x999, 1, true, false) != 0)
                    {
                        return;
                    }
                    if (Read_data(0x70E, ref pv_m, 0, false, false, false,1) != 0)
                    {
                        return;
                    }
                    if (Write_data(0x999, 0, true, false) != 0)
                    {
                        return;
                    }
                }

                //演算式2
                if (Read_data(0x70F, ref so_m, 0, true, false, false,1) != 0)
                {
                    return;
                }
                if (Read_data(0x714, ref tmp_dat[0], 2, true, false, false,1) != 0)
                {
                    return;
                }
                pv_s2 = tmp_dat[0];
                pv_b2 = tmp_dat[1];
                pv_f2 = tmp_dat[2];
            }

            // Two values from 0x30A: slot 0 is SV_L and slot 1 is SV_H.
            if(Read_data(0x30A, ref tmp_dat[0], 1, true, false, false,1) != 0)
            {
                return;
            }
            sv_l = tmp_dat[0];
            sv_h = tmp_dat[1];

            //初期値時のみデータセットの値を反映する
            if (Read_data(0x114, ref tmp_dat[0], 1, false, false, false,1) != 0)
            {
                // Only if the 0x114 read returns nonzero is 0x708 read into the same two slots;
                // only a failure of this second read aborts.
                if (Read_data(0x708, ref tmp_dat[0], 1, true, false, false,1) != 0)
                {
                    return;
                }
            }

            scl = tmp_dat[0];
            sch = tmp_dat[1];

            // When pv_m equals 3, the bounds go by reference to the parent's sr23_abs before the
            // SV_L/SV_H checks and hints use them.
            if (pv_m == 3)
            {
                parent_form.sr23_abs(ref scl, ref sch);
            }

            // 0x104 is read again for every type; its bit 0 decides exe_flg.
            if (Read_data(0x104, ref tmp_dat[0], 0, true, false, false,1) != 0)
            {
                return;
            }
            
            //ｺﾝﾊﾟｲﾙ値が制御中のとき
            if ((tmp_dat[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// Sends the fields in the order of their addresses and stops at the first nonzero result.
        /// The range &gt;= 71, op_type and pv_m &gt;= 3 tests match the ones Load uses to disable
        /// the same controls.
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                //入力種類
                if (range >= 71 && Write_data(0x700, pv_s, true, false) != 0)
                {
                    return;
                }
                //入力ﾊﾞｲｱｽ
                if (Write_data(0x701, pv_b, true, false) != 0)
                {
                    return;
                }
                //入力ﾌｨﾙﾀ
                if (Write_data(0x702, pv_f, true, false) != 0)
                {
                    return;
                }

                //演算式
                if (op_type == 0x80000000 || op_type == 0xA0000000)
                {
                    //演算式2
                    if (pv_m >= 3 && Write_data(0x70F, so_m, true, false) != 0)
                    {
                        return;
                    }
                    //input?2
                    if (range >= 71&& Write_data(0x714, pv_s2, true, false) != 0)
                    {
                        return;
                    }
                    //input?2
                    if (Write_data(0x715, pv_b2, true, false) != 0)
                    {
                        return;
                    }
                    //input?2
                    if (Write_data(0x716, pv_f2, true, false) != 0)
                    {
                        return;
                    }
                }

                //SV_L
                if (Write_data(0x30A, sv_l, true, false) != 0)
                {
                    return;
                }
                // SV_L is written before SV_H with a 100 ms pause between them; the result of the
                // final write is not checked.
                System.Threading.Thread.Sleep(100);
                //SV_H
                Write_data(0x30B, sv_h, true, false);
            }
        }

        private void SR23_Ｍisc_Load(object sender, EventArgs e)
        {
            // Both values come from the entry selected in the parent form and must be set before
            // ComExec, because Reading tests them.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000;

            ComExec(0, true);

            txt_pvs.Text = parent_form.text_change(pv_s, 3);
            txt_pvb.Text = parent_form.text_change(pv_b, 99);
            txt_pvf.Text = parent_form.text_change(pv_f, 0);

            txt_pvs2.Text = parent_form.text_change(pv_s2, 3);
            txt_pvb2.Text = parent_form.text_change(pv_b2, 99);
            txt_pvf2.Text = parent_form.text_change(pv_f2, 0);

            // so_m must be 0 or 1, the indexes of the two combo items; the SelectedIndex setter
            // throws for any other value.
            cmb_som.SelectedIndex = so_m;

            txt_svl.Text = parent_form.text_change(sv_l, 99);
            txt_svh.Text = parent_form.text_change(sv_h, 99);

            //機種がSR24系は入力ｺﾝﾄﾛｰﾙ設定を変更できない
            if(range < 71)
            {
                txt_pvs.Enabled = false;
                txt_pvs2.Enabled = false;
            }
            //入力2の演算式は演算式の演算方法が選択されているときのみ変更できる
            if (op_type != 0x80000000 && op_type != 0xA0000000)
            {
                cmb_som.Enabled = false;
                grp_in2.Enabled = false;
            }
            else
            {
                // so_m is editable only when pv_m is at least 3, the same test Writing uses before
                // sending it.
                if (pv_m < 3)
                {
                    cmb_som.Enabled = false;
                }
                if (!run_flg)
                {
                    txt_svl.Enabled = false;
                    txt_svh.Enabled = false;

                    cmb_som.Enabled = false;
                }
            }
            //制御中は編集不可
            if (exe_flg)
            {
                grp_in1.Enabled = false;
                grp_in2.Enabled = false;
                txt_svl.Enabled = false;
                txt_svh.Enabled = false;

                cmb_som.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Every box is converted back, including disabled ones, whose text still holds the
            // loaded values; each uses the same second argument as its text_change call in Load.
            pv_s = (short)parent_form.vol_change(txt_pvs.Text, 3);
            pv_b = (short)parent_form.vol_change(txt_pvb.Text, 99);
            pv_f = (short)parent_form.vol_change(txt_pvf.Text, 0);

            pv_s2 = (short)parent_form.vol_change(txt_pvs2.Text, 3);
            pv_b2 = (short)parent_form.vol_change(txt_pvb2.Text, 99);
            pv_f2 = (short)parent_form.vol_change(txt_pvf2.Text, 0);

            so_m = (short)cmb_som.SelectedIndex;

            sv_l = (short)parent_form.vol_change(txt_svl.Text, 99);
            sv_h = (short)parent_form.vol_change(txt_svh.Text, 99);

            ComExec(1, true);
        }

        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            //入力ﾊﾞｲｱｽ1
            int vol = 0;

            // Parses the text with the same 99 argument used for display, checks it against
            // -10000..10000 as the hint shows, writes the normalized text back and clears the
            // hint.
            vol = parent_form.vol_change(txt_pvb.Text, 99);
            parent_form.vol_check(ref vol, -10000, 10000);
            txt_pvb.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_b1 (-10000 - 10000 Unit)");
        }

        private void txt_pvb2_Leave(object sender, EventArgs e)
        {
            //演算用入力ﾊﾞｲｱｽ
            int vol = 0;

            vol = parent_form.vol_change(txt_pvb2.Text, 99);
            parent_form.vol_check(ref vol, -10000, 10000);
            txt_pvb2.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvb2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_b3 (-10000 - 10000 Unit)");
        }

        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            //入力ﾌｨﾙﾀ1
            int vol = parent_form.vol_change(txt_pvf.Text, 0);

            // Filter values are checked against 0..100, matching the seconds range shown by the
            // Enter hint.
            parent_form.vol_check(ref vol, 0,100);
            txt_pvf.Text = parent_form.text_change((short)vol, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F1 (0 - 100 Sec)");
        }

        private void txt_pvf2_Leave(object sender, EventArgs e)
        {
            //演算用入力ﾌｨﾙﾀ
            int vol = parent_form.vol_change(txt_pvf2.Text, 0);

            parent_form.vol_check(ref vol, 0, 100);
            txt_pvf2.Text = parent_form.text_change((short)vol, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvf2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F3 (0 - 100 Sec)");
        }

        private void txt_svl_Leave(object sender, EventArgs e)
        {
            //SV_L
            int vol = parent_form.vol_change(txt_svl.Text, 99);

            // Checks SV_L against scl..sch-1 and then re-checks SV_H against SV_L+1..sch, so SV_L
            // stays below SV_H. For example, with scl 0 and sch 100, SV_L may be 0–99, and if it
            // ends at 99, SV_H's lower bound becomes 100.
            parent_form.vol_check(ref vol, scl, (short)(sch - 1));
            txt_svl.Text = parent_form.text_change((short)vol, 99);

            int vol2 = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref vol2, (short)(vol + 1), sch);
            txt_svh.Text = parent_form.text_change((short)vol2, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_svl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_L (" + scl + " - " + (sch - 1) + " Unit)");
        }

        private void txt_svh_Leave(object sender, EventArgs e)
        {
            //SV_H
            int vol = parent_form.vol_change(txt_svl.Text, 99);
            // SV_L is parsed again from its box, because SV_H's lower bound is always one above
            // the SV_L currently shown.
            int vol2 = parent_form.vol_change(txt_svh.Text, 99);
            
            parent_form.vol_check(ref vol2, (short)(vol + 1), sch);
            txt_svh.Text = parent_form.text_change((short)vol2, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_svh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_H (SV_L+1 - " + sch + " Unit)");
        }

        /// <summary>
        /// Wired in the designer as the Leave handler of txt_pvs. The stored integer is checked
        /// against 500..1500, which the hint shows as 0.500 - 1.500.
        /// </summary>
        private void txt_pvg_Leave(object sender, EventArgs e)
        {
            //入力ｺﾝﾄﾛｰﾙ設定1
            int vol = parent_form.vol_change(txt_pvs.Text, 3);

            parent_form.vol_check(ref vol, 500, 1500);
            txt_pvs.Text = parent_form.text_change((short)vol, 3);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvs_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_S1 (0.500 - 1.500)");
        }

        private void txt_pvs2_Leave(object sender, EventArgs e)
        {
            //演算用入力ｺﾝﾄﾛｰﾙ設定
            int vol = parent_form.vol_change(txt_pvs2.Text, 3);

            parent_form.vol_check(ref vol, 500, 1500);
            txt_pvs2.Text = parent_form.text_change((short)vol, 3);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvs2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_S3 (0.500 - 1.500)");
        }
    }
}
