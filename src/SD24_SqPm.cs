/*
 * Reads eleven A/B value pairs and three settings (pmd, lcut and sqr) from numbered device
 * addresses, shows them for editing, and writes them back. The class fields are the state shared
 * by every method. When the form loads, it takes the model name from the parent form, calls
 * ComExec(0, true), and then fills the controls from the fields that Reading sets. The Leave
 * handlers parse each box, clamp it to its range and reformat it. The OK button copies the boxes
 * back into the fields and calls ComExec(1, true). Writing then sends them only when lini is true
 * and exe_flg is false.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace priroza
{
    public partial class SD24_SqPm : BaseSetForm
    {
        /// <summary>
        /// A values for points 1 to 11, kept in the order of txt_a1 to txt_a11. On the device, a[i]
        /// sits at address 1824 + 2*i, interleaved with b.
        /// </summary>
        short[] a = new short[11];
        /// <summary>
        /// B values for points 1 to 11, matching txt_b1 to txt_b11. On the device, b[i] sits at
        /// 1825 + 2*i, right after its a[i].
        /// </summary>
        short[] b = new short[11];
        /// <summary>
        /// Model name copied from the parent form when the form loads. Only its first three
        /// characters are tested, so it must have at least three characters, or Substring throws.
        /// </summary>
        String type;
        /// <summary>
        /// Set in Reading when the value read first is at least 0x47. While it stays false, Writing
        /// sends nothing and the form disables the mode, sqr and lcut controls.
        /// </summary>
        bool lini = false;
        /// <summary>
        /// Index into cmb_sqr, which has two items, so 0 or 1 is expected. When it is 1, Writing
        /// also sends lcut.
        /// </summary>
        short sqr;
        /// <summary>
        /// Stored with one decimal place. The clamp range 0..50 shows as 0.0 - 5.0 in the hint.
        /// </summary>
        short lcut;
        /// <summary>
        /// Mode value bound to cmb_pmd. 0 disables all 22 point boxes. 1 switches them to two
        /// decimals with limits -500..10500. Any other value uses dec 99 and, for the A boxes, the
        /// scl..sch range.
        /// </summary>
        short pmd;
        /// <summary>
        /// Lower limit for the A boxes when pmd is not 1. It is read from the device in Reading.
        /// </summary>
        short scl;
        /// <summary>
        /// Upper limit for the A boxes when pmd is not 1. It is read just after scl.
        /// </summary>
        short sch;
        /// <summary>
        /// Set when bit 0 of address 260 is on, which is read only for models not starting with
        /// SD2. While it is true, both groups are disabled and Writing is skipped.
        /// </summary>
        bool exe_flg = false;

        public SD24_SqPm()
        {
            InitializeComponent();
        }//end SD24_SqPm

        /// <summary>
        /// The Load handler relies on parent_form for the model list, the combo setup and all text
        /// conversions.
        /// </summary>
        public SD24_SqPm(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }//end SD24_SqPm

        /// <summary>
        /// Each Read_data returning nonzero ends the method at once, so every field after the
        /// failing read keeps its earlier value. After a count of 9 the code reads tmp[0] to
        /// tmp[9], after 4 it reads tmp[0] to tmp[4], and after 1 or 0 it reads tmp[0] (and
        /// tmp[1]).
        /// </summary>
        public override void Reading()
        {
            short[] tmp = new short[10];
            // Models starting with SD2 read this first value from 1797, and all others from 273.
            // The threshold test below is the same for both.
            if (type.Substring(0, 3) == "SD2")
            {
                if (Read_data(1797, ref tmp[0], 0, true, false, false, 1) != 0) return;
            }
            else
            {
                if (Read_data(273, ref tmp[0], 0, true, false, false, 1) != 0) return;
            }
            if (tmp[0] >= 0x47) lini = true;

            // Addresses 1824 to 1833 hold pairs: even offsets are A values and odd offsets are B
            // values. For example, tmp[6] (1830) goes to a[3] and tmp[7] (1831) goes to b[3].
            if (Read_data(1824, ref tmp[0], 9, true, false, false, 1) != 0) return;
            a[0] = tmp[0];
            b[0] = tmp[1];
            a[1] = tmp[2];
            b[1] = tmp[3];
            a[2] = tmp[4];
            b[2] = tmp[5];
            a[3] = tmp[6];
            b[3] = tmp[7];
            a[4] = tmp[8];
            b[4] = tmp[9];

            // The second block of ten continues the interleaving from 1834, covering points 6 to
            // 10 (a[5] to b[9]).
            if (Read_data(1834, ref tmp[0], 9, true, false, false, 1) != 0) return;
            a[5] = tmp[0];
            b[5] = tmp[1];
            a[6] = tmp[2];
            b[6] = tmp[3];
            a[7] = tmp[4];
            b[7] = tmp[5];
            a[8] = tmp[6];
            b[8] = tmp[7];
            a[9] = tmp[8];
            b[9] = tmp[9];

            // The last block of five covers a[10] at 1844, b[10] at 1845, pmd at 1846, lcut at
            // 1847 and sqr at 1848. Writing sends to the same addresses.
            if (Read_data(1844, ref tmp[0], 4, true, false, false, 1) != 0) return;
            a[10] = tmp[0];
            b[10] = tmp[1];
            pmd = tmp[2];
            lcut = tmp[3];
            sqr = tmp[4];

            // The A-range limits come from 1800 and 1801 on SD2 models, and from 276 and 277
            // otherwise.
            if (type.Substring(0, 3) == "SD2")
            {
                if (Read_data(1800, ref tmp[0], 1, true, false, false, 1) != 0) return;
            }
            else
            {
                if (Read_data(276, ref tmp[0], 1, true, false, false, 1) != 0) return;
            }
            scl = tmp[0];
            sch = tmp[1];

            // Only models not starting with SD2 have exe_flg read. On SD2 models it stays false.
            if (!(type.Substring(0, 3) == "SD2"))
            {
                if (Read_data(260, ref tmp[0], 0, true, false, false, 1) != 0) return;
                if ((tmp[0] & 0x01) != 0) exe_flg = true;
            }
        }//end Reading

        /// <summary>
        /// Nothing is written unless the device passed the lini test and exe_flg is clear. The
        /// first Write_data that returns nonzero stops the rest, so the device may end up partly
        /// updated.
        /// </summary>
        public override void Writing()
        {
            if ((!exe_flg) && (lini))
            {
                // sqr goes first, and lcut is sent only when sqr is 1. With sqr 0, address 1847
                // keeps its old device value even if the box text changed.
                if (Write_data(1848, sqr, true, false) != 0) return;
                if ((sqr == 1) && (Write_data(1847, lcut, true, false) != 0)) return;
                // When pmd is 0, the 22 point values are not sent at all. The arrays keep whatever
                // Reading loaded.
                if (Write_data(1846, pmd, true, false) != 0) return;
                if (pmd != 0)
                {
                    // All A values go first and then all B values. The address pattern keeps them
                    // interleaved: i = 10 gives 1844 for a[10] and 1845 for b[10].
                    for (short i = 0; i < 11; i++)
                    {
                        if (Write_data((short)(1824 + i * 2), a[i], true, false) != 0) return;
                    }
                    for (short i = 0; i < 11; i++)
                    {
                        if (Write_data((short)(1825 + i * 2), b[i], true, false) != 0) return;
                    }
                }
            }
        }//end Writing

        /// <summary>
        /// The handler is named FP33 but is hooked to this form's Load event in
        /// InitializeComponent.
        /// </summary>
        private void FP33_SqPm_Load(object sender, EventArgs e)
        {
            // 99 is the dec passed for any pmd other than 1, both here and in the change handlers.
            // pmd 1 uses 2.
            short dec = 99;
            // type must be set before ComExec runs, because Reading branches on its first three
            // characters.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;

            // Everything below uses the fields that Reading fills, so this call has to come before
            // the controls are filled.
            ComExec(0, true);

            // The combo is built with lini, and only then set to the loaded pmd through
            // SelectedValue.
            parent_form.make_fp23pmd_cmb(ref cmb_pmd, lini);
            cmb_pmd.SelectedValue = pmd;
            groupOUT.Text = Properties.Resources.ITEM_23_SQPM;

            // Values are shown only when a mode is active and lini is true. Otherwise all 22 boxes
            // are disabled and emptied, even if the arrays hold data.
            if ((pmd != 0) && (lini))
            {
                // Mode 1 shows two decimals, which matches the -5.00 - 105.00 % hint for the
                // limits -500 and 10500.
                if (pmd == 1) dec = 2;
                txt_a1.Text = parent_form.text_change(a[0], dec);
                txt_b1.Text = parent_form.text_change(b[0], dec);

                txt_a2.Text = parent_form.text_change(a[1], dec);
                txt_b2.Text = parent_form.text_change(b[1], dec);

                txt_a3.Text = parent_form.text_change(a[2], dec);
                txt_b3.Text = parent_form.text_change(b[2], dec);

                txt_a4.Text = parent_form.text_change(a[3], dec);
                txt_b4.Text = parent_form.text_change(b[3], dec);

                txt_a5.Text = parent_form.text_change(a[4], dec);
                txt_b5.Text = parent_form.text_change(b[4], dec);

                txt_a6.Text = parent_form.text_change(a[5], dec);
                txt_b6.Text = parent_form.text_change(b[5], dec);

                txt_a7.Text = parent_form.text_change(a[6], dec);
                txt_b7.Text = parent_form.text_change(b[6], dec);

                txt_a8.Text = parent_form.text_change(a[7], dec);
                txt_b8.Text = parent_form.text_change(b[7], dec);

                txt_a9.Text = parent_form.text_change(a[8], dec);
                txt_b9.Text = parent_form.text_change(b[8], dec);

                txt_a10.Text = parent_form.text_change(a[9], dec);
                txt_b10.Text = parent_form.text_change(b[9], dec);

                txt_a11.Text = parent_form.text_change(a[10], dec);
                txt_b11.Text = parent_form.text_change(b[10], dec);
            }
            else
            {
                txt_a1.Enabled = false;
                txt_b1.Enabled = false;

                txt_a2.Enabled = false;
                txt_b2.Enabled = false;

                txt_a3.Enabled = false;
                txt_b3.Enabled = false;

                txt_a4.Enabled = false;
                txt_b4.Enabled = false;

                txt_a5.Enabled = false;
                txt_b5.Enabled = false;

                txt_a6.Enabled = false;
                txt_b6.Enabled = false;

                txt_a7.Enabled = false;
                txt_b7.Enabled = false;

                txt_a8.Enabled = false;
                txt_b8.Enabled = false;

                txt_a9.Enabled = false;
                txt_b9.Enabled = false;

                txt_a10.Enabled = false;
                txt_b10.Enabled = false;

                txt_a11.Enabled = false;
                txt_b11.Enabled = false;

                txt_a1.Text = "";
                txt_b1.Text = "";

                txt_a2.Text = "";
                txt_b2.Text = "";

                txt_a3.Text = "";
                txt_b3.Text = "";

                txt_a4.Text = "";
                txt_b4.Text = "";

                txt_a5.Text = "";
                txt_b5.Text = "";

                txt_a6.Text = "";
                txt_b6.Text = "";

                txt_a7.Text = "";
                txt_b7.Text = "";

                txt_a8.Text = "";
                txt_b8.Text = "";

                txt_a9.Text = "";
                txt_b9.Text = "";

                txt_a10.Text = "";
                txt_b10.Text = "";

                txt_a11.Text = "";
                txt_b11.Text = "";
            }

            // lcut is always shown with one decimal place, whatever the mode.
            txt_lcut.Text = parent_form.text_change(lcut, 1);
            // sqr must be 0 or 1, because cmb_sqr has two items. Any other value makes
            // SelectedIndex throw.
            cmb_sqr.SelectedIndex = sqr;

            // With lini true, the lcut box is usable only when sqr is 1. With lini false, all
            // three setting controls are locked.
            if (lini)
            {
                if (sqr == 0) txt_lcut.Enabled = false;
            }
            else
            {
                cmb_pmd.Enabled = false;
                cmb_sqr.Enabled = false;
                txt_lcut.Enabled = false;
            }

            // exe_flg overrides everything above it by disabling both whole groups.
            if (exe_flg)
            {
                groupSQR.Enabled = false;
                groupPMD.Enabled = false;
            }
        }//end FP33_SqPm_Load

        /// <summary>
        /// btn_ok has DialogResult OK, so the dialog closes after this handler runs.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            short dec = 99;

            // The fields are overwritten from the controls even when those controls are disabled.
            // Writing later decides what is actually sent.
            pmd = (short)cmb_pmd.SelectedValue;
            lcut = (short)parent_form.vol_change(txt_lcut.Text, 1);
            sqr = (short)cmb_sqr.SelectedIndex;

            // When pmd is 0, the arrays keep their values from Reading. Writing does not send them
            // in that case.
            if (pmd != 0)
            {
                // The same dec rule as in Load, so text written in one format is parsed back in
                // the same format.
                if (pmd == 1) dec = 2;
                a[0] = (short)parent_form.vol_change(txt_a1.Text, dec);
                b[0] = (short)parent_form.vol_change(txt_b1.Text, dec);

                a[1] = (short)parent_form.vol_change(txt_a2.Text, dec);
                b[1] = (short)parent_form.vol_change(txt_b2.Text, dec);

                a[2] = (short)parent_form.vol_change(txt_a3.Text, dec);
                b[2] = (short)parent_form.vol_change(txt_b3.Text, dec);

                a[3] = (short)parent_form.vol_change(txt_a4.Text, dec);
                b[3] = (short)parent_form.vol_change(txt_b4.Text, dec);

                a[4] = (short)parent_form.vol_change(txt_a5.Text, dec);
                b[4] = (short)parent_form.vol_change(txt_b5.Text, dec);

                a[5] = (short)parent_form.vol_change(txt_a6.Text, dec);
                b[5] = (short)parent_form.vol_change(txt_b6.Text, dec);

                a[6] = (short)parent_form.vol_change(txt_a7.Text, dec);
                b[6] = (short)parent_form.vol_change(txt_b7.Text, dec);

                a[7] = (short)parent_form.vol_change(txt_a8.Text, dec);
                b[7] = (short)parent_form.vol_change(txt_b8.Text, dec);

                a[8] = (short)parent_form.vol_change(txt_a9.Text, dec);
                b[8] = (short)parent_form.vol_change(txt_b9.Text, dec);

                a[9] = (short)parent_form.vol_change(txt_a10.Text, dec);
                b[9] = (short)parent_form.vol_change(txt_b10.Text, dec);

                a[10] = (short)parent_form.vol_change(txt_a11.Text, dec);
                b[10] = (short)parent_form.vol_change(txt_b11.Text, dec);
            }
            // The fields must be fully updated before this call, because Writing reads them.
            ComExec(1, true);
        }//end btn_ok_Click

        /// <summary>
        /// Clamps the typed value to 0..50 (0.0 - 5.0 after one decimal), shows it again in
        /// canonical form, and clears the range hint set on Enter.
        /// </summary>
        private void txt_lcut_Leave(object sender, EventArgs e)
        {
            int tmp = 0;
            tmp = parent_form.vol_change(txt_lcut.Text, 1);
            parent_form.vol_check(ref tmp, 0, 50);
            txt_lcut.Text = parent_form.text_change((short)tmp, 1);
            parent_form.Para_Rang_Label("");
        }//end txt_lcut_Leave

        private void txt_lcut_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Lcut (0.0 - 5.0 %)");
        }//end txt_lcut_Enter

        /// <summary>
        /// Acts only when the chosen mode differs from pmd. Picking the same mode again leaves the
        /// typed values alone. pmd is updated here, so later A/B handlers and btn_ok see the new
        /// mode.
        /// </summary>
        private void cmb_pmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (pmd != (short)cmb_pmd.SelectedValue)
            {
                pmd = (short)cmb_pmd.SelectedValue;

                // Any nonzero mode enables the boxes and resets all 22 to zero. Old values are
                // dropped, because their scale may differ between modes.
                if (pmd != 0)
                {
                    txt_a1.Enabled = true;
                    txt_b1.Enabled = true;

                    txt_a2.Enabled = true;
                    txt_b2.Enabled = true;

                    txt_a3.Enabled = true;
                    txt_b3.Enabled = true;

                    txt_a4.Enabled = true;
                    txt_b4.Enabled = true;

                    txt_a5.Enabled = true;
                    txt_b5.Enabled = true;

                    txt_a6.Enabled = true;
                    txt_b6.Enabled = true;

                    txt_a7.Enabled = true;
                    txt_b7.Enabled = true;

                    txt_a8.Enabled = true;
                    txt_b8.Enabled = true;

                    txt_a9.Enabled = true;
                    txt_b9.Enabled = true;

                    txt_a10.Enabled = true;
                    txt_b10.Enabled = true;

                    txt_a11.Enabled = true;
                    txt_b11.Enabled = true;

                    // Mode 1 zeros use two decimals ("0.00"). Other modes use "0.0".
                    if (pmd == 1)
                    {
                        txt_a1.Text = "0.00";
                        txt_b1.Text = "0.00";

                        txt_a2.Text = "0.00";
                        txt_b2.Text = "0.00";

                        txt_a3.Text = "0.00";
                        txt_b3.Text = "0.00";

                        txt_a4.Text = "0.00";
                        txt_b4.Text = "0.00";

                        txt_a5.Text = "0.00";
                        txt_b5.Text = "0.00";

                        txt_a6.Text = "0.00";
                        txt_b6.Text = "0.00";

                        txt_a7.Text = "0.00";
                        txt_b7.Text = "0.00";

                        txt_a8.Text = "0.00";
                        txt_b8.Text = "0.00";

                        txt_a9.Text = "0.00";
                        txt_b9.Text = "0.00";

                        txt_a10.Text = "0.00";
                        txt_b10.Text = "0.00";

                        txt_a11.Text = "0.00";
                        txt_b11.Text = "0.00";
                    }
                    else
                    {
                        txt_a1.Text = "0.0";
                        txt_b1.Text = "0.0";

                        txt_a2.Text = "0.0";
                        txt_b2.Text = "0.0";

                        txt_a3.Text = "0.0";
                        txt_b3.Text = "0.0";

                        txt_a4.Text = "0.0";
                        txt_b4.Text = "0.0";

                        txt_a5.Text = "0.0";
                        txt_b5.Text = "0.0";

                        txt_a6.Text = "0.0";
                        txt_b6.Text = "0.0";

                        txt_a7.Text = "0.0";
                        txt_b7.Text = "0.0";

                        txt_a8.Text = "0.0";
                        txt_b8.Text = "0.0";

                        txt_a9.Text = "0.0";
                        txt_b9.Text = "0.0";

                        txt_a10.Text = "0.0";
                        txt_b10.Text = "0.0";

                        txt_a11.Text = "0.0";
                        txt_b11.Text = "0.0";
                    }
                }
                else
                {
                    txt_a1.Enabled = false;
                    txt_b1.Enabled = false;

                    txt_a2.Enabled = false;
                    txt_b2.Enabled = false;

                    txt_a3.Enabled = false;
                    txt_b3.Enabled = false;

                    txt_a4.Enabled = false;
                    txt_b4.Enabled = false;

                    txt_a5.Enabled = false;
                    txt_b5.Enabled = false;

                    txt_a6.Enabled = false;
                    txt_b6.Enabled = false;

                    txt_a7.Enabled = false;
                    txt_b7.Enabled = false;

                    txt_a8.Enabled = false;
                    txt_b8.Enabled = false;

                    txt_a9.Enabled = false;
                    txt_b9.Enabled = false;

                    txt_a10.Enabled = false;
                    txt_b10.Enabled = false;

                    txt_a11.Enabled = false;
                    txt_b11.Enabled = false;

                    txt_a1.Text = "";
                    txt_b1.Text = "";

                    txt_a2.Text = "";
                    txt_b2.Text = "";

                    txt_a3.Text = "";
                    txt_b3.Text = "";

                    txt_a4.Text = "";
                    txt_b4.Text = "";

                    txt_a5.Text = "";
                    txt_b5.Text = "";

                    txt_a6.Text = "";
                    txt_b6.Text = "";

                    txt_a7.Text = "";
                    txt_b7.Text = "";

                    txt_a8.Text = "";
                    txt_b8.Text = "";

                    txt_a9.Text = "";
                    txt_b9.Text = "";

                    txt_a10.Text = "";
                    txt_b10.Text = "";

                    txt_a11.Text = "";
                    txt_b11.Text = "";
                }
            }
        }//end cmb_pmd_SelectionChangeCommitted

        /// <summary>
        /// Shared Leave logic for the eleven A boxes. It parses the text, clamps it and writes it
        /// back formatted. In mode 1 the range is -500..10500 with two decimals. For example, "110"
        /// is clamped to 10500 and shown again at the 105.00 limit. Other modes use the device
        /// limits scl..sch.
        /// </summary>
        private void txt_a_change(TextBox txt_a)
        {
            short dec = 99;
            short pmin = scl;
            short pmax = sch;
            // This reads the combo, not the pmd field. cmb_pmd_SelectionChangeCommitted keeps the
            // two in step.
            if ((short)cmb_pmd.SelectedValue == 1)
            {
                dec = 2;
                pmin = -500;
                pmax = 10500;
            }

            int tmp = parent_form.vol_change(txt_a.Text, dec);
            parent_form.vol_check(ref tmp, pmin, pmax);
            txt_a.Text = parent_form.text_change((short)tmp, dec);
            parent_form.Para_Rang_Label("");
        }//end txt_a_change

        /// <summary>
        /// Shows the allowed range for A box number no. It uses the same mode test and limits as
        /// txt_a_change, with scl and sch shown as raw numbers.
        /// </summary>
        private void txt_a_hint(int no)
        {
            if ((short)cmb_pmd.SelectedValue == 1)
            {
                parent_form.Para_Rang_Label("A" + no.ToString() + " (-5.00 - 105.00 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("A" + no.ToString() + " (" + scl.ToString() + " - " + sch.ToString() + " Unit)");
            }
        }//end txt_a_hint

        /// <summary>
        /// All A-box Leave and Enter handlers below only pass their own box or point number to the
        /// shared helpers.
        /// </summary>
        private void txt_a1_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a1);
        }//end txt_a1_Leave

        private void txt_a1_Enter(object sender, EventArgs e)
        {
            txt_a_hint(1);
        }//end txt_a1_Enter

        private void txt_a2_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a2);
        }//end txt_a2_Leave

        private void txt_a2_Enter(object sender, EventArgs e)
        {
            txt_a_hint(2);
        }//end txt_a2_Enter

        private void txt_a3_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a3);
        }//end txt_a3_Leave

        private void txt_a3_Enter(object sender, EventArgs e)
        {
            txt_a_hint(3);
        }//end txt_a3_Enter

        private void txt_a4_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a4);
        }//end txt_a4_Leave

        private void txt_a4_Enter(object sender, EventArgs e)
        {
            txt_a_hint(4);
        }//end txt_a4_Enter

        private void txt_a5_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a5);
        }//end txt_a5_Leave

        private void txt_a5_Enter(object sender, EventArgs e)
        {
            txt_a_hint(5);
        }//end txt_a5_Enter

        private void txt_a6_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a6);
        }//end txt_a6_Leave

        private void txt_a6_Enter(object sender, EventArgs e)
        {
            txt_a_hint(6);
        }//end txt_a6_Enter

        private void txt_a7_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a7);
        }//end txt_a7_Leave

        private void txt_a7_Enter(object sender, EventArgs e)
        {
            txt_a_hint(7);
        }//end txt_a7_Enter

        private void txt_a8_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a8);
        }//end txt_a8_Leave

        private void txt_a8_Enter(object sender, EventArgs e)
        {
            txt_a_hint(8);
        }//end txt_a8_Enter

        private void txt_a9_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a9);
        }//end txt_a9_Leave

        private void txt_a9_Enter(object sender, EventArgs e)
        {
            txt_a_hint(9);
        }//end txt_a9_Enter

        private void txt_a10_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a10);
        }//end txt_a10_Leave

        private void txt_a10_Enter(object sender, EventArgs e)
        {
            txt_a_hint(10);
        }//end txt_a10_Enter

        private void txt_a11_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a11);
        }//end txt_a11_Leave

        private void txt_a11_Enter(object sender, EventArgs e)
        {
            txt_a_hint(11);
        }//end txt_a11_Enter

        /// <summary>
        /// Same as txt_a_change, except that the non-percent range is the fixed -10000..10000
        /// rather than the device limits.
        /// </summary>
        private void txt_b_change(TextBox txt_sv)
        {
            short dec = 99;
            short pmin = -10000;
            short pmax = 10000;
            if ((short)cmb_pmd.SelectedValue == 1)
            {
                dec = 2;
                pmin = -500;
                pmax = 10500;
            }

            int tmp = parent_form.vol_change(txt_sv.Text, dec);
            parent_form.vol_check(ref tmp, pmin, pmax);
            txt_sv.Text = parent_form.text_change((short)tmp, dec);
            parent_form.Para_Rang_Label("");
        }//end txt_b_change

        /// <summary>
        /// Hint text that matches the ranges used in txt_b_change.
        /// </summary>
        private void txt_b_hint(int no)
        {
            if ((short)cmb_pmd.SelectedValue == 1)
            {
                parent_form.Para_Rang_Label("B" + no.ToString() + " (-5.00 - 105.00 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("B" + no.ToString() + " (-10000 - 10000 Unit)");
            }
        }//end txt_b_hint

        /// <summary>
        /// Each B-box handler below only hands its box or number to the shared B helpers.
        /// </summary>
        private void txt_b1_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b1);
        }//end txt_b1_Leave

        private void txt_b1_Enter(object sender, EventArgs e)
        {
            txt_b_hint(1);
        }//end txt_b1_Enter

        private void txt_b2_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b2);
        }//end txt_b2_Leave

        private void txt_b2_Enter(object sender, EventArgs e)
        {
            txt_b_hint(2);
        }//end txt_b2_Enter

        private void txt_b3_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b3);
        }//end txt_b3_Leave

        private void txt_b3_Enter(object sender, EventArgs e)
        {
            txt_b_hint(3);
        }//end txt_b3_Enter

        private void txt_b4_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b4);
        }//end txt_b4_Leave

        private void txt_b4_Enter(object sender, EventArgs e)
        {
            txt_b_hint(4);
        }//end txt_b4_Enter

        private void txt_b5_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b5);
        }//end txt_b5_Leave

        private void txt_b5_Enter(object sender, EventArgs e)
        {
            txt_b_hint(5);
        }//end txt_b5_Enter

        private void txt_b6_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b6);
        }//end txt_b6_Leave

        private void txt_b6_Enter(object sender, EventArgs e)
        {
            txt_b_hint(6);
        }//end txt_b6_Enter

        private void txt_b7_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b7);
        }//end txt_b7_Leave

        private void txt_b7_Enter(object sender, EventArgs e)
        {
            txt_b_hint(7);
        }//end txt_b7_Enter

        private void txt_b8_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b8);
        }//end txt_b8_Leave

        private void txt_b8_Enter(object sender, EventArgs e)
        {
            txt_b_hint(8);
        }//end txt_b8_Enter

        private void txt_b9_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b9);
        }//end txt_b9_Leave

        private void txt_b9_Enter(object sender, EventArgs e)
        {
            txt_b_hint(9);
        }//end txt_b9_Enter

        private void txt_b10_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b10);
        }//end txt_b10_Leave

        private void txt_b10_Enter(object sender, EventArgs e)
        {
            txt_b_hint(10);
        }//end txt_b10_Enter

        private void txt_b11_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b11);
        }//end txt_b11_Leave

        private void txt_b11_Enter(object sender, EventArgs e)
        {
            txt_b_hint(11);
        }//end txt_b11_Enter

        /// <summary>
        /// With lini true, lcut is editable only for index 1, the same rule Writing uses to send
        /// lcut. With lini false, both controls stay locked, as set in Load.
        /// </summary>
        private void cmb_sqr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (lini)
            {
                if (cmb_sqr.SelectedIndex == 0)
                {
                    txt_lcut.Enabled = false;
                }
                else
                {
                    txt_lcut.Enabled = true;
                }
            }
            else
            {
                cmb_sqr.Enabled = false;
                txt_lcut.Enabled = false;
            }
        }//end cmb_sqr_SelectionChangeCommitted
    }//end class SD24_SqPm
}//end namespace priroza
