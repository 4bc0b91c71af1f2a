/*
 * Edits one packed uint flag word (op) for the selected type through eight combos and an eight-row
 * grid of descriptions. The constructor copies the type name and flags, and Load builds the grid
 * and then calls type_cmb. type_cmb fills each combo from bit fields of op, either directly or
 * through the make_*_cmb helpers, then runs ListSetItem for rows 1 to 8. Each committed combo
 * change goes to ListSetItem, which rewrites that row's text and bit field. For combo1 and combo2
 * it also rebuilds the other combo, because each list is filtered by the other's bits. Only the OK
 * click copies op back to the parent form and saves it.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// FP33型サブフォームクラス
    /// </summary>
    public partial class FP33_Type : BaseSetForm
    {
        /// <summary>
        /// Working copy of the parent's entry, read for the type name and flags and stored back
        /// into the parent's table on OK.
        /// </summary>
        private m_infomation w_infomation;
        private string type;
        /// <summary>
        /// Packed flags: bits 30-31 combo1, 27-29 combo2, 20-21 combo6 (value minus 2), 18-19
        /// combo4, 17 combo7, 16 combo8. Bits 22-26 are only read, to filter lists and set combo3
        /// and combo5.
        /// </summary>
        private uint op;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fm">親フォーム</param>
        /// <param name="infomation">形名情報</param>
        public FP33_Type(Priroza fm, ref m_infomation infomation)
            : base(fm)
        {
            // The fields are taken before InitializeComponent, so they are ready when Load runs
            // type_cmb.
            this.w_infomation = infomation;
            this.type = this.w_infomation.m_type_name;
            this.op = this.w_infomation.m_op_flg;
            InitializeComponent();
        }

        #region コントロールイベント
        /// <summary>
        /// FP33型設定フォーム：ロード
        /// 形名変更にともない初期化処理を行う
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void FP33_Type_Load(object sender, EventArgs e)
        {
            // Rows are added below in code, so the grid needs no new-row line.
            this.dataGridView1.AllowUserToAddRows = false;  //新規行表示無し
            // The grid stays hidden while its column and rows are built and is shown again once
            // they are filled.
            this.dataGridView1.Visible = false;

            this.dataGridView1.RowHeadersWidth = 200;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;//項目
            // The single column holds the description text that ListSetItem writes for each item.
            this.dataGridView1.Columns.Add("仕様", Properties.Resources.MSG_WAY);
            this.dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridView1.Columns[0].Width = 350;
            this.dataGridView1.Size = new System.Drawing.Size(553, 190);

            // Eight read-only rows; row index n-1 is the row that ListSetItem(n) writes, so the
            // count must match the eight combos.
            for (int i = 0; i < 8; i++)
            {
                this.dataGridView1.Rows.Add();
                this.dataGridView1.Rows[i].Cells[0].ReadOnly = true;
            }
            this.dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_CONT1;//制御１
            this.dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_CONT2;//制御２
            this.dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_DI;//Ｄi
            this.dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_ANA;//アナログ
            this.dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_DO;//Do
            this.dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_FP30_DOCTREM;//D0/CT/REM
            this.dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_COM;//通信
            this.dataGridView1.Rows[7].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;//時刻記録

            this.dataGridView1.Font = new System.Drawing.Font("MS UI Gothic", (float)9, System.Drawing.FontStyle.Regular);

            // Clearing CurrentCell after showing the grid leaves no cell highlighted when the form
            // opens.
            this.dataGridView1.Visible = true;
            //フォーカス外します
            this.dataGridView1.CurrentCell = null;

            // Combos and grid text are filled only after the grid rows exist, because ListSetItem
            // writes into Rows[0..7].
            this.Text = this.type + "_Type";
            type_cmb();
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// 制御1コンボで操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //制御2コンボの該当Itemの削除処理
            ListSetItem(1);
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// 制御2コンボで操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
             //制御1コンボの該当Itemの削除処理
            ListSetItem(2);
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// コンボでデジタル入力を操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        { //デジタル入力
            // Row 3 only updates the grid text; op is left unchanged for this item.
            ListSetItem(3);  
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// コンボでアナグロ入力を操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {   //アナログ入力
           
            // A committed analog choice rewrites bits 18-19 of op.
            ListSetItem(4);
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// コンボでデジタル出力を操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {   //デジタル出力
            // Row 5 only updates the grid text; bit 24 is not written back.
            ListSetItem(5);
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// コンボでDo/CT/REMを操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {   //Do/CT/REM
            // Choices 3 to 5 rewrite bits 20-21; choices 0 to 2 change only the text.
            ListSetItem(6);
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// コンボで通信を操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {   //通信
            // Index 1 sets bit 17 and index 0 clears it.
            ListSetItem(7);
        }

        /// <summary>
        /// FP33型設定フォーム：選択変更コミット（進行用イベント）
        /// タイム出力を操作
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void combo8_SelectionChangeCommitted(object sender, EventArgs e)
        {   //タイム出力
            // Index 1 sets bit 16 and index 0 clears it.
            ListSetItem(8);
        }

        /// <summary>
        /// OKボタンをクリック
        /// すべての入力を確定
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント</param>
        private void btn_ok_Click(object sender, EventArgs e)
        {

            // Only this handler writes op back, so closing with Cancel leaves the stored flags as
            // they were.
            this.w_infomation.m_op_flg = this.op;

            // Replaces the parent's entry at its current selection index and then asks the parent
            // to persist its type table.
            this.parent_form.m_machine_type[this.parent_form.m_sel_index] = this.w_infomation;
            this.parent_form.IniTypeWrite();
        }
        #endregion


        /// <summary>
        /// ヘルパーメソッド
        /// 形名固有のコンボリストを作成
        /// </summary>
        /// <param name="cmb">対象コンボ</param>
        public void make_out_cmb(ref ComboBox cmb)
        {
            // The di_md values 0 to 3 are the values stored in bits 30-31 and matched by
            // SelectedValue.
            dimd_tbl[] tbl = new dimd_tbl[]{//ハードパラメータテーブル      //デジ出力
            new dimd_tbl((short)0    ,(ushort)0,      "Y")
           ,new dimd_tbl((short)1    ,(ushort)0,      "I")
           ,new dimd_tbl((short)2    ,(ushort)0,      "P")
           ,new dimd_tbl((short)3    ,(ushort)0,      "V")
            };

            // The array is sized for every entry, and skipped entries leave unused slots at the
            // end; wp counts the filled ones.
            struct_cmbbox[] infomation = new struct_cmbbox[tbl.Length];
            ushort wp = 0;
            for (int wx = 0; wx < tbl.Length; wx++)
            {
                //Vを削除
                if ((this.op >> 22 & 0x1) == 1)
                {
                    if ((((this.op >> 27) & 0x7) == 0) || (((this.op >> 27) & 0x7) == 2) || (((this.op >> 27) & 0x7) == 4))              //共通条件：比例、積分無し、P付き比例、AI3つ条件
                    {
                        if (wx == 1 || wx == 3)
                            continue;
                    }
                }
               
                //作る

                infomation[wp] = new struct_cmbbox(tbl[wx].di_md, tbl[wx].md_str);
                wp++;
            }

            //OutにItemをセット
            parent_form.make_cmb(ref cmb, infomation);

            //現在値をセット
            cmb.SelectedValue = (short)(this.op >> 30 & 0x3);
        }

        /// <summary>
        /// ヘルパーメソッド
        /// 形名固有のコンボリストを作成
        /// </summary>
        /// <param name="cmb">対象コンボ</param>
        public void make_out2_cmb(ref ComboBox cmb)
        {

            // The di_md values 0 to 5 are what combo2 selects; values 1 to 4 map to bits 27-29 in
            // ListSetItem(2).
            dimd_tbl[] tbl = new dimd_tbl[]{//ハードパラメータテーブル      //デジ出力
            new dimd_tbl((short)0   ,(ushort)0,      "N")
           ,new dimd_tbl((short)1   ,(ushort)0,      "Y")
           ,new dimd_tbl((short)2   ,(ushort)0,      "I")
           ,new dimd_tbl((short)3   ,(ushort)0,      "P")
           ,new dimd_tbl((short)4   ,(ushort)0,      "V")
           ,new dimd_tbl((short)5   ,(ushort)0,      "E")
            };

            // sel_index is chosen while handling the N entry and becomes the combo's selection
            // after the list is built.
            struct_cmbbox[] infomation = new struct_cmbbox[tbl.Length];
            ushort wp = 0;
            uint sel_index = 0;
            for (int wx = 0; wx < tbl.Length; wx++)
            {
                // The N entry decides the selection and whether the combo stays enabled, in three
                // cases: control bits set, bit 26 set, or neither.
                if (wx == 0)
                {
                    // Non-zero bits 27-29 are used directly as the selection, e.g. 3 selects P,
                    // and N is left out.
                    if ((this.op >> 27 & 0x7) > 0)                                               //制御あり  記号「Ｎ」は表示されない。② 
                    {
                        sel_index = ((this.op >> 27) & 0x7);
                        continue;
                    }
                    else if ((this.op >> 26 & 0x1) >= 1)                                          //    記号「Ｎ」は表示されない。③
                    {
                        // With bit 26 set and no control bits, E (value 5) is selected and the
                        // combo is locked.
                        sel_index = 5;
                        cmb.Enabled = false; //記号「Ｎ」は表示されない。③
                        continue;
                    }
                    else
                    {
                        // With neither set, N is both listed and selected and the combo is locked.
                        sel_index = 0;
                        cmb.Enabled = false;   //制御なし   記号「Ｎ」は表示される。①
                    }
                }
                else
                {
                    //PIDを削除
                    if ((this.op >> 27 & 0x7) == 0 && (this.op >> 26 & 0x1) == 0)
                    {
                        // Same case as the plain N entry above, so N is the only item in the list.
                        continue;
                    }
                    else if ((this.op >> 27 & 0x7) != 0)
                    {
                        // With control bits set, E is never offered.
                        if (wx >= 5)                                        //Eｿﾌﾄ付き
                            continue;
                        else if ((this.op >> 22 & 0x1) == 1
                            && ((this.op >> 30 & 0x3) == 1
                            || (this.op >> 30 & 0x3) == 3))               //Out=Iまたは、Out=V
                        {
                            if (wx == 2)
                                continue;
                            else if (wx == 4)
                                continue;
                        }
                    }
                    else if ((this.op >> 25 & 0x1) == 1)
                    {                  //制御MVなし【版印減算有】
                        // Reached only with bits 27-29 at 0 and bit 26 set; with bit 25 set only E
                        // is kept, otherwise Y to E all stay.
                        if (wx != 5)
                            continue;
                    }
                }
                //作る

                infomation[wp] = new struct_cmbbox(tbl[wx].di_md, tbl[wx].md_str);
                wp++;
            }

            //OutにItemをセット
            parent_form.make_cmb(ref cmb, infomation);

            //現在値をセット

            cmb.SelectedValue = (short)sel_index;
        }

        /// <summary>
        /// ヘルパーメソッド
        /// 形名固有のコンボリストを作成
        /// </summary>
        /// <param name="cmb">対象コンボ</param>
        public void make_ana_cmb(ref ComboBox cmb)
        {
            // The di_md values 0 to 3 are the values kept in bits 18-19.
            dimd_tbl[] tbl = new dimd_tbl[]{//ハードパラメータテーブル      //デジ出力
            new dimd_tbl((short)0  ,(ushort)0,      "0")
           ,new dimd_tbl((short)1  ,(ushort)0,      "3")
           ,new dimd_tbl((short)2  ,(ushort)0,      "4")
           ,new dimd_tbl((short)3  ,(ushort)0,      "6")
            };

            struct_cmbbox[] infomation = new struct_cmbbox[tbl.Length];
            ushort wp = 0;
            for (int wx = 0; wx < tbl.Length; wx++)
            {
                if (wx == 0)
                {
                    // Non-zero bits 18-19 drop "0" and keep 3, 4, 6; zero leaves only "0" and
                    // locks the combo.
                    if ((this.op >> 18 & 0x3) >= 1)                                         //ANA付き outコンボに記号「０」は表示されない。③
                        continue;
                    else                                                            //アナログ出力なし   outコンボに記号「０」は表示される。 ①
                        cmb.Enabled = false;
                }
                else
                {
                    if ((this.op >> 18 & 0x3) == 0)                                 //アナログ出力なし  記号１以上褪せる。②
                        continue;
                }

                //作る

                infomation[wp] = new struct_cmbbox(tbl[wx].di_md, tbl[wx].md_str);
                wp++;
            }

            //OutにItemをセット
            parent_form.make_cmb(ref cmb, infomation);

            //現在値をセット

            cmb.SelectedValue = (short)(this.op >> 18 & 0x3);
        }

        /// <summary>
        /// ヘルパーメソッド
        /// 形名固有のコンボリストを作成
        /// </summary>
        /// <param name="cmb">対象コンボ</param>
        public void make_doctrem_cmb(ref ComboBox cmb)
        {
            // The di_md values 0 to 5 stand for the symbols 0, 1, 2, 4, 5 and 6; only 3 to 5 are
            // stored in op, in bits 20-21 minus 2.
            dimd_tbl[] tbl = new dimd_tbl[]{//ハードパラメータテーブル      //デジ出力
            new dimd_tbl((short)0  ,(ushort)0,      "0")
           ,new dimd_tbl((short)1  ,(ushort)0,      "1")
           ,new dimd_tbl((short)2  ,(ushort)0,      "2")
           ,new dimd_tbl((short)3  ,(ushort)0,      "4")
           ,new dimd_tbl((short)4  ,(ushort)0,      "5")
           ,new dimd_tbl((short)5  ,(ushort)0,      "6")
            };

            struct_cmbbox[] infomation = new struct_cmbbox[tbl.Length];
            ushort wp = 0;
            uint sel_index = 0;
            for (int wx = 0; wx < tbl.Length; wx++)
            {
                if (wx == 0)
                {
                    if ((this.op >> 20 & 0x3) >= 1)                                         //制御付き   Do/REM/CTコンボに記号「０」は表示されない。③
                    {
                        // Bits 20-21 are offset by 2 to reach the table value, e.g. bits 2 selects
                        // value 4, symbol "5".
                        sel_index = ((this.op >> 20) & 0x3) + 2;
                        continue;
                    }
                    else
                    {
                        cmb.Enabled = false;                                          //制御なし   Do/REM/CTコンボに記号「０」は表示される。①
                        // Bit 23 has priority over bit 22 for the selection, although both entries
                        // can still be listed.
                        if (((this.op >> 23) & 0x1) >= 1)                                  //論理０   記号「０」は表示されず、２が表示される。③
                        {
                            sel_index = 1;
                            continue;
                        }
                        else if (((this.op >> 22) & 0x1) >= 1)                         //論理１   記号「０」は表示されず、１が表示される。②
                        {
                            sel_index = 2;
                            continue;
                        }
                        else
                            sel_index = 0;                                         //デフォルト   記号「０」は表示される。①
                    }
                }
                else
                {
                    // With bits 20-21 at 0, "1" is listed only if bit 23 is set and "2" only if
                    // bit 22 is set. Example: both set gives "1", "2" with 1 selected.
                    if ((this.op >> 20 & 0x3) == 0)
                    {
                        if (wx == 1)                                                        //制御なし
                        {
                            if (((this.op >> 23) & 0x1) == 0x0)
                                continue;
                        }
                        else if (wx == 2)
                        {
                            if (((this.op >> 22) & 0x1) == 0x0)
                                continue;
                        }
                        else
                            continue;
                    }
                    else
                    {
                        // With bits 20-21 set, only 4, 5 and 6 remain.
                        if (wx <= 2)                                                 //制御あり
                            continue;
                    }
                }

                //作る

                infomation[wp] = new struct_cmbbox(tbl[wx].di_md, tbl[wx].md_str);
                wp++;
            }

            //OutにItemをセット
            parent_form.make_cmb(ref cmb, infomation);

            //現在値をセット
            cmb.SelectedValue = (short)sel_index;
        }

        /// <summary>
        /// ヘルパーメソッド
        /// 形名固有のコンボリストを作成
        /// </summary>
        private void type_cmb()
        {
            //選択形名を表示
            this.lbl_series.Text = this.type;
            //1：制御
            this.combo1.Items.Clear();
            // combo1 is built before combo2 because make_out2_cmb reads bits 30-31, and
            // ListSetItem later unboxes both SelectedValues as short.
            make_out_cmb(ref this.combo1);
            //2：制御
            this.combo2.Items.Clear();
            make_out2_cmb(ref this.combo2);
            //3：デジ入力
            this.combo3.Enabled = false;
            this.combo3.Items.Clear();
            this.combo3.Items.Add("0");
            this.combo3.Items.Add("1");
            // The index comes from bit 25, and the combo is locked.
            this.combo3.SelectedIndex = ((int)this.op >> 25 & 0x1);
            //4：アナ入力
            this.combo4.Items.Clear();
            make_ana_cmb(ref this.combo4);
            //5：デジ出力
            this.combo5.Enabled = false;
            this.combo5.Items.Clear();
            this.combo5.Items.Add("0");
            this.combo5.Items.Add("1");
            // The index comes from bit 24, and the combo is locked.
            this.combo5.SelectedIndex = ((int)this.op >> 24 & 0x1);
            //6：Do/CT/REM
            this.combo6.Items.Clear();
            make_doctrem_cmb(ref this.combo6);
            //7：通信
            this.combo7.Items.Clear();
            this.combo7.Items.Add("5");
            this.combo7.Items.Add("7");
            // Bit 17 picks "5" (clear) or "7" (set).
            this.combo7.SelectedIndex = ((int)this.op >> 17 & 0x1);
            //8：タイム出力
            this.combo8.Items.Clear();
            this.combo8.Items.Add("0");
            this.combo8.Items.Add("9");
            // Bit 16 picks "0" (clear) or "9" (set).
            this.combo8.SelectedIndex = ((int)this.op >> 16 & 0x1);

            // Runs every row once to fill the grid text. Rows 1 and 2 also rebuild combo2 and
            // combo1 again, so the lists settle against each other's current bits.
            for (int num = 1; num < 9; num++)
            {
                ListSetItem(num);
            }
        }

        /// <summary>
        /// ヘルパーメソッド
        /// データグリッドビューを参照
        /// </summary>
        /// <param name="no">戻り番号</param>
        private void ListSetItem(int no)
        {
            // Each branch writes one grid row and, where it applies, that item's field in op. The
            // (short) casts need SelectedValue to hold a boxed short.
            if (no == 1)
            {
                //制御1
                if ((short)this.combo1.SelectedValue == 0)
                {
                    this.dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_Y;//「Ｙ」
                    // Masking with 0x3FFFFFFF clears bits 30-31, which is the stored value for Y
                    // (0).
                    this.op &= 0x3FFFFFFF;
                }
                else if ((short)this.combo1.SelectedValue == 1)
                {
                    this.dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_I;//「Ｉ」
                    // Each case clears bits 30-31 and ORs in value<<30, e.g. 2 gives 0x80000000.
                    this.op = (this.op & 0x3FFFFFFF) | 0x40000000;
                }
                else if ((short)this.combo1.SelectedValue == 2)
                {
                    this.dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_P;//「Ｐ」
                    this.op = (this.op & 0x3FFFFFFF) | 0x80000000;
                }
                else if ((short)this.combo1.SelectedValue == 3)
                {
                    this.dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_V;//「Ｖ」
                    this.op = (this.op & 0x3FFFFFFF) | 0xC0000000;
                }
                //制御
                make_out2_cmb(ref this.combo2);
            }

            // The combo2 choice picks row 2's text; values 1 to 4 are written to bits 27-29, while
            // N (0) and E (5) leave them as they are.
            if (no == 2)
            {
                //制御2
                if ((short)this.combo2.SelectedValue == 0)
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_N;//「Ｎ」

                else if ((short)this.combo2.SelectedValue == 1)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;//「Ｙ」
                    // 0xC7FFFFFF clears bits 27-29 and the OR stores value<<27, e.g. 3 becomes
                    // 0x18000000.
                    this.op = (this.op & 0xC7FFFFFF) | 0x08000000;
                }
                else if ((short)this.combo2.SelectedValue == 2)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;//「Ｉ」
                    this.op = (this.op & 0xC7FFFFFF) | 0x10000000;
                }
                else if ((short)this.combo2.SelectedValue == 3)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;//「Ｐ」
                    this.op = (this.op & 0xC7FFFFFF) | 0x18000000;
                }
                else if ((short)this.combo2.SelectedValue == 4)
                {
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;//「Ｖ」
                    this.op = (this.op & 0xC7FFFFFF) | 0x20000000;
                }
                else if ((short)this.combo2.SelectedValue == 5)
                    this.dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_FP30_EV_E;//「Ｅ」
                
                //制御
                make_out_cmb(ref this.combo1);
            }

            // Works on SelectedIndex, since combo3 holds plain strings rather than values.
            if (no == 3)
            {
                //デジ入力
                if (this.combo3.SelectedIndex == 0)
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_N0;//記号「０」

                else if (this.combo3.SelectedIndex == 1)
                    this.dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_FP30_DI_1;//「ＡＬ１～－５」付き
            }

            // Values 1 to 3 clear bits 18-19 with 0xFFF3FFFF and store value<<18; 0 changes only
            // the text.
            if (no == 4)
            {
                //アナ入力
                if ((short)this.combo4.SelectedValue == 0)
                    this.dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_N0;//記号「０」

                else if ((short)this.combo4.SelectedValue == 1)
                {
                    this.dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_ANA1;//記号「３」付き
                    this.op = (this.op & 0xFFF3FFFF) | 0x00040000;
                }
                else if ((short)this.combo4.SelectedValue == 2)
                {
                    this.dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_ANA2;//記号「4」付き
                    this.op = (this.op & 0xFFF3FFFF) | 0x00080000;
                }
                else if ((short)this.combo4.SelectedValue == 3)
                {
                    this.dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_ANA3;//記号「６」付き
                    this.op = (this.op & 0xFFF3FFFF) | 0x000C0000;
                }
            }

            // Works on SelectedIndex and writes no bits.
            if (no == 5)
            {
                //デジ出力
                if (this.combo5.SelectedIndex == 0)
                    this.dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_N0;//「Ｄｏ 付き    記号「０」」
                else if (this.combo5.SelectedIndex == 1)
                    this.dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_FP30_DO_1;//「Ｄｏ 付き     記号「１」」
            }

            // Only values 3 to 5 touch op.
            if (no == 6)
            {
                //Do/CT/REM
                if ((short)this.combo6.SelectedValue == 0)
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_N0;//記号「０」 付き
                else if ((short)this.combo6.SelectedValue == 1)
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_FP30_DO4_1;//記号「１」 付き
                else if ((short)this.combo6.SelectedValue == 2)
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_FP30_CT_2;//記号「２」 付き
                else if ((short)this.combo6.SelectedValue == 3)
                {
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_REM_04;//記号「４」 付き
                    // Stores value-2 in bits 20-21, the inverse of the +2 in make_doctrem_cmb,
                    // e.g. 3 becomes 0x00100000.
                    this.op = (this.op & 0xFFCFFFFF) | 0x00100000;
                }
                else if ((short)this.combo6.SelectedValue == 4)
                {
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_REM_05;//記号「５」 付き
                    this.op = (this.op & 0xFFCFFFFF) | 0x00200000;
                }
                else if ((short)this.combo6.SelectedValue == 5)
                {
                    this.dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_REM_06;//記号「６」 付き
                    this.op = (this.op & 0xFFCFFFFF) | 0x00300000;
                }
            }

            // Index 0 clears bit 17 and index 1 sets it, matching the selection made in type_cmb.
            if (no == 7)
            {
                //通信
                if (this.combo7.SelectedIndex == 0)                                      //５
                {
                    this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_COM_5;//「５」
                    this.op &= 0xFFFDFFFF;
                }
                else if (this.combo7.SelectedIndex == 1)                                 //７
                {
                    this.dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_COM_7;//「７」
                    this.op = (this.op & 0xFFFDFFFF) | 0x00020000;
                }
            }

            //タイム出力
            if (no == 8)
            {
                // Index 0 clears bit 16 and index 1 sets it.
                if (this.combo8.SelectedIndex == 0)
                {
                    this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_N0;//記号「０」
                    this.op &= 0xFFFEFFFF;
                }
                else if (this.combo8.SelectedIndex == 1)
                {
                    this.dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;//「Ｔ（＊３参照）」
                    this.op = (this.op & 0xFFFEFFFF) | 0x00010000;
                }
            }
        }
    }
}
