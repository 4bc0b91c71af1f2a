// TEMPORARY SCAFFOLDING (lead): declarations only, so that the whole tree compiles while the MR13
// and FP93 work is done. Each piece moves to its family's files with real content; this file goes.
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza
    {
        public enum op_mode : uint { op_none = 0, op_controller = 1, op_ev1 = 2, op_ev2 = 4, op_ev3 = 8, op_prg = 16, op_di = 32, op_rem0 = 64, op_remlock = 128 }
        public enum oparation_mode { fix_mode = 1 }
        public enum event_info { ev_set_off, ev_set_1, ev_set_2, ev_set_3, ev_set_4, ev_set_5, ev_set_6, ev_set_7, ev_set_8, ev_set_9, ev_set_10 }
        public enum event_num { EV_1, EV_2, EV_3 }
        public enum pid_set_num { PID_1, PID_2, PID_3, SEL_DEF = -1 }
        public enum start_adr { REG_PARA_AT = 0 }
        public enum wite_adr { MR13_INIT = 0 }
        public enum pid2_mode : uint { wait_time = 0 }
        internal sr90_btn_tbl[] mr13_btn_info = new sr90_btn_tbl[0];
        internal struct_cmbbox[] mr13_range = new struct_cmbbox[0];
        internal range_tbl[,] mr13_tbl = new range_tbl[0, 0];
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

    public partial class MR13_Default
    {
        enum RWTxtids { R_CNTL_CHG, R_INST_SC, R_RUN_FIX, W_ACT1, W_AL1PB, W_AL1TY, W_BAIAS, W_CNTL_CHG, W_DIEXT, W_DIFF1, W_DOOR_DISP, W_DOOR_OP, W_EVA1, W_EVA2, W_EVB1, W_EVB2, W_EVD1, W_EVD2, W_EVH1, W_EVH2, W_EVM1, W_EVM2, W_EVS1, W_EVS2, W_INST_SC, W_INST_SCSV, W_INTG1, W_IN_REM, W_I_MARK, W_LOOP_CNT, W_LOOP_CTYPE, W_LOOP_SEGNO, W_OUTGR1, W_OUTH1, W_OUTL1, W_PROPB1, W_PTYP1, W_RAMPIR, W_RUN_FIX, W_SC_SET2, W_SEGDISP, W_SSTIME1 }
        enum E_options : uint { CNT_256 = 1, DI_EXT = 2, EV_FUNC = 4, RMT_SP = 8 }
        enum Rid { RUN = 1, RST_STOP = 2 }
        enum Al_PB { OFF = 0, INI_PB = 1 }
    }

    public class MR13_DI : BaseSetForm { public MR13_DI(Priroza fm) : base(fm) { } }
    public class MR13_ACT : BaseSetForm { public MR13_ACT(Priroza fm) : base(fm) { } }
    public class FP93_Controller : BaseSetForm { public FP93_Controller(Priroza fm) : base(fm) { } }
    public class FP93_OutPut : BaseSetForm { public FP93_OutPut(Priroza fm) : base(fm) { } }
}
