using System;

namespace priroza
{
    /// <summary>
    /// FP93 出力設定（AUTO/MAN、出力値）: the same page and registers as SR90.
    /// </summary>
    public class FP93_OutPut : SR90_OutPut
    {
        public FP93_OutPut(Priroza fm) : base(fm)
        {
            this.Text = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name + " " + Properties.Resources.MSG_OUT_SET;
        }
    }
}
