/*
 * Lets the user edit nine set values and a set number for the machine chosen in the parent form,
 * in a fixed dialog. Reading fetches the set number, the nine values, their bounds and two status
 * words from device addresses. The Load handler fills the controls from those fields and locks
 * them as the status words demand. Each text box shows the allowed range on Enter and rechecks and
 * reformats its text on Leave. The OK handler copies the controls back into the fields and then
 * requests the write step, and Writing sends the values only while the set-run flag is clear.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_SV : BaseSetForm
    {
        /// <summary>
        /// Bit in the selected machine type's m_op_flg that widens the input scan in Reading from
        /// datas[0..1] to datas[0..6].
        /// </summary>
        const uint OP_TUN_OPT = 0x02000000;
        /// <summary>
        /// Input assignment code. If any scanned word equals it, di_svno is set, so the combo is
        /// locked and svno is not written.
        /// </summary>
        const int EXD_SVNO = 11;
        /// <summary>
        /// Mode codes passed to ComExec: 0 from the Load handler, 1 from the OK handler.
        /// </summary>
        const int EXEC_REA = 0;
        const int EXEC_WRI = 1;
        const int PARA_SU = 99;

        /// <summary>
        /// Set number in device form, which is one higher than the combo's SelectedValue.
        /// </summary>
        short svno;
        /// <summary>
        /// Lower and upper bounds for every box, taken from datas[0] and datas[1] of the read at
        /// 0x030a.
        /// </summary>
        short svl;
        short svh;
        /// <summary>
        /// Kept in register order 0x300 to 0x308, so index i belongs to txt_sv(i+1).
        /// </summary>
        short[] sv_vol = new short[9];
        /// <summary>
        /// Both flags start false, and Reading only ever sets them to true.
        /// </summary>
        bool di_svno = false;
        bool exe_flg = false;

        public FP33_SV()
        {
            InitializeComponent();
        }

        public FP33_SV(Priroza fm)
            : base(fm) 
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------------
        //      値の取り込み
        //--------------------------------------------------------------------------
        public override void Reading()
        {
            short[] datas = new short[10];
            // Each failed read returns at once, so every field read after it keeps its earlier
            // value.
            if (Read_data(0x0106, ref svno, 0) != 0)
            {
                return;
            }
            if (Read_data(0x0300, ref sv_vol[0], 8) != 0)
            {
                return;
            }
            if (Read_data(0x030a, ref datas[0], 1) != 0)
            {
                return;
            }
            svl = datas[0];
            svh = datas[1];

            //  SVNOのDI取り込み
            byte ii = 1;
            // The option bit decides how many input words are examined for the set-number
            // assignment.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & OP_TUN_OPT) == OP_TUN_OPT)
            {
                ii = 6;
            }
            if (Read_data(0x0580, ref datas[0], ii) != 0)
            {
                return;
            }
            // The bound is inclusive: with ii = 6, datas[0] through datas[6] are checked.
            for (int i = 0; i <= ii; i++)
            {
                if (datas[i] == EXD_SVNO)
                {
                    di_svno = true;
                }
            }

            if (Read_data(0x0104, ref datas[0], 0) != 0)
            {
                return;
            }
            // Only bit 0 is tested, so 0x0003 sets exe_flg and 0x0002 does not.
            if ((datas[0] & 1) != 0)
            {
                exe_flg = true;
            }

        }

        //--------------------------------------------------------------------------
        //      値の書き込み
        //--------------------------------------------------------------------------
        public override void Writing()
        {
            // While set operation runs, nothing at all is written, matching the controls locked in
            // Load.
            if (exe_flg == false)   //  セット運転中ではない
            {

                // The set number is written to 0x0180, not to 0x0106 where it was read, and is
                // skipped when an input controls it.
                if (di_svno == false)
                {
                    if (Write_data(0x0180, svno) != 0)
                    {
                        return;
                    }
                }
                // Writing stops at the first failure, so registers before it hold the new values
                // and later ones keep the old values.
                for (int i = 0; i < 9; i++)
                {
                    if (Write_data((short)(0x300 + i), sv_vol[i]) != 0)
                    {
                        return;
                    }
                }
            }
        }

        private void FP33_SV_Load(object sender, EventArgs e)
        {
            // The read is requested before any field is copied into a control.
            ComExec(EXEC_REA, true);
            parent_form.make_fp33svno_cmb(ref this.cmb_svno);
            // The combo uses zero-based values, so svno 1 selects value 0.
            this.cmb_svno.SelectedValue = (short)(svno - 1);
            this.txt_sv1.Text = parent_form.text_change(sv_vol[0], PARA_SU);
            this.txt_sv2.Text = parent_form.text_change(sv_vol[1], PARA_SU);
            this.txt_sv3.Text = parent_form.text_change(sv_vol[2], PARA_SU);
            this.txt_sv4.Text = parent_form.text_change(sv_vol[3], PARA_SU);
            this.txt_sv5.Text = parent_form.text_change(sv_vol[4], PARA_SU);
            this.txt_sv6.Text = parent_form.text_change(sv_vol[5], PARA_SU);
            this.txt_sv7.Text = parent_form.text_change(sv_vol[6], PARA_SU);
            this.txt_sv8.Text = parent_form.text_change(sv_vol[7], PARA_SU);
            this.txt_sv9.Text = parent_form.text_change(sv_vol[8], PARA_SU);
            if (di_svno == true)
            {
                this.cmb_svno.Enabled = false;
            }
            // The running state locks every control, and Writing also sends nothing in this state.
            if (exe_flg == true)    //  セット運転中
            {
                this.cmb_svno.Enabled = false;
                this.txt_sv1.Enabled = false;
                this.txt_sv2.Enabled = false;
                this.txt_sv3.Enabled = false;
                this.txt_sv4.Enabled = false;
                this.txt_sv5.Enabled = false;
                this.txt_sv6.Enabled = false;
                this.txt_sv7.Enabled = false;
                this.txt_sv8.Enabled = false;
                this.txt_sv9.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Undoes the minus one from Load, so selected value 2 becomes svno 3. The (short)
            // casts keep only the low 16 bits of each vol_change result.
            this.svno = (short)((short)this.cmb_svno.SelectedValue + 1);
            sv_vol[0] = (short)parent_form.vol_change(this.txt_sv1.Text, PARA_SU);
            sv_vol[1] = (short)parent_form.vol_change(this.txt_sv2.Text, PARA_SU);
            sv_vol[2] = (short)parent_form.vol_change(this.txt_sv3.Text, PARA_SU);
            sv_vol[3] = (short)parent_form.vol_change(this.txt_sv4.Text, PARA_SU);
            sv_vol[4] = (short)parent_form.vol_change(this.txt_sv5.Text, PARA_SU);
            sv_vol[5] = (short)parent_form.vol_change(this.txt_sv6.Text, PARA_SU);
            sv_vol[6] = (short)parent_form.vol_change(this.txt_sv7.Text, PARA_SU);
            sv_vol[7] = (short)parent_form.vol_change(this.txt_sv8.Text, PARA_SU);
            sv_vol[8] = (short)parent_form.vol_change(this.txt_sv9.Text, PARA_SU);
            ComExec(EXEC_WRI, true);
        }

        /// <summary>
        /// Shared Leave logic: converts the text to a raw value, passes it by ref to vol_check with
        /// svl and svh as bounds, writes the possibly adjusted value back as text, and clears the
        /// range label set on Enter.
        /// </summary>
        private void txt_sv_change(TextBox txt_sv)
        {
            int t_val = parent_form.vol_change(txt_sv.Text, PARA_SU);
            parent_form.vol_check(ref t_val, this.svl, this.svh);
            txt_sv.Text = parent_form.text_change((short)t_val, PARA_SU);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Each Leave handler passes its own box to txt_sv_change, so values are checked as focus
        /// moves and not only on OK.
        /// </summary>
        private void txt_sv1_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv1);
        }

        /// <summary>
        /// All nine boxes show the same prompt, because they share one pair of bounds. With svl 0
        /// and svh 500 it reads "SV (0 - 500 Unit)".
        /// </summary>
        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv2);
        }

        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv3);
        }

        private void txt_sv3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv4_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv4);
        }

        private void txt_sv4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv5_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv5);
        }

        private void txt_sv5_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv6_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv6);
        }

        private void txt_sv6_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv7_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv7);
        }

        private void txt_sv7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv8_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv8);
        }

        private void txt_sv8_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }

        private void txt_sv9_Leave(object sender, EventArgs e)
        {
            this.txt_sv_change(txt_sv9);
        }

        /// <summary>
        /// The Enter and Leave pair for the last box follows the same pattern as the other eight.
        /// </summary>
        private void txt_sv9_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.svl.ToString() + " - " + this.svh.ToString() + " Unit)");
        }
    }
}
