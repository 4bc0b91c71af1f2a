using System;

namespace priroza
{
    /// <summary>
    /// FP93 program page: the program settings, the patterns and their steps
    /// (FP93_PatternParameters saves and loads them through Save_data).
    /// </summary>
    public class FP93_PROG : BaseSetForm
    {
        public short prog_mode;
        public short ptn_cnt;
        public short str_ptn;
        public short time_unit;
        public short stop_mode;
        public short so_mode;
        public short fix_sv;
        public short pid_no;
        public short sc_l;
        public short sc_h;
        public short sv_l;
        public short sv_h;
        public short[] ev_md = new short[3];
        public short[] end_step = new short[4];
        public short[] exec_cnt = new short[4];
        public short[] start_sv = new short[4];
        public short[] gua_zone = new short[4];
        public short[] pv_start = new short[4];
        public short[] ts1on_st = new short[4];
        public short[] ts1on_tm = new short[4];
        public short[] ts1of_st = new short[4];
        public short[] ts1of_tm = new short[4];
        public short[] ts2on_st = new short[4];
        public short[] ts2on_tm = new short[4];
        public short[] ts2of_st = new short[4];
        public short[] ts2of_tm = new short[4];
        public short[] ptn_ev1 = new short[4];
        public short[] ptn_ev2 = new short[4];
        public short[] ptn_ev3 = new short[4];
        public short[] step_sv = new short[40];
        public short[] step_tm = new short[40];
        public short[] step_pid = new short[40];
        public FP93_Pattern_Data Save_data = new FP93_Pattern_Data();

        public FP93_PROG(Priroza fm) : base(fm)
        {
        }

        /// <summary>
        /// Pattern i's steps start at i * 10 in the flat step arrays (4 patterns of 10 steps).
        /// </summary>
        public int get_step_index(int i)
        {
            return i * (step_sv.Length / end_step.Length);
        }

        public void make_save_data()
        {
            Save_data.prog_mode = prog_mode;
            Save_data.ptn_cnt = ptn_cnt;
            Save_data.str_ptn = str_ptn;
            Save_data.time_unit = time_unit;
            Save_data.stop_mode = stop_mode;
            Save_data.so_mode = so_mode;
            Save_data.fix_sv = fix_sv;
            Save_data.pid_no = pid_no;
            Save_data.sc_l = sc_l;
            Save_data.sc_h = sc_h;
            Save_data.sv_l = sv_l;
            Save_data.sv_h = sv_h;
            Save_data.ev_md = (short[])ev_md.Clone();
            Save_data.end_step = (short[])end_step.Clone();
            Save_data.exec_cnt = (short[])exec_cnt.Clone();
            Save_data.start_sv = (short[])start_sv.Clone();
            Save_data.gua_zone = (short[])gua_zone.Clone();
            Save_data.pv_start = (short[])pv_start.Clone();
            Save_data.ts1on_st = (short[])ts1on_st.Clone();
            Save_data.ts1on_tm = (short[])ts1on_tm.Clone();
            Save_data.ts1of_st = (short[])ts1of_st.Clone();
            Save_data.ts1of_tm = (short[])ts1of_tm.Clone();
            Save_data.ts2on_st = (short[])ts2on_st.Clone();
            Save_data.ts2on_tm = (short[])ts2on_tm.Clone();
            Save_data.ts2of_st = (short[])ts2of_st.Clone();
            Save_data.ts2of_tm = (short[])ts2of_tm.Clone();
            Save_data.ptn_ev1 = (short[])ptn_ev1.Clone();
            Save_data.ptn_ev2 = (short[])ptn_ev2.Clone();
            Save_data.ptn_ev3 = (short[])ptn_ev3.Clone();
            Save_data.step_sv = (short[])step_sv.Clone();
            Save_data.step_tm = (short[])step_tm.Clone();
            Save_data.step_pid = (short[])step_pid.Clone();
        }

        public void read_save_data(FP93_Pattern_Data data)
        {
            prog_mode = data.prog_mode;
            ptn_cnt = data.ptn_cnt;
            str_ptn = data.str_ptn;
            time_unit = data.time_unit;
            stop_mode = data.stop_mode;
            so_mode = data.so_mode;
            fix_sv = data.fix_sv;
            pid_no = data.pid_no;
            ev_md = (short[])data.ev_md.Clone();
            end_step = (short[])data.end_step.Clone();
            exec_cnt = (short[])data.exec_cnt.Clone();
            start_sv = (short[])data.start_sv.Clone();
            gua_zone = (short[])data.gua_zone.Clone();
            pv_start = (short[])data.pv_start.Clone();
            ts1on_st = (short[])data.ts1on_st.Clone();
            ts1on_tm = (short[])data.ts1on_tm.Clone();
            ts1of_st = (short[])data.ts1of_st.Clone();
            ts1of_tm = (short[])data.ts1of_tm.Clone();
            ts2on_st = (short[])data.ts2on_st.Clone();
            ts2on_tm = (short[])data.ts2on_tm.Clone();
            ts2of_st = (short[])data.ts2of_st.Clone();
            ts2of_tm = (short[])data.ts2of_tm.Clone();
            ptn_ev1 = (short[])data.ptn_ev1.Clone();
            ptn_ev2 = (short[])data.ptn_ev2.Clone();
            ptn_ev3 = (short[])data.ptn_ev3.Clone();
            step_sv = (short[])data.step_sv.Clone();
            step_tm = (short[])data.step_tm.Clone();
            step_pid = (short[])data.step_pid.Clone();
        }
    }

    /// <summary>
    /// One FP93 pattern being edited; FP93_Event edits its event levels.
    /// </summary>
    public class FP93_Pattern : BaseSetForm
    {
        public short ptn_ev1;
        public short ptn_ev2;
        public short ptn_ev3;

        public FP93_Pattern(Priroza fm) : base(fm)
        {
        }
    }
}
