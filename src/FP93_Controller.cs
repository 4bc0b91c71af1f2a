using System;

namespace priroza
{
    /// <summary>
    /// FP93 運転切替（FIX/PROG、RUN/RESET、HOLD、ADV）: the same page and registers as MR13.
    /// </summary>
    public class FP93_Controller : MR13_Controller
    {
        public FP93_Controller(Priroza fm) : base(fm)
        {
            this.Text = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name + " " + Properties.Resources.MSG_CONTROLLER;
        }
    }
}
