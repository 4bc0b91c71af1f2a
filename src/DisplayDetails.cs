/*
 * Edits the detail settings of the device entry selected in the parent Priroza form. On load it
 * copies m_machine_type[m_sel_index] into w_infomation and fills the name, unit, decimal-place and
 * graph controls from that copy. The graph top and bottom boxes are checked when focus leaves
 * them, and OK runs both checks again, stores the control values in the copy and writes it back
 * through the same index. The detail and ALT buttons open a model-specific or alert dialog on the
 * copy, then refresh flag fields from the parent's m_info entry. Clearing the graph stops parent
 * communication, zeroes the entry's graph count, re-inits the plot and restarts communication.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;

namespace priroza
{
    public partial class DisplayDetails : Form
    {
        /// <summary>
        /// Set only by the two-argument constructor; Load and the other handlers read the
        /// selection, the stored entries, the chart and communication control through it.
        /// </summary>
        Priroza parent_form;
        /// <summary>
        /// Working copy of the selected entry, filled in Load; edits made here reach the parent's
        /// m_machine_type through the write-back in btn_ok_Click.
        /// </summary>
        m_infomation w_infomation;
        /// <summary>
        /// Used only by btn_type_Click to turn m_type_name into the key that picks a detail dialog.
        /// </summary>
        Brivaria_type machine_type;

        public DisplayDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ref argument is read once into machine_type and is never assigned back.
        /// </summary>
        public DisplayDetails(Priroza parent, ref Brivaria_type a_machine_type)
        {
            parent_form = parent;
            machine_type = a_machine_type;
            InitializeComponent();
        }

        private void DisplayDetails_Load(object sender, EventArgs e)
        {
            // Copy taken when the form loads; later changes that sub-dialogs make to the parent's
            // entry are pulled in field by field (m_op_flg, alert fields, m_graph_cnt).
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            // Set the editable detail values.
            txt_controller.Text = w_infomation.m_type_name;
            txt_title.Text = w_infomation.m_disp_name;
            // Item order is the stored code, so m_disp_unit 0, 1 or 2 selects the item at that
            // index; a stored value of 3 or more makes the SelectedIndex assignment throw
            // ArgumentOutOfRangeException.
            cmb_unit.Items.Add("0 - Non");
            cmb_unit.Items.Add("1 - C");
            cmb_unit.Items.Add("2 - F");
            cmb_unit.SelectedIndex = w_infomation.m_disp_unit;
            // The index equals the number of decimal places, e.g. m_disp_dp 2 selects "2 - X.XX";
            // btn_ok_Click saves the same index back.
            cmb_Decimal.Items.Add("0 - X");
            cmb_Decimal.Items.Add("1 - X.X");
            cmb_Decimal.Items.Add("2 - X.XX");
            cmb_Decimal.Items.Add("3 - X.XXX");
            cmb_Decimal.Items.Add("4 - X.XXXX");
            cmb_Decimal.Items.Add("5 - X.XXXXX");
            cmb_Decimal.SelectedIndex = w_infomation.m_disp_dp;

            // Set the Graph section.
            txt_topgra.Text = w_infomation.m_graph_top.ToString();
            txt_bottomgra.Text = w_infomation.m_graph_bottom.ToString();
            // Three rate entries from resources; m_graph_rate is their index, and changing it on
            // OK clears the graph.
            cmb_rate.Items.Add(Properties.Resources.LBL_GRAPH_RATE1);
            cmb_rate.Items.Add(Properties.Resources.LBL_GRAPH_RATE2);
            cmb_rate.Items.Add(Properties.Resources.LBL_GRAPH_RATE3);
            cmb_rate.SelectedIndex = w_infomation.m_graph_rate;
            if (!parent_form.splitContainer2.Panel1.Contains(parent_form.chart1))
            {   // If there is no graph screen, the graph section is disabled.
                groupBox1.Enabled = false;
            }
            if (w_infomation.m_alt_cnt == 0)
            {  // If it is not supported, the ALT setting button is disabled.
                btn_alt.Enabled = false;
            }
        }

        // OK button.
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Running both checks here puts validated integers in the boxes whether or not their
            // Leave events fired, so int.Parse below only sees w_top/w_bottom.ToString() output.
            // Bottom is checked first: stored 100/0, typed top 50 and bottom 80 gives bottom 80 >=
            // top 50, so bottom reverts to 0; then top 50 > 0 is kept.
            txt_bottomgra_Leave(sender, e);
            txt_topgra_Leave(sender, e);

            // A title containing any character invalid in a file name shows MSG_NAME_ERR and keeps
            // the old m_disp_name, but the remaining fields below are still saved.
            char[] charactersIllegalTable = System.IO.Path.GetInvalidFileNameChars();
            if (txt_title.Text.IndexOfAny(charactersIllegalTable) < 0)
            {
                w_infomation.m_disp_name = txt_title.Text;
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_NAME_ERR);
            }

            // The selected indices are stored directly as the codes that Load used to pick the
            // items.
            w_infomation.m_disp_unit = (short)cmb_unit.SelectedIndex;
            w_infomation.m_disp_dp = (short)cmb_Decimal.SelectedIndex;
            w_infomation.m_graph_top = int.Parse(txt_topgra.Text);
            w_infomation.m_graph_bottom = int.Parse(txt_bottomgra.Text);

            // Only an actual rate change calls btn_cleargra_Click, which zeroes the parent's graph
            // count and re-inits the plot.
            if (w_infomation.m_graph_rate != cmb_rate.SelectedIndex)
            {
                w_infomation.m_graph_rate = cmb_rate.SelectedIndex;
                btn_cleargra_Click(sender, e);  // A change of the display rate restarts the graph
            }
            // Taken from the parent's m_info entry rather than the copy, so the write-back carries
            // the count it now holds, including a reset to 0 made just above.
            w_infomation.m_graph_cnt = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_graph_cnt;

            // Same indexer that Load read from; btn_ok's DialogResult.OK then closes the dialog.
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
        }

        // Cancel button.
        private void btn_cancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps top strictly above bottom. If the typed top is not greater than the bottom box,
        /// top reverts to the stored m_graph_top; otherwise vol_check clamps it to -32768..32767.
        /// Example: bottom 100 and top typed as 90 gives 90 &lt;= 100, so the stored top reappears.
        /// </summary>
        private void txt_topgra_Leave(object sender, EventArgs e)
        {
            int w_top = parent_form.vol_change(txt_topgra.Text, 0);
            int w_bottom = parent_form.vol_change(txt_bottomgra.Text, 0);
            if (w_top <= w_bottom)
            { // Excessive judgement
                w_top = parent_form.m_machine_type[parent_form.m_sel_index].m_graph_top;
            }
            else
            {
                parent_form.vol_check(ref w_top, -32768, 32767);
            }
            txt_topgra.Text = w_top.ToString();
        }

        /// <summary>
        /// Mirror of txt_topgra_Leave for the lower bound: bottom typed as 120 against top 100
        /// fails and m_graph_bottom is restored; a passing value is clamped to -32768..32767.
        /// </summary>
        private void txt_bottomgra_Leave(object sender, EventArgs e)
        {
            int w_top = parent_form.vol_change(txt_topgra.Text, 0);
            int w_bottom = parent_form.vol_change(txt_bottomgra.Text, 0);
            if (w_top <= w_bottom)
            { // Excessive judgement
                w_bottom = parent_form.m_machine_type[parent_form.m_sel_index].m_graph_bottom;
            }
            else
            {
                parent_form.vol_check(ref w_bottom, -32768, 32767);
            }
            txt_bottomgra.Text = w_bottom.ToString();
        }

        /// <summary>
        /// The reset of the count and the plot re-init happen between stop_communication(true) and
        /// stop_communication(false), so both run while communication is stopped.
        /// </summary>
        private void btn_cleargra_Click(object sender, EventArgs e)
        {
            parent_form.stop_communication(true);   // Stop communication
            parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_graph_cnt = 0;   // Clear the number of graph data
            parent_form.plotinit();                 // Clears the graph.
            parent_form.stop_communication(false);  // Start communication
        }

        //--------------------------------------------------------------- SRS10A/20A ( START )
        // The table for SRS-10 / 20.exe is displayed.
        public void srs10a_type_set()
        {
            // The sub-dialog gets the working copy by ref. On OK only m_op_flg is refreshed, from
            // the parent's m_info entry, so a later OK here saves that flag. Any exception while
            // showing the dialog is caught and ignored.
            using (SRS10A_Type set_type = new SRS10A_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        //--------------------------------------------------------------- SRS10A/20A ( END )

        //--------------------------------------SR80 (START)
        public void sr80_type_set()
        {
            // Same pattern as srs10a_type_set with the SR80 dialog.
            using (SR80_Type set_type = new SR80_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------SR80 (END)
        // --------------------------------------SR90 (START)
        public void sr90_type_set()
        {
            using (SR90_Type set_type = new SR90_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------SR90 (END)
        //--------------------------------------SD24 (START)
        public void sd24_type_set()
        {
            // Also reached for SD16A types, through btn_type_Click.
            using (SD24_Type set_type = new SD24_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------SD24 (END)
        // --------------------------------------MR13 (START)
        public void mr13_type_set()
        {
            using (MR13_Type set_type = new MR13_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------MR13 (END)
        // --------------------------------------FP93 (START)
        public void fp93_type_set()
        {
            using (FP93_Type set_type = new FP93_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------FP93 (END)
        // --------------------------------------FP33 (START)
        public void fp33_type_set()
        {
            // Serves the FP30 and SRP30 keys.
            using (FP33_Type set_type = new FP33_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------FP33 (END)
        // --------------------------------------SR23 (START)
        public void sr23_type_set()
        {
            // Serves the SR23 and FP23 keys.
            using (SR23_Type set_type = new SR23_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------SR23 (END)
        // --------------------------------------MRM57 (START)
        public void mrm57_type_set()
        {
            using (MRM57_Type set_type = new MRM57_Type(parent_form, ref w_infomation))
            {
                try
                {
                    if (set_type.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_op_flg = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_op_flg;
                    }
                }
                catch { }
            }
        }
        // --------------------------------------MRM57 (END)

        // Detailed Settings Button
        private void btn_type_Click(object sender, EventArgs e)
        {
            // TypeNameGet reduces m_type_name to a family key. The chain below maps keys to
            // dialogs, some sharing one (SD16A uses the SD24 dialog, FP30 and SRP30 the FP33 one,
            // FP23 the SR23 one). A key that matches none does nothing.
            string w_tp;
            w_tp = machine_type.TypeNameGet(w_infomation.m_type_name);

            if (w_tp == "SRS10A")
            {
                srs10a_type_set();
            }
            else if (w_tp == "SR80")
            {
                sr80_type_set();
            }
            else if (w_tp == "SR90")
            {
                sr90_type_set();
            }
            else if (w_tp == "SD24" || w_tp == "SD16A")
            {
                sd24_type_set();
            }
            else if (w_tp == "MR13")
            {
                mr13_type_set();
            }
            else if (w_tp == "FP93")
            {
                fp93_type_set();
            }
            else if (w_tp == "FP30" || w_tp == "SRP30")
            {
                fp33_type_set();
            }
            else if (w_tp == "SR23" || w_tp == "FP23")
            {
                sr23_type_set();
            }
            else if (w_tp == "MRM57")
            {
                mrm57_type_set();
            }
        }

        /// <summary>
        /// Opens the alert dialog on the working copy; on OK the check flag and the four message
        /// fields are pulled from the parent's m_info entry so btn_ok_Click saves them. Reachable
        /// only when m_alt_cnt is nonzero, because Load disables the button otherwise.
        /// </summary>
        private void btn_alt_Click(object sender, EventArgs e)
        {
            using (AlertSet alset = new AlertSet(parent_form, ref w_infomation))
            {
                try
                {
                    if (alset.ShowDialog() == DialogResult.OK)
                    {
                        w_infomation.m_alt_chk = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_alt_chk;
                        w_infomation.m_alt_ms1 = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_alt_ms1;
                        w_infomation.m_alt_ms2 = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_alt_ms2;
                        w_infomation.m_alt_ms3 = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_alt_ms3;
                        w_infomation.m_alt_ms4 = parent_form.m_machine_type.m_info[parent_form.m_sel_index].m_alt_ms4;
                    }
                }
                catch { }
            }
        }
    }
}
