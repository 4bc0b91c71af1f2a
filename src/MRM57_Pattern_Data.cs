/*
 * Holds one pattern record as public fields and fixed-length arrays, marked serializable so a .NET
 * serializer can save and load the whole object in one piece. Each array is created at
 * construction with its own length.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    [Serializable()]
    public class MRM57_Pattern_Data
    {
        public bool prun_flg;
        public bool di_fix;
        public bool di_sptn;
        public bool di_extsv;

        public short prog_mode;
        public short ptn_cnt;
        public short str_ptn;
        public short time_unit;
        public short pid_no;
        public short sv_no;
        public short sv_l;
        public short sv_h;

        public short[] fix_sv = new short[3];
        public short[] ev_md = new short[4];
        public short[] end_step = new short[4];
        public short[] exec_cnt = new short[4];
        public short[] start_sv = new short[4];
        public short[] gua_zone = new short[4];
        public short[] pv_start = new short[4];
        public short[] ptn_ev1 = new short[4];
        public short[] ptn_ev2 = new short[4];
        public short[] ptn_ev3 = new short[4];
        public short[] ptn_ev4 = new short[4];

        /// <summary>
        /// The step arrays hold 40 entries each, and the other arrays 3 or 4, so indexes must stay
        /// below those lengths.
        /// </summary>
        public short[] step_sv = new short[40];
        public short[] step_tm = new short[40];
        public short[] step_pid = new short[40];
    }
}
