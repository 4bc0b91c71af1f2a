/*
 * Shows a dialog that edits one packed 32-bit option word, op, through nine combo boxes and
 * mirrors each choice as text in a one-column grid. The constructor reads m_type_name and m_op_flg
 * out of the passed m_infomation. On load the grid is built, then type_cmb fills each box from bit
 * fields of op and calls ListSetItem for boxes 1 to 9. Each box's SelectionChangeCommitted calls
 * ListSetItem with its number, which sets the grid text and writes the chosen value back into op's
 * bit field. Boxes 2 and 3 rebuild each other's lists because the choices each allows depend on
 * the other's field. Only btn_ok_Click stores op back into w_infomation, puts that record into
 * parent_form.m_machine_type at m_sel_index and calls IniTypeWrite.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR23_Type : BaseSetForm
    {
        /// <summary>
        /// Settings record for the selected entry; on OK its m_op_flg receives op and the record is
        /// stored back into parent_form.m_machine_type.
        /// </summary>
        private m_infomation w_infomation;
        /// <summary>
        /// Series name from m_type_name. Exactly "SR23" selects the SR23 title and row-3 header,
        /// any other value selects the FP23 ones, and lbl_series shows it unchanged.
        /// </summary>
        private string type;
        /// <summary>
        /// Working copy of the option word that the boxes edit. Fields used here: bits 29-31 box 1,
        /// 26-28 box 2, 25 box 8, 24 box 9, 21-23 box 3, 18-20 and 16-17 box 4, 14-15 box 5, 12-13
        /// and bit 11 box 6, bits 10 and 9 box 7.
        /// </summary>
        private uint op;

        //**************************************************************************
        //! @brief	タイプ設定画面フォーム
        //! @param	Priroza fm : 親
        //! @param	m_infomation infomation : 設定テーブル構造体
        //! @return	なし
        //**************************************************************************
        public SR23_Type(Priroza fm, ref m_infomation infomation)
            : base(fm)
        {
            // The fields are filled before InitializeComponent, and the Load handler wired there
            // reads type and op.
            w_infomation = infomation;

            type = w_infomation.m_type_name;
            op = w_infomation.m_op_flg;
            InitializeComponent();
        }

        //**************************************************************************
        //! @brief	タイプ設定画面フォーム・ロードイベント
        //! @param	sender : イベント元
        //! @param	e : イベント引数
        //! @return	なし
        //**************************************************************************
        private void SR23_Type_Load(object sender, EventArgs e)
        {
            // The string comparison is exact and case-sensitive, so any other spelling gets the
            // FP23 title.
            if (type == "SR23")
            {
                this.Text = "SR23_Type";
            }
            else
            {
                this.Text = "FP23_Type";
            }
            this.dataGridView1.AllowUserToAddRows = false;
            // The grid stays hidden while its column and rows are built and is shown again at the
            // end of this handler.
            dataGridView1.Visible = false;

            dataGridView1.RowHeadersWidth = 200;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;
            // The single column, keyed "仕様", holds the description text that ListSetItem writes;
            // row headers carry the item names.
            dataGridView1.Columns.Add("仕様", Properties.Resources.MSG_WAY);
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[0].Width = 350;

            dataGridView1.Size = new System.Drawing.Size(553, 213);
            // Nine rows, one per combo box: row n-1 shows the text for comboN as ListSetItem(n)
            // writes it. The cells are read-only, so the grid only displays.
            for (int i = 0; i < 9; i++)
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].ReadOnly = true;
            }
            dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_BASE;
            dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_CONT1;
            dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_CONT2;
            // Row 3 belongs to box 4 and its header depends on the series, using the same test as
            // the title.
            if (type == "SR23")
            {
                dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_SR23_REMCT;
            }
            else
            {
                dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_CT;
            }
            dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_ANA1;
            dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_ANA2SENS;
            dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_DIDO;
            dataGridView1.Rows[7].HeaderCell.Value = Properties.Resources.ITEM_COM;
            dataGridView1.Rows[8].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;
            dataGridView1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular);

            dataGridView1.Visible = true;

            // type_cmb must run after the nine rows exist, because its closing ListSetItem loop
            // writes into them.
            type_cmb();
        }

        //**************************************************************************
        //! @brief	タイプ設定画面蘭の設定
        //! @param	なし
        //! @return	なし
        //**************************************************************************
        private void type_cmb()
        {
            // フォームにタイプの表示
            lbl_series.Text = type;

            // Box 1 is display only, so bits 29-31 never change while the dialog is open and the
            // test on them in make_out_cmb gives the same result throughout.
            combo1.Enabled = false;     // 編集不可
            combo1.Items.Clear();
            combo1.Items.Add("SS");
            combo1.Items.Add("SD");
            combo1.Items.Add("DL");
            combo1.Items.Add("DC");
            combo1.Items.Add("DS");
            combo1.Items.Add("DD");
            combo1.Items.Add("MS");
            // The index is the 3-bit field at bits 29-31; for example op = 0x40000000 gives (op >>
            // 29) & 7 = 2, which shows "DL".
            combo1.SelectedIndex = (int)(op >> 29 & 0x7);

            combo2.Items.Clear();
            // Each builder reads op directly and none of them changes op, so each list reflects
            // the current bit fields whatever the order of these calls.
            make_out_cmb(ref combo2);

            combo3.Items.Clear();
            make_out2_cmb(ref combo3);

            combo4.Items.Clear();
            make_remct_cmb(ref combo4);

            combo5.Items.Clear();
            make_ana_cmb(ref combo5);

            combo6.Items.Clear();
            make_anasens_cmb(ref combo6);

            // Box 7 is display only and ListSetItem(7) writes nothing to op. Bit 10 clear gives
            // index 0; bit 10 set gives 1, or 2 when bit 9 is also set.
            combo7.Enabled = false;     // 編集不可
            combo7.Items.Clear();
            combo7.Items.Add("0");
            combo7.Items.Add("1");
            combo7.Items.Add("2");
            if ((op >> 10 & 1) >= 1)
            {
                if ((op >> 9 & 1) >= 1)
                {
                    combo7.SelectedIndex = 2;
                }
                else
                {
                    combo7.SelectedIndex = 1;
                }
            }
            else
            {
                combo7.SelectedIndex = 0;
            }

            combo8.Items.Clear();
            combo8.Items.Add("5");
            combo8.Items.Add("7");
            // Bit 25 picks between "5" (clear) and "7" (set); ListSetItem(8) writes the same bit
            // back.
            combo8.SelectedIndex = (int)(op >> 25 & 1);

            combo9.Items.Clear();
            combo9.Items.Add("0");
            combo9.Items.Add("9");
            // Bit 24 picks between "0" (clear) and "9" (set); ListSetItem(9) writes bit 24 back.
            combo9.SelectedIndex = (int)(op >> 24 & 1);

            // データをリスト反映する
            for (int i = 1; i < 10; i++)
            {
                // Fills every grid row from the initial selections. When each box's selected value
                // matches its bit field, the writes into op leave it unchanged, and ListSetItem(2)
                // and ListSetItem(3) rebuild boxes 3 and 2 with the same lists.
                ListSetItem(i);
            }
        }

        //**************************************************************************
        //! @brief	タイプ設定ステップ3 [コントロール1] リスト作成
        //! @param	ComboBox cmb : コントロール1コンボボックス
        //! @return	なし
        //**************************************************************************
        public void make_out_cmb(ref ComboBox cmb)
        {
            // Value and label table for box 2; each value equals the 3-bit field at bits 26-28
            // that ListSetItem(2) writes.
            dimd_tbl[] data = {
						  new dimd_tbl(0,0,"Y"),	    // 0
						  new dimd_tbl(1,0,"I"),		// 1
						  new dimd_tbl(2,0,"P"),	    // 2
						  new dimd_tbl(3,0,"V"),	    // 3
						  new dimd_tbl(4,0,"R"),	    // 4
						  new dimd_tbl(5,0,"S"),		// 5
            };

            // The array is sized for the whole table; only the first i entries are filled and the
            // rest keep their default.
            struct_cmbbox[] stru = new struct_cmbbox[data.Length];
            short i = 0;
            for (int j = 0; j < data.Length; j++)
            {
                if ((op >> 29 & 0x7) >= 6)
                {
                    if (j >= 1 && j <= 3)
                    {
                        continue;
                    }
                }
                else
                {
                    if ((op >> 16 & 0x3) >= 1)
                    {
                        if ((op >> 21 & 0x7) == 0 || (op >> 21 & 0x7) == 2 || (op >> 21 & 0x7) == 4)
                        {
                            if (j == 1 || j == 3)
                            {
                                continue;
                            }
                        }
                    }

                    if (j > 3)
                    {
                        continue;
                    }
                }

                // 表示
                stru[i] = new struct_cmbbox(data[j].di_md, data[j].md_str);
                i++;
            }
            // After make_cmb fills cmb from stru, the entry is selected by value from bits 26-28
            // (cast to short) rather than by position, because filtering shifts positions.
            parent_form.make_cmb(ref cmb, stru);
            cmb.SelectedValue = (short)(op >> 26 & 0x7);
        }

        //**************************************************************************
        //! @brief	タイプ設定ステップ3 [OUT2] リスト作成
        //! @param	ComboBox cmb : OUT2コンボボックス
        //! @return	なし
        //**************************************************************************
        public void make_out2_cmb(ref ComboBox cmb)
        {
            // Box 3 table: values 1-4 equal the field at bits 21-23, and value 0 ("N") stands for
            // that field being zero.
            dimd_tbl[] data = {
						  new dimd_tbl(0,0,"N"),	    // 0
						  new dimd_tbl(1,0,"Y"),		// 1
						  new dimd_tbl(2,0,"I"),	    // 2
						  new dimd_tbl(3,0,"P"),	    // 3
						  new dimd_tbl(4,0,"V"),	    // 4
            };

            struct_cmbbox[] stru = new struct_cmbbox[data.Length];
            short w_cnt = 0;
            // sv is the value to select. It is set while entry 0 is handled, to the bits 21-23
            // field or to 0.
            uint sv = 0;
            for (int i = 0; i < data.Length; i++)
            {

                if (i != 0)
                {
                    if ((op >> 21 & 0x7) == 0)
                    {
                        continue;
                    }

                    // By De Morgan this condition holds when bits 21-23 are nonzero, bits 16-17
                    // are nonzero and bits 26-28 equal 1 or 3.
                    if (!((op >> 21 & 0x7) == 0 || (op >> 16 & 0x3) < 1 || ((op >> 26 & 0x7) != 1 && (op >> 26 & 0x7) != 3)))
                    {
                        if (i == 2)
                        {
                            continue;
                        }

                        if (i == 4)
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    if ((op >> 21 & 0x7) >= 1)
                    {
                        sv = op >> 21 & 0x7;
                        continue;
                    }

                    sv = 0;
                    // Nothing in this file re-enables the box; a disabled box 3 cannot move bits
                    // 21-23 away from zero, so they stay zero.
                    cmb.Enabled = false;
                }

                // 表示
                stru[w_cnt] = new struct_cmbbox(data[i].di_md, data[i].md_str);
                w_cnt++;
            }
            // This builder runs again from ListSetItem(2) after box 2 changes, so the list follows
            // the new bits 26-28.
            parent_form.make_cmb(ref cmb, stru);
            cmb.SelectedValue = (short)sv;
        }

        //**************************************************************************
        //! @brief	タイプ設定ステップ4 [RE/MT] リスト作成
        //! @param	ComboBox cmb : RE/MTコンボボックス
        //! @return	なし
        //**************************************************************************
        public void make_remct_cmb(ref ComboBox cmb)
        {
            // Box 4 table: values 1-6 map to the 3-bit field at bits 18-20, and values 7 and 8 map
            // to the 2-bit field at bits 16-17 plus 6.
            dimd_tbl[] data = {
						  new dimd_tbl(0,0,"00"),		// 0
						  new dimd_tbl(1,0,"06"),		// 1
						  new dimd_tbl(2,0,"04"),	    // 2
						  new dimd_tbl(3,0,"05"),	    // 3
						  new dimd_tbl(4,0,"14"),	    // 4
						  new dimd_tbl(5,0,"15"),		// 5
                          new dimd_tbl(6,0,"16"),	    // 6
                          new dimd_tbl(7,0,"31"),	    // 7
                          new dimd_tbl(8,0,"32"),	    // 8
						};

            struct_cmbbox[] stru = new struct_cmbbox[data.Length];
            short j = 0;
            uint sv = 0;
            for (int i = 0; i < data.Length; i++)
            {
                // Four cases follow from the two fields. Both zero: 00, 31 and 32 are listed but
                // the box is disabled on 00. Bits 18-20 zero and bits 16-17 nonzero: 31 and 32
                // only. Bits 18-20 nonzero and bits 16-17 zero: 06 to 16. Both nonzero: 06 to 32.
                if (i != 0)
                {
                    if ((op >> 18 & 0x7) == 0)
                    {
                        if (i <= 6)
                        {
                            continue;
                        }
                    }
                    else if ((op >> 16 & 0x3) == 0 && i >= 7)
                    {
                        continue;
                    }
                }
                else
                {
                    // When both fields are nonzero, bits 18-20 decide the selection.
                    if ((op >> 18 & 0x7) >= 1)
                    {
                        sv = op >> 18 & 0x7;
                        continue;
                    }
                    else if ((op >> 16 & 0x3) >= 1)
                    {
                        // Example: bits 16-17 = 2 with bits 18-20 = 0 gives sv = 8, which selects
                        // "32".
                        sv = (op >> 16 & 0x3) + 6;
                        continue;
                    }

                    cmb.Enabled = false;
                }

                // 表示
                stru[j] = new struct_cmbbox(data[i].di_md, data[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, stru);
            cmb.SelectedValue = (short)sv;
        }

        //**************************************************************************
        //! @brief	タイプ設定ステップ4 [入力2] リスト作成
        //! @param	ComboBox cmb : 入力2コンボボックス
        //! @return	なし
        //**************************************************************************
        public void make_ana_cmb(ref ComboBox cmb)
        {
            // Box 5: each value equals the 2-bit field at bits 14-15. A zero field shows only "0"
            // with the box disabled; otherwise "3", "4" and "6" are shown as values 1-3.
            dimd_tbl[] data = {
						  new dimd_tbl(0,0,"0"),		// 0
						  new dimd_tbl(1,0,"3"),		// 1
						  new dimd_tbl(2,0,"4"),	    // 2
						  new dimd_tbl(3,0,"6"),	    // 3
						};

            struct_cmbbox[] stru = new struct_cmbbox[data.Length];
            short j = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (i != 0)
                {
                    if ((op >> 14 & 0x3) == 0)
                    {
                        continue;
                    }
                }
                else
                {
                    if ((op >> 14 & 0x3) >= 1)
                    {
                        continue;
                    }

                    cmb.Enabled = false;
                }

                // 表示
                stru[j] = new struct_cmbbox(data[i].di_md, data[i].md_str);
                j++;
            }

            parent_form.make_cmb(ref cmb, stru);
            // No separate sv is needed, since the field itself is the value, 0 included.
            cmb.SelectedValue = (short)(op >> 14 & 0x3);
        }

        //**************************************************************************
        //! @brief	タイプ設定ステップ4 [入力2センサ断電圧] リスト作成
        //! @param	ComboBox cmb : 入力2センサ断電圧コンボボックス
        //! @return	なし
        //**************************************************************************
        public void make_anasens_cmb(ref ComboBox cmb)
        {
            // Box 6: values 1-3 are the field at bits 12-13, and value 4 ("8") is chosen when bits
            // 12-13 are zero and bit 11 is set.
            dimd_tbl[] data = {
						  new dimd_tbl(0,0,"0"),		// 0
						  new dimd_tbl(1,0,"3"),		// 1
						  new dimd_tbl(2,0,"4"),	    // 2
						  new dimd_tbl(3,0,"6"),	    // 3
                          new dimd_tbl(4,0,"8"),        // 4
						};

            struct_cmbbox[] stru = new struct_cmbbox[data.Length];
            short j = 0;
            uint sv = 0;
            for (int i = 0; i < data.Length; i++)
            {
                // Cases: nonzero bits 12-13 give 3, 4 and 6 with that field selected; zero bits
                // 12-13 with bit 11 set give only 8; both zero give only 0, with the box disabled.
                if (i != 0)
                {
                    if ((op >> 12 & 0x3) == 0)
                    {
                        // 選択肢追加
                        if (i == 4)
                        {
                            if ((op >> 11 & 0x1) == 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (i == 4)
                    {
                        continue;
                    }
                }
                else
                {
                    if ((op >> 12 & 0x3) >= 1)
                    {
                        sv = op >> 12 & 0x3;
                        continue;
                    }
                    else if ((op >> 11 & 0x1) >= 1)
                    {
                        sv = 4;
                        continue;
                    }

                    sv = 0;
                    cmb.Enabled = false;
                }

                // 表示
                stru[j] = new struct_cmbbox(data[i].di_md, data[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, stru);
            cmb.SelectedValue = (short)sv;
        }

        //**************************************************************************
        //! @brief	リスト内容反映処理
        //! @details	[優先順位入力項目]リスト表示処理。
        //!			コンボボックスを操作するたびに呼ばれる。
        //! @param	なし
        //! @return	なし
        //**************************************************************************
        private void ListSetItem(int no)
        {
            // Each branch writes the text for row no-1 and, for most values, clears and sets that
            // box's bit field in op; boxes 1 and 7 write text only. Example for no 2 with value 3:
            // op & 0xE3FFFFFF clears bits 26-28, then | 0x0C000000 sets 3 << 26.
            if (no == 1)
            {
                // タイプ
                if (combo1.SelectedIndex == 0)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_SS;
                }
                else if (combo1.SelectedIndex == 1)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_SD;
                }
                else if (combo1.SelectedIndex == 2)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_DL;
                }
                else if (combo1.SelectedIndex == 3)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_DC;
                }
                else if (combo1.SelectedIndex == 4)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_DS;
                }
                else if (combo1.SelectedIndex == 5)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_DD;
                }
                else if (combo1.SelectedIndex == 6)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_BASE_MS;
                }
            }
            else if (no == 2)
            {
                if ((short)combo2.SelectedValue == 0)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;
                    op &= 0xE3FFFFFF;
                }
                else if ((short)combo2.SelectedValue == 1)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;
                    op = op & 0xE3FFFFFF | 0x04000000;
                }
                else if ((short)combo2.SelectedValue == 2)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;
                    op = op & 0xE3FFFFFF | 0x08000000;
                }
                else if ((short)combo2.SelectedValue == 3)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;
                    op = op & 0xE3FFFFFF | 0x0C000000;
                }
                else if ((short)combo2.SelectedValue == 4)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_R;
                    op = op & 0xE3FFFFFF | 0x10000000;
                }
                else if ((short)combo2.SelectedValue == 5)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_S;
                    op = op & 0xE3FFFFFF | 0x14000000;
                }
                make_out2_cmb(ref combo3);
            }
            else if (no == 3)
            {
                // Value 0 writes nothing: N is offered only when bits 21-23 are already zero, and
                // the box is then disabled.
                if ((short)combo3.SelectedValue == 0)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_N;
                }
                else if ((short)combo3.SelectedValue == 1)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_Y;
                    op = op & 0xFF1FFFFF | 0x00200000;
                }
                else if ((short)combo3.SelectedValue == 2)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_I;
                    op = op & 0xFF1FFFFF | 0x00400000;
                }
                else if ((short)combo3.SelectedValue == 3)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_P;
                    op = op & 0xFF1FFFFF | 0x00600000;
                }
                else if ((short)combo3.SelectedValue == 4)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_V;
                    op = op & 0xFF1FFFFF | 0x00800000;
                }
                make_out_cmb(ref combo2);
            }
            else if (no == 4)
            {
                // Value 0 writes nothing: 00 is selected only when both fields are zero, and the
                // box is then disabled.
                if ((short)combo4.SelectedValue == 0)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo4.SelectedValue == 1)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_REM_06;
                    // Values 1-6 touch only bits 18-20 (mask 0xFFE3FFFF), so bits 16-17 keep their
                    // value.
                    op = op & 0xFFE3FFFF | 0x00040000;
                }
                else if ((short)combo4.SelectedValue == 2)
                {

                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_REM_04;
                    op = op & 0xFFE3FFFF | 0x00080000;
                }
                else if ((short)combo4.SelectedValue == 3)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_REM_05;
                    op = op & 0xFFE3FFFF | 0x000C0000;
                }
                else if ((short)combo4.SelectedValue == 4)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_REM_14;
                    op = op & 0xFFE3FFFF | 0x00100000;
                }
                else if ((short)combo4.SelectedValue == 5)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_REM_15;
                    op = op & 0xFFE3FFFF | 0x00140000;
                }
                else if ((short)combo4.SelectedValue == 6)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_REM_16;
                    op = op & 0xFFE3FFFF | 0x00180000;
                }
                else if ((short)combo4.SelectedValue == 7)
                {
                    // Values 7 and 8 write only bits 16-17. They are offered only when that field
                    // is already nonzero, so switching between them keeps it nonzero, and the
                    // tests on bits 16-17 in boxes 2 and 3 give the same result without a rebuild.
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_CT_31;
                    op = op & 0xFFFCFFFF | 0x00010000;
                }
                else if ((short)combo4.SelectedValue == 8)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_CT_32;
                    op = op & 0xFFFCFFFF | 0x00020000;
                }
            }
            else if (no == 5)
            {
                if ((short)combo5.SelectedValue == 0)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo5.SelectedValue == 1)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_ANA1;
                    // Mask 0xFFFF3FFF clears bits 14-15 before the new value is set.
                    op = op & 0xFFFF3FFF | 0x00004000;
                }
                else if ((short)combo5.SelectedValue == 2)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_ANA2;
                    op = op & 0xFFFF3FFF | 0x00008000;
                }
                else if ((short)combo5.SelectedValue == 3)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_ANA3;
                    op = op & 0xFFFF3FFF | 0x0000C000;
                }
            }
            else if (no == 6)
            {
                if ((short)combo6.SelectedValue == 0)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo6.SelectedValue == 1)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_ANA1;
                    // Values 1-3 write bits 12-13 through mask 0xFFFFCFFF; bit 11 is never changed
                    // here.
                    op = op & 0xFFFFCFFF | 0x00001000;
                }
                else if ((short)combo6.SelectedValue == 2)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_ANA2;
                    op = op & 0xFFFFCFFF | 0x00002000;
                }
                else if ((short)combo6.SelectedValue == 3)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_ANA3;
                    op = op & 0xFFFFCFFF | 0x00003000;
                }
                else if ((short)combo6.SelectedValue == 4)
                {
                    // Value 4 writes no bits: it is offered only when bit 11 is set and bits 12-13
                    // are zero, and it is then the only entry.
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_SENSPW_8;
                }
            }
            else if (no == 7)
            {
                // Text only; bits 9 and 10 are not written, in line with the disabled box.
                if (combo7.SelectedIndex == 0)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_DIDO_0;
                }
                else if (combo7.SelectedIndex == 1)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_DIDO_1;
                }
                else if (combo7.SelectedIndex == 2)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_DIDO_2;
                }
            }
            else if (no == 8)
            {
                if (combo8.SelectedIndex == 0)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_COM_5;
                    // Bit 25 is cleared for "5" and set for "7".
                    op &= 0xFDFFFFFF;
                }
                else if (combo8.SelectedIndex == 1)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_COM_7;
                    op = op & 0xFDFFFFFF | 0x02000000;
                }
            }
            else if (no == 9)
            {
                if (combo9.SelectedIndex == 0)
                {
                    dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_N0;
                    // Bit 24 is cleared for "0" and set for "9".
                    op &= 0xFEFFFFFF;
                }
                else if (combo9.SelectedIndex == 1)
                {
                    dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;
                    op = op & 0xFEFFFFFF | 0x01000000;
                }
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user picks, not on the SelectedIndex and
        /// SelectedValue assignments in the builders, so rebuilding a list never re-enters
        /// ListSetItem.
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

        private void combo9_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(9);
        }

        //**************************************************************************
        //! @brief	OKボタンプレス
        //! @param	sender : イベント元
        //! @param	e : イベント引数
        //! @return	なし
        //**************************************************************************
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 設定値更新
            w_infomation.m_op_flg = op;

            // 発信器スタック更新
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;

            // INIファイルへ結果を出力
            parent_form.IniTypeWrite();
        }
    }
}
