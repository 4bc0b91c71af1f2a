/*
 * Edits the MRM57 option bits of one controller record through five drop-down lists. The
 * constructor takes the record's m_op_flg into op. Load fills the lists and decodes op into their
 * selections. OK clears the six option fields, ORs the chosen values back in, and stores the
 * record at the parent's m_sel_index before calling IniTypeWrite. Bits outside those fields pass
 * through unchanged, and Cancel writes nothing back.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// MRM57 model options. Each combo sets the m_op_flg bits the MRM57 pages test: 29-31 base
    /// mode (0 standard, 5 cascade, 6 switch-over), 28 OUT1 current, 0 OUT2 fitted, 27 OUT2
    /// current, 18 program, 19 DI. Only OK stores them, as in the other Type pages.
    /// </summary>
    public class MRM57_Type : BaseSetForm
    {
        m_infomation w_infomation;
        uint op;
        /// <summary>
        /// Indexed by combo1's selection. Load looks up op &amp; 0xE0000000 here, so a top-bit
        /// value missing from the table, such as 0x20000000, gives -1 and shows the first entry. OK
        /// would then store 0x00000000 for that field.
        /// </summary>
        static readonly uint[] base_tbl = { 0x00000000, 0xA0000000, 0xC0000000 };
        private Label lbl_series;
        private ComboBox combo1;
        private ComboBox combo2;
        private ComboBox combo3;
        private ComboBox combo4;
        private ComboBox combo5;
        private Button btn_ok;
        private Button btn_cancel;

        public MRM57_Type(Priroza fm, ref m_infomation infomation)
            : base(fm)
        {
            w_infomation = infomation;
            op = w_infomation.m_op_flg;
            InitializeComponent();
        }

        private void MRM57_Type_Load(object sender, EventArgs e)
        {
            lbl_series.Text = w_infomation.m_type_name;
            combo1.Items.AddRange(new object[] { Properties.Resources.MSG_BASE_0, Properties.Resources.MSG_BASE_1, Properties.Resources.MSG_BASE_2 });
            combo2.Items.AddRange(new object[] { Properties.Resources.MSG_Y, Properties.Resources.MSG_I });
            combo3.Items.AddRange(new object[] { Properties.Resources.MSG_N, Properties.Resources.MSG_Y, Properties.Resources.MSG_I });
            combo4.Items.AddRange(new object[] { Properties.Resources.MSG_N, Properties.Resources.MSG_PRO_P });
            combo5.Items.AddRange(new object[] { Properties.Resources.MSG_MRM57_DI_00, Properties.Resources.MSG_DI });
            int bs = Array.IndexOf(base_tbl, op & 0xE0000000);
            combo1.SelectedIndex = (bs < 0) ? 0 : bs;
            combo2.SelectedIndex = (int)(op >> 28) & 1;
            // Two bits give three states. If bit 0 is clear, the result is 0 whatever bit 27
            // holds; if it is set, the result is 1 plus bit 27. For example, op 0x08000001 selects
            // 2 and op 0x00000001 selects 1.
            combo3.SelectedIndex = ((op & 0x1) == 0) ? 0 : 1 + ((int)(op >> 27) & 1);
            combo4.SelectedIndex = (int)(op >> 18) & 1;
            combo5.SelectedIndex = (int)(op >> 19) & 1;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The mask is 0xF80C0001, covering bits 27-31, 18, 19 and 0. Clearing all of them
            // first lets a choice switch a bit off, and every other bit of op is kept.
            op &= ~(0xE0000000 | 0x10000000 | 0x08000000 | 0x00080000 | 0x00040000 | 0x00000001);
            op |= base_tbl[combo1.SelectedIndex];
            if (combo2.SelectedIndex == 1) op |= 0x10000000;
            if (combo3.SelectedIndex >= 1) op |= 0x00000001;
            // Index 2 sets both bit 0 and bit 27, which is the pair the Load decoding reads back
            // as 2.
            if (combo3.SelectedIndex == 2) op |= 0x08000000;
            if (combo4.SelectedIndex == 1) op |= 0x00040000;
            if (combo5.SelectedIndex == 1) op |= 0x00080000;
            w_infomation.m_op_flg = op;
            // The record goes back to whichever controller is selected now, so the form must be
            // shown for m_sel_index.
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
        }

        private ComboBox add_row(string text, int y)
        {
            Label lbl = new Label();
            // The label sits 3 px below the combo's top so the text lines up; callers space rows
            // 29 px apart.
            lbl.Location = new System.Drawing.Point(12, y + 3);
            lbl.Size = new System.Drawing.Size(150, 20);
            lbl.Text = text;
            this.Controls.Add(lbl);
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Location = new System.Drawing.Point(168, y);
            cmb.Size = new System.Drawing.Size(260, 21);
            this.Controls.Add(cmb);
            return cmb;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lbl = new Label();
            lbl.Location = new System.Drawing.Point(12, 15);
            lbl.Size = new System.Drawing.Size(150, 20);
            lbl.Text = Properties.Resources.ITEM_SERIES;
            this.Controls.Add(lbl);
            this.lbl_series = new Label();
            this.lbl_series.Location = new System.Drawing.Point(168, 15);
            this.lbl_series.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.lbl_series);
            this.combo1 = add_row(Properties.Resources.ITEM_BASE_MODE, 42);
            this.combo2 = add_row(Properties.Resources.ITEM_CONT1, 71);
            this.combo3 = add_row(Properties.Resources.ITEM_CONT2, 100);
            this.combo4 = add_row(Properties.Resources.ITEM_PRO, 129);
            this.combo5 = add_row(Properties.Resources.ITEM_DI, 158);
            this.btn_ok = new Button();
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(272, 196);
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel = new Button();
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(353, 196);
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.Text = "Cancel";
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(440, 233);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "MRM57_Type";
            this.Text = Properties.Resources.MSG_MRM57;
            this.Load += new EventHandler(this.MRM57_Type_Load);
            this.ResumeLayout(false);
        }
    }
}
