/*
 * Shows and edits the 32-bit option word of one machine entry, with one layout for type SR91, one
 * for SR92 and one for any other type. The constructor copies the type name and the flags out of
 * the entry. On Load the grid gets one read-only row per option, and type_cmb fills each combo
 * from a bit field of op. ListSetItem then writes that option's description into the grid and
 * packs the chosen value back into op. Each combo's SelectionChangeCommitted handler repeats that
 * step for its own number, and only the OK button writes op back into the entry and the parent's
 * list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
    public partial class SR90_Type : BaseSetForm
    {
        /// <summary>
        /// Entry being edited; it receives the new flags only in btn_ok_Click.
        /// </summary>
        private m_infomation w_infomation;
        private string type;

        /// <summary>
        /// Working copy of the option flags. Bit fields read and written here: 30-31 input, 28-29
        /// output, 25-27 second output, 24 voltage pulse period, 23 event present, 21-22 event
        /// kind, 19-20 analog output, 18 communication, 17 heater break.
        /// </summary>
        private UInt32 op;

        /// <summary>
        /// Type and flags are read before InitializeComponent, so both are set by the time the Load
        /// handler wired there runs; infomation is passed by ref but is only read here.
        /// </summary>
        public SR90_Type(Priroza fm,ref m_infomation infomation)
            :base(fm)
        {
            w_infomation = infomation;
            type = w_infomation.m_type_name;
            op = w_infomation.m_op_flg;
            InitializeComponent();
        }

        private void SR90_Type_Load(object sender, EventArgs e)
        {
            //データグリッドビューの設定
            dataGridView1.AllowUserToAddRows = false;
            // The grid stays hidden while its column and rows are built and is shown again only
            // after all rows have headers.
            dataGridView1.Visible = false;
            // Row header width 200 plus column width 350 fills most of the 553-pixel width set
            // below for each type.
            dataGridView1.RowHeadersWidth = 200;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.TopLeftHeaderCell.Value = Resources.MSG_ITEM;
            dataGridView1.Columns.Add("仕様", Resources.MSG_WAY);
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode =DataGridViewColumnSortMode.NotSortable ;
            dataGridView1.Columns[0].Width =350 ;

            // Row count follows the number of combos in use: 6 for SR91, 8 for SR92, 7 otherwise.
            // Row n-1 always shows the option of combo n, which ListSetItem relies on.
            if (type == "SR91")
            {
                // Grid height grows by 20 pixels per extra row: 150 for 6 rows, 170 for 7, 190 for
                // 8.
                dataGridView1.Size = new System.Drawing.Size(553, 150);
                for (int i = 0; i < 6;i++ )
                {
                    dataGridView1.Rows.Add();
                    // Cells are read-only because their text is set only by ListSetItem from the
                    // combo choice.
                    dataGridView1.Rows[i].Cells[0].ReadOnly = true;
                }
                dataGridView1.Rows[0].HeaderCell.Value = Resources.ITEM_IN;
                dataGridView1.Rows[1].HeaderCell.Value = Resources.ITEM_CONT1;
                dataGridView1.Rows[2].HeaderCell.Value = Resources.ITEM_PW;
                dataGridView1.Rows[3].HeaderCell.Value = Resources.ITEM_EV;
                dataGridView1.Rows[4].HeaderCell.Value = Resources.ITEM_COM;
                dataGridView1.Rows[5].HeaderCell.Value = Resources.ITEM_NOTEWORTHY;

            }
            else if (type == "SR92")
            {
                dataGridView1.Size = new System.Drawing.Size(553, 190);
                // SR92 has the rows of the default layout plus an analog output row between event
                // and communication.
                for (int i = 0; i < 8;i++ )
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].ReadOnly = true;
                }
                dataGridView1.Rows[0].HeaderCell.Value=Resources.ITEM_IN;
                dataGridView1.Rows[1].HeaderCell.Value=Resources.ITEM_CONT1;
                dataGridView1.Rows[2].HeaderCell.Value = Resources.ITEM_CONT2;
                dataGridView1.Rows[3].HeaderCell.Value=Resources.ITEM_PW;
                dataGridView1.Rows[4].HeaderCell.Value=Resources.ITEM_SR80SR90_EV;
                dataGridView1.Rows[5].HeaderCell.Value = Resources.ITEM_ANA;
                dataGridView1.Rows[6].HeaderCell.Value = Resources.ITEM_COM;
                dataGridView1.Rows[7].HeaderCell.Value=Resources.ITEM_NOTEWORTHY;
            }
            else
            {
                dataGridView1.Size = new System.Drawing.Size(553, 170);
                for (int i = 0; i < 7;i++ )
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].ReadOnly = true;
                }
                dataGridView1.Rows[0].HeaderCell.Value=Resources.ITEM_IN;
                dataGridView1.Rows[1].HeaderCell.Value=Resources.ITEM_CONT1;
                dataGridView1.Rows[2].HeaderCell.Value = Resources.ITEM_CONT2;
                dataGridView1.Rows[3].HeaderCell.Value=Resources.ITEM_PW;
                dataGridView1.Rows[4].HeaderCell.Value=Resources.ITEM_SR80SR90_EV;
                dataGridView1.Rows[5].HeaderCell.Value=Resources.ITEM_COM;
                dataGridView1.Rows[6].HeaderCell.Value = Resources.ITEM_NOTEWORTHY;
            }
            dataGridView1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular);
            dataGridView1.Visible = true;

            // Must follow row creation, since type_cmb ends by calling ListSetItem, which writes
            // into row cells by index.
            type_cmb();

        }

        /// <summary>
        /// Fills every combo from op for the current type and then runs ListSetItem for each one.
        /// Setting SelectedIndex or SelectedValue here does not raise SelectionChangeCommitted, so
        /// the grid text comes only from the closing loop.
        /// </summary>
        private void type_cmb()
        {
            //型式のラベル
            lbl_series.Text = type;
            //入力
            combo1.Enabled = false;
            // Combo1 is disabled, so the input kind shown is fixed by op.
            combo1.Items.Clear();
            combo1.Items.Add("8");
            combo1.Items.Add("4");
            combo1.Items.Add("6");
            // Bits 30-31 give the index, e.g. op = 0x40000000 gives (op >> 30) & 3 = 1, selecting
            // "4".
            combo1.SelectedIndex = (int)((op >> 30) & 0x03);

            //出力
            combo2.Items.Clear();
            // Output list and its selection come from bits 28-29; see make_out_cmb for items
            // removed when an event kind is set.
            make_out_cmb(ref combo2);
            
            // In SR91 the combos shift by one option compared with the other types: combo3 is
            // pulse period, combo4 event, combo5 communication and combo6 heater break.
            if (type == "SR91")
            {
                //SR91の設定
                //電圧パルス周期
                combo3.Items.Clear();
                combo3.Items.Add("90");
                combo3.Items.Add("08");
                // Bit 24 chooses between "90" (0) and "08" (1).
                combo3.SelectedIndex = (int)((op >> 24) & 0x01);
                //イベント
                combo4.Enabled = false;
                combo4.Items.Clear();
                combo4.Items.Add("0");
                combo4.Items.Add("1");
                combo4.SelectedIndex = (int)((op >> 23) & 0x01);
                //通信
                combo5.Items.Clear();
                combo5.Enabled = false;
                combo5.Items.Add("5");
                combo5.Items.Add("7");
                combo5.SelectedIndex = (int)((op >> 18) & 0x01);
                //注目ヒ－タ断線
                combo6.Items.Clear();
                combo6.Items.Add("0");
                combo6.Items.Add("9");
                combo6.SelectedIndex = (int)((op >> 17) & 0x01);

                // Moves combo5 and combo6 to x = 321 and x = 361 pixels for the shorter SR91 row
                // of combos.
                combo5.Left = 0x141;
                combo6.Left = 0x169;
                // SR91 uses six combos, so the last two and label4 are hidden.
                combo7.Visible = false;
                combo8.Visible = false;

                label4.Visible = false;
            }
            else
            {
                //combo3
                //出力2
                combo3.Items.Clear();
                // Second output list comes from bits 25-27 and is disabled when those bits are
                // zero.
                make_out2_cmb(ref combo3);

                //combo4
                //電圧パルス周期
                combo4.Items.Clear();
                combo4.Items.Add("90");
                combo4.Items.Add("08");
                combo4.SelectedIndex = (int)((op >> 24) & 0x01);

                //combo5
                //イベント
                combo5.Items.Clear();
                // Event list depends on bit 23 and bits 21-22 together; see make_ev_cmb.
                make_ev_cmb(ref combo5);

                // SR92 puts analog output in combo6, pushing communication to combo7 and heater
                // break to combo8; other types end at combo7.
                if (type == "SR92")
                {
                    //combo６
                    //アナログ出力
                    combo6.Items.Clear();
                    make_ana_cmb(ref combo6);

                    //combo７
                    //通信
                    combo7.Items.Clear();
                    combo7.Items.Add("5");
                    combo7.Items.Add("7");
                    combo7.SelectedIndex = (int)((op >> 18) & 0x01);
                    //注目ヒ－タ断線
                    combo8.Items.Clear();
                    combo8.Items.Add("0");
                    combo8.Items.Add("9");
                    combo8.SelectedIndex = (int)((op >> 17) & 0x01);
                }
                else
                {
                    //通信
                    combo6.Items.Clear();
                    combo6.Items.Add("5");
                    combo6.Items.Add("7");
                    combo6.SelectedIndex = (int)((op >> 18) & 0x01);
                    //注目ヒ－タ断線
                    combo7.Items.Clear();
                    combo7.Items.Add("0");
                    combo7.Items.Add("9");
                    combo7.SelectedIndex = (int)((op >> 17) & 0x01);

                    combo8.Visible = false;
                }
            }

            // Numbers 9 and 10 match no branch in ListSetItem, so only 1 to 8 have any effect.
            for(int i =1;i<11;i++)
            {
                ListSetItem(i);
            }

        }

        public void make_out_cmb(ref ComboBox cmb)
        {
            dimd_tbl[] table_tbl;
            /* YIPV */
            dimd_tbl[] table1_tbl =
                    {
                        new dimd_tbl(0, 0, "Y"),
                        new dimd_tbl(1, 0, "I"),
                        new dimd_tbl(2, 0, "P"),
                        new dimd_tbl(3, 0, "V"),
                    };
            struct_cmbbox[] cbx;
            short ii = 0;
            cbx = new struct_cmbbox[4];
            
            table_tbl = table1_tbl;
            /* コンボボックスの作成 */
            for (int i = 0; i < table_tbl.Length; i++)
            {
                if(((op >> 21) & 0x03) != 0)
                {
                    switch (i)
                    {
                        case 1:
                            continue;
                        case 3:
                            continue;
                    }
                }
                // Items keep their table value (di_md), not their list position, so SelectedValue
                // still matches the bit field after skips.
                cbx[ii] = new struct_cmbbox(table_tbl[i].di_md, table_tbl[i].md_str);
                ii++;
            }
            parent_form.make_cmb(ref cmb, cbx);
            // Cast to short, the same type ListSetItem uses when reading SelectedValue back.
            cmb.SelectedValue = (short)((op >> 28) & 0x03);

        }

        /// <summary>
        /// Builds the second output list N/Y/I/P/V with values 0-4 from bits 25-27. If those bits
        /// are zero, only N is listed, value 0 is selected and the combo is disabled. Otherwise N
        /// is skipped and Y to V are listed with the bit value selected, e.g. bits 25-27 = 3 gives
        /// Y, I, P, V with P selected.
        /// </summary>
        public void make_out2_cmb(ref ComboBox cmb)
        {
            dimd_tbl[] table_tbl;
            /* NYIPV */
            dimd_tbl[] table_tbl1 =
            {
                new dimd_tbl(0, 0, "N"),
                new dimd_tbl(1, 0, "Y"),
                new dimd_tbl(2, 0, "I"),
                new dimd_tbl(3, 0, "P"),
                new dimd_tbl(4, 0, "V")
             };            
            struct_cmbbox[] cbx;
            short ii = 0;
            cbx = new struct_cmbbox[5];
            UInt32 val = 0;
            table_tbl = table_tbl1;
            for (int i = 0; i < table_tbl.Length; i++)
            {
                if (i == 0)
                {
                    // Same three-bit field is tested in every later pass, so the N case and the
                    // Y-V case never mix.
                    if (((op >> 25) & 0x07) > 0)
                    {
                        val = ((op >> 25) & 0x07);
                        continue;
                    }
                    else
                    {
                        val = 0;
                        cmb.Enabled = false;
                    }
                }
                else if (((op >> 25) & 0x07) == 0)
                {
                    continue;
                }
                cbx[ii] = new struct_cmbbox(table_tbl[i].di_md, table_tbl[i].md_str);
                ii++; 
            }

                parent_form.make_cmb(ref cmb, cbx);
                cmb.SelectedValue = (short)(val);

        }

        /// <summary>
        /// Builds the event list 0-3 from bit 23 and bits 21-22. Bit 23 clear: only "0", value 0,
        /// disabled. Bit 23 set with bits 21-22 zero: only "1", value 1, disabled. Bit 23 set with
        /// bits 21-22 = k: items "2" and "3", value 1 + k, so k = 1 selects "2".
        /// </summary>
        public void make_ev_cmb(ref ComboBox cmb)
        {
            dimd_tbl[] table_tbl;
            /* 0123 */
            dimd_tbl[] table_tbl1 =
            {
                new dimd_tbl(0, 0, "0"),
                new dimd_tbl(1, 0, "1"),
                new dimd_tbl(2, 0, "2"),
                new dimd_tbl(3, 0, "3")
             };
            struct_cmbbox[] cbx;
            short ii = 0;
            cbx = new struct_cmbbox[4];
            UInt32 val = 0;
            table_tbl = table_tbl1;
            for (int i = 0; i < table_tbl.Length; i++)
            {
                if (i == 0)
                {
                    if (((op >> 23) & 1) > 0)
                    {
                        val = 1;

                        // Value is one above the two-bit kind, the reverse of ListSetItem case 5,
                        // which stores value 2 as kind 1 and value 3 as kind 2.
                        if (((op >> 21) & 3) > 0)
                        {
                            val += ((op >> 21) & 3);
                        }
                        else
                        {
                            cmb.Enabled = false;
                        }

                        continue;
                    }
                    else
                    {
                        val = 0;
                        cmb.Enabled = false;
                    }
                }
                else if (((op >> 23) & 1) > 0)
                {
                    // With an event present, "1" is listed only when no kind is set, and "2" and
                    // "3" only when one is.
                    if (i < 2)
                    {
                        if (((op >> 21) & 3) != 0)
                            continue;
                    }
                    else
                    {
                        if (((op >> 21) & 3) == 0)
                            continue;
                    }
                }
                else
                {
                    // Without an event only the "0" entry added in the first pass remains.
                    continue;
                }

                cbx[ii] = new struct_cmbbox(table_tbl[i].di_md, table_tbl[i].md_str);
                ii++;
            }

            parent_form.make_cmb(ref cmb, cbx);
            cmb.SelectedValue = (short)(val);

        }


        /// <summary>
        /// Builds the analog output list with values 0-3 and labels "0", "3", "4", "6" from bits
        /// 19-20. A zero field lists only "0" and disables the combo; otherwise "0" is left out and
        /// the other three are listed, with the field value selected, e.g. bits 19-20 = 2 selects
        /// "4".
        /// </summary>
        public void make_ana_cmb(ref ComboBox cmb)
        {
            dimd_tbl[] table_tbl;
            /* 034 6 */
            dimd_tbl[] table_tbl1 =
            {
                new dimd_tbl(0, 0, "0"),
                new dimd_tbl(1, 0, "3"),
                new dimd_tbl(2, 0, "4"),
                new dimd_tbl(3, 0, "6")
             };
            struct_cmbbox[] cbx;
            short ii = 0;
            cbx = new struct_cmbbox[4];

            table_tbl = table_tbl1;
            /* コンボボックスの作成 */
            for (int i = 0; i < table_tbl.Length; i++)
            {
                if (i != 0)
                {
                    if (((op >> 19) & 3) == 0)
                        continue;
                }
                else
                {
                    if (((op >> 19) & 3) < 1)
                        cmb.Enabled = false;
                    else
                        continue;
                }
                cbx[ii] = new struct_cmbbox(table_tbl[i].di_md, table_tbl[i].md_str);
                ii++;
            }
            parent_form.make_cmb(ref cmb, cbx);
            cmb.SelectedValue = (short)(((op >> 19) & 3));
        }

        /// <summary>
        /// Handles option number no (1-8): reads that combo for the current type, writes the
        /// matching description into grid row no-1, and clears and sets only that option's bits in
        /// op. Which combo holds which option depends on type, as laid out in type_cmb.
        /// </summary>
        private void ListSetItem(int no)
        {
            if (no == 1) 
            {
                if (combo1.SelectedIndex == 0)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Resources.MSG_IN_8;
                    // Index 0, 1, 2 store 0, 1, 2 in bits 30-31 (0x40000000 = 1 << 30, 0x80000000
                    // = 2 << 30), the same field type_cmb reads.
                    op &= 0x3fffffff;
                }
                else if (combo1.SelectedIndex == 1)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Resources.MSG_IN_4;
                    op = (op & 0x3fffffff) | 0x40000000;
                }
                else if (combo1.SelectedIndex == 2)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Resources.MSG_IN_6;
                    op = (op & 0x3fffffff) | 0x80000000;
                }
            }
            else if (no == 2) 
            {
                // SelectedValue is unboxed as short, matching the short values set in
                // make_out_cmb; mask 0xcfffffff clears bits 28-29 before the value 0-3 is shifted
                // in.
                if ((short)combo2.SelectedValue == 0)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Resources.MSG_Y;
                    op &= 0xcfffffff;
                }
                else if ((short)combo2.SelectedValue == 1)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Resources.MSG_I;
                    op = (op & 0xcfffffff) | 0x10000000;
                }
                else if ((short)combo2.SelectedValue == 2)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Resources.MSG_P;
                    op = (op & 0xcfffffff) | 0x20000000;
                }
                else if ((short)combo2.SelectedValue == 3)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Resources.MSG_V;
                    op = (op & 0xcfffffff) | 0x30000000;
                }
            }
            else if (no == 3) 
            {
                if (type == "SR91")
                {
                    if (combo3.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_PW_90;
                        op &= 0xfeffffff;
                    }
                    else if (combo3.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_PW_8;
                        op = (op & 0xfeffffff) | 0x01000000;
                    }
                }
                else
                {
                    // Value 0 (N) leaves bits 25-27 unchanged; that item only appears when the
                    // field is already zero and the combo is disabled.
                    if ((short)combo3.SelectedValue == 0)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_N;
                    }
                    else if ((short)combo3.SelectedValue == 1)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_Y;
                        // Mask 0xf1ffffff clears bits 25-27; values 1-4 are written as 1-4 << 25,
                        // e.g. 0x08000000 for V.
                        op = (op & 0xf1ffffff) | 0x02000000;
                    }
                    else if ((short)combo3.SelectedValue == 2)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_I;
                        op = (op & 0xf1ffffff) | 0x04000000;
                    }
                    else if ((short)combo3.SelectedValue == 3)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_P;
                        op = (op & 0xf1ffffff) | 0x06000000;
                    }
                    else if ((short)combo3.SelectedValue == 4)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = Resources.MSG_V;
                        op = (op & 0xf1ffffff) | 0x08000000;
                    }
                }
            }
            else if (no == 4) 
            {
                if (type == "SR91")
                {
                    if (combo4.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = Resources.MSG_N0;
                        op &= 0xff7fffff;
                    }
                    else if (combo4.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = Resources.MSG_SR80SR90_EV_1;
                        op = (op & 0xff7fffff) | 0x00800000;
                    }
                }
                else
                {
                    // For non-SR91 types combo4 is the pulse period, the same bit 24 that SR91
                    // keeps in combo3.
                    if (combo4.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = Resources.MSG_PW_90;
                        op &= 0xfeffffff;
                    }
                    else if (combo4.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = Resources.MSG_PW_8;
                        op = (op & 0xfeffffff) | 0x01000000;
                    }
                }
            }
            else if (no == 5) 
            {
                if (type == "SR91")
                {
                    if (combo5.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = Resources.MSG_COM_5;
                        op &= 0xfffbffff;
                    }
                    else if (combo5.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = Resources.MSG_COM_7;
                        op = (op & 0xfffbffff) | 0x00040000;
                    }
                }
                else
                {
                    // Values 0 and 1 don't change op; they only appear when bits 21-22 are already
                    // zero.
                    if ((short)combo5.SelectedValue == 0)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = Resources.MSG_N0;
                    }
                    else if ((short)combo5.SelectedValue == 1)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = Resources.MSG_SR80SR90_EV_1;
                    }
                    else if ((short)combo5.SelectedValue == 2)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = Resources.MSG_SR80SR90_EV_2;
                        // Mask 0xff9fffff clears bits 21-22; value 2 stores kind 1 (0x00200000)
                        // and value 3 stores kind 2 (0x00400000).
                        op = (op & 0xff9fffff) | 0x00200000;
                    }
                    else if ((short)combo5.SelectedValue == 3)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = Resources.MSG_SR80SR90_EV_3;
                        op = (op & 0xff9fffff) | 0x00400000;
                    }
                }
            }
            else if (no == 6) 
            {
                if (type == "SR91")
                {
                    if (combo6.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_N0;
                        op &= 0xfffdffff;
                    }
                    else if (combo6.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_NOTEWORTHY_9;
                        op = (op & 0xfffdffff) | 0x00020000;
                    }
                }
                else if (type == "SR92")
                {
                    // Values 1-3 are written into bits 19-20 (mask 0xffe7ffff), e.g. 0x00180000 =
                    // 3 << 19; value 0 leaves op unchanged.
                    if ((short)combo6.SelectedValue == 0)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_N0;
                    }
                    else if ((short)combo6.SelectedValue == 1)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_ANA1;
                        op = (op & 0xffe7ffff) | 0x00080000;
                    }
                    else if ((short)combo6.SelectedValue == 2)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_ANA2;
                        op = (op & 0xffe7ffff) | 0x00100000;
                    }
                    else if ((short)combo6.SelectedValue == 3)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_ANA3;
                        op = (op & 0xffe7ffff) | 0x00180000;
                    }
                }
                else
                {
                    // Other types keep communication in combo6, bit 18, as SR92 does in combo7.
                    if (combo6.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_COM_5;
                        op &= 0xfffbffff;
                    }
                    else if (combo6.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[5].Cells[0].Value = Resources.MSG_COM_7;
                        op = (op & 0xfffbffff) | 0x00040000;
                    }
                }
            }
            else if (no == 7) 
            {
                // SR92 keeps communication in combo7 and other types keep heater break there, so
                // both bit 18 and bit 17 can be set from this number.
                if (type == "SR92")
                {
                    if ((short)combo7.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[6].Cells[0].Value = Resources.MSG_COM_5;
                        op &= 0xfffbffff;
                    }
                    else if ((short)combo7.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[6].Cells[0].Value = Resources.MSG_COM_7;
                        op = (op & 0xfffbffff) | 0x00040000;
                    }
                }
                else
                {
                    if (combo7.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[6].Cells[0].Value = Resources.MSG_N0;
                        op &= 0xfffdffff;
                    }
                    else if (combo7.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[6].Cells[0].Value = Resources.MSG_NOTEWORTHY_9;
                        op = (op & 0xfffdffff) | 0x00020000;
                    }

                }
            }
            else if (no == 8)
            {
                // Only SR92 fills combo8; it holds heater break, bit 17.
                if (combo8.SelectedIndex == 0)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Resources.MSG_N0;
                    op &= 0xfffdffff;
                }
                else if (combo8.SelectedIndex == 1)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Resources.MSG_NOTEWORTHY_9;
                    op = (op & 0xfffdffff) | 0x00020000;
                }
            }
        }

        /// <summary>
        /// Raised only by a user choice, so each handler updates just its own row and bits.
        /// </summary>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(1);
        }

        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(2);
        }

        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(3);
        }

        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(4);
        }

        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(5);
        }

        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(6);
        }

        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(7);
        }

        private void combo8_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(8);
        }

        /// <summary>
        /// Copies the edited flags into the entry, stores the entry in the parent's machine list at
        /// the parent's selected index, then calls IniTypeWrite. The button's DialogResult is OK;
        /// Cancel never reaches this path, so edits to op are dropped.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            w_infomation.m_op_flg = op;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
        }
    }
}
