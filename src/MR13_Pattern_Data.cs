/*
 * Holds one serializable program pattern as short settings plus three parallel nine-slot arrays of
 * step values; stp_cnt starts at 9, which matches the array length, and exec_cnt starts at 1.
 */
using System;



namespace priroza
{
    [Serializable]
    public class MR13_Pattern_Data
    {

        public bool prun_flg;

        public short prog_mode;
        public short start_pv;
        public short fix_sv;
        public short start_sv;

        public short sc_l;
        public short sc_h;
        public short sv_l;
        public short sv_h;
        public short stp_cnt = 9;       
        public short exec_cnt = 1;

               
        

        public short[] step_sv = new short[9];
      
        public short[] step_tm = new short[9];
        public short[] step_pid = new short[9];

    }
}
