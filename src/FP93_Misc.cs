/*
 * Edits four device parameters, pv_b, pv_f, sv_l and sv_h. Reading loads them, the scl/sch limits
 * and a status word. Load then formats them into the text boxes and disables the boxes when the
 * status bit is set. Enter and Leave handlers show each allowed range and check typed values,
 * keeping SV_H above SV_L. OK parses the boxes back into the fields and runs Writing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP93_Misc : BaseSetForm
    {
        m_infomation w_infomation;
        String type;
        /// <summary>
        /// scl and sch are only read, never written back; they bound SV_L and SV_H in the Leave
        /// handlers.
        /// </summary>
        Int16 pv_b, pv_f, sv_l, sv_h, scl, sch;
        /// <summary>
        /// Set from bit 0 of the word at 0x0104. Once true, it disables the text boxes and makes
        /// Writing send nothing.
        /// </summary>
        bool exe_flg = false;

        public FP93_Misc()
            : base()
        {
            InitializeComponent();
        }

        public FP93_Misc(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // Each read below passes the first element by reference and then takes both elements
            // as a pair.
            Int16[] w_data_re = { 0, 0 };

            // 1793 equals 0x0701, the address Writing uses for pv_b, with pv_f at 0x0702. A
            // nonzero result ends the whole read, so the later fields keep their previous values.
            if (Read_data(1793, ref w_data_re[0], 1, msg: true) != 0) { return; }
            pv_b = w_data_re[0];
            pv_f = w_data_re[1];

            if (Read_data(0x030A, ref w_data_re[0], 1, msg: true) != 0) { return; }
            sv_l = w_data_re[0];
            sv_h = w_data_re[1];

            // 0x0114 is tried first without a message, and 0x0708 is read only if that fails.
            // Reading returns only when both fail.
            if (Read_data(0x0114, ref w_data_re[0], 1, msg: false) != 0 && Read_data(0x0708, ref w_data_re[0], 1, msg: true) != 0) { return; }
            scl = w_data_re[0];
            sch = w_data_re[1];

            if (Read_data(0x0104, ref w_data_re[0], 0, msg: true) != 0) { return; }
            if ((w_data_re[0] & (Int16)0x0001) != 0) { exe_flg = true; }

            return;
        }

        public override void Writing()
        {
            // Writes stop at the first nonzero result, so a failure on sv_l leaves sv_h unsent.
            if (!exe_flg)
            {
                if (Write_data(0x0701, pv_b, msg: true) != 0) { return; }
                if (Write_data(0x0702, pv_f, msg: true) != 0) { return; }
                if (Write_data(0x030A, sv_l, msg: true) != 0) { return; }
                if (Write_data(0x030B, sv_h, msg: true) != 0) { return; }
            }
            return;
        }

        private void FP93_Ｍisc_Load(object sender, EventArgs e)
        {
            // The type name taken here is what the txt_pvb handlers test for the SR8 prefix.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            type = w_infomation.m_type_name;


            // The boxes are filled only after this read, so they show the values it loaded.
            ComExec(0, com: true);//0:Read

            //Dispの設定
            txt_pvb.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pv_b, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            // pv_f uses 0 instead of 99 and default formatting, matching the 0 it is parsed back
            // with on OK.
            txt_pvf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pv_f, 0).ToString();
            txt_svl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sv_l, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            txt_svh.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sv_h, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));

            if(exe_flg)
            {
                txt_pvb.Enabled = false;
                txt_pvf.Enabled = false;
                txt_svl.Enabled = false;
                txt_svh.Enabled = false;
            }
        }

        /// <summary>
        /// Int32.Parse throws FormatException on text that is not a whole number after dpdel. The
        /// Int16 cast keeps only the low 16 bits of a larger result.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //データ変換
            pv_b = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_pvb.Text, 99));
            pv_f = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_pvf.Text, 0));
            sv_l = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_svl.Text, 99));
            sv_h = (Int16)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_svh.Text, 99));

            ComExec(1, com: true);//1:Write
        }

        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            int w_data = 0;
            // The upper bound is 2000, or 1999 for types starting with SR8; the lower bound is
            // -1999 in both cases, matching the txt_pvb_Enter labels.
            Int16 w_grange = 2000;

            if (type.Substring(0, 3) == "SR8")
            {
                w_grange = 1999;
            }

            w_data = parent_form.vol_change(txt_pvb.Text, 99);
            parent_form.vol_check(ref w_data, (Int16)(-1999), w_grange);
            txt_pvb.Text = parent_form.text_change((Int16)w_data, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            if (type.Substring(0, 3) == "SR8")
            {
                parent_form.Para_Rang_Label("PV_b (-1999 - 1999 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("PV_b (-1999 - 2000 Unit)");
            }

            return;
        }
        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int w_data = parent_form.vol_change(txt_pvf.Text, 0);
            parent_form.vol_check(ref w_data, 0, 100);
            txt_pvf.Text = parent_form.text_change((Int16)w_data, 0);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F (0 - 100 Sec)");
            return;
        }

        private void txt_svl_Leave(object sender, EventArgs e)
        {
            int w_data = parent_form.vol_change(txt_svl.Text, 99);
            // SV_L tops out at sch - 1 to leave room for SV_H. For example, with sch = 500, an
            // SV_L of 499 leaves SV_H a range of 500 to 500.
            parent_form.vol_check(ref w_data, scl, (Int16)(sch - 1));
            txt_svl.Text = parent_form.text_change((Int16)w_data, 99);

            // SV_H is rechecked because raising its floor to SV_L + 1 can put its current text out
            // of range.
            int w_data_h = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref w_data_h, (Int16)(w_data + 1), sch);
            txt_svh.Text = parent_form.text_change((Int16)w_data_h, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_svl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_L (" + scl + " - " + (sch - 1) + " Unit)");
            return;
        }

        private void txt_svh_Leave(object sender, EventArgs e)
        {
            // SV_L comes from its text box, not sv_l, because the fields change only when OK is
            // pressed.
            int w_data_l = parent_form.vol_change(txt_svl.Text, 99);
            int w_data = parent_form.vol_change(txt_svh.Text, 99);

            parent_form.vol_check(ref w_data, (Int16)(w_data_l + 1), sch);

            txt_svh.Text = parent_form.text_change((Int16)w_data, 99);
            parent_form.Para_Rang_Label("");
            return;
        }

        private void txt_svh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_H (SV_L+1 - " + sch + " Unit)");
            return;
        }

    }
}
