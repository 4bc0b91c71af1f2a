/*
 * Dialog for choosing two DI modes, stored at device addresses 1408 and 1409. Whenever either
 * selection changes, both combo lists are rebuilt from md_data, so a mode other than non that is
 * picked in one combo is left out of the other's list. OK copies both selections back into md_data
 * and calls ComExec(1, true).
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SD24_DI : BaseSetForm
    {
        /// <summary>
        /// Value written to both addresses to clear them before the real modes go in; 0 is also the
        /// mode value of the "non" table entry.
        /// </summary>
        readonly short di_non = 0;
        short[] md_data = new short[2];

        public SD24_DI()
        {
            InitializeComponent();
        }

        public SD24_DI(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            Read_data(1408, ref md_data[0], 1, true, false, false, 1);
        }

        public override void Writing()
        {
            // Both slots are cleared before the new modes are written, and any nonzero result
            // stops the rest. Swapping (1,2) to (2,1) therefore passes through (0,0) and (2,0),
            // never (2,2).
            if (Write_data(1408, di_non, true, false) != 0) return;
            if (Write_data(1409, di_non, true, false) != 0) return;
            if (Write_data(1408, md_data[0], true, false) != 0) return;
            Write_data(1409, md_data[1], true, false);
        }

        private void SD24_DI_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            // di_cmb builds its lists from md_data, so it comes after ComExec(0, true).
            di_cmb();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            md_data[0] = (short)cmb_1.SelectedValue;
            md_data[1] = (short)cmb_2.SelectedValue;
            ComExec(1, true);
        }

        private void di_cmb()
        {
            short[] md = new short[2];
            short or_md = 0;
            for (int i = 0; i < 2; i++)
            {
                // Turns each mode into a bit. Modes 1 and 3 give md = {2, 8} and or_md = 10.
                md[i] = (short)(1 << md_data[i]);
                or_md |= md[i];
            }
            // With or_md = 10, cmb_1 (own bit 2) lists non, HLD and RST, and cmb_2 (own bit 8)
            // lists non, RST and L_RS.
            make_sd24di_cmb(ref cmb_1, 0, md[0], or_md);
            make_sd24di_cmb(ref cmb_2, 1, md[1], or_md);
            cmb_1.SelectedValue = md_data[0];
            cmb_2.SelectedValue = md_data[1];
        }

        private void cmb_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            md_data[0] = (short)cmb_1.SelectedValue;
            di_cmb();
        }

        private void cmb_2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            md_data[1] = (short)cmb_2.SelectedValue;
            di_cmb();
        }

        public void make_sd24di_cmb(ref ComboBox cmb, short di_inx, short di_m, short di_or)
        {
            dimd_tbl[] di_md_tbl = {
                                       new dimd_tbl(0, 0, "non"), new dimd_tbl(1, 0, "HLD"),
                                       new dimd_tbl(2, 0, "RST"), new dimd_tbl(3, 0, "L_RS"),
                                   };
            struct_cmbbox[] sd24_md = new struct_cmbbox[di_md_tbl.Length];
            int i;
            short j = 0;
            for (i = 0; i < di_md_tbl.Length; i++)
            {
                if (di_md_tbl[i].op_inf == 0)
                {
                    // An entry is kept if it is non, is this combo's own pick, or is picked by
                    // neither combo.
                    if(i == 0 || ((di_m & (1 << i)) != 0) || ((di_or & (1 << i)) == 0)) 
                    {
                        sd24_md[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                        j++;
                    }
                }
            }
            parent_form.make_cmb(ref cmb, sd24_md);
        }
    }
}
