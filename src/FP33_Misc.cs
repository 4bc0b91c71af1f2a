/*
 * A settings dialog that reads five values (PV_S1, PV_b1, PV_F1, SV_L, SV_H) plus an input range
 * and a status word through Read_data, shows them in text boxes, checks each box against its range
 * when focus leaves it, and writes the values back with Write_data. The SV_L/SV_H pair is tied
 * together: SV_L must stay below the input-range high and SV_H above SV_L. When bit 0 of the
 * status word at 0x104 is set, the boxes are disabled and Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_Misc : BaseSetForm
    {
        private Int16 pv_s;			//PV_S1 --- OFF:0
        private Int16 pv_b;			//PV_b1 --- OFF:0
        private Int16 pv_f;			//PV_F1 --- OFF:0
        private Int16 sv_l;			//SV_L  --- OFF:99
        private Int16 sv_h;			//SV_H  --- OFF:99
        /// <summary>
        /// Bounds for SV_L/SV_H, read from 0x114 or from 0x708 as a fallback.
        /// </summary>
        private Int16 scl;			//Input range low
        private Int16 sch;			//Input range high
        /// <summary>
        /// Set from bit 0 of the word at 0x104; when true, the form is read-only and Writing is
        /// skipped.
        /// </summary>
        private bool exe_flg = false;

        public FP33_Misc()
        {
            InitializeComponent();
        }

        public FP33_Misc(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] buffer = new short[3];
            uint uiret = 0;

            //0x700 PV_S1
            //0x701 PV_b1
            //0x702 PV_F1
            uiret = Read_data(0x700, ref buffer[0], 2);
            // Any failed read returns early, leaving the remaining fields at their earlier values.
            if (uiret != 0) return ;

			pv_s = buffer[0];
			pv_b = buffer[1];
			pv_f = buffer[2];

            //0x30A SV_L
            //0x30B SV_H
            uiret = Read_data(0x30A, ref buffer[0], 1);
            if (uiret != 0) return;

            sv_l = buffer[0];
            sv_h = buffer[1];

            //0x114 Input range low / high, 0x708 if not available
            uiret = Read_data(0x114, ref buffer[0], 1, false);
            if (uiret != 0)
            {
                uiret = Read_data(0x708, ref buffer[0], 1);
                if (uiret != 0) return;
            }
            scl = buffer[0];
            sch = buffer[1];

            uiret = Read_data(0x104, ref buffer[0], 0);
            if (uiret != 0) return;

            if ((buffer[0] & 0x01) != 0)
                exe_flg = true;
        }

        public override void Writing()
        {
            uint uiret = 0;

            // Writes run in order and stop at the first non-zero result, so earlier writes stay
            // applied.
            if (!exe_flg)
            {
                uiret = Write_data(0x700, pv_s);
				if (uiret != 0) return;

                uiret = Write_data(0x701, pv_b);
				if (uiret != 0) return;

                uiret = Write_data(0x702, pv_f);
                if (uiret != 0) return;

                uiret = Write_data(0x30A, sv_l);
                if (uiret != 0) return;

                // SV_L is written first, with a 100 ms pause before SV_H.
                System.Threading.Thread.Sleep(100);

                uiret = Write_data(0x30B, sv_h);
				if (uiret != 0) return;
			}
		}

        private void SR23_Ｍisc_Load(object sender, EventArgs e)
        {
            ComExec(0);

			txt_pvs.Text = parent_form.text_change(pv_s, 3);
			txt_pvb.Text = parent_form.text_change(pv_b, 99);
            txt_pvf.Text = parent_form.text_change(pv_f, 0);
            txt_svl.Text = parent_form.text_change(sv_l, 99);
            txt_svh.Text = parent_form.text_change(sv_h, 99);

            // Disabling the boxes matches Writing skipping all writes when exe_flg is set.
            if (exe_flg == true)
            {
				txt_pvs.Enabled = false;
				txt_pvb.Enabled = false;
                txt_pvf.Enabled = false;
                txt_svl.Enabled = false;
                txt_svh.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Fields take the box texts with the same second arguments used to display them.
            pv_s = (Int16)parent_form.vol_change(txt_pvs.Text, 3);
            pv_b = (Int16)parent_form.vol_change(txt_pvb.Text, 99);
            pv_f = (Int16)parent_form.vol_change(txt_pvf.Text, 0);
            sv_l = (Int16)parent_form.vol_change(txt_svl.Text, 99);
            sv_h = (Int16)parent_form.vol_change(txt_svh.Text, 99);

			ComExec(1);
        }

        private void txt_pvb_Leave(object sender, EventArgs e)
		{
			int pdata = 0;
			pdata = parent_form.vol_change(txt_pvb.Text, 99);
			// Checks PV_b1 against -10000..10000, then reformats the box from the checked value.
			parent_form.vol_check(ref pdata, -10000, 10000);
			txt_pvb.Text = parent_form.text_change((Int16)pdata, 99);
			parent_form.Para_Rang_Label("");
		}

        private void txt_pvb_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("PV_b1 (-10000 - 10000 Unit)");
		}

        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int pdata = 0;
            pdata = parent_form.vol_change(txt_pvf.Text, 0);
            // PV_F1 is checked against 0..100, the seconds shown in its hint.
            parent_form.vol_check(ref pdata, 0, 100);
            txt_pvf.Text = parent_form.text_change((Int16)pdata, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F1 (0 - 100 Sec)");
        }

        private void txt_svl_Leave(object sender, EventArgs e)
        {
            int pdataL = 0;
            int pdataH = 0;

            pdataL = parent_form.vol_change(txt_svl.Text, 99);
            // SV_L is checked against scl..sch-1, then SV_H against SV_L+1..sch; with scl 0 and
            // sch 100, an SV_L of 99 leaves only 100 for SV_H.
            parent_form.vol_check(ref pdataL, scl, (Int16)(sch-1));
            txt_svl.Text = parent_form.text_change((Int16)pdataL, 99);

            pdataH = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref pdataH, (Int16)(pdataL + 1), sch);
            txt_svh.Text = parent_form.text_change((Int16)pdataH, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_svl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_L (" + scl + " - " + (sch - 1) + " Unit)");
        }

        private void txt_svh_Leave(object sender, EventArgs e)
        {
            int pdataL = 0;
            int pdataH = 0;

            // Only SV_H is checked here, against the current SV_L text plus one.
            pdataL = parent_form.vol_change(txt_svl.Text, 99);
            pdataH = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref pdataH, (Int16)(pdataL + 1), sch);
            txt_svh.Text = parent_form.text_change((Int16)pdataH, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_svh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_H (SV_L+1 - " + sch + " Unit)");
        }

		/// <summary>
		/// Leave handler of txt_pvs; the check uses 500..1500 while the hint shows 0.500 - 1.500,
		/// so the stored value is in thousandths.
		/// </summary>
		private void txt_pvg_Leave(object sender, EventArgs e)
		{
			int pdata = 0;
			pdata = parent_form.vol_change(txt_pvs.Text, 3);
			parent_form.vol_check(ref pdata, 500, 1500);
			txt_pvs.Text = parent_form.text_change((Int16)pdata, 3);
			parent_form.Para_Rang_Label("");
		}

        private void txt_pvs_Enter(object sender, EventArgs e)
		{
			parent_form.Para_Rang_Label("PV_S1 (0.500 - 1.500)");
		}

	}
}
