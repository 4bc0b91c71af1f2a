/*
 * Reads a small set of device settings for the selected machine type, shows them in a dialog and
 * sends edited values back. Reading and Writing fill and send the fields; Load calls ComExec(0,
 * true) before showing those fields, and OK copies the controls into them before ComExec(1, true).
 * The type name prefix decides which values exist, so the prefix tests in Reading, Writing and
 * Load must stay in step. A set operating flag makes the dialog read-only and Writing send
 * nothing, and FP3/SRP3 devices that report a running state keep Tim_M unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace priroza {
	public class MR13_Misc2 : priroza.BaseSetForm {
		private System.ComponentModel.IContainer components;
		string type;
		/// <summary>
		/// Holds only bit 8 of m_op_flg, so it is either 0 or 256; nonzero lets FP9 types use
		/// Com_K.
		/// </summary>
		uint ver;
		/// <summary>
		/// at_p holds the raw value; the other four shorts hold combo indexes.
		/// </summary>
		short at_p;
		short key_l;
		short com_m;
		short com_k;
		short tim_m;
		/// <summary>
		/// Set by Reading when bit 0 of the 260 value is set; Load then disables every input and
		/// Writing sends nothing.
		/// </summary>
		bool exe_flg = false;
		/// <summary>
		/// Set for FP3/SRP3 when both bits of 0x8001 are set in the 288 value; it blocks the 1458
		/// write and disables cmb_tim.
		/// </summary>
		bool prgrun_flg = false;

		private System.Windows.Forms.ComboBox cmb_kyl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txt_atp;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.ComboBox cmb_comm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmb_comk;
		private System.Windows.Forms.Label label3;
  private System.Windows.Forms.ComboBox cmb_tim;
  private System.Windows.Forms.Label label4;

		public MR13_Misc2() {
			InitializeComponent();
		}
		/// <summary>
		/// Passes fm on to BaseSetForm; the parameterless constructor above only builds the
		/// controls.
		/// </summary>
		public MR13_Misc2( Priroza fm ) : base(fm) {
			InitializeComponent();
		}

		public override void Reading(){
			short dat = 0;

			// type needs at least three characters, and four when an SRP3 test is reached, or
			// Substring throws.
			type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
			ver = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 256u;
			// At_P is not read for SR9, FP9 or SRS types, so at_p keeps its earlier value for
			// them.
			if ((type.Substring( 0, 3 ) != "SR9") && (type.Substring( 0, 3 ) != "FP9") && (type.Substring( 0, 3 ) != "SRS")) {
				// Any nonzero result from Read_data ends Reading, leaving the later fields and
				// both flags as they were.
				if (Read_data(  1552, ref at_p, 0, true, false, false, 1 ) != 0) return;	// At_P
			}
			if (Read_data(  1553, ref key_l, 0, true, false, false, 1 ) != 0) return;	// キー入力機能
			if (Read_data(  1456, ref com_m, 0, true, false, false, 1 ) != 0) return;	// 書替動作方式

			// Com_K exists for SRS, FP3 and SRP3, and for FP9 only when ver is nonzero.
			if (   (type.Substring(  0, 3 ) == "SRS") || (type.Substring(  0, 3 ) == "FP3") || (type.Substring(  0, 4 ) == "SRP3")
							|| ((type.Substring(  0, 3 ) == "FP9") && (ver != 0)) ) {
				if (Read_data(  1457, ref com_k, 0, true, false, false, 1 ) != 0) return;	// Com_K書替動作
			}
			dat = 0;
			if (type.Substring( 0, 3 ) == "FP3" || type.Substring( 0, 4 ) == "SRP3") {
				if (Read_data(  1458, ref tim_m, 0, true, false, false, 1 ) != 0) return;	// Tim_M棒荒さ検出時間
				if (Read_data(   288, ref dat, 0, true, false, false, 1 ) != 0) return;	// 運転状態1
				// Both bits must be set; 0x8000 alone or 0x0001 alone leaves prgrun_flg false.
				if ((dat & 0x8001) == 0x8001) {											// 運転中モニタ(MSB) & RUN(LSB)
					prgrun_flg = true;
				}
			}
			dat = 0;
			if (Read_data(   260, ref dat, 0, true, false, false, 1 ) != 0) return;	// 動作フラグ
			// Only bit 0 matters; for example, 0x0003 sets exe_flg and 0x0002 does not.
			if ((dat & 1) != 0) {
				exe_flg = true;
			}
		}
		public override void Writing(){
			if (exe_flg == false) {
				if ((type.Substring( 0, 3 ) != "SR9") && (type.Substring( 0, 3 ) != "FP9") && (type.Substring( 0, 3 ) != "SRS")) {
					if (Write_data( 1552, at_p, true, false ) != 0) return;	// At_P
				}
				// The write order differs from the read order here: com_m goes before key_l.
				if (Write_data(  1456, com_m, true, false ) != 0) return;	// 書替動作方式
				if (Write_data(  1553, key_l, true, false ) != 0) return;	// キー入力機能

				if (   (type.Substring(  0, 3 ) == "SRS") || (type.Substring(  0, 3 ) == "FP3") || (type.Substring(  0, 4 ) == "SRP3")
								|| ((type.Substring(  0, 3 ) == "FP9") && (ver != 0)) ) {
					if (Write_data(  1457, com_k, true, false ) != 0) return;	// Com_K書替動作
				}
				if (type.Substring( 0, 3 ) == "FP3" || type.Substring( 0, 4 ) == "SRP3") {
					// A running FP3/SRP3 device returns here, skipping the Tim_M write and the
					// pause below.
					if (prgrun_flg == true) return;									// STOP時のみしか変更できない
					if (Write_data( 1458, tim_m, true, false ) != 0) return;	// Tim_M棒荒さ検出時間
				}
				// The 500 ms pause runs only after every write succeeded; any early return skips
				// it.
				System.Threading.Thread.Sleep( 500 );
			}
		}

		private void MR13_Misc2_Load( object sender, EventArgs e ) {
			ComExec( 0, true );						// パラメータ読み出し
			// at_p is shown through vol_dp_change with code 99 and the number format from
			// sp_form_make; txt_atp_Leave and OK convert back using the same 99.
			txt_atp.Text = parent_form.vol_dp_change( parent_form.m_sel_index, at_p, 99 ).ToString( parent_form.sp_form_make( parent_form.m_sel_index ) );	// ATSPベース
			cmb_kyl.SelectedIndex = key_l;
			// MR1 types get two items with RAM first; all other types get three with EEP first, so
			// the same com_m index names a different choice depending on the type.
			cmb_comm.Items.Clear();
			if (type.Substring( 0, 3 ) == "MR1") {
				cmb_comm.Items.Add( "RAM" );
				cmb_comm.Items.Add( "EEP" );
			} else {
				cmb_comm.Items.Add( "EEP" );
				cmb_comm.Items.Add( "RAM" );
				cmb_comm.Items.Add( "r_E" );
			}
			// com_k and tim_m stay 0 when they were not read, which is a valid index in their
			// two-item lists.
			cmb_comm.SelectedIndex = com_m;
			cmb_comk.SelectedIndex = com_k;
			cmb_tim.SelectedIndex = tim_m;

			// 不要な物を外す
			if ((type.Substring( 0, 3 ) == "SR9") || (type.Substring( 0, 3 ) == "FP9") || (type.Substring( 0, 3 ) == "SRS")) {
				label2.Visible = false;
				txt_atp.Visible = false;
			}
			if (   (type.Substring(  0, 3 ) == "SRS") || (type.Substring(  0, 3 ) == "FP3") || (type.Substring(  0, 4 ) == "SRP3")
							|| ((type.Substring(  0, 3 ) == "FP9") && (ver != 0)) ) {
			} else {
				label3.Visible = false;
				cmb_comk.Visible = false;
			}
			if (type.Substring( 0, 3 ) == "FP3" || type.Substring( 0, 4 ) == "SRP3") {
				if (prgrun_flg == true) {cmb_tim.Enabled = false;}
			} else {
				label4.Visible = false;
				cmb_tim.Visible = false;
			}

			// With exe_flg set, every input is disabled, matching Writing, which then writes
			// nothing.
			if (exe_flg == true) {
				cmb_kyl.Enabled = false;
				txt_atp.Enabled = false;
				cmb_comm.Enabled = false;
				cmb_comk.Enabled = false;
				cmb_tim.Enabled = false;
			}
		}

		private void btn_ok_Click( object sender, EventArgs e ) {
			// The text goes back through dpdel with code 99; int.Parse throws if the result is not
			// an integer, and the value is then cast to short.
			at_p = (short) int.Parse( parent_form.dpdel( parent_form.m_sel_index, txt_atp.Text, 99 ) );
			key_l = (short) cmb_kyl.SelectedIndex;
			com_m = (short) cmb_comm.SelectedIndex;
			com_k = (short) cmb_comk.SelectedIndex;
			tim_m = (short) cmb_tim.SelectedIndex;

			// btn_ok's DialogResult is OK, so a modal dialog closes after this handler whatever
			// the write returned.
			ComExec( 1, true );
		}

		private void txt_atp_Leave( object sender, EventArgs e ) {
			int temp;

			// The entered text is converted with code 99 and passed by reference to vol_check,
			// with -10000 to 10000 for FP3/SRP3 or 0 to 5000 otherwise. The text is then rewritten
			// from the resulting value; both ranges fit a short.
			temp = parent_form.vol_change( txt_atp.Text, 99 );
			if (type.Substring( 0, 3 ) == "FP3" || type.Substring( 0, 4 ) == "SRP3") {
				parent_form.vol_check( ref temp, -10000, 10000 );
			} else {
				parent_form.vol_check( ref temp, 0, 5000 );
			}
			txt_atp.Text = parent_form.text_change( (short)temp, 99 );

			// Clears the range hint that txt_atp_Enter set.
			parent_form.Para_Rang_Label( "" );
		}

		/// <summary>
		/// Shows the same range for this type that txt_atp_Leave applies.
		/// </summary>
		private void txt_atp_Enter( object sender, EventArgs e ) {
			if (type.Substring( 0, 3 ) == "FP3" || type.Substring( 0, 4 ) == "SRP3") {
				parent_form.Para_Rang_Label( "At_P (-10000 - 10000 Unit)" );
			} else {
				parent_form.Para_Rang_Label( "At_P (0 - 5000 Unit)" );
			}
		}

		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないようにしてください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MR13_Misc2 ) );
			this.cmb_kyl = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_atp = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.cmb_comm = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmb_comk = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
   this.cmb_tim = new System.Windows.Forms.ComboBox();
   this.label4 = new System.Windows.Forms.Label();
   this.SuspendLayout();
   // 
   // cmb_kyl
   // 
   this.cmb_kyl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cmb_kyl.FormattingEnabled = true;
   this.cmb_kyl.Items.AddRange( new object[] {
            resources.GetString( "cmb_kyl.Items" ),
            resources.GetString( "cmb_kyl.Items1" ),
            resources.GetString( "cmb_kyl.Items2" ),
            resources.GetString( "cmb_kyl.Items3" )} );
   resources.ApplyResources( this.cmb_kyl, "cmb_kyl" );
   this.cmb_kyl.Name = "cmb_kyl";
   // 
   // label5
   // 
   resources.ApplyResources( this.label5, "label5" );
   this.label5.Name = "label5";
   // 
   // txt_atp
   // 
   resources.ApplyResources( this.txt_atp, "txt_atp" );
   this.txt_atp.Name = "txt_atp";
   this.txt_atp.Enter += new System.EventHandler( this.txt_atp_Enter );
   this.txt_atp.Leave += new System.EventHandler( this.txt_atp_Leave );
   // 
   // label2
   // 
   resources.ApplyResources( this.label2, "label2" );
   this.label2.Name = "label2";
   // 
   // btn_cancel
   // 
   this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   resources.ApplyResources( this.btn_cancel, "btn_cancel" );
   this.btn_cancel.Name = "btn_cancel";
   this.btn_cancel.UseVisualStyleBackColor = true;
   // 
   // btn_ok
   // 
   this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
   resources.ApplyResources( this.btn_ok, "btn_ok" );
   this.btn_ok.Name = "btn_ok";
   this.btn_ok.UseVisualStyleBackColor = true;
   this.btn_ok.Click += new System.EventHandler( this.btn_ok_Click );
   // 
   // cmb_comm
   // 
   this.cmb_comm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cmb_comm.FormattingEnabled = true;
   this.cmb_comm.Items.AddRange( new object[] {
            resources.GetString( "cmb_comm.Items" ),
            resources.GetString( "cmb_comm.Items1" )} );
   resources.ApplyResources( this.cmb_comm, "cmb_comm" );
   this.cmb_comm.Name = "cmb_comm";
   // 
   // label1
   // 
   resources.ApplyResources( this.label1, "label1" );
   this.label1.Name = "label1";
   // 
   // cmb_comk
   // 
   this.cmb_comk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cmb_comk.FormattingEnabled = true;
   this.cmb_comk.Items.AddRange( new object[] {
            resources.GetString( "cmb_comk.Items" ),
            resources.GetString( "cmb_comk.Items1" )} );
   resources.ApplyResources( this.cmb_comk, "cmb_comk" );
   this.cmb_comk.Name = "cmb_comk";
   // 
   // label3
   // 
   resources.ApplyResources( this.label3, "label3" );
   this.label3.Name = "label3";
   // 
   // cmb_tim
   // 
   this.cmb_tim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cmb_tim.FormattingEnabled = true;
   this.cmb_tim.Items.AddRange( new object[] {
            resources.GetString( "cmb_tim.Items" ),
            resources.GetString( "cmb_tim.Items1" )} );
   resources.ApplyResources( this.cmb_tim, "cmb_tim" );
   this.cmb_tim.Name = "cmb_tim";
   // 
   // label4
   // 
   resources.ApplyResources( this.label4, "label4" );
   this.label4.Name = "label4";
   // 
   // MR13_Misc2
   // 
   resources.ApplyResources( this, "$this" );
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.CancelButton = this.btn_cancel;
   this.Controls.Add( this.cmb_tim );
   this.Controls.Add( this.label4 );
   this.Controls.Add( this.cmb_comk );
   this.Controls.Add( this.label3 );
   this.Controls.Add( this.cmb_comm );
   this.Controls.Add( this.label1 );
   this.Controls.Add( this.cmb_kyl );
   this.Controls.Add( this.label5 );
   this.Controls.Add( this.txt_atp );
   this.Controls.Add( this.label2 );
   this.Controls.Add( this.btn_cancel );
   this.Controls.Add( this.btn_ok );
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "MR13_Misc2";
   this.Load += new System.EventHandler( this.MR13_Misc2_Load );
   this.ResumeLayout( false );
   this.PerformLayout();

		}
		#endregion

	}
}
