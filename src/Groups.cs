/*
 * Edits a copy of the parent's group list: the constructor clones it, Load turns it into one grid
 * row per group, and Add, Edit and Delete change it. btn_enable keeps the buttons matched to the
 * group count and the selection. Add and Edit open AddGroup modally with this form, telling it
 * which action by group_kind 0 or 1. Cancel only closes, so the parent's list is left as it was.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Lists the groups (row order = m_brivaria order), adds and edits them through AddGroup and
    /// removes them. Only OK stores the working copy in the parent and in Machine_type.ini.
    /// </summary>
    public class Groups : Form
    {
        private Priroza parent_form;
        public Brivaria_group m_brivaria;
        public DataGridView dataGridView1;
        private Button btn_add;
        private Button btn_edit;
        private Button btn_del;
        private Button btn_ok;
        private Button btn_cancel;

        public Groups(Priroza parent)
        {
            parent_form = parent;
            m_brivaria = (Brivaria_group)parent.m_gourp_brivaria.Clone();
            InitializeComponent();
        }

        private void Groups_Load(object sender, EventArgs e)
        {
            // Columns as AddGroup fills them: No., title, controllers 1-6 (-1: none).
            for (int i = 0; i < m_brivaria.Count; i++)
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString();
                dataGridView1.Rows[i].Cells[1].Value = m_brivaria[i].m_title_name;
                for (int j = 0; j < 6; j++)
                {
                    short c = m_brivaria[i].m_controller[j];
                    // A slot below 0 is empty and shows blank; otherwise it is an index into
                    // m_machine_type and shows that unit's display name.
                    dataGridView1.Rows[i].Cells[j + 2].Value = (c < 0) ? "" : parent_form.m_machine_type[c].m_disp_name;
                }
            }
            btn_enable();
        }

        private void btn_enable()
        {
            // Add turns off once GROUP_SIZE groups exist; Edit and Delete need a selected row.
            btn_add.Enabled = (m_brivaria.Count < Priroza.GROUP_SIZE);
            btn_edit.Enabled = (dataGridView1.SelectedRows.Count > 0);
            btn_del.Enabled = (dataGridView1.SelectedRows.Count > 0);
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            using (AddGroup form = new AddGroup(parent_form, this))
            {
                form.group_kind = 0;
                form.ShowDialog();
            }
            // Re-run after Add since the group count may have changed.
            btn_enable();
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            using (AddGroup form = new AddGroup(parent_form, this))
            {
                form.group_kind = 1;
                form.ShowDialog();
            }
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            int index = dataGridView1.SelectedRows[0].Index;
            // Removing at the same index from list and grid keeps rows aligned with groups.
            m_brivaria.Remove(index);
            dataGridView1.Rows.RemoveAt(index);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Numbers are rewritten from 1, e.g. deleting the second of four rows leaves 1, 2,
                // 3.
                dataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            btn_enable();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The working copy itself becomes the parent's list before IniGroupWrite saves it.
            parent_form.m_gourp_brivaria = m_brivaria;
            parent_form.IniGroupWrite();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            btn_enable();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btn_add = new Button();
            this.btn_edit = new Button();
            this.btn_del = new Button();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Size = new System.Drawing.Size(760, 300);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Columns.Add("no", "No.");
            this.dataGridView1.Columns.Add("title", "Group name");
            for (int j = 1; j <= 6; j++)
            {
                this.dataGridView1.Columns.Add("con" + j, "Controller " + j);
            }
            this.dataGridView1.Columns[0].Width = 40;
            this.dataGridView1.Columns[1].Width = 140;
            for (int j = 2; j < 8; j++)
            {
                this.dataGridView1.Columns[j].Width = 95;
            }
            foreach (DataGridViewColumn col in this.dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // btn_add / btn_edit / btn_del
            // 
            this.btn_add.Location = new System.Drawing.Point(12, 324);
            this.btn_add.Size = new System.Drawing.Size(90, 25);
            this.btn_add.Text = "Add...";
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            this.btn_edit.Location = new System.Drawing.Point(108, 324);
            this.btn_edit.Size = new System.Drawing.Size(90, 25);
            this.btn_edit.Text = "Edit...";
            this.btn_edit.Click += new EventHandler(this.btn_edit_Click);
            this.btn_del.Location = new System.Drawing.Point(204, 324);
            this.btn_del.Size = new System.Drawing.Size(90, 25);
            this.btn_del.Text = "Delete";
            this.btn_del.Click += new EventHandler(this.btn_del_Click);
            // 
            // btn_ok / btn_cancel
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(586, 324);
            this.btn_ok.Size = new System.Drawing.Size(90, 25);
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(682, 324);
            this.btn_cancel.Size = new System.Drawing.Size(90, 25);
            this.btn_cancel.Text = "Cancel";
            // 
            // Groups
            // 
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.btn_del);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.CancelButton = this.btn_cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Groups";
            this.Text = Properties.Resources.NODE_GROUPS;
            this.Load += new EventHandler(this.Groups_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
