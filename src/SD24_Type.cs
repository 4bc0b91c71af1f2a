/*
 * Lets the user view and edit the option bits of one machine type. The constructor copies the type
 * name and the 32-bit option word op. Load builds a six-row read-only grid, and type_cmb then sets
 * each of the six drop-downs from its bit field of op. Every committed combo change goes through
 * ListSetItem, which writes that row's description into the grid and rewrites the matching bits of
 * op, leaving bits 23 to 0 untouched. The bit layout differs between "SD24" and every other type
 * name, and on non-SD24 types combo4's list depends on other bits, so make_anapw_cmb rebuilds it
 * when combo2 changes. Only OK copies op back and hands the entry to the parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public partial class SD24_Type : BaseSetForm
    {
        /// <summary>
        /// Working copy of the entry passed in; btn_ok writes op into it and stores it in the
        /// parent's machine-type list.
        /// </summary>
        m_infomation w_infomation;
        /// <summary>
        /// Type name from the entry; only "SD24" selects the first bit layout, and any other value
        /// selects the second.
        /// </summary>
        string type;
        /// <summary>
        /// Option word being edited; its top eight bits hold the six combo fields, at positions
        /// that differ per type as laid out in type_cmb.
        /// </summary>
        uint op;

        /// <summary>
        /// Type and op are read here, before InitializeComponent; they are first used in
        /// SD24_Type_Load, which runs after the form is built.
        /// </summary>
        public SD24_Type(Priroza fm, ref m_infomation infomation)
            :base(fm)
        {
            w_infomation = infomation;
            type = w_infomation.m_type_name;
            op = w_infomation.m_op_flg;

            InitializeComponent();
        }

        /// <summary>
        /// Builds one text column and six row headers, one row per combo, then fills the combos
        /// from op; the grid stays hidden while it is built and is shown at the end.
        /// </summary>
        private void SD24_Type_Load(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Visible = false;

            dataGridView1.RowHeadersWidth = 200;
            dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            //ヘッダテキスト設定
            dataGridView1.TopLeftHeaderCell.Value = global::priroza.Properties.Resources.MSG_ITEM;

            dataGridView1.Columns.Add("仕様", global::priroza.Properties.Resources.MSG_WAY);
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The 200-pixel row headers plus this 350-pixel column take 550 of the 553-pixel grid
            // width.
            dataGridView1.Columns[0].Width = 350;
            dataGridView1.Size = new Size(553, 150);

            // Exactly six rows, indices 0 to 5, match combo1 to combo6; ListSetItem writes row
            // no-1, so a missing row would throw. Cells are read-only, so values change only
            // through the combos.
            for (int i = 0; i < 6; i++)
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].ReadOnly = true;
            }

            dataGridView1.Rows[0].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_IN;
            dataGridView1.Rows[1].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_PW;
            dataGridView1.Rows[2].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_ALM;
            // Rows 3 and 4 swap their meaning between the two types, matching the different combo4
            // and combo5 items set in type_cmb.
            if (type == "SD24")
            {
                this.Text = "SD24_Type";
                dataGridView1.Rows[3].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_ANACOM;
                dataGridView1.Rows[4].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_SENSPW;
            }
            else
            {
                this.Text = "SD16A_Type";
                dataGridView1.Rows[3].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_ANASENS;
                dataGridView1.Rows[4].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_COM;
            }
            dataGridView1.Rows[5].HeaderCell.Value = global::priroza.Properties.Resources.ITEM_NOTEWORTHY;

            dataGridView1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular);
            dataGridView1.Visible = true;

            // Must run after the rows exist, because it ends by calling ListSetItem for every row.
            type_cmb();
        }

        //--画面記憶 cmb設定--//
        private void type_cmb()
        {
            // Each SelectedIndex is the raw bit field of op, so a field's value must be below its
            // item count. SD24 layout: combo1 bits 31-30 (three items), combo2 bit 29, combo3 bits
            // 28-27 (three items), combo4 bit 26, combo5 bit 25, combo6 bit 24. For example, op
            // 0x48000000 gives combo1 index 1 ("6") and combo3 index 1.
            lbl_series.Text = type;
            if (type == "SD24")
            {
                // Combo1 and combo3 are disabled in both layouts, so they only show what op holds,
                // though ListSetItem still writes their values back.
                combo1.Enabled = false;
                combo1.Items.Clear();
                combo1.Items.Add("8");
                combo1.Items.Add("6");
                combo1.Items.Add("4");
                combo1.SelectedIndex = (int)((op >> 30) & 0x03);

                combo2.Items.Clear();
                combo2.Items.Add("90");
                combo2.Items.Add("08");
                combo2.SelectedIndex = (int)((op >> 29) & 0x01);

                combo3.Enabled = false;
                combo3.Items.Clear();
                combo3.Items.Add("0");
                combo3.Items.Add("1");
                combo3.Items.Add("2");
                combo3.SelectedIndex = (int)((op >> 27) & 0x03);

                combo4.Items.Clear();
                combo4.Items.Add("50");
                combo4.Items.Add("70");
                combo4.SelectedIndex = (int)((op >> 26) & 0x01);

                combo5.Items.Clear();
                combo5.Items.Add("0");
                combo5.Items.Add("1");
                combo5.SelectedIndex = (int)((op >> 25) & 0x01);

                combo6.Items.Clear();
                combo6.Items.Add("0");
                combo6.Items.Add("9");
                combo6.SelectedIndex = (int)((op >> 24) & 0x01);
            }
            else
            {
                // Other layout: combo1 bit 31, combo2 bit 30, combo3 bit 29, combo5 bit 25, combo6
                // bit 24; combo4 is built by make_anapw_cmb from bits 28-26 and bit 30.
                combo1.Enabled = false;
                combo1.Items.Clear();
                combo1.Items.Add("8");
                combo1.Items.Add("4");
                combo1.SelectedIndex = (int)((op >> 31) & 0x01);

                combo2.Items.Clear();
                combo2.Items.Add("90");
                combo2.Items.Add("08");
                combo2.SelectedIndex = (int)((op >> 30) & 0x01);

                combo3.Enabled = false;
                combo3.Items.Clear();
                combo3.Items.Add("0");
                combo3.Items.Add("1");
                combo3.SelectedIndex = (int)((op >> 29) & 0x01);

                combo4.Items.Clear();
                make_anapw_cmb(ref combo4);

                combo5.Items.Clear();
                combo5.Items.Add("5");
                combo5.Items.Add("7");
                combo5.SelectedIndex = (int)((op >> 25) & 0x01);

                combo6.Items.Clear();
                combo6.Items.Add("0");
                combo6.Items.Add("9");
                combo6.SelectedIndex = (int)((op >> 24) & 0x01);
            }

            // Writes every row's text and re-stores each field into op; for non-SD24 types, the
            // call for 2 also rebuilds combo4 and repeats row 4.
            for (int i = 1; i < 7; i++)
            {
                ListSetItem(i);
            }
        }

        //--支持条件テーブル比較--//
        public void make_anapw_cmb(ref ComboBox cmb)
        {
            //--支持条件テーブル定義--//
            dimd_tbl[] tmp_tbl = new dimd_tbl[] {
                new dimd_tbl(0x0, 0x0, "0"  ),
                new dimd_tbl(0x1, 0x0, "3"  ),
                new dimd_tbl(0x2, 0x0, "4"  ),
                new dimd_tbl(0x3, 0x0, "6"  ),
                new dimd_tbl(0x4, 0x0, "8"  ),
            };
            // Picks which table entries (values 0 to 4) combo4 offers, and its default. With the
            // analog field (bits 28-27) non-zero, the list is entries 1 to 3, the default is that
            // field and Enabled is left as it was. With it zero and bit 30 set, only entry 0 is
            // offered, disabled, default 0. With it zero and bit 30 clear, entries 0 and 4 are
            // offered, enabled, default 4 if bit 26 is set, else 0. Example: op 0x10000000 gives
            // field 2, list 1 to 3, default 2.
            struct_cmbbox[] str_cmbbox = new struct_cmbbox[tmp_tbl.Length];
            // Counts the entries kept; slots of str_cmbbox past ii stay at their default value
            // when passed on.
            short ii = 0;
            // In each case below, def_flg names an entry that is kept in the list.
            uint def_flg = 0;
            for (int i = 0; i < tmp_tbl.Length; i++)
            {
                if (i == 0)
                {
                    // Entry 0 decides the enable state and the default, and is itself dropped when
                    // an analog value is already set.
                    if(((op >> 27)&0x03) >= 1)
                    {
                        def_flg = ((op >> 27) & 0x03);
                        continue;
                    }
                    else
                    {
                        // Bit 30 is combo2's second item ("08") in this layout; then only 0 is
                        // offered and the combo is locked.
                        if (((op >> 30) & 1) != 0)
                        {
                            def_flg = 0;
                            cmb.Enabled = false;
                        }
                        else
                        {
                            cmb.Enabled = true;
                            if (((op >> 26) & 1) != 0)
                            {
                                def_flg = 4;
                            }
                        }
                    }
                }
                else
                {
                    if (((op >> 27) & 0x03) == 0)
                    {
                        if (i <= 3)
                        {
                            continue;
                        }
                        else
                        {
                            // Entry 4 is offered only while bit 30 is clear.
                            if (((op >> 30) & 1) == 0)
                            {
                                ;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // With an analog value set, entries 1 to 3 stay and entry 4 is dropped.
                        if (i == 4)
                        {
                            continue;
                        }
                    }
                }
                str_cmbbox[ii] = new struct_cmbbox(tmp_tbl[i].di_md, tmp_tbl[i].md_str);
                ii++;
            }
            // The kept entries go to the parent's make_cmb; SelectedValue is then set as a boxed
            // short, the type ListSetItem casts it back to.
            parent_form.make_cmb(ref cmb, str_cmbbox);
            cmb.SelectedValue = (short)def_flg;
        }

        //--動作設定一覧文字列表示--//
        private void ListSetItem(int no)
        {
            // No 1 to 6 maps to combo1..combo6 and grid row no-1. Each branch first clears its
            // field with an AND mask and then ORs in the selection, so repeating a call with the
            // same selection leaves op unchanged. A selection matching no branch, such as -1,
            // leaves both the cell and op as they were, and any other no does nothing.
            if (no == 1)
            {
                if (type == "SD24")
                {
                    if (combo1.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[0].Cells[0].Value = global::priroza.Properties.Resources.MSG_IN_8;
                        // 0x3fffffff clears bits 31-30; index 1 stores 0x40000000 (field 1) and
                        // index 2 stores 0x80000000 (field 2), matching (op >> 30) & 3 in
                        // type_cmb.
                        op &= 0x3fffffff;
                    }
                    else if (combo1.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[0].Cells[0].Value = global::priroza.Properties.Resources.MSG_IN_6;
                        op &= 0x3fffffff;
                        op |= 0x40000000;
                    }
                    else if (combo1.SelectedIndex == 2)
                    {
                        dataGridView1.Rows[0].Cells[0].Value = global::priroza.Properties.Resources.MSG_IN_4;
                        op &= 0x3fffffff;
                        op |= 0x80000000;
                    }
                }
                else
                {
                    // Here combo1 is the single bit 31.
                    if (combo1.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[0].Cells[0].Value = global::priroza.Properties.Resources.MSG_IN_8;
                        op &= 0x7fffffff;
                    }
                    else if (combo1.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[0].Cells[0].Value = global::priroza.Properties.Resources.MSG_IN_4;
                        op &= 0x7fffffff;
                        op |= 0x80000000;
                    }
                }
            }
            else if (no == 2)
            {
                if (type == "SD24")
                {
                    if (combo2.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[1].Cells[0].Value = global::priroza.Properties.Resources.MSG_PW_90;
                        // Clears bit 29, the SD24 position of this field.
                        op &= 0xdfffffff;
                    }
                    else if (combo2.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[1].Cells[0].Value = global::priroza.Properties.Resources.MSG_PW_8;
                        op &= 0xdfffffff;
                        op |= 0x20000000;
                    }
                }
                else
                {
                    if (combo2.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[1].Cells[0].Value = global::priroza.Properties.Resources.MSG_PW_90;
                        // Bit 30 in this layout, the same bit make_anapw_cmb reads.
                        op &= 0xbfffffff;
                    }
                    else if (combo2.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[1].Cells[0].Value = global::priroza.Properties.Resources.MSG_PW_8;
                        op &= 0xbfffffff;
                        op |= 0x40000000;
                    }

                    // Bit 30 decides combo4's allowed list, so combo4 is rebuilt and its row and
                    // bits are rewritten from the new selection. Example: picking "08" with the
                    // analog field zero leaves combo4 with only "0", disabled.
                    make_anapw_cmb(ref combo4);
                    ListSetItem(4);
                }
            }
            else if (no == 3)
            {
                if (type == "SD24")
                {
                    if (combo3.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = global::priroza.Properties.Resources.MSG_N0;
                        // 0xe7ffffff clears bits 28-27; indexes 1 and 2 store 0x08000000 and
                        // 0x10000000.
                        op &= 0xe7ffffff;
                    }
                    else if (combo3.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = global::priroza.Properties.Resources.MSG_SD24_AL_1;
                        op &= 0xe7ffffff;
                        op |= 0x08000000;
                    }
                    else if (combo3.SelectedIndex == 2)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = global::priroza.Properties.Resources.MSG_SD24_AL_2;
                        op &= 0xe7ffffff;
                        op |= 0x10000000;
                    }
                }
                else
                {
                    if (combo3.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = global::priroza.Properties.Resources.MSG_N0;
                        // Bit 29 for the other layout.
                        op &= 0xdfffffff;
                    }
                    else if (combo3.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[2].Cells[0].Value = global::priroza.Properties.Resources.MSG_SD16_AL_1;
                        op &= 0xdfffffff;
                        op |= 0x20000000;
                    }
                }
            }
            else if (no == 4)
            {
                if (type == "SD24")
                {
                    if (combo4.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_COM_5;
                        // SD24 combo4 is bit 26.
                        op &= 0xfbffffff;
                    }
                    else if (combo4.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_COM_7;
                        op &= 0xfbffffff;
                        op |= 0x04000000;
                    }
                }
                else
                {
                    // Non-SD24 combo4 is read by value (0 to 4), not index, because its list holds
                    // a varying subset. Values 1 to 3 rewrite bits 28-27 (3 gives 0x18000000),
                    // while 0 and 4 touch only bit 26, clearing or setting it.
                    if ((short)combo4.SelectedValue == 0)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_N0;
                        op &= 0xfbffffff;
                    }
                    else if ((short)combo4.SelectedValue == 1)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_ANA1;
                        op &= 0xe7ffffff;
                        op |= 0x08000000;
                    }
                    else if ((short)combo4.SelectedValue == 2)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_ANA2;
                        op &= 0xe7ffffff;
                        op |= 0x10000000;
                    }
                    else if ((short)combo4.SelectedValue == 3)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_ANA3;
                        op &= 0xe7ffffff;
                        op |= 0x18000000;
                    }
                    else if ((short)combo4.SelectedValue == 4)
                    {
                        dataGridView1.Rows[3].Cells[0].Value = global::priroza.Properties.Resources.MSG_SENSPW_8;
                        op &= 0xfbffffff;
                        op |= 0x04000000;
                    }
                }
            }
            else if (no == 5)
            {
                if (type == "SD24")
                {
                    if (combo5.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = global::priroza.Properties.Resources.MSG_N0;
                        // Bit 25 in both layouts.
                        op &= 0xfdffffff;
                    }
                    else if (combo5.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = global::priroza.Properties.Resources.MSG_SENSPW_1;
                        op &= 0xfdffffff;
                        op |= 0x02000000;
                    }
                }
                else
                {
                    if (combo5.SelectedIndex == 0)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = global::priroza.Properties.Resources.MSG_COM_5;
                        op &= 0xfdffffff;
                    }
                    else if (combo5.SelectedIndex == 1)
                    {
                        dataGridView1.Rows[4].Cells[0].Value = global::priroza.Properties.Resources.MSG_COM_7;
                        op &= 0xfdffffff;
                        op |= 0x02000000;
                    }
                }
            }
            else if (no == 6)
            {
                // Bit 24, the same for both types.
                if (combo6.SelectedIndex == 0)
                {
                    dataGridView1.Rows[5].Cells[0].Value = global::priroza.Properties.Resources.MSG_N0;
                    op &= 0xfeffffff;
                }
                else if (combo6.SelectedIndex == 1)
                {
                    dataGridView1.Rows[5].Cells[0].Value = global::priroza.Properties.Resources.MSG_NOTEWORTHY_9;
                    op &= 0xfeffffff;
                    op |= 0x01000000;
                }
            }
        }

        #region Event1
        /// <summary>
        /// Each handler passes its own combo number; SelectionChangeCommitted fires only on user
        /// changes, so the selections made in code by type_cmb do not come through here.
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
        #endregion

        //--OKボタン--//
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only here does the edited op reach the entry, and Cancel leaves without writing it.
            // The entry is stored at the parent's selected index before IniTypeWrite is called;
            // the button's DialogResult of OK then closes the form.
            w_infomation.m_op_flg = op;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
        }
    }
}
