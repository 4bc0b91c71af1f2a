/*
 * Dialog that reads two enable bits from 0x10d, enables one combo box for each set bit, and on OK
 * packs both selections into one value that Writing sends to 0x198. Both combos start at index 0
 * whatever was read; the read bits only decide which of them can be changed.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SD16A_Latch : BaseSetForm
    {
        /// <summary>
        /// After OK, element 0 holds the packed value that Writing sends, and element 1 holds the
        /// second selection already shifted left by one.
        /// </summary>
        short [] ev_lch = new short [2];

        public SD16A_Latch()
        {
            InitializeComponent();
        }
        public SD16A_Latch(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        public override void Reading()
        {
            short r_data=0;

            if(Read_data(0x10d, ref r_data, 0, true, false, false, 1)!=0)
                return;
            ev_lch[0] =  (short)(r_data & 1);
            ev_lch[1] =  (short)((r_data & 2) >> 1);
        }
        //------------------------------------------------------
        public override void Writing()
        {
            Write_data(0x198, ev_lch[0], false, false);
        }
        //------------------------------------------------------
        private void SD16A_AL_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            cmb_lch1.SelectedIndex=0;
            if(ev_lch[0]==0)
                cmb_lch1.Enabled =false;
            cmb_lch2.SelectedIndex=0;
            if(ev_lch[1]==0)
                cmb_lch2.Enabled =false;
        }
        //-----------------------------------------------------------

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Each combo has two items, so each index is 0 or 1; selecting 1 in both gives 1 | (1
            // << 1) = 3.
            ev_lch[0]=(short)cmb_lch1.SelectedIndex;
            ev_lch[1]=(short)cmb_lch2.SelectedIndex;
            ev_lch[1]=(short)(ev_lch[1]<<1);
            ev_lch[0] |=  ev_lch[1]; 
            ComExec(1, true);
        }
        //-----------------------------------------------------------
    }
}
