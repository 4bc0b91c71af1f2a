/*
 * Shows a dialog that decodes one machine type's option flag word into seven drop-downs and a
 * seven-row description grid, and writes the edited word back when OK is pressed. The constructor
 * copies the type name and flag word out of the passed record. On Load the grid rows are built
 * first; then type_cmb fills the drop-downs, selects each from its bit field in op, and calls
 * ListSetItem for every row. ListSetItem is the single place that maps a selection to its
 * description text and, in some cases, rewrites that selection's bits in op. op is a working copy,
 * and only btn_ok_Click copies it back into the record and the parent form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public partial class MR13_Type : BaseSetForm
    {
        /// <summary>
        /// Record passed to the constructor; btn_ok_Click puts it, with the edited flag word, back
        /// into the parent's type list.
        /// </summary>
        m_infomation w_infomation;
        string type ;
        /// <summary>
        /// Working copy of the option flag word. Bits 29–31 hold combo1's index, 27–28 combo2's, 26
        /// combo3's and 25 combo4's. Bits 22–23 and 21 hold the remote/DI setting, bit 20 combo6's
        /// and bit 19 combo7's.
        /// </summary>
        uint op;

        /// <summary>
        /// type and op are read from the record before InitializeComponent, so they are ready when
        /// Load fires.
        /// </summary>
        public MR13_Type(Priroza fm, ref m_infomation infomation)
            : base(fm)
        {
            w_infomation = infomation;
            type =w_infomation.m_type_name;
            op = w_infomation.m_op_flg;
            
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

        }

        /// <summary>
        /// Builds a one-column grid with seven read-only rows, one per drop-down, before type_cmb
        /// runs, because ListSetItem writes into rows 0–6.
        /// </summary>
        private void MR13_Type_Load(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;
            // Hidden while columns and rows are added, and shown again at the end.
            dataGridView1.Visible = false;

            dataGridView1.RowHeadersWidth = 200;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;

            //各列名称を設定
            dataGridView1.Columns.Add("仕様", Properties.Resources.MSG_WAY);

            //Col  (0)
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[0].Width = 350;
            // The width of 545 + 8 = 553 is a few pixels more than the 200-pixel row header plus
            // the 350-pixel column.
            dataGridView1.Size = new Size(545 + 8, 170);

            



            //行追加 
            for (int idx = 0; idx < 7; idx++)
            {
                //行追加 
                dataGridView1.Rows.Add();

                //表示だけ
                dataGridView1.Rows[idx].Cells[0].ReadOnly = true;
            }
            
            //表示内容セット
            dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_IN;
            dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_CONT1;
            dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_PRO;
            dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_EV ;
            dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_MR13_REMDI;
            dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_COM;
            dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;

            dataGridView1.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
            dataGridView1.Visible = true;
            // Clearing CurrentCell removes the selection the grid gives its first cell, so no row
            // shows as highlighted.
            dataGridView1.CurrentCell = null;
            
            type_cmb();       
        }


        /// <summary>
        /// Fills the drop-downs, selects each from its bit field in op, then calls ListSetItem for
        /// rows 1–7. Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
        /// final loop is what fills in the grid text.
        /// </summary>
        private void type_cmb()
        {
            lbl_series.Text = type;

            // combo1, combo3 and combo4 are disabled, so their values come only from op.
            combo1.Enabled = false;
            combo1.Items.Clear();
            combo1.Items.Add("1");
            combo1.Items.Add("2");
            combo1.Items.Add("3");
            combo1.Items.Add("4");
            combo1.Items.Add("6");
            

            combo2.Items.Clear();
            combo2.Items.Add("Y");
            combo2.Items.Add("I");
            combo2.Items.Add("P");
            combo2.Items.Add("V");

            combo3.Enabled = false;
            combo3.Items.Clear();
            combo3.Items.Add("N");
            combo3.Items.Add("P");

            combo4.Enabled = false;
            combo4.Items.Clear();
            combo4.Items.Add("0");
            combo4.Items.Add("1");

            combo5.Items.Clear();
            // combo5 is filled and selected by value inside make_remdi_cmb, which is why the index
            // assignments below skip it.
            make_remdi_cmb(ref combo5);

            combo6.Items.Clear();
            combo6.Items.Add("15");
            combo6.Items.Add("17");

            combo7.Items.Clear();
            combo7.Items.Add("0");
            combo7.Items.Add("9");


            // The int cast makes the shift arithmetic, so a set top bit gives a negative
            // intermediate value, but & 7 keeps the result in 0–7. Example: op 0x40800000 gives
            // (op >> 29) & 7 = 2, which selects "3".
            combo1.SelectedIndex = (((int)op >> 29) & 7);
            combo2.SelectedIndex = (((int)op >> 27) & 3);
            combo3.SelectedIndex = (((int)op >> 26) & 1);
            combo4.SelectedIndex = (((int)op >> 25) & 1);
            
            combo6.SelectedIndex = (((int)op >> 20) & 1);
            combo7.SelectedIndex = (((int)op >> 19) & 1);

            // For every value the drop-downs can show, ListSetItem writes back the same bits it
            // was given, so op does not change during this pass.
            for (int no = 1; no < 8; no++)
            {
                ListSetItem(no);
            }
        }

        /// <summary>
        /// リモート/DIコンボセット
        /// </summary>
        public void make_remdi_cmb(ref ComboBox cmb)
        {
            ////REM/LD-DI_ref_Disp_Mode
            dimd_tbl[] remdi_tbl = new dimd_tbl[5]; 
            // Five candidate entries; the loop below keeps only those that the flag word allows,
            // packed from the front of cmblst with mx as the count.
            remdi_tbl[0] = new dimd_tbl(0x00, 0x00, "00");
            remdi_tbl[1] = new dimd_tbl(0x01, 0x00, "04");
            remdi_tbl[2] = new dimd_tbl(0x02, 0x00, "05");
            remdi_tbl[3] = new dimd_tbl(0x03, 0x00, "06");
            remdi_tbl[4] = new dimd_tbl(0x04, 0x00, "51");
 
            //コンボボックスセット
            struct_cmbbox[] cmblst = new struct_cmbbox[remdi_tbl.Length];
            UInt16 mx = 0;
            UInt32 set = 0;
            uint remdi;

            for (int disp = 0; disp < remdi_tbl.Length; disp++)
            {
                // Entry 0 is listed only when bits 22–23 are zero. set, the value selected at the
                // end, is bits 22–23 when they are non-zero; otherwise it is 4 if bit 21 is set,
                // and 0 if not.
                if (disp == 0)
                {
                    //標準
                    remdi = (op >> 22) & 3;
                    if (remdi >= 1)
                    {
                        set = remdi;
                    }
                    else
                    {
                        remdi = (op >> 21) & 1;
                        if (remdi >= 1)
                        {
                            set = 4;
                        }
                        else
                        {
                            set = 0;
                        }

                        // With bits 22–23 zero the drop-down is disabled. Example: op 0x00200000
                        // lists entries 0 and 4 and selects 4, while 0x00000000 lists entry 0
                        // alone.
                        cmb.Enabled = false;

                        cmblst[mx] = new struct_cmbbox(remdi_tbl[disp].di_md, remdi_tbl[disp].md_str);
                        mx ++;
                    }
                }
                else if(disp < 4)
                {
                    // Entries 1–3 are offered only when bits 22–23 are non-zero. Example: op
                    // 0x40800000 has bits 22–23 = 2, so entries 1, 2 and 3 are listed and 2 is
                    // selected.
                    remdi = (op >> 22) & 3;
                    if (remdi != 0)
                    {
                        cmblst[mx] = new struct_cmbbox(remdi_tbl[disp].di_md, remdi_tbl[disp].md_str);
                        mx ++;
                    }
                }
                else
                {
                    // Entry 4 is offered only when bit 21 is set.
                    remdi = (op >> 21) & 1;
                    if (remdi != 0)
                    {
                        cmblst[mx] = new struct_cmbbox(remdi_tbl[disp].di_md, remdi_tbl[disp].md_str);
                        mx ++;
                    }
                }

                
            }
 
            parent_form.make_cmb(ref cmb, cmblst);

            // The value is cast to short because ListSetItem(5) unboxes SelectedValue with a
            // (short) cast, which succeeds only on a boxed short.
            cmb.SelectedValue = (short)set;

        }


        /// <summary>
        /// Maps drop-down no (1–7) to grid row no − 1 and writes the matching description there.
        /// Where a case has a bit field, it masks that field out of op and ORs the new value in.
        /// Any other value of no does nothing.
        /// </summary>
        private void ListSetItem(int no)
        {


            if (no == 1)
            {
                if (combo1.SelectedIndex == 0)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_1;
                    // 0x1FFFFFFF clears bits 29–31. Each later case ORs index << 29 back; for
                    // example, index 1 gives 0x2 << 28 = 0x20000000, which is 1 << 29.
                    op = ((uint)op & 0x1FFFFFFF);
                    
                }
                else if (combo1.SelectedIndex == 1)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_2;
                    op = ((uint)op & 0x1FFFFFFF) | 0x2 << 28;
                }
                else if (combo1.SelectedIndex == 2)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_3;
                    op = ((uint)op & 0x1FFFFFFF) | 0x2 << 29;
                }
                else if (combo1.SelectedIndex == 3)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_4;
                    op = ((uint)op & 0x1FFFFFFF) | 0x3 << 29;
                }
                else if (combo1.SelectedIndex == 4)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_6;
                    // The u suffix keeps 4 << 29 = 0x80000000 unsigned, since that value is above
                    // int's largest positive value.
                    op = ((uint)op & 0x1FFFFFFF) | 0x4u << 29;
                }

            }
            else if (no == 2)
            {
                if (combo2.SelectedIndex == 0)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;
                    // 0xE7FFFFFF clears only bits 27–28; index k is then ORed back as k << 27.
                    op = ((uint)op & 0xE7FFFFFF);
                }
                else if (combo2.SelectedIndex == 1)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;
                    op = ((uint)op & 0xE7FFFFFF) | 0x1 << 27;
                }
                else if (combo2.SelectedIndex == 2)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;
                    op = ((uint)op & 0xE7FFFFFF) | 0x2 << 27;
                }
                else if (combo2.SelectedIndex == 3)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;
                    op = ((uint)op & 0xE7FFFFFF) | 0x3 << 27;
                }

            }
            else if (no == 3)
            {
                // Rows 3 and 4 change only the text; bits 26 and 25 are read in type_cmb but are
                // not written here.
                if (combo3.SelectedIndex == 0)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_N;
                }
                else if (combo3.SelectedIndex == 1)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_PRO_P;
                }

            }
            else if (no == 4)
            {
                if (combo4.SelectedIndex == 0)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if (combo4.SelectedIndex == 1)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_1;
                }
            }
            else if (no == 5)
            {
                // Compares by value rather than index because make_remdi_cmb lists only some
                // entries. Values 0 and 4 set the text only. Values 1–3 are stored in bits 22–23
                // after masking with 0xFF3FFFFF, and bit 21 is left alone.
                if ((short)combo5.SelectedValue == 0)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo5.SelectedValue == 1)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REM_04;
                    op = ((uint)op & 0xFF3FFFFF) | 0x1 << 22;
                }
                else if ((short)combo5.SelectedValue == 2)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REM_05;
                    op = ((uint)op & 0xFF3FFFFF) | 0x2 << 22;
                }
                else if ((short)combo5.SelectedValue == 3)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REM_06;
                    op = ((uint)op & 0xFF3FFFFF) | 0x3 << 22;
                }
                else if ((short)combo5.SelectedValue == 4)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_MR13_DI_51;
                }

            }
            else if (no == 6)
            {
                if (combo6.SelectedIndex == 0)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_MR13_COM_15;
                    // 0xFFEFFFFF clears bit 20 alone.
                    op = ((uint)op & 0xFFEFFFFF);
                }
                else if (combo6.SelectedIndex == 1)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_MR13_COM_17;
                    op = ((uint)op & 0xFFEFFFFF) | 0x1 << 20;
                }

            }
            else if (no == 7)
            {
                if (combo7.SelectedIndex == 0)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_N0;
                    // 0xFFF7FFFF clears bit 19 alone.
                    op = ((uint)op & 0xFFF7FFFF);
                }
                else if (combo7.SelectedIndex == 1)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;
                    op = ((uint)op & 0xFFF7FFFF) | 0x1 << 19;
                }
            }
        }

        /// <summary>
        /// These handlers refresh one row whenever the user commits a choice; type_cmb's loop
        /// covers the initial fill.
        /// </summary>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(1);
        }

        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(2);
        }

        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(3);
        }

        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(4);
        }

        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(5);
        }

        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(6);
        }

        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //リストにセット
            ListSetItem(7);
        }

        /// <summary>
        /// Copies op into the record, stores the record at the parent's selected index and has the
        /// parent write its type settings. Because the button's DialogResult is OK, a modal dialog
        /// closes once this returns. Cancel never runs this, so the edits in op are discarded.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            
            w_infomation.m_op_flg = op;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            
            parent_form.IniTypeWrite();
        }


    }
}
