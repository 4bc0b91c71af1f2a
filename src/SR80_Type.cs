/*
 * A dialog that edits the 32-bit option flag word of one machine entry as ten drop-down choices,
 * with a grid showing a description for each choice. The constructor takes the entry's type name
 * and flag word into fields. On Load the grid is built, and type_cmb decodes each bit field into
 * its combo box, using the make_*_cmb helpers where the choices depend on other bits. Every combo
 * change calls ListSetItem, which rewrites that row's description and the matching bits of op. OK
 * writes op back into the entry, stores it in the parent form's machine list at the selected index
 * and calls IniTypeWrite; Cancel discards op.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// 機器情報設定（SR80）クラス
    /// </summary>
    public class SR80_Type : BaseSetForm
    {
        /// <summary>
        /// Declared but never assigned here, so the check in Dispose keeps it from being disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid with ten read-only description rows; combo n writes its text into row n-1 through
        /// ListSetItem.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox combo10;
        private System.Windows.Forms.ComboBox combo9;
        private System.Windows.Forms.Label lbl_series;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo8;
        private System.Windows.Forms.ComboBox combo7;
        private System.Windows.Forms.ComboBox combo6;
        private System.Windows.Forms.ComboBox combo5;
        private System.Windows.Forms.ComboBox combo4;
        private System.Windows.Forms.ComboBox combo3;
        private System.Windows.Forms.ComboBox combo2;
        private System.Windows.Forms.ComboBox combo1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Receives the flag word from op only when OK is pressed, and is then stored into the
        /// parent form's machine list.
        /// </summary>
        m_infomation w_infomation;         // 設定中の機器情報
        string type;                       // 設定対象の機種名
        /// <summary>
        /// Working flag word, edited in place by ListSetItem. Fields, from the top bit down: 29-31
        /// combo1 index, 27-28 combo2 value, 24-26 combo3 value, 22-23 combo4 index, 21 the switch
        /// read by make_ev_cmb, 19-20 the combo5 level, 17-18 combo6, 14-15 combo7, 12-13 combo8,
        /// 11 combo9 and 10 combo10. Bits 0-9 and 16 are never changed by this form.
        /// </summary>
        uint op;                           // 設定値

        /// <summary>
        /// 終了時の後処理処理
        /// </summary>
        /// <param name="disposing">終了するならtrue</param>
        protected override void Dispose(bool disposing)
        {
            // マネージ リソースとアンマネージ リソースの両方を破棄する場合は true。
            //マネージ リソースだけを破棄する場合は false。
            if (disposing && (components != null))
            {
                // Release the designer container before the base form runs its own cleanup.
                components.Dispose();
            }
            // Always reached, whether or not components existed, so the base form's cleanup is not
            // skipped.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_Type));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.combo10 = new System.Windows.Forms.ComboBox();
            this.combo9 = new System.Windows.Forms.ComboBox();
            this.lbl_series = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.combo8 = new System.Windows.Forms.ComboBox();
            this.combo7 = new System.Windows.Forms.ComboBox();
            this.combo6 = new System.Windows.Forms.ComboBox();
            this.combo5 = new System.Windows.Forms.ComboBox();
            this.combo4 = new System.Windows.Forms.ComboBox();
            this.combo3 = new System.Windows.Forms.ComboBox();
            this.combo2 = new System.Windows.Forms.ComboBox();
            this.combo1 = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 21;
            // 
            // combo10
            // 
            this.combo10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo10, "combo10");
            this.combo10.FormattingEnabled = true;
            this.combo10.Name = "combo10";
            this.combo10.SelectionChangeCommitted += new System.EventHandler(this.combo10_SelectionChangeCommitted);
            // 
            // combo9
            // 
            this.combo9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo9, "combo9");
            this.combo9.FormattingEnabled = true;
            this.combo9.Name = "combo9";
            this.combo9.SelectionChangeCommitted += new System.EventHandler(this.combo9_SelectionChangeCommitted);
            // 
            // lbl_series
            // 
            resources.ApplyResources(this.lbl_series, "lbl_series");
            this.lbl_series.Name = "lbl_series";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // combo8
            // 
            this.combo8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo8, "combo8");
            this.combo8.FormattingEnabled = true;
            this.combo8.Name = "combo8";
            this.combo8.SelectionChangeCommitted += new System.EventHandler(this.combo8_SelectionChangeCommitted);
            // 
            // combo7
            // 
            this.combo7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo7, "combo7");
            this.combo7.FormattingEnabled = true;
            this.combo7.Name = "combo7";
            this.combo7.SelectionChangeCommitted += new System.EventHandler(this.combo7_SelectionChangeCommitted);
            // 
            // combo6
            // 
            this.combo6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo6, "combo6");
            this.combo6.FormattingEnabled = true;
            this.combo6.Name = "combo6";
            this.combo6.SelectionChangeCommitted += new System.EventHandler(this.combo6_SelectionChangeCommitted);
            // 
            // combo5
            // 
            this.combo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo5, "combo5");
            this.combo5.FormattingEnabled = true;
            this.combo5.Name = "combo5";
            this.combo5.SelectionChangeCommitted += new System.EventHandler(this.combo5_SelectionChangeCommitted);
            // 
            // combo4
            // 
            this.combo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo4, "combo4");
            this.combo4.FormattingEnabled = true;
            this.combo4.Name = "combo4";
            this.combo4.SelectionChangeCommitted += new System.EventHandler(this.combo4_SelectionChangeCommitted);
            // 
            // combo3
            // 
            this.combo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo3, "combo3");
            this.combo3.FormattingEnabled = true;
            this.combo3.Name = "combo3";
            this.combo3.SelectionChangeCommitted += new System.EventHandler(this.combo3_SelectionChangeCommitted);
            // 
            // combo2
            // 
            this.combo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo2, "combo2");
            this.combo2.FormattingEnabled = true;
            this.combo2.Name = "combo2";
            this.combo2.SelectionChangeCommitted += new System.EventHandler(this.combo2_SelectionChangeCommitted);
            // 
            // combo1
            // 
            this.combo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo1, "combo1");
            this.combo1.FormattingEnabled = true;
            this.combo1.Name = "combo1";
            this.combo1.SelectionChangeCommitted += new System.EventHandler(this.combo1_SelectionChangeCommitted);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // SR80_Type
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.combo10);
            this.Controls.Add(this.combo9);
            this.Controls.Add(this.lbl_series);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combo8);
            this.Controls.Add(this.combo7);
            this.Controls.Add(this.combo6);
            this.Controls.Add(this.combo5);
            this.Controls.Add(this.combo4);
            this.Controls.Add(this.combo3);
            this.Controls.Add(this.combo2);
            this.Controls.Add(this.combo1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_Type";
            this.Load += new System.EventHandler(this.SR80_Type_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="fm">親フォームのインスタンス</param>
        /// <param name="infomation">機器情報</param>
        public SR80_Type(Priroza fm, ref m_infomation infomation)
            : base(fm)
        {
            // Keep the entry itself; the ref argument is never assigned here, and the edited entry
            // reaches the parent only through btn_ok_Click.
            w_infomation = infomation;
            type = w_infomation.m_type_name;
            // op must be set before Load runs, because type_cmb and every make_*_cmb helper decode
            // their starting choices from it.
            op = w_infomation.m_op_flg;
            // Called after the fields are set. The handlers it wires up read op, but none of them
            // can fire until the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時の処理。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SR80_Type_Load(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;
            // Hide the grid while its column and rows are built; it is shown again once the
            // headers and font are in place.
            dataGridView1.Visible = false;
            dataGridView1.RowHeadersWidth = 200;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;
            // The single column is the description column, index 0, that ListSetItem fills for
            // every row.
            dataGridView1.Columns.Add("仕様", Properties.Resources.MSG_WAY);
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[0].Width = 350;
            // The size is set in code after the column width of 350 and the row header width of
            // 200 are fixed, so the description column fits inside the grid.
            dataGridView1.Size = new Size(553, 235);

            // Exactly ten rows, one per combo box. ListSetItem indexes Rows[0] to Rows[9], so this
            // count must match its cases.
            for (int j = 0; j < 10; j++)
            {
                dataGridView1.Rows.Add();
                // Read-only, so a description changes only through its combo box and always stays
                // in step with op.
                dataGridView1.Rows[j].Cells[0].ReadOnly = true;
            }

            // Row headers in the same order as combo1 to combo10. Reordering them would break the
            // mapping ListSetItem relies on.
            dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_IN;
            dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_SR80_CONT1;
            dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_SR80_CONT2;
            dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_PW;
            dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_SR80SR90_EV;
            dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_REM;
            dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_ANA;
            dataGridView1.Rows[7].HeaderCell.Value = Properties.Resources.ITEM_COM;
            dataGridView1.Rows[8].HeaderCell.Value = Properties.Resources.ITEM_SR80_DI;
            dataGridView1.Rows[9].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;

            dataGridView1.Font = new Font("MS UI Gothic", (float)9, FontStyle.Regular);
            dataGridView1.Visible = true;

            // Must run after the ten rows exist, because type_cmb calls ListSetItem, which writes
            // into Rows[0] to Rows[9].
            type_cmb();  // インスタンス作成時データ代入
        }

        /// <summary>
        /// 機種判別（SR80）
        /// </summary>
        private void type_cmb()
        {
            // Show the type name that came in with the entry.
            lbl_series.Text = type;
            combo1.Items.Clear();
            combo1.Items.Add("1");
            combo1.Items.Add("2");
            combo1.Items.Add("3");
            combo1.Items.Add("4");
            combo1.Items.Add("6");
            // The item order is 1, 2, 3, 4, 6, so a field value of 4 (op = 0x80000000) selects
            // "6", and values 0 to 3 select the first four items.
            combo1.SelectedIndex = (int)((op >> 29) & 7);

            combo2.Items.Clear();
            // The helper both fills the list and selects by value from bits 27-28, so no index is
            // set here.
            make_out_cmb(ref combo2);

            combo3.Items.Clear();
            make_out2_cmb(ref combo3);

            combo4.Items.Clear();
            combo4.Items.Add("90");
            combo4.Items.Add("10");
            combo4.Items.Add("02");
            // Index from bits 22-23. For example, 0x00400000 gives index 1, "10".
            combo4.SelectedIndex = (int)((op >> 22) & 3);

            combo5.Items.Clear();
            make_ev_cmb(ref combo5);

            combo6.Items.Clear();
            make_rem_cmb(ref combo6);

            combo7.Items.Clear();
            make_ana_cmb(ref combo7);

            combo8.Items.Clear();
            // The type name is passed because one com choice is offered for only one type.
            make_com_cmb(ref combo8, type);

            // Always disabled. It only shows bit 11 as loaded, and ListSetItem(9) rewrites that
            // same value.
            combo9.Enabled = false;
            combo9.Items.Clear();
            combo9.Items.Add("0");
            combo9.Items.Add("1");
            combo9.SelectedIndex = (int)((op >> 11) & 1);

            combo10.Items.Clear();
            combo10.Items.Add("0");
            combo10.Items.Add("9");
            // Index from bit 10. For example, 0x00000400 gives index 1, "9".
            combo10.SelectedIndex = (int)((op >> 10) & 1);

            // SelectionChangeCommitted fires only on user changes, not on the selections made
            // above. This loop therefore fills every description row and re-encodes every field
            // from the current selection. It counts from 1 because ListSetItem numbers its cases 1
            // to 10.
            for (int i = 1; i < 11; i++)
            {
                ListSetItem(i);
            }
        }

        /// <summary>
        /// コンボボックスの割り当て（SR80)
        /// </summary>
        /// <param name="cmb">コンボボックスアドレス</param>
        public void make_out_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Each entry pairs the value stored in bits 27-28 with its display text.
            dimd_tbl[] di_md_tbl = { 
								new dimd_tbl(0, 0, "Y"),
								new dimd_tbl(1, 0, "I"),
								new dimd_tbl(2, 0, "P"),
								new dimd_tbl(3, 0, "V")
							};
            // Sized for the whole table, but only the first j slots are filled when entries are
            // skipped.
            struct_cmbbox[] list = new struct_cmbbox[(int)(di_md_tbl.Length)];
            short j = 0;
            for (int i = 0; i < (int)(di_md_tbl.Length); i++)
            {
                // When the bits 19-20 level is nonzero, values 1 and 3 are left out, so only the
                // entries with values 0 and 2 are offered.
                if (((op >> 19) & 3) != 0)
                {
                    if (i == 1 || i == 3)
                    {
                        continue;
                    }
                }
                list[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                j++;
            }
            // The parent form binds the list to the combo box; SelectedValue is set only after
            // that.
            parent_form.make_cmb(ref cmb, list);
            // Select by value rather than index, because the filtered list can leave gaps. For
            // example, bits 27-28 = 2 (op & 0x18000000 = 0x10000000) selects the value 2 entry
            // even when the value 1 entry is absent.
            cmb.SelectedValue = (short)((op >> 27) & 3);
        }

        /// <summary>
        /// コンボボックスの割り当て（SR80out2)
        /// </summary>
        /// <param name="cmb">コンボボックスアドレス</param>
        public void make_out2_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Values 0 to 4 match the 3-bit field at bits 24-26.
            dimd_tbl[] di_md_tbl = { 
								new dimd_tbl(0, 0, "N"),
								new dimd_tbl(1, 0, "Y"),
								new dimd_tbl(2, 0, "I"),
								new dimd_tbl(3, 0, "P"),
								new dimd_tbl(4, 0, "V")
							};
            struct_cmbbox[] list = new struct_cmbbox[(int)(di_md_tbl.Length)];
            short j = 0;
            for (int i = 0; i < (int)(di_md_tbl.Length); i++)
            {
                // The zero entry is offered only when the field is zero. The combo is then
                // disabled with that single fixed entry. When the field is nonzero, the zero entry
                // is hidden and values 1 to 4 are offered.
                if (i == 0)
                {
                    if (((op >> 24) & 7) != 0)
                    {
                        continue;
                    }
                    cmb.Enabled = false;
                }
                else if (((op >> 24) & 7) == 0)
                {
                    continue;
                }
                list[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, list);
            // Select the entry whose value equals bits 24-26.
            cmb.SelectedValue = (short)((op >> 24) & 7);
        }

        /// <summary>
        /// コンボボックスの割り当て（SR80ev)
        /// </summary>
        /// <param name="cmb">コンボボックスアドレス</param>
        public void make_ev_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // The values here are modes, not raw bits. Mode 0 means bit 21 is clear, mode 1 means
            // bit 21 is set with a zero level, and modes 2 and 3 mean bit 21 is set with level 1
            // or 2 in bits 19-20.
            dimd_tbl[] di_md_tbl = { 
								new dimd_tbl(0, 0, "0"),
								new dimd_tbl(1, 0, "1"),
								new dimd_tbl(2, 0, "2"),
								new dimd_tbl(3, 0, "3")
							};
            struct_cmbbox[] list = new struct_cmbbox[(int)(di_md_tbl.Length)];
            short j = 0;
            // The mode computed in the i == 0 pass, used for the final selection.
            uint mode = 0;
            for (int i = 0; i < (int)(di_md_tbl.Length); i++)
            {
                if (i == 0)
                {
                    // Bit 21 decides whether the zero entry appears at all.
                    if (((op >> 21) & 1) != 0)
                    {
                        mode = 1;
                        // A zero level leaves mode 1 as the only choice, so the combo is disabled.
                        if (((op >> 19) & 3) == 0)
                        {
                            cmb.Enabled = false;
                        }
                        else
                        {
                            // Mode is 1 plus the level. For example, op = 0x00280000 has bit 21
                            // set and level 1, which gives mode 2.
                            mode += ((op >> 19) & 3);
                        }
                        // The zero entry is skipped whenever bit 21 is set.
                        continue;
                    }
                    else
                    {
                        mode = 0;
                        // With bit 21 clear, the zero entry is the only one, and the combo is
                        // fixed on it.
                        cmb.Enabled = false;
                    }
                }
                else if (((op >> 21) & 1) == 0)
                {
                    // Bit 21 clear: no entry other than the zero entry is offered.
                    continue;
                }
                else if (i >= 2)
                {
                    // Modes 2 and 3 are offered only when the level is nonzero.
                    if(((op >> 19) & 3) == 0)
                        continue;
                }
                else
                {
                    // Mode 1 is offered only when the level is zero, so it appears alone.
                    if(((op >> 19) & 3) != 0)
                        continue;
                }
                list[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, list);
            // Select the computed mode. With op = 0x00280000 the list holds modes 2 and 3, and
            // mode 2 is selected.
            cmb.SelectedValue = (short)(mode);
        }

        /// <summary>
        /// コンボボックスの割り当て（SR80rem)
        /// </summary>
        /// <param name="cmb">コンボボックスアドレス</param>
        public void make_rem_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Values 0 to 3 match the 2-bit field at bits 17-18.
            dimd_tbl[] di_md_tbl = { 
								new dimd_tbl(0, 0, "00"),
								new dimd_tbl(1, 0, "14"),
								new dimd_tbl(2, 0, "15"),
								new dimd_tbl(3, 0, "16")
								
							};
            struct_cmbbox[] list = new struct_cmbbox[(int)(di_md_tbl.Length)];
            short j = 0;
            for (int i = 0; i < (int)(di_md_tbl.Length); i++)
            {
                // Same rule as make_out2_cmb: the zero entry appears, with the combo disabled,
                // only when bits 17-18 are zero. Otherwise only values 1 to 3 are offered.
                if (i == 0)
                {
                    if (((op >> 17) & 3) != 0)
                    {
                        continue;
                    }
                    cmb.Enabled = false;
                }
                else if (((op >> 17) & 3) == 0)
                {
                    continue;
                }

                list[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, list);
            // Select the entry whose value equals bits 17-18.
            cmb.SelectedValue = (short)((op >> 17) & 3);
        }

        /// <summary>
        /// コンボボックスの割り当て（SR80ana)
        /// </summary>
        /// <param name="cmb">コンボボックスアドレス</param>
        public void make_ana_cmb(ref System.Windows.Forms.ComboBox cmb)
        {
            // Values 0 to 3 match the 2-bit field at bits 14-15.
            dimd_tbl[] di_md_tbl = { 
								new dimd_tbl(0, 0, "0"),
								new dimd_tbl(1, 0, "3"),
								new dimd_tbl(2, 0, "4"),
								new dimd_tbl(3, 0, "6"),
							};
            struct_cmbbox[] list = new struct_cmbbox[(int)(di_md_tbl.Length)];
            short j = 0;
            for (int i = 0; i < (int)(di_md_tbl.Length); i++)
            {
                // The zero entry appears, with the combo disabled, only when bits 14-15 are zero.
                // Otherwise values 1 to 3 are offered.
                if (i == 0)
                {
                    if (((op >> 14) & 3) != 0)
                    {
                        continue;
                    }
                    cmb.Enabled = false;
                }
                else if (((op >> 14) & 3) == 0)
                {
                    continue;
                }
                list[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, list);
            // Select the entry whose value equals bits 14-15.
            cmb.SelectedValue = (short)((op >> 14) & 3);
        }

        /// <summary>
        /// コンボボックスの割り当て（SR80com)
        /// </summary>
        /// <param name="cmb">コンボボックスアドレス</param>
        /// <param name="sr_type">登録機種名</param>
        public void make_com_cmb(ref System.Windows.Forms.ComboBox cmb, string sr_type)
        {
            // Values 0 to 3 match the 2-bit field at bits 12-13.
            dimd_tbl[] di_md_tbl = { 
								new dimd_tbl(0, 0, "0"),
								new dimd_tbl(1, 0, "5"),
								new dimd_tbl(2, 0, "7"),
								new dimd_tbl(3, 0, "8")
							};
            struct_cmbbox[] list = new struct_cmbbox[(int)(di_md_tbl.Length)];
            short j = 0;
            for (int i = 0; i < (int)(di_md_tbl.Length); i++)
            {
                // The zero entry appears, with the combo disabled, only when bits 12-13 are zero.
                // Otherwise the nonzero entries are offered.
                if (i == 0)
                {
                    if (((op >> 12) & 3) != 0)
                    {
                        continue;
                    }
                    cmb.Enabled = false;
                }
                else if(((op >> 12) & 3) == 0) 
                    continue;
                else if (i == 3)
                {
                    // Value 3 is offered only when the type name equals the one literal tested
                    // here. For other types the list holds values 1 and 2 only.
                    if (sr_type != "SR83")
                    {
                        continue;
                    }
                }
                list[j] = new struct_cmbbox(di_md_tbl[i].di_md, di_md_tbl[i].md_str);
                j++;
            }
            parent_form.make_cmb(ref cmb, list);
            // Select the entry whose value equals bits 12-13.
            cmb.SelectedValue = (short)((op >> 12) & 3);
        }

        /// <summary>
        /// DataGridViewのセル内容を変更する（SR80）。
        /// </summary>
        /// <param name="no">対象行</param>
        private void ListSetItem(int no)
        {
            // Each case writes the description into row no-1 and replaces one bit field. Since &
            // binds tighter than |, op & ~mask | bits clears the field and then sets the new
            // value.
            if (no == 1)
            {
                if (combo1.SelectedIndex == 0)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_1;
                    // Index 0 clears bits 29-31. Index 4 below stores 0x80000000, field value 4,
                    // which is the "6" item.
                    op = op & ~0xE0000000u;
                }
                else if (combo1.SelectedIndex == 1)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_2;
                    op = op & ~0xE0000000u | 0x20000000u;
                }
                else if (combo1.SelectedIndex == 2)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_3;
                    op = op & ~0xE0000000u | 0x40000000u;
                }
                else if (combo1.SelectedIndex == 3)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_4;
                    op = op & ~0xE0000000u | 0x60000000u;
                }
                else if (combo1.SelectedIndex == 4)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_6;
                    op = op & ~0xE0000000u | 0x80000000u;
                }
            }
            else if (no == 2)
            {
                // The unboxing cast works only while SelectedValue holds a boxed short, as the
                // short values selected in make_out_cmb do.
                if ((short)combo2.SelectedValue == 0)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;
                    op = op & ~0x18000000u;
                }
                else if ((short)combo2.SelectedValue == 1)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;
                    op = op & ~0x18000000u | 0x08000000u;
                }
                else if ((short)combo2.SelectedValue == 2)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;
                    op = op & ~0x18000000u | 0x10000000u;
                }
                else if ((short)combo2.SelectedValue == 3)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;
                    op = op & ~0x18000000u | 0x18000000u;
                }
            }
            else if (no == 3)
            {
                // Value 0 changes only the text. It is offered only when bits 24-26 are already
                // zero, so there is nothing to clear.
                if ((short)combo3.SelectedValue == 0)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_N;
                }
                else if ((short)combo3.SelectedValue == 1)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_Y;
                    // For example, value 1 with op = 0x04000000 gives (0x04000000 & ~0x07000000) |
                    // 0x01000000 = 0x01000000.
                    op = op & ~0x07000000u | 0x01000000u;
                }
                else if ((short)combo3.SelectedValue == 2)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_I;
                    op = op & ~0x07000000u | 0x02000000u;
                }
                else if ((short)combo3.SelectedValue == 3)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_P;
                    op = op & ~0x07000000u | 0x03000000u;
                }
                else if ((short)combo3.SelectedValue == 4)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_V;
                    op = op & ~0x07000000u | 0x04000000u;
                }
            }
            else if (no == 4)
            {
                // Index 0 to 2 maps directly to bits 22-23 = 0 to 2.
                if (combo4.SelectedIndex == 0)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_90;
                    op = op & ~0x00C00000u;
                }
                else if (combo4.SelectedIndex == 1)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_10;
                    op = op & ~0x00C00000u | 0x00400000u;
                }
                else if (combo4.SelectedIndex == 2)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_2;
                    op = op & ~0x00C00000u | 0x00800000u;
                }
            }
            else if (no == 5)
            {
                // Modes 0 and 1 change only the text, so bit 21 and bits 19-20 keep their loaded
                // values. No case here writes bit 21.
                if ((short)combo5.SelectedValue == 0)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo5.SelectedValue == 1)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80SR90_EV_1;
                }
                else if ((short)combo5.SelectedValue == 2)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80SR90_EV_2;
                    // Mode 2 stores level 1 in bits 19-20, the inverse of the mode = 1 + level
                    // rule in make_ev_cmb.
                    op = op & ~0x00180000u | 0x00080000u;
                }
                else if ((short)combo5.SelectedValue == 3)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80SR90_EV_3;
                    // Mode 3 stores level 2. For example, op = 0x00280000 becomes 0x00300000.
                    op = op & ~0x00180000u | 0x00100000u;
                }
            }
            else if (no == 6)
            {
                // Value 0 changes only the text. It is offered only when bits 17-18 are already
                // zero.
                if ((short)combo6.SelectedValue == 0)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo6.SelectedValue == 1)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_REM_14;
                    op = op & ~0x00060000u | 0x00020000u;
                }
                else if ((short)combo6.SelectedValue == 2)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_REM_15;
                    op = op & ~0x00060000u | 0x00040000u;
                }
                else if ((short)combo6.SelectedValue == 3)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_REM_16;
                    op = op & ~0x00060000u | 0x00060000u;
                }
            }
            else if (no == 7)
            {
                // Value 0 changes only the text. It is offered only when bits 14-15 are already
                // zero.
                if ((short)combo7.SelectedValue == 0)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_N0;
                }
                else if ((short)combo7.SelectedValue == 1)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_ANA1;
                    op = op & ~0x0000C000u | 0x00004000u;
                }
                else if ((short)combo7.SelectedValue == 2)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_ANA2;
                    op = op & ~0x0000C000u | 0x00008000u;
                }
                else if ((short)combo7.SelectedValue == 3)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_ANA3;
                    op = op & ~0x0000C000u | 0x0000C000u;
                }
            }
            else if (no == 8)
            {
                // Unlike rows 3, 5, 6 and 7, value 0 here also clears bits 12-13.
                if ((short)combo8.SelectedValue == 0)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_N0;
                    op = op & ~0x00003000u;
                }
                else if ((short)combo8.SelectedValue == 1)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_COM_5;
                    op = op & ~0x00003000u | 0x00001000u;
                }
                else if ((short)combo8.SelectedValue == 2)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_COM_7;
                    op = op & ~0x00003000u | 0x00002000u;
                }
                else if ((short)combo8.SelectedValue == 3)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_CC_LINK;
                    op = op & ~0x00003000u | 0x00003000u;
                }
            }
            else if (no == 9)
            {
                // Two separate ifs. Since SelectedIndex holds one value, at most one of them runs.
                if (combo9.SelectedIndex == 0)
                {
                    dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_N0;
                    op = op & ~0x00000800u;
                }
                if (combo9.SelectedIndex == 1)
                {
                    dataGridView1.Rows[8].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_1;
                    op = op & ~0x00000800u | 0x00000800u;
                }
            }
            else if (no == 10)
            {
                // Same pattern for bit 10: index 0 clears it and index 1 sets it.
                if (combo10.SelectedIndex == 0)
                {
                    dataGridView1.Rows[9].Cells[0].Value = Properties.Resources.MSG_N0;
                    op = op & ~0x00000400u;
                }
                if (combo10.SelectedIndex == 1)
                {
                    dataGridView1.Rows[9].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;
                    op = op & ~0x00000400u | 0x00000400u;
                }
            }
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理（SR80）。
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs only on a user's committed choice. The initial selections go through the loop
            // in type_cmb instead.
            ListSetItem(1);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理（SR80out）
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(2);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80out2)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(3);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80power)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(4);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80event)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(5);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80remote)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(6);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80ana)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(7);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80com)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo8_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(8);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理(SR80di)
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo9_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(9);
            return;
        }

        /// <summary>
        /// コンボボックスの内容が変更された時の処理　
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void combo10_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Row 10 reflects bit 10, the last field this form edits.
            ListSetItem(10);
        }

        /// <summary>
        /// 「OK」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント処理を登録したオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The designer gives btn_ok DialogResult.OK, so the form closes after this handler.
            // Cancel never reaches this point, and op's edits are dropped.
            w_infomation.m_op_flg = op;
            // Store the entry at the parent's current selection index. The index is read at click
            // time, not when the form was opened.
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            // Called after the list entry is replaced, so the write sees the new flags.
            parent_form.IniTypeWrite();
        }
    }
}
