/*
 * SRS10A_PROG hands its pattern fields to shared code through explicit IPatternProg members, and
 * SRS10A_Pattern is the MRM57 pattern page used unchanged.
 */
using System;

namespace priroza
{
    public partial class SRS10A_PROG : IPatternProg
    {
        /// <summary>
        /// Explicit implementation means these members are reachable only through an IPatternProg
        /// reference. The array members return the program's own arrays, so edits made through them
        /// change the program.
        /// </summary>
        int IPatternProg.ptn_index { get { return ptn_index; } }
        short IPatternProg.ptn_cnt { get { return ptn_cnt; } }
        short IPatternProg.sv_l { get { return sv_l; } }
        short IPatternProg.sv_h { get { return sv_h; } }
        short[] IPatternProg.end_step { get { return end_step; } }
        short[] IPatternProg.exec_cnt { get { return exec_cnt; } }
        short[] IPatternProg.start_sv { get { return start_sv; } }
        short[] IPatternProg.gua_zone { get { return gua_zone; } }
        short[] IPatternProg.pv_start { get { return pv_start; } }
        short[] IPatternProg.step_sv { get { return step_sv; } }
        short[] IPatternProg.step_tm { get { return step_tm; } }
        short[] IPatternProg.step_pid { get { return step_pid; } }
        // パターンイベントはEV付きのみ（SRS10A_PROG.Writing と同じ）
        bool IPatternProg.ptn_event_on { get { return (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x02200000u) != 0; } }

        /// <summary>
        /// The event dialog is shown modally and disposed by the using block once it closes.
        /// </summary>
        void IPatternProg.ptn_event()
        {
            using (SRS10A_Ptn_Event set = new SRS10A_Ptn_Event(this.parent_form, this))
            {
                set.ShowDialog();
            }
        }
    }

    /// <summary>
    /// SRS10A パターン編集: the program pages are twins, so it is the MRM57 page.
    /// </summary>
    public class SRS10A_Pattern : MRM57_Pattern
    {
        /// <summary>
        /// This class adds no members, so all of its behaviour comes from MRM57_Pattern.
        /// </summary>
        public SRS10A_Pattern(Priroza fm, SRS10A_PROG pm)
            : base(fm, pm)
        {
        }
    }
}
