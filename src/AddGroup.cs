/*
 * Lets the user name a group and pick up to six controllers from the machine list, then writes the
 * choice into both the Groups grid and its m_brivaria list when OK is pressed. Load fills each
 * combo with a leading None entry followed by the machine display names and, in edit mode,
 * preloads the selected row. The enable check keeps OK usable only with a title and at least one
 * controller. Grid column 0 holds a one-based row number, column 1 the title and columns 2 to 7
 * the controller names, while m_brivaria keeps one entry per row in row order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace priroza {
	/// <summary>
	/// Dialog that creates (group_kind 0) or edits (group_kind 1) one row of the Groups grid
	/// together with its m_brivaria entry.
	/// </summary>
	public class AddGroup : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private Priroza parent_form;
		private Groups parent_group;
		/// <summary>
		/// Must be 0 or 1 and set before the form loads, since Load and the OK handler both branch
		/// on it.
		/// </summary>
		public int group_kind;		/* 0:NEW 1:EDIT */
		private System.Windows.Forms.Label title_lbl;
		private System.Windows.Forms.TextBox txt_titile;
		private System.Windows.Forms.ComboBox cmb_con1;
		private System.Windows.Forms.ComboBox cmb_con2;
		private System.Windows.Forms.ComboBox cmb_con3;
		private System.Windows.Forms.ComboBox cmb_con4;
		private System.Windows.Forms.ComboBox cmb_con5;
		private System.Windows.Forms.ComboBox cmb_con6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btn_ok;
  private System.Windows.Forms.Button btm_cancel;
  private System.Windows.Forms.GroupBox groupBox1;
  private System.Windows.Forms.Label label10;
  private System.Windows.Forms.Label label11;
  private System.Windows.Forms.Label label12;
  private System.Windows.Forms.Label label9;
  private System.Windows.Forms.Label label8;
  private System.Windows.Forms.Label label7;

		#region Windows フォーム デザイナで生成されたコード
		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AddGroup ) );
			this.title_lbl = new System.Windows.Forms.Label();
			this.txt_titile = new System.Windows.Forms.TextBox();
			this.cmb_con1 = new System.Windows.Forms.ComboBox();
			this.cmb_con2 = new System.Windows.Forms.ComboBox();
			this.cmb_con3 = new System.Windows.Forms.ComboBox();
			this.cmb_con4 = new System.Windows.Forms.ComboBox();
			this.cmb_con5 = new System.Windows.Forms.ComboBox();
			this.cmb_con6 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btm_cancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// title_lbl
			// 
			resources.ApplyResources( this.title_lbl, "title_lbl" );
			this.title_lbl.Name = "title_lbl";
			// 
			// txt_titile
			// 
			resources.ApplyResources( this.txt_titile, "txt_titile" );
			this.txt_titile.Name = "txt_titile";
			this.txt_titile.TextChanged += new System.EventHandler( this.txt_titile_TextChanged );
			// 
			// cmb_con1
			// 
			this.cmb_con1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_con1.FormattingEnabled = true;
			resources.ApplyResources( this.cmb_con1, "cmb_con1" );
			this.cmb_con1.Name = "cmb_con1";
			this.cmb_con1.SelectedValueChanged += new System.EventHandler( this.cmb_con1_SelectedValueChanged );
			this.cmb_con1.TextChanged += new System.EventHandler( this.cmb_con1_TextChanged );
			// 
			// cmb_con2
			// 
			this.cmb_con2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_con2.FormattingEnabled = true;
			resources.ApplyResources( this.cmb_con2, "cmb_con2" );
			this.cmb_con2.Name = "cmb_con2";
			this.cmb_con2.SelectedValueChanged += new System.EventHandler( this.cmb_con1_SelectedValueChanged );
			this.cmb_con2.TextChanged += new System.EventHandler( this.cmb_con1_TextChanged );
			// 
			// cmb_con3
			// 
			this.cmb_con3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_con3.FormattingEnabled = true;
			resources.ApplyResources( this.cmb_con3, "cmb_con3" );
			this.cmb_con3.Name = "cmb_con3";
			this.cmb_con3.SelectedValueChanged += new System.EventHandler( this.cmb_con1_SelectedValueChanged );
			this.cmb_con3.TextChanged += new System.EventHandler( this.cmb_con1_TextChanged );
			// 
			// cmb_con4
			// 
			this.cmb_con4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_con4.FormattingEnabled = true;
			resources.ApplyResources( this.cmb_con4, "cmb_con4" );
			this.cmb_con4.Name = "cmb_con4";
			this.cmb_con4.SelectedValueChanged += new System.EventHandler( this.cmb_con1_SelectedValueChanged );
			this.cmb_con4.TextChanged += new System.EventHandler( this.cmb_con1_TextChanged );
			// 
			// cmb_con5
			// 
			this.cmb_con5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_con5.FormattingEnabled = true;
			resources.ApplyResources( this.cmb_con5, "cmb_con5" );
			this.cmb_con5.Name = "cmb_con5";
			this.cmb_con5.SelectedValueChanged += new System.EventHandler( this.cmb_con1_SelectedValueChanged );
			this.cmb_con5.TextChanged += new System.EventHandler( this.cmb_con1_TextChanged );
			// 
			// cmb_con6
			// 
			this.cmb_con6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_con6.FormattingEnabled = true;
			resources.ApplyResources( this.cmb_con6, "cmb_con6" );
			this.cmb_con6.Name = "cmb_con6";
			this.cmb_con6.SelectedValueChanged += new System.EventHandler( this.cmb_con1_SelectedValueChanged );
			this.cmb_con6.TextChanged += new System.EventHandler( this.cmb_con1_TextChanged );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources( this.label3, "label3" );
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources( this.label4, "label4" );
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources( this.label5, "label5" );
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources( this.label6, "label6" );
			this.label6.Name = "label6";
			// 
			// btn_ok
			// 
			resources.ApplyResources( this.btn_ok, "btn_ok" );
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler( this.btn_ok_Click );
			// 
			// btm_cancel
			// 
			this.btm_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources( this.btm_cancel, "btm_cancel" );
			this.btm_cancel.Name = "btm_cancel";
			this.btm_cancel.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.label10 );
			this.groupBox1.Controls.Add( this.label11 );
			this.groupBox1.Controls.Add( this.label12 );
			this.groupBox1.Controls.Add( this.label9 );
			this.groupBox1.Controls.Add( this.label8 );
			this.groupBox1.Controls.Add( this.label7 );
			resources.ApplyResources( this.groupBox1, "groupBox1" );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources( this.label10, "label10" );
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources( this.label11, "label11" );
			this.label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources( this.label12, "label12" );
			this.label12.Name = "label12";
			// 
			// label9
			// 
			resources.ApplyResources( this.label9, "label9" );
			this.label9.Name = "label9";
			// 
			// label8
			// 
			resources.ApplyResources( this.label8, "label8" );
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources( this.label7, "label7" );
			this.label7.Name = "label7";
			// 
			// AddGroup
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btm_cancel;
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.btm_cancel );
			this.Controls.Add( this.btn_ok );
			this.Controls.Add( this.label6 );
			this.Controls.Add( this.label5 );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.cmb_con6 );
			this.Controls.Add( this.cmb_con5 );
			this.Controls.Add( this.cmb_con4 );
			this.Controls.Add( this.cmb_con3 );
			this.Controls.Add( this.cmb_con2 );
			this.Controls.Add( this.cmb_con1 );
			this.Controls.Add( this.txt_titile );
			this.Controls.Add( this.title_lbl );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddGroup";
			this.Load += new System.EventHandler( this.AddGroup_Load );
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Used by the designer; it leaves parent_form and parent_group unset, and Load and the OK
		/// handler both read them.
		/// </summary>
		public AddGroup() {
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary>
		/// parent supplies the machine tree and type list that fill the combos; groups supplies the
		/// grid and m_brivaria list that are read and updated.
		/// </summary>
		public AddGroup( Priroza parent, Groups groups ) {
			parent_form = parent;
			parent_group = groups;
			InitializeComponent();
		}

		private void AddGroup_Load( object sender, EventArgs e ) {
			ComboBox[] controller_combs = { cmb_con1, cmb_con2, cmb_con3, cmb_con4, cmb_con5, cmb_con6, };

			// Index 0 of every combo is None, so combo index k stands for machine type k-1, and
			// the stored controller value is the index minus one, with -1 meaning none.
			for (int i = 0; i < 6; i++) {
				controller_combs[i].Items.Add( "None" );
			}
			// Adds one entry per child of the tree's first node, taken from m_machine_type in the
			// same order; for example, three children give None plus three names at indexes 0 to
			// 3.
			for (int i = 0; i < parent_form.treeMachineView.Nodes[0].GetNodeCount( false ); i++) {
				for (int j = 0; j < 6; j++) {
					controller_combs[j].Items.Add( parent_form.m_machine_type[i].m_disp_name );
				}
			}
			if (group_kind == 0) {
				this.Text = global::priroza.Properties.Resources.MSG_GROUP_ADD;
				for (int j = 0; j < 6; j++) {
					controller_combs[j].SelectedIndex = 0;
				}
			} else {
				this.Text = global::priroza.Properties.Resources.MSG_GROUP_EDIT;
				// The title comes from the current row while the controllers come from the first
				// selected row, so both must be the same row.
				txt_titile.Text = (string)parent_group.dataGridView1.CurrentRow.Cells[1].Value;
				for (int j = 0; j < 6; j++) {
					// For example, a stored m_controller value of 2 selects index 3, the third
					// machine name, and -1 selects None.
					controller_combs[j].SelectedIndex = parent_group.m_brivaria[parent_group.dataGridView1.SelectedRows[0].Index].m_controller[j]+1;
				}
			}
		}

		private void btn_ok_Click( object sender, EventArgs e ) {
			ComboBox[] controller_combs = { cmb_con1, cmb_con2, cmb_con3, cmb_con4, cmb_con5, cmb_con6, };
			m_groups shi_group_data = new m_groups();
			shi_group_data.m_controller = new short[ 6 ];

			// A title containing any character not allowed in file names is refused; the message
			// shows and the dialog stays open.
			char[] invalidcahar = Path.GetInvalidFileNameChars();
			if (txt_titile.Text.IndexOfAny( invalidcahar ) >= 0) {
				MessageBox.Show( global::priroza.Properties.Resources.MSG_NAME_ERR );
				return;
			}
			if (group_kind == 1) {	// 編集
				// Edit replaces the row's m_brivaria entry with a fresh m_groups built from the
				// controls rather than changing the old one.
				int index = parent_group.dataGridView1.SelectedRows[0].Index;
				parent_group.dataGridView1.SelectedRows[0].Cells[1].Value = txt_titile.Text;
				shi_group_data.m_title_name = txt_titile.Text;
				for (int j = 0; j < 6; j++) {
					if (controller_combs[j].SelectedIndex == 0) {
						// None leaves the grid cell empty; otherwise the cell shows the chosen
						// display name.
						parent_group.dataGridView1.SelectedRows[0].Cells[j + 2].Value = "";
					} else {
						parent_group.dataGridView1.SelectedRows[0].Cells[j + 2].Value = controller_combs[j].Text;
					}
					shi_group_data.m_controller[j] = (short)(controller_combs[j].SelectedIndex - 1);
				}
				parent_group.m_brivaria[index] = shi_group_data;
			} else {				// 新規
				int add_row = 0;
				// The new row's index equals the old row count; for example, with 3 rows the new
				// row is index 3 and its number cell reads 4.
				add_row = parent_group.dataGridView1.Rows.Count;
				parent_group.dataGridView1.Rows.Add();
				parent_group.dataGridView1.Rows[add_row].Cells[0].Value = (add_row + 1).ToString();
				parent_group.dataGridView1.Rows[add_row].Cells[1].Value = txt_titile.Text;
				for (int j = 0; j < 6; j++) {
					if (controller_combs[j].SelectedIndex == 0) {
						parent_group.dataGridView1.Rows[add_row].Cells[j + 2].Value = "";
					} else {
						parent_group.dataGridView1.Rows[add_row].Cells[j + 2].Value = controller_combs[j].Text;
					}
				}
				shi_group_data.m_title_name = txt_titile.Text;
				for (int j = 0; j < 6; j++) {
					shi_group_data.m_controller[j] = (short)(controller_combs[j].SelectedIndex - 1);
				}
				// Appending keeps m_brivaria in row order, which edit mode relies on when it indexes
				// by row.
				parent_group.m_brivaria.Add( shi_group_data );
			}
			// Set only here, so a refused title leaves the dialog open.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Enables OK only when the title is non-empty and at least one combo is past index 0; the
		/// loop stops at the first such combo, so i reaching 6 means all six are None.
		/// </summary>
		private void txt_titile_TextChanged(object sender, EventArgs e) {
			int i;
			ComboBox[] controller_combs = { cmb_con1, cmb_con2, cmb_con3, cmb_con4, cmb_con5, cmb_con6, };

			if (txt_titile.Text == "") {
				btn_ok.Enabled = false;
				return;
			}
			for (i=0; i<6; i++) {
				if (controller_combs[i].SelectedIndex != 0) break;
			}
			if (i == 6) {
				btn_ok.Enabled = false;
			} else {
				btn_ok.Enabled = true;
			}
		}

		/// <summary>
		/// All six combos are wired to this handler and the next one, so any combo change reruns
		/// the OK check.
		/// </summary>
		private void cmb_con1_TextChanged( object sender, EventArgs e ) {
			txt_titile_TextChanged( sender, e );
		}

		private void cmb_con1_SelectedValueChanged( object sender, EventArgs e ) {
			txt_titile_TextChanged( sender, e );
		}
	}
}
