/*
 * Edits the option bits of one machine-type entry in a fixed dialog. The constructor copies the
 * type name and the 32-bit option word; Load builds a read-only grid of item descriptions (9 rows
 * for SRS11A, 11 for any other type) and type_cmb fills the combo boxes from bit fields of that
 * word. Each committed combo selection goes through ListSetItem, which writes the matching grid
 * row's text and, for editable items, rewrites the bits in op. The -2 and -3 lists filter each
 * other, so a change to either rebuilds the other. Only the OK button copies op back into the
 * parent form's machine list and calls its ini writer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public partial class SRS10A_Type : BaseSetForm
    {
        /// <summary>
        /// Entry being edited; its option word is replaced only in btn_ok_Click, just before the
        /// entry is stored in the parent's list.
        /// </summary>
        private m_infomation    w_infomation;       //機種情報
        /// <summary>
        /// "SRS11A" selects the 9-row layout and its bit mapping; any other value, including null
        /// from the parameterless constructor, gets the 11-row layout.
        /// </summary>
        private String          type;               //型
        /// <summary>
        /// Working copy of the option word. Bit 31 feeds item -1, bits 29-30 item -2, bits 26-28
        /// together with bits 25 and 24 item -3, bit 23 item -4, bit 22 item -5 and bit 21 item -6;
        /// bits 20 down to 15 map differently per type (see type_cmb).
        /// </summary>
        private UInt32          op;                 //オプションフラグ

        /// <summary>
        /// Parameterless form for the designer; type stays null and op stays 0.
        /// </summary>
        public SRS10A_Type()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Type name and option word are copied here so that Load, which runs later, can build the
        /// layout from them.
        /// </summary>
        public SRS10A_Type(Priroza fm, ref m_infomation infomation) : base(fm)
        {
            this.w_infomation = infomation;
            this.type = this.w_infomation.m_type_name;
            this.op = this.w_infomation.m_op_flg;

            this.InitializeComponent();
        }

        private void SRS10A_Type_Load(object sender, EventArgs e)
        {
            // The grid stays hidden while its column and rows are built and is shown again once
            // all rows exist.
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Visible = false;
            this.dataGridView1.RowHeadersWidth = 200;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // Both the top-left header text and the single column's header come from resources;
            // the column is fixed at 350 pixels and cannot be sorted.
            this.dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;
            this.dataGridView1.Columns.Add("仕様", Properties.Resources.MSG_WAY);
            this.dataGridView1.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView1.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView1.Columns[0].Width = 350;

            // 型別項目作成
            if( this.type == "SRS11A")          //SRS11A
            {
                // 213 against 255 pixels below: the 42-pixel difference is two 21-pixel template
                // rows, matching the two extra rows of the other layout.
                this.dataGridView1.Size = new System.Drawing.Size(553, 213);
                
                // Cells are read-only because the combo boxes are the only input; the rows only
                // describe the current choice.
                for (int no = 0; no < 9; no++)
                {
                    this.dataGridView1.Rows.Add();
                    this.dataGridView1.Rows[no].Cells[0].ReadOnly = true;
                }

                // Row index is always the item number minus one; ListSetItem(n) writes row n-1.
                this.dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_IN;
                this.dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_CONT1;
                this.dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_SRS10A_CONT2;
                this.dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_PW;
                this.dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_PRO;
                this.dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_EV;
                this.dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_ANACOM;
                this.dataGridView1.Rows[7].HeaderCell.Value = Properties.Resources.ITEM_SRS11A_DICT;
                this.dataGridView1.Rows[8].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;
            }
            else        //SRS12A
            {
                // Same first six rows as SRS11A; rows 6 to 9 replace the two combined rows with
                // separate items.
                this.dataGridView1.Size = new System.Drawing.Size(553, 255);

                for (int no = 0; no < 11; no++)
                {
                    this.dataGridView1.Rows.Add();
                    this.dataGridView1.Rows[no].Cells[0].ReadOnly = true;
                }

                this.dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_IN;
                this.dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_CONT1;
                this.dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_SRS10A_CONT2;
                this.dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_PW;
                this.dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_PRO;
                this.dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_EV;
                this.dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_ANA;
                this.dataGridView1.Rows[7].HeaderCell.Value = Properties.Resources.ITEM_SRS12A_CT;
                this.dataGridView1.Rows[8].HeaderCell.Value = Properties.Resources.ITEM_DI;
                this.dataGridView1.Rows[9].HeaderCell.Value = Properties.Resources.ITEM_COM;
                this.dataGridView1.Rows[10].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;

            }
            // Font is set after the rows exist, then the finished grid is made visible.
            this.dataGridView1.Font = new System.Drawing.Font("MS UI Gothic", (float)9.00, System.Drawing.FontStyle.Regular);
            this.dataGridView1.Visible = true;

            // Must run last, because it calls ListSetItem, which writes into rows that must
            // already exist.
            this.type_cmb();
        }

        //型別コンボボックス作成
        private void type_cmb()
        {
            // Fills every combo box from the bits of op and shows the type name; disabled combos
            // only display a bit, enabled ones can change it.
            this.lbl_series.Text = this.type;

            // －１項目
            this.combo1.Enabled = false;
            this.combo1.Items.Clear();
            this.combo1.Items.Add("8");
            this.combo1.Items.Add("6");
            // Bit 31 picks the index: op = 0x80000000 gives (op >> 31) & 1 = 1, so "6" is shown.
            this.combo1.SelectedIndex = (int)(this.op >> 31) & 0x01;

            // －２項目
            this.combo2.Items.Clear();
            // Entries depend on bits 26-28 and bit 18, so the list is filtered in make_out_cmb
            // rather than filled directly.
            this.make_out_cmb(ref this.combo2);

            // －３項目
            this.combo3.Items.Clear();
            // make_out2_cmb also decides whether this combo is enabled, depending on which of bits
            // 24-28 are set.
            this.make_out2_cmb(ref this.combo3);

            // －４項目
            this.combo4.Items.Clear();
            this.combo4.Items.Add("90");
            this.combo4.Items.Add("08");
            // Bit 23 is the one editable single-bit choice common to both types; index 1 means the
            // bit is set.
            this.combo4.SelectedIndex = (int)(this.op >> 23) & 0x01;

            // －５項目
            this.combo5.Enabled = false;
            this.combo5.Items.Clear();
            this.combo5.Items.Add("N");
            this.combo5.Items.Add("P");
            // Bit 22, display only.
            this.combo5.SelectedIndex = (int)(this.op >> 22) & 0x01;

            // －６項目
            this.combo6.Enabled = false;
            this.combo6.Items.Clear();
            this.combo6.Items.Add("0");
            this.combo6.Items.Add("1");
            // Bit 21, display only.
            this.combo6.SelectedIndex = (int)(this.op >> 21) & 0x01;

            // SRS11A: bit 16 feeds item -7, bits 18 and 17 together feed item -8, bit 15 feeds
            // item -9 and items -10 and -11 are hidden. Otherwise bits 19-20 feed item -7, bit 18
            // item -8, bit 17 item -9, bit 16 item -10 and bit 15 item -11.
            if (this.type == "SRS11A")
            {
                // －７項目
                this.combo7.Enabled = false;
                this.combo7.Items.Clear();
                this.combo7.Items.Add("0");
                this.combo7.Items.Add("5");
                this.combo7.SelectedIndex = (int)(this.op >> 16) & 0x01;

                // －８項目
                this.combo8.Enabled = false;
                this.combo8.Items.Clear();
                // Bits 18 and 17 are merged into one three-way list by make_dict_cmb.
                this.make_dict_cmb(ref this.combo8);

                // －９項目
                this.combo9.Items.Clear();
                this.combo9.Items.Add("0");
                this.combo9.Items.Add("9");
                // Bit 15 is editable here for SRS11A.
                this.combo9.SelectedIndex = (int)(this.op >> 15) & 0x01;

                // －１０項目(非表示)
                this.combo10.Visible = false;

                // －１１項目(非表示)
                this.combo11.Visible = false;
            }
            else
            {
                // －７項目
                this.combo7.Items.Clear();
                // Two-bit field at bits 19-20; make_ana_cmb also decides whether the combo is
                // enabled.
                this.make_ana_cmb(ref this.combo7);

                // －８項目
                this.combo8.Enabled = false;
                this.combo8.Items.Clear();
                this.combo8.Items.Add("0");
                this.combo8.Items.Add("1");
                this.combo8.SelectedIndex = (int)(this.op >> 18) & 0x01;

                // －９項目
                this.combo9.Enabled = false;
                this.combo9.Items.Clear();
                this.combo9.Items.Add("0");
                this.combo9.Items.Add("2");
                this.combo9.SelectedIndex = (int)(this.op >> 17) & 0x01;

                // －１０項目
                this.combo10.Items.Clear();
                this.combo10.Enabled = false;
                this.combo10.Items.Add("0");
                this.combo10.Items.Add("5");
                this.combo10.SelectedIndex = (int)(this.op >> 16) & 0x01;

                // －１１項目
                this.combo11.Items.Clear();
                this.combo11.Items.Add("0");
                this.combo11.Items.Add("9");
                // Bit 15 is editable through this combo for the 11-row layout.
                this.combo11.SelectedIndex = (int)(this.op >> 15) & 0x01;
            }
            
            // Writes every row's text from the current selections, items 1 to 11 in order. For
            // SRS11A, combo10 and combo11 never receive items, so their SelectedIndex is -1 and
            // items 10 and 11 match no branch, leaving the nonexistent rows 9 and 10 untouched.
            // For the other type, item 11 runs after item 9, so combo11's selection decides bit 15
            // at load.
            for (int no = 1; no < 12; no++)
            {
                this.ListSetItem(no);
            }
        }

        //-2型の仕様作成
        public void make_out_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Each entry's first value equals the bit 29-30 field: Y=0, I=1, P=2, V=3.
            dimd_tbl[] new_tbl =
            {
                new dimd_tbl(0, 0, "Y"),
                new dimd_tbl(1, 0, "I"),
                new dimd_tbl(2, 0, "P"),
                new dimd_tbl(3, 0, "V")
            };
            // Sized for every entry; only the first cnt slots are filled, and the whole array is
            // passed to make_cmb.
            struct_cmbbox[] cmb_ptbl = new struct_cmbbox[new_tbl.Length];

            short cnt = 0;
            for (int no = 0; no < new_tbl.Length; no++)              //表示部作成
            {
                if (((op >> 18) & 0x01) == 1)        //制御出力３(SPCOM)
                {
                    if ((((op >> 26) & 0x07) == 0) || (((op >> 26) & 0x07) == 2) || (((op >> 26) & 0x07) == 4))
                    {
                        if (no == 1)                        //電流(I)出力
                            continue;
                        if (no == 3)                        //電圧(V)出力
                            continue;
                    }
                }
                cmb_ptbl[cnt] = new struct_cmbbox(new_tbl[no].di_md, new_tbl[no].md_str);
                cnt++;
            }

            parent_form.make_cmb(ref cmb, cmb_ptbl);
            // Selection comes straight from bits 29-30: op = 0x60000000 gives 3, selecting V.
            cmb.SelectedValue = (short)((op >> 29) & 0x03);
        }

        //-3型の仕様作成
        public void make_out2_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Values 1-4 equal the bit 26-28 field; values 5 (E) and 6 (D) correspond to bit 25
            // and bit 24 being set.
            dimd_tbl[] new_tbl =
            {
                new dimd_tbl(0, 0, "N"),
                new dimd_tbl(1, 0, "Y"),
                new dimd_tbl(2, 0, "I"),
                new dimd_tbl(3, 0, "P"),
                new dimd_tbl(4, 0, "V"),
                new dimd_tbl(5, 0, "E"),
                new dimd_tbl(6, 0, "D")
            };
            struct_cmbbox[] cmb_ptbl = new struct_cmbbox[new_tbl.Length];
            short cnt = 0;
            // Value to select, decided while the N entry is examined and applied after the list is
            // built.
            uint d_no = 0;
            for (int no = 0; no < new_tbl.Length; no++)              //表示部作成
            {
                // The N entry decides the mode. A nonzero bit 26-28 field selects that field and
                // drops N, leaving the combo enabled. Otherwise bit 25 selects E and bit 24
                // selects D, both with N dropped and the combo disabled. If none of these bits is
                // set, only N is kept and the combo is disabled.
                if (no == 0)                                        // N 項目
                {
                    if (((op >> 26) & 0x07) >= 1)
                    {
                        d_no = ((op >> 26) & 0x07);

                        continue;
                    }
                    else if (((op >> 25) & 0x01) >= 1)
                    {
                        d_no = 5;

                        cmb.Enabled = false;
                        continue;
                    }
                    else if (((op >> 24) & 0x01) >= 1)
                    {
                        d_no = 6;

                        cmb.Enabled = false;
                        continue;
                    }
                    else
                    {
                        d_no = 0;

                        cmb.Enabled = false;
                    }
                }
                else
                {
                    // With the bit 26-28 field zero, at most one entry survives: none when bits 25
                    // and 24 are both clear (so only N shows), E when bit 25 is set, and D when
                    // only bit 24 is set.
                    if (((op >> 26) & 0x07) == 0)       // パネル内蔵(実装なし)
                    {
                        if (((op >> 25) & 0x01) == 0)           // EV２付
                        {
                            if (((op >> 24) & 0x01) == 0)       // DI４付
                            {
                                continue;                       // 弾く
                            }
                        }
                        if (((op >> 25) & 0x01) == 1)           // EV２付
                        {
                            if (no != 5)                        // E 項目以外は弾く
                                continue;
                        }
                        else if (((op >> 24) & 0x01) == 1)      // DI４付
                        {
                            if (no != 6)                        // D 項目以外は弾く
                                continue;
                        }
                    }
                    else
                    {
                        if(no >= 5)
                            continue;

                        if ((((op >> 18) & 0x01) == 1) &&        // 制御出力３(SPCOM)
                            ((((op >> 29) & 0x03) == 1) || (((op >> 29) & 0x03) == 3)))
                        {
                            if (no == 2)
                                continue;
                            if (no == 4)
                                continue;
                        }
                    }
                }

                cmb_ptbl[cnt] = new struct_cmbbox(new_tbl[no].di_md, new_tbl[no].md_str);
                cnt++;

            }

            // The list is rebuilt by the parent form's make_cmb and then selected by value, not by
            // index, because entries may have been skipped.
            parent_form.make_cmb(ref cmb, cmb_ptbl);
            cmb.SelectedValue = (short)d_no;
        }

        //ＡＮＡ出型の仕様作成
        public void make_ana_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Each entry's first value equals the bit 19-20 field: "0"=0, "3"=1, "4"=2, "6"=3.
            dimd_tbl[] new_tbl =
            {
                new dimd_tbl(0, 0, "0"),
                new dimd_tbl(1, 0, "3"),
                new dimd_tbl(2, 0, "4"),
                new dimd_tbl(3, 0, "6")
            };
            struct_cmbbox[] cmb_ptbl = new struct_cmbbox[new_tbl.Length];

            short cnt = 0;
            for (int no = 0; no < new_tbl.Length; no++)              //表示部作成
            {
                if (no == 0)                                        // 0 項目
                {
                    // A nonzero field lists "3", "4", "6" and keeps the combo enabled; a zero
                    // field lists only "0" and disables the combo. Example: op = 0x100000 gives
                    // field 2, so "4" is selected.
                    if (((op >> 19) & 0x03) >= 1)                   // －７項目がＡＮＡ付かどうか？
                    {
                        continue;
                    }
                    cmb.Enabled = false;
                }
                else
                {
                    if (((op >> 19) & 0x03) == 0)                   // －７項目がＡＮＡ付かどうか？
                        continue;
                }

                cmb_ptbl[cnt] = new struct_cmbbox(new_tbl[no].di_md, new_tbl[no].md_str);
                cnt++;
            }

            parent_form.make_cmb(ref cmb, cmb_ptbl);
            cmb.SelectedValue = (short)((op >> 19) & 0x03);

        }

        //ＣＴ／ＤＩ付きの仕様作成
        public void make_dict_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Cases for bit 18 and bit 17: neither set lists "0", "2" and selects "0"; bit 18 only
            // lists "1"; bit 17 only lists "2"; both set lists "1", "2" and selects "1".
            dimd_tbl[] new_tbl =
            {
                new dimd_tbl(0, 0, "0"),
                new dimd_tbl(1, 0, "1"),
                new dimd_tbl(2, 0, "2")
            };
            struct_cmbbox[] cmb_ptbl = new struct_cmbbox[new_tbl.Length];
            short cnt = 0;
            uint d_no = 0;
            for (int no = 0; no < new_tbl.Length; no++)              //表示部作成
            {
                if (no == 0)                                        // "0"
                {
                    // Bit 18 takes precedence over bit 17 when choosing the selected value.
                    if (((op >> 18) & 0x01) >= 1)
                    {
                        d_no = 1;
                        continue;
                    }
                    else if (((op >> 17) & 0x01) >= 1)
                    {
                        d_no = 2;
                        continue;
                    }
                    else
                        d_no = 0;
                }
                else if (no == 1)                                    // "1"
                {
                    if (((op >> 18) & 0x01) == 0)
                    {
                        continue;
                    }
                }
                else
                {
                    // "2" is dropped only when bit 18 is set and bit 17 is clear.
                    if ((((op >> 18) & 0x01) == 1) && (((op >> 17) & 0x01) == 0))
                    {
                        continue;
                    }
                }

                cmb_ptbl[cnt] = new struct_cmbbox(new_tbl[no].di_md, new_tbl[no].md_str);
                cnt++;
            }

            parent_form.make_cmb(ref cmb, cmb_ptbl);
            cmb.SelectedValue = (short)d_no;
        }
        
        //リストボックスのプロパティ＆セット
        private void ListSetItem(int no)
        {
            //－１表示部作成
            if (no == 1)
            {
                // Item -1 only changes the text of row 0; bit 31 is never written because combo1
                // is disabled.
                if (this.combo1.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_8;      //８点
                }
                else if (this.combo1.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_6;      //６点
                }
            }

            //－２表示部作成
            else if (no == 2)
            {
                // The unboxing casts to short need make_cmb to have stored the values as boxed
                // shorts.
                if ((short)this.combo2.SelectedValue == 0)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;
                    // 0x9FFFFFFF clears bits 29-30 before the new field is ORed in: 0x20000000 is
                    // 1 << 29, giving field 1.
                    this.op &= 0x9FFFFFFF;
                }
                else if ((short)this.combo2.SelectedValue == 1)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;
                    this.op &= 0x9FFFFFFF;
                    this.op |= 0x20000000;
                }
                else if ((short)this.combo2.SelectedValue == 2)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;
                    this.op &= 0x9FFFFFFF;
                    this.op |= 0x40000000;
                }
                else if ((short)this.combo2.SelectedValue == 3)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;
                    this.op &= 0x9FFFFFFF;
                    this.op |= 0x60000000;
                }
                // Item -3's list depends on bits 29-30, so it is rebuilt after they change.
                // Selection changes made in code do not raise SelectionChangeCommitted, so the two
                // rebuilds cannot call each other endlessly.
                this.make_out2_cmb(ref this.combo3);
            }

            //－３表示部作成
            else if (no == 3)
            {
                // Values 0, 5 and 6 only set text; only values 1 to 4 rewrite the bit 26-28 field.
                if ((short)this.combo3.SelectedValue == 0)
                {
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_N;
                }
                else if ((short)this.combo3.SelectedValue == 1)
                {
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_Y;
                    // 0xE3FFFFFF clears bits 26-28; 0x04000000 is 1 << 26, giving field 1, and
                    // 0x10000000 below gives field 4.
                    this.op &= 0xE3FFFFFF;
                    this.op |= 0x04000000;
                }
                else if ((short)this.combo3.SelectedValue == 2)
                {
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_I;
                    this.op &= 0xE3FFFFFF;
                    this.op |= 0x08000000;
                }
                else if ((short)this.combo3.SelectedValue == 3)
                {
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_P;
                    this.op &= 0xE3FFFFFF;
                    this.op |= 0x0C000000;
                }
                else if ((short)this.combo3.SelectedValue == 4)
                {
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_V;
                    this.op &= 0xE3FFFFFF;
                    this.op |= 0x10000000;
                }
                else if ((short)this.combo3.SelectedValue == 5)
                {
                    // Bits 25 and 24 behind E and D are never written in this dialog.
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_SRS10A_EV_E;
                }
                else if ((short)this.combo3.SelectedValue == 6)
                {
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_SRS10A_DI_D;
                }
                // Item -2's list depends on bits 26-28, so it is rebuilt after item -3 changes.
                this.make_out_cmb(ref this.combo2);
            }

            //－４表示部作成
            else if (no == 4)
            {
                if (this.combo4.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_90;
                    // 0xFF7FFFFF clears bit 23; 0x800000 below sets it again for index 1.
                    this.op &= 0xFF7FFFFF;
                }
                else if (this.combo4.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_8;
                    this.op &= 0xFF7FFFFF;
                    this.op |= 0x800000;
                }
            }

            //－５表示部作成
            else if (no == 5)
            {
                // Items -5 and -6 only set text; their combos are disabled.
                if (this.combo5.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_N;
                }
                else if (this.combo5.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SRS10A_PRO;
                }
            }

            //－６表示部作成
            else if (no == 6)
            {
                if (this.combo6.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if (this.combo6.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_SRS10A_EV_1;
                }
            }

            //－７表示部作成
            else if (no == 7)
            {
                // For SRS11A, item -7 is chosen by index and only sets text; bit 16 is left as it
                // is.
                if (this.type == "SRS11A")
                {
                    if (this.combo7.SelectedIndex == 0)
                    {
                        this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_N0;
                    }
                    else if (this.combo7.SelectedIndex == 1)
                    {
                        this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_COM_5;
                    }
                }
                else
                {
                    // Value 0 leaves op unchanged, since make_ana_cmb offers "0" only when bits
                    // 19-20 are already zero.
                    if ((short)this.combo7.SelectedValue == 0)
                    {
                        this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_N0;
                    }
                    else if ((short)this.combo7.SelectedValue == 1)
                    {
                        this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_ANA1;
                        // 0xFFE7FFFF clears bits 19-20; 0x80000 is 1 << 19, giving field 1, and
                        // 0x180000 below gives field 3.
                        this.op &= 0xFFE7FFFF;
                        this.op |= 0x80000;
                    }
                    else if ((short)this.combo7.SelectedValue == 2)
                    {
                        this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_ANA2;
                        this.op &= 0xFFE7FFFF;
                        this.op |= 0x100000;
                    }
                    else if ((short)this.combo7.SelectedValue == 3)
                    {
                        this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_ANA3;
                        this.op &= 0xFFE7FFFF;
                        this.op |= 0x180000;
                    }
                }
            }

            //－８表示部作成
            else if (no == 8)
            {
                if (this.type == "SRS11A")
                {
                    // For SRS11A the values come from make_dict_cmb (0, 1, 2), and the item only
                    // sets text.
                    if ((short)this.combo8.SelectedValue == 0)
                    {
                        this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_N0;
                    }
                    else if ((short)this.combo8.SelectedValue == 1)
                    {
                        this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_SRS10A_CT_1;
                    }
                    else if ((short)this.combo8.SelectedValue == 2)
                    {
                        this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_SRS10A_DI_2;
                    }
                }
                else
                {
                    // For the other type, item -8 is chosen by index and only sets text.
                    if (this.combo8.SelectedIndex == 0)
                    {
                        this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_N0;
                    }
                    else if (this.combo8.SelectedIndex == 1)
                    {
                        this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_SRS10A_CT_1;
                    }
                }
            }

            //－９表示部作成
            else if (no == 9)
            {
                // Index 0 clears bit 15 for either type. For SRS11A index 1 sets it, so bit 15
                // follows combo9; for the other type index 1 only sets text.
                if (this.combo9.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_N0;
                    this.op &= 0xFFFF7FFF;
                }
                if (type == "SRS11A")
                {
                    if (this.combo9.SelectedIndex == 1)
                    {
                        this.dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;
                        this.op &= 0xFFFF7FFF;
                        this.op |= 0x8000;
                    }
                }
                else
                {
                    if (this.combo9.SelectedIndex == 1)
                    {
                        this.dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_SRS10A_DI_2;
                    }
                }
            }

            //－１０表示部作成
            else if (no == 10)
            {
                // Item -10 only sets text; its combo is disabled.
                if (this.combo10.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[9].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if (this.combo10.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[9].Cells[0].Value = Properties.Resources.MSG_COM_5;
                }
            }

            //－１１表示部作成
            else if (no == 11)
            {
                // Bit 15 for the 11-row layout: 0xFFFF7FFF clears it and 0x8000 sets it.
                if (this.combo11.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[10].Cells[0].Value = Properties.Resources.MSG_N0;
                    this.op &= 0xFFFF7FFF;
                }
                else if (this.combo11.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[10].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;
                    this.op &= 0xFFFF7FFF;
                    this.op |= 0x8000;
                }
            }
        }

        /// <summary>
        /// Each handler passes its combo's item number. SelectionChangeCommitted is raised only
        /// when the user commits a choice, not when the code sets a selection.
        /// </summary>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(1);
        }

        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(2);
        }

        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(3);
        }

        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(4);
        }

        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(5);
        }

        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(6);
        }

        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(7);
        }

        private void combo8_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(8);
        }

        private void combo9_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(9);
        }

        private void combo10_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(10);
        }

        private void combo11_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ListSetItem(11);
        }

        /// <summary>
        /// Writes the edited word into the entry, stores the entry at the parent's selected index
        /// and has the parent write its ini data. The button's OK DialogResult then closes a
        /// modally shown dialog; Cancel never writes op back.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.w_infomation.m_op_flg = this.op;
            this.parent_form.m_machine_type[this.parent_form.m_sel_index] = this.w_infomation;
            this.parent_form.IniTypeWrite();
        }
    }
}
