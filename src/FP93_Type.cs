/*
 * Edits the option bits of one machine type in a dialog. The constructor copies the type name and
 * the 32-bit option word from the given information record, and the Load handler builds a
 * seven-row description grid. Then type_cmb decodes bits 23 to 31 into seven drop-downs. Each
 * committed drop-down change calls ListSetItem with its field number, which rewrites that row's
 * description and the matching bits in the private copy op. Only the OK handler writes op back to
 * the record, stores the record in the parent form's type list and saves it, so cancelling leaves
 * the record's option word as it was.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary> タイプ編集画面クラス </summary>
    public partial class FP93_Type : BaseSetForm
    {

        /// <summary> コピー情報エリア </summary>
        private m_infomation w_infomation;

        /// <summary> タイプ名 </summary>
        private string type;
        
        /// <summary> オプション文字 </summary>
        private uint op;

        /// <summary>  コンストラクタ </summary>
        public FP93_Type(Priroza fm, ref m_infomation infomation)
            : base(fm)
        {
            // type and op are copied before the controls exist; op is the working copy that
            // ListSetItem edits, so the record's own flag word is untouched until OK.
            w_infomation = infomation;
            type = w_infomation.m_type_name;
            op   = w_infomation.m_op_flg;
            InitializeComponent();
        }

        /// <summary> 画面読み込み時の初期化処理 </summary>
        private void FP93_Type_Load(object sender, EventArgs e)
        {
            // Rows are added in code below, so the placeholder new row is turned off to keep
            // exactly seven rows, indexes 0 to 6.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Visible = false;
            dataGridView1.RowHeadersWidth = 200;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;

            dataGridView1.Columns.Add("仕様", Properties.Resources.MSG_WAY);
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[0].Width = 350;
            dataGridView1.Size = new System.Drawing.Size(553, 170);

            // One read-only row per drop-down: row n-1 holds the description for comboN, which is
            // the row ListSetItem(n) writes.
            for (int i = 0; i < 7; i++)
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].ReadOnly = true;
            }
            //見出し
            dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_IN;
            dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_CONT;
            dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_PW;
            dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_DO;
            dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_ANA;
            dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_COM;
            dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;
            dataGridView1.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular);
            dataGridView1.Visible = true;
            // Clearing the current cell leaves no row highlighted when the dialog opens.
            dataGridView1.CurrentCell = null;

            // Must come after the row setup, because type_cmb ends by writing into all seven rows.
            type_cmb();
        }
        private void type_cmb()
        {
            lbl_series.Text = type;

            //入力
            combo1.Enabled = false;
            combo1.Items.Clear();
            combo1.Items.Add("8");
            combo1.Items.Add("4");
            // Each selector's index is the value of its bit field in op. For example, with op =
            // 0x80000000, bit 31 gives index 1, selecting "4". combo1 and combo4 are disabled, so
            // their bits are shown but cannot be changed by the user.
            combo1.SelectedIndex = (int)(op >> 31) & 0x1;   //31bit

            //制御
            combo2.Items.Clear();
            combo2.Items.Add("Y");
            combo2.Items.Add("I");
            combo2.Items.Add("P");
            combo2.Items.Add("V");
            // Two bits give four choices: (op >> 29) & 3 ranges from 0 to 3, matching the four
            // items in order.
            combo2.SelectedIndex = (int)(op >> 29) & 0x03;  //29,30bit

            //ＰＷ
            combo3.Items.Clear();
            combo3.Items.Add("90");
            combo3.Items.Add("08");
            combo3.SelectedIndex = (int)(op >> 28) & 0x01;  //28bit

            //ＤＯ
            combo4.Enabled = false;
            combo4.Items.Clear();
            combo4.Items.Add("0");
            combo4.Items.Add("1");
            combo4.SelectedIndex = (int)(op >> 27) & 0x01;  //27bit

            //変換
            combo5.Items.Clear();
            // The conversion field, bits 25 and 26, is filled through make_ana_cmb, which selects
            // by value rather than by index.
            make_ana_cmb(ref combo5);

            //通信
            combo6.Items.Clear();
            combo6.Items.Add("5");
            combo6.Items.Add("7");
            combo6.SelectedIndex = (int)(op >> 24) & 0x01;  //24bit

            //注記
            combo7.Items.Clear();
            combo7.Items.Add("0");
            combo7.Items.Add("9");
            combo7.SelectedIndex = (int)(op >> 23) & 0x01;  //23bit

            // Running ListSetItem for every field fills all seven description cells and writes
            // each field's current selection back into op. The bits written equal the ones just
            // read, so op keeps its value.
            for (int i = 1; i <8; i++)
                ListSetItem(i);
        }

        //アナログコンボボックス作成
        public void make_ana_cmb(ref ComboBox cmb)
        {
            // Each entry pairs a conversion value from 0 to 3 with its display text.
            dimd_tbl[] ana = { new dimd_tbl(0,0,"0")
                             , new dimd_tbl(1,0,"3")
                             , new dimd_tbl(2,0,"4")
                             , new dimd_tbl(3,0,"6") };

            struct_cmbbox[] sctCmbBox1 = new struct_cmbbox[ana.Length];
            short tmp = 0;
            // When bits 25-26 of op are zero, only the value-0 entry is added and the combo is
            // disabled. Otherwise entries 1 to 3 are added, so the user can move between non-zero
            // values but never back to 0. tmp counts filled slots, leaving any unused slots at the
            // end of the array.
            for (int i = 0; i < ana.Length; i++)
            {
                if (i == 0)
                {
                    //変換0のときは0のみで選択不可
                    if ((op >> 25 & 0x03) != 0x00)
                        continue;
                    cmb.Enabled = false;
                }
                else
                {
                    //変換0以外のときのみ
                    if ((op >> 25 & 0x03) == 0x00)
                        continue;
                }
                sctCmbBox1[tmp] = new struct_cmbbox(ana[i].di_md, ana[i].md_str);
                tmp++;
            }
            // make_cmb on the parent form fills cmb from the collected entries.
            parent_form.make_cmb(ref cmb, sctCmbBox1);
            // Selection is by value; for example, bits 25-26 = binary 10 give value 2, shown as
            // "4". ListSetItem later unboxes SelectedValue as short, which only works if make_cmb
            // binds boxed short values.
            cmb.SelectedValue = (short)(op >> 25 & 0x03);
        }

        /// <summary> 仕様設定 </summary>
        private void ListSetItem(int no)
        {
            // no is the 1-based field number, and row no-1 gets that field's description. In each
            // case that changes op, the field's bits are first cleared with a mask and then set
            // from the selection, so bits outside the field, including bits 0 to 22, are kept.
            if (no == 1)
            {
                //入力
                if (combo1.SelectedIndex == 0)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_8;
                }
                if (combo1.SelectedIndex == 1)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_6;
                }
            }
            else if (no == 2)
            {
                //制御
                if (combo2.SelectedIndex == 0)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;

                    // 0x9FFFFFFF clears bits 29 and 30; index 0 leaves both clear.
                    op = op & 0x9FFFFFFF;
                }
                if (combo2.SelectedIndex == 1)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;

                    op = (op & 0x9FFFFFFF) | 0x20000000;
                }
                if (combo2.SelectedIndex == 2)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;

                    // Index 2 is binary 10 in bits 29-30: 0x40000000 sets bit 30 only, so (op >>
                    // 29) & 3 reads back 2.
                    op = (op & 0x9FFFFFFF) | 0x40000000;
                }
                if (combo2.SelectedIndex == 3)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;

                    op = (op & 0x9FFFFFFF) | 0x60000000;
                }
            }
            else if (no == 3)
            {
                //ＰＷ
                if (combo3.SelectedIndex == 0)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_PW_90;

                    // 0xEFFFFFFF clears only bit 28.
                    op = op & 0xEFFFFFFF;
                }
                if (combo3.SelectedIndex == 1)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_PW_8;

                    op = (op & 0xEFFFFFFF) | 0x10000000;
                }
            }
            else if (no == 4)
            {
                //ＤＯ
                if (combo4.SelectedIndex == 0)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_N0;

                    // 0xF7FFFFFF clears only bit 27.
                    op = op & 0xF7FFFFFF;
                }
                if (combo4.SelectedIndex == 1)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;

                    op = (op & 0xF7FFFFFF) | 0x08000000;
                }
            }
            else if (no == 5)
            {
                //変換
                if ((short)combo5.SelectedValue == 0)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                if ((short)combo5.SelectedValue == 1)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_ANA1;
                    // 0xF9FFFFFF clears bits 25 and 26 before the value is set; for example, value
                    // 3 sets both with 0x06000000.
                    op = (op & 0xF9FFFFFF) | 0x02000000;
                }
                if ((short)combo5.SelectedValue == 2)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_ANA2;
                    op = (op & 0xF9FFFFFF) | 0x04000000;
                }
                if ((short)combo5.SelectedValue == 3)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_ANA3;
                    op = (op & 0xF9FFFFFF) | 0x06000000;
                }
            }
            else if (no == 6)
            {
                //通信
                if (combo6.SelectedIndex == 0)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_COM_5;

                    // 0xFEFFFFFF clears only bit 24.
                    op = op & 0xFEFFFFFF;
                }
                if (combo6.SelectedIndex == 1)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_COM_7;

                    op = (op & 0xFEFFFFFF) | 0x01000000;
                }
            }
            else if (no == 7)
            {
                //注記
                if (combo7.SelectedIndex == 0)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_N0;

                    // 0xFF7FFFFF clears only bit 23.
                    op = op & 0xFF7FFFFF;
                }
                if (combo7.SelectedIndex == 1)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;

                    op = (op & 0xFF7FFFFF) | 0x00800000;
                }
            }
        }

        /// <summary> 入力選択後のイベント処理 </summary>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Raised only when the user commits a choice, not when type_cmb sets SelectedIndex in
            // code, so the initial pass in type_cmb is what fills the grid first.
            ListSetItem(1);
        }

        /// <summary> 制御選択後のイベント処理 </summary>
        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(2);
        }

        /// <summary> PW選択後のイベント処理 </summary>
        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(3);
        }

        /// <summary> DO選択後のイベント処理 </summary>
        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(4);
        }

        /// <summary> 変換選択後のイベント処理 </summary>
        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(5);
        }

        /// <summary> 通信選択後のイベント処理 </summary>
        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(6);
        }

        /// <summary> 注記選択後のイベント処理 </summary>
        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(7);
        }

        /// <summary> OKボタンクリック時の処理 </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // op reaches the record only here; cancelling closes the dialog without this step. The
            // record is then placed at the parent's selected index and the type list is saved. The
            // button's OK DialogResult closes the dialog after this handler runs.
            w_infomation.m_op_flg   = op;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
        }


    }//end class
}//end namespace
