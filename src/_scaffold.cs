// TEMPORARY SCAFFOLDING (lead): declarations only, so that the whole tree compiles while the FP93
// work is done. Each piece moves to its family's files with real content; this file goes.
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza
    {
        internal sr90_btn_tbl[] fp93_btn_info = new sr90_btn_tbl[0];
        internal struct_cmbbox[] fp93_range_c = new struct_cmbbox[0];
        internal struct_cmbbox[] fp93_range_f = new struct_cmbbox[0];
        internal range_tbl[,] fp93_tbl_c = new range_tbl[0, 0];
        internal range_tbl[,] fp93_tbl_f = new range_tbl[0, 0];
        public void make_evdo_cmb(ref ComboBox cmb, int flg) { }
        public void make_di_cmb(ref ComboBox cmb, int inx) { }
        public void make_evwait_cmb(ref ComboBox cmb) { }
        public void make_fp93ana_cmb(ref ComboBox cmb) { }
    }

    public class FP93_Controller : BaseSetForm { public FP93_Controller(Priroza fm) : base(fm) { } }
    public class FP93_OutPut : BaseSetForm { public FP93_OutPut(Priroza fm) : base(fm) { } }
}
