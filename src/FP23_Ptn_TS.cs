/*
 * Dialog that edits eight numbered on/off pairs stored on the FP23_Pattern passed in. Each pair
 * holds an on step, an on time, an off step and an off time. The Load handler fills the controls
 * from the pattern's ts1 to ts8 fields through the inherited parent_form's text and time
 * converters. The OK click converts every control back and writes all 32 values into the same
 * pattern object; no other handler here writes to the pattern, so cancelling leaves it as it was.
 * While a control has focus, its Enter handler posts a range hint through
 * parent_form.Para_Rang_Label; its Leave handler passes the entry to cmb_Leave or to the program
 * form's ts_time_check, then clears the hint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Neither parent_form nor cmb_Leave is declared in this class, so both come through SR23_Form;
	/// every handler below depends on them.
	/// </summary>
	public class FP23_Ptn_TS : SR23_Form
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Carries DialogResult.OK, so a modal dialog closes with OK once its Click handler has
		/// copied the controls into the pattern.
		/// </summary>
		private Button btn_ok;
		/// <summary>
		/// This is the form's CancelButton, with DialogResult.Cancel and no Click handler, so
		/// Escape or a click closes the dialog without writing anything back.
		/// </summary>
		private Button btn_cancel;

		/// <summary>
		/// Captions whose text and placement come only from the resource file; no code reads them.
		/// </summary>
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;

		/// <summary>
		/// Pair 1 controls. Each step combo holds a step number, or its first item, which stands
		/// for zero. Each text box holds a time in the 00:00 to 99:59 form that its Enter hint
		/// shows.
		/// </summary>
		private ComboBox cmb_on_step1;
		private TextBox txt_on_time1;
		private TextBox txt_off_time1;
		private ComboBox cmb_off_step1;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private TextBox txt_off_time2;
		private ComboBox cmb_on_step2;
		private Label label5;
		private Label label6;
		private Label label7;
		private TextBox txt_on_time2;
		private ComboBox cmb_off_step2;
		private Label label8;
		/// <summary>
		/// Group box numbers do not match pair numbers. groupBox1 and groupBox2 hold pairs 1 and 2,
		/// but groupBox3 holds pair 4 and groupBox4 holds pair 3. Pairs 5 and 6 are swapped the
		/// same way in groupBox5 and groupBox6, and so are pairs 7 and 8.
		/// </summary>
		private GroupBox groupBox3;
		private TextBox txt_off_time4;
		private ComboBox cmb_on_step4;
		private Label label9;
		private Label label10;
		private Label label11;
		private TextBox txt_on_time4;
		private ComboBox cmb_off_step4;
		private Label label12;
		private GroupBox groupBox4;
		private TextBox txt_off_time3;
		private ComboBox cmb_on_step3;
		private Label label13;
		private Label label14;
		private Label label15;
		private TextBox txt_on_time3;
		private ComboBox cmb_off_step3;
		private Label label16;
		private GroupBox groupBox5;
		private TextBox txt_off_time6;
		private ComboBox cmb_on_step6;
		private Label label17;
		private Label label18;
		private Label label19;
		private TextBox txt_on_time6;
		private ComboBox cmb_off_step6;
		private Label label20;
		private GroupBox groupBox6;
		private TextBox txt_off_time5;
		private ComboBox cmb_on_step5;
		private Label label21;
		private Label label22;
		private Label label23;
		private TextBox txt_on_time5;
		private ComboBox cmb_off_step5;
		private Label label24;
		private GroupBox groupBox7;
		private TextBox txt_off_time8;
		private ComboBox cmb_on_step8;
		private Label label25;
		private Label label26;
		private Label label27;
		private TextBox txt_on_time8;
		private ComboBox cmb_off_step8;
		private Label label28;
		private GroupBox groupBox8;
		private TextBox txt_off_time7;
		private ComboBox cmb_on_step7;
		private Label label29;
		private Label label30;
		private Label label31;
		private TextBox txt_on_time7;
		private ComboBox cmb_off_step7;
		private Label label32;

		/// <summary>
		/// Program form whose ts_time_check is applied to each time box on Leave; it stays null
		/// with the parameterless constructor.
		/// </summary>
		private FP23_PROG prog_form;
		/// <summary>
		/// Pattern being edited: Load reads its step fields, time fields and end_step, and the OK
		/// click overwrites the same fields in place.
		/// </summary>
		private FP23_Pattern ptn_form;


		/// <summary>
		/// Disposes the component container only when disposing and when it exists, then lets the
		/// base form release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region ---------- InitializeComponent ----------

		/// <summary>
		/// Builds the two buttons and eight group boxes, each with an on-step combo, an off-step
		/// combo, two time boxes and four captions. Sizes, captions and the single entry in each
		/// combo's item list come from the form's resources. Every editable control gets its own
		/// Enter and Leave handler. Layout is suspended while the tree is assembled and resumed
		/// once at the end, so it is computed only after every child is in place.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_Ptn_TS));
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txt_off_time2 = new System.Windows.Forms.TextBox();
			this.cmb_on_step2 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_on_time2 = new System.Windows.Forms.TextBox();
			this.cmb_off_step2 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txt_off_time1 = new System.Windows.Forms.TextBox();
			this.cmb_on_step1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_on_time1 = new System.Windows.Forms.TextBox();
			this.cmb_off_step1 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txt_off_time4 = new System.Windows.Forms.TextBox();
			this.cmb_on_step4 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.txt_on_time4 = new System.Windows.Forms.TextBox();
			this.cmb_off_step4 = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txt_off_time3 = new System.Windows.Forms.TextBox();
			this.cmb_on_step3 = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.txt_on_time3 = new System.Windows.Forms.TextBox();
			this.cmb_off_step3 = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txt_off_time6 = new System.Windows.Forms.TextBox();
			this.cmb_on_step6 = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.txt_on_time6 = new System.Windows.Forms.TextBox();
			this.cmb_off_step6 = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.txt_off_time5 = new System.Windows.Forms.TextBox();
			this.cmb_on_step5 = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.txt_on_time5 = new System.Windows.Forms.TextBox();
			this.cmb_off_step5 = new System.Windows.Forms.ComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.txt_off_time8 = new System.Windows.Forms.TextBox();
			this.cmb_on_step8 = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.txt_on_time8 = new System.Windows.Forms.TextBox();
			this.cmb_off_step8 = new System.Windows.Forms.ComboBox();
			this.label28 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.txt_off_time7 = new System.Windows.Forms.TextBox();
			this.cmb_on_step7 = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.txt_on_time7 = new System.Windows.Forms.TextBox();
			this.cmb_off_step7 = new System.Windows.Forms.ComboBox();
			this.label32 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.SuspendLayout();
			//
			// btn_ok
			//
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			//
			// btn_cancel
			//
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.txt_off_time2);
			this.groupBox2.Controls.Add(this.cmb_on_step2);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.txt_on_time2);
			this.groupBox2.Controls.Add(this.cmb_off_step2);
			this.groupBox2.Controls.Add(this.label8);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			//
			// txt_off_time2
			//
			resources.ApplyResources(this.txt_off_time2, "txt_off_time2");
			this.txt_off_time2.Name = "txt_off_time2";
			this.txt_off_time2.Enter += new System.EventHandler(this.txt_off_time2_Enter);
			this.txt_off_time2.Leave += new System.EventHandler(this.txt_off_time2_Leave);
			//
			// cmb_on_step2
			//
			this.cmb_on_step2.FormattingEnabled = true;
			this.cmb_on_step2.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step2.Items")});
			resources.ApplyResources(this.cmb_on_step2, "cmb_on_step2");
			this.cmb_on_step2.Name = "cmb_on_step2";
			this.cmb_on_step2.Enter += new System.EventHandler(this.cmb_on_step2_Enter);
			this.cmb_on_step2.Leave += new System.EventHandler(this.cmb_on_step2_Leave);
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			// label7
			//
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			//
			// txt_on_time2
			//
			resources.ApplyResources(this.txt_on_time2, "txt_on_time2");
			this.txt_on_time2.Name = "txt_on_time2";
			this.txt_on_time2.Enter += new System.EventHandler(this.txt_on_time2_Enter);
			this.txt_on_time2.Leave += new System.EventHandler(this.txt_on_time2_Leave);
			//
			// cmb_off_step2
			//
			this.cmb_off_step2.FormattingEnabled = true;
			this.cmb_off_step2.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step2.Items")});
			resources.ApplyResources(this.cmb_off_step2, "cmb_off_step2");
			this.cmb_off_step2.Name = "cmb_off_step2";
			this.cmb_off_step2.Enter += new System.EventHandler(this.cmb_off_step2_Enter);
			this.cmb_off_step2.Leave += new System.EventHandler(this.cmb_off_step2_Leave);
			//
			// label8
			//
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.txt_off_time1);
			this.groupBox1.Controls.Add(this.cmb_on_step1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txt_on_time1);
			this.groupBox1.Controls.Add(this.cmb_off_step1);
			this.groupBox1.Controls.Add(this.label3);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			//
			// txt_off_time1
			//
			resources.ApplyResources(this.txt_off_time1, "txt_off_time1");
			this.txt_off_time1.Name = "txt_off_time1";
			this.txt_off_time1.Enter += new System.EventHandler(this.txt_off_time1_Enter);
			this.txt_off_time1.Leave += new System.EventHandler(this.txt_off_time1_Leave);
			//
			// cmb_on_step1
			//
			this.cmb_on_step1.FormattingEnabled = true;
			this.cmb_on_step1.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step1.Items")});
			resources.ApplyResources(this.cmb_on_step1, "cmb_on_step1");
			this.cmb_on_step1.Name = "cmb_on_step1";
			this.cmb_on_step1.Enter += new System.EventHandler(this.cmb_on_step1_Enter);
			this.cmb_on_step1.Leave += new System.EventHandler(this.cmb_on_step1_Leave);
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// txt_on_time1
			//
			resources.ApplyResources(this.txt_on_time1, "txt_on_time1");
			this.txt_on_time1.Name = "txt_on_time1";
			this.txt_on_time1.Enter += new System.EventHandler(this.txt_on_time1_Enter);
			this.txt_on_time1.Leave += new System.EventHandler(this.txt_on_time1_Leave);
			//
			// cmb_off_step1
			//
			this.cmb_off_step1.FormattingEnabled = true;
			this.cmb_off_step1.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step1.Items")});
			resources.ApplyResources(this.cmb_off_step1, "cmb_off_step1");
			this.cmb_off_step1.Name = "cmb_off_step1";
			this.cmb_off_step1.Enter += new System.EventHandler(this.cmb_off_step1_Enter);
			this.cmb_off_step1.Leave += new System.EventHandler(this.cmb_off_step1_Leave);
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(this.txt_off_time4);
			this.groupBox3.Controls.Add(this.cmb_on_step4);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.txt_on_time4);
			this.groupBox3.Controls.Add(this.cmb_off_step4);
			this.groupBox3.Controls.Add(this.label12);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			//
			// txt_off_time4
			//
			resources.ApplyResources(this.txt_off_time4, "txt_off_time4");
			this.txt_off_time4.Name = "txt_off_time4";
			this.txt_off_time4.Enter += new System.EventHandler(this.txt_off_time4_Enter);
			this.txt_off_time4.Leave += new System.EventHandler(this.txt_off_time4_Leave);
			//
			// cmb_on_step4
			//
			this.cmb_on_step4.FormattingEnabled = true;
			this.cmb_on_step4.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step4.Items")});
			resources.ApplyResources(this.cmb_on_step4, "cmb_on_step4");
			this.cmb_on_step4.Name = "cmb_on_step4";
			this.cmb_on_step4.Enter += new System.EventHandler(this.cmb_on_step4_Enter);
			this.cmb_on_step4.Leave += new System.EventHandler(this.cmb_on_step4_Leave);
			//
			// label9
			//
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			//
			// label10
			//
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			//
			// label11
			//
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			//
			// txt_on_time4
			//
			resources.ApplyResources(this.txt_on_time4, "txt_on_time4");
			this.txt_on_time4.Name = "txt_on_time4";
			this.txt_on_time4.Enter += new System.EventHandler(this.txt_on_time4_Enter);
			this.txt_on_time4.Leave += new System.EventHandler(this.txt_on_time4_Leave);
			//
			// cmb_off_step4
			//
			this.cmb_off_step4.FormattingEnabled = true;
			this.cmb_off_step4.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step4.Items")});
			resources.ApplyResources(this.cmb_off_step4, "cmb_off_step4");
			this.cmb_off_step4.Name = "cmb_off_step4";
			this.cmb_off_step4.Enter += new System.EventHandler(this.cmb_off_step4_Enter);
			this.cmb_off_step4.Leave += new System.EventHandler(this.cmb_off_step4_Leave);
			//
			// label12
			//
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			//
			// groupBox4
			//
			this.groupBox4.Controls.Add(this.txt_off_time3);
			this.groupBox4.Controls.Add(this.cmb_on_step3);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.txt_on_time3);
			this.groupBox4.Controls.Add(this.cmb_off_step3);
			this.groupBox4.Controls.Add(this.label16);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			//
			// txt_off_time3
			//
			resources.ApplyResources(this.txt_off_time3, "txt_off_time3");
			this.txt_off_time3.Name = "txt_off_time3";
			this.txt_off_time3.Enter += new System.EventHandler(this.txt_off_time3_Enter);
			this.txt_off_time3.Leave += new System.EventHandler(this.txt_off_time3_Leave);
			//
			// cmb_on_step3
			//
			this.cmb_on_step3.FormattingEnabled = true;
			this.cmb_on_step3.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step3.Items")});
			resources.ApplyResources(this.cmb_on_step3, "cmb_on_step3");
			this.cmb_on_step3.Name = "cmb_on_step3";
			this.cmb_on_step3.Enter += new System.EventHandler(this.cmb_on_step3_Enter);
			this.cmb_on_step3.Leave += new System.EventHandler(this.cmb_on_step3_Leave);
			//
			// label13
			//
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			//
			// label14
			//
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			//
			// label15
			//
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			//
			// txt_on_time3
			//
			resources.ApplyResources(this.txt_on_time3, "txt_on_time3");
			this.txt_on_time3.Name = "txt_on_time3";
			this.txt_on_time3.Enter += new System.EventHandler(this.txt_on_time3_Enter);
			this.txt_on_time3.Leave += new System.EventHandler(this.txt_on_time3_Leave);
			//
			// cmb_off_step3
			//
			this.cmb_off_step3.FormattingEnabled = true;
			this.cmb_off_step3.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step3.Items")});
			resources.ApplyResources(this.cmb_off_step3, "cmb_off_step3");
			this.cmb_off_step3.Name = "cmb_off_step3";
			this.cmb_off_step3.Enter += new System.EventHandler(this.cmb_off_step3_Enter);
			this.cmb_off_step3.Leave += new System.EventHandler(this.cmb_off_step3_Leave);
			//
			// label16
			//
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			//
			// groupBox5
			//
			this.groupBox5.Controls.Add(this.txt_off_time6);
			this.groupBox5.Controls.Add(this.cmb_on_step6);
			this.groupBox5.Controls.Add(this.label17);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.txt_on_time6);
			this.groupBox5.Controls.Add(this.cmb_off_step6);
			this.groupBox5.Controls.Add(this.label20);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			//
			// txt_off_time6
			//
			resources.ApplyResources(this.txt_off_time6, "txt_off_time6");
			this.txt_off_time6.Name = "txt_off_time6";
			this.txt_off_time6.Enter += new System.EventHandler(this.txt_off_time6_Enter);
			this.txt_off_time6.Leave += new System.EventHandler(this.txt_off_time6_Leave);
			//
			// cmb_on_step6
			//
			this.cmb_on_step6.FormattingEnabled = true;
			this.cmb_on_step6.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step6.Items")});
			resources.ApplyResources(this.cmb_on_step6, "cmb_on_step6");
			this.cmb_on_step6.Name = "cmb_on_step6";
			this.cmb_on_step6.Enter += new System.EventHandler(this.cmb_on_step6_Enter);
			this.cmb_on_step6.Leave += new System.EventHandler(this.cmb_on_step6_Leave);
			//
			// label17
			//
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			//
			// label18
			//
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			//
			// label19
			//
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			//
			// txt_on_time6
			//
			resources.ApplyResources(this.txt_on_time6, "txt_on_time6");
			this.txt_on_time6.Name = "txt_on_time6";
			this.txt_on_time6.Enter += new System.EventHandler(this.txt_on_time6_Enter);
			this.txt_on_time6.Leave += new System.EventHandler(this.txt_on_time6_Leave);
			//
			// cmb_off_step6
			//
			this.cmb_off_step6.FormattingEnabled = true;
			this.cmb_off_step6.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step6.Items")});
			resources.ApplyResources(this.cmb_off_step6, "cmb_off_step6");
			this.cmb_off_step6.Name = "cmb_off_step6";
			this.cmb_off_step6.Enter += new System.EventHandler(this.cmb_off_step6_Enter);
			this.cmb_off_step6.Leave += new System.EventHandler(this.cmb_off_step6_Leave);
			//
			// label20
			//
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			//
			// groupBox6
			//
			this.groupBox6.Controls.Add(this.txt_off_time5);
			this.groupBox6.Controls.Add(this.cmb_on_step5);
			this.groupBox6.Controls.Add(this.label21);
			this.groupBox6.Controls.Add(this.label22);
			this.groupBox6.Controls.Add(this.label23);
			this.groupBox6.Controls.Add(this.txt_on_time5);
			this.groupBox6.Controls.Add(this.cmb_off_step5);
			this.groupBox6.Controls.Add(this.label24);
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			//
			// txt_off_time5
			//
			resources.ApplyResources(this.txt_off_time5, "txt_off_time5");
			this.txt_off_time5.Name = "txt_off_time5";
			this.txt_off_time5.Enter += new System.EventHandler(this.txt_off_time5_Enter);
			this.txt_off_time5.Leave += new System.EventHandler(this.txt_off_time5_Leave);
			//
			// cmb_on_step5
			//
			this.cmb_on_step5.FormattingEnabled = true;
			this.cmb_on_step5.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step5.Items")});
			resources.ApplyResources(this.cmb_on_step5, "cmb_on_step5");
			this.cmb_on_step5.Name = "cmb_on_step5";
			this.cmb_on_step5.Enter += new System.EventHandler(this.cmb_on_step5_Enter);
			this.cmb_on_step5.Leave += new System.EventHandler(this.cmb_on_step5_Leave);
			//
			// label21
			//
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			//
			// label22
			//
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			//
			// label23
			//
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			//
			// txt_on_time5
			//
			resources.ApplyResources(this.txt_on_time5, "txt_on_time5");
			this.txt_on_time5.Name = "txt_on_time5";
			this.txt_on_time5.Enter += new System.EventHandler(this.txt_on_time5_Enter);
			this.txt_on_time5.Leave += new System.EventHandler(this.txt_on_time5_Leave);
			//
			// cmb_off_step5
			//
			this.cmb_off_step5.FormattingEnabled = true;
			this.cmb_off_step5.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step5.Items")});
			resources.ApplyResources(this.cmb_off_step5, "cmb_off_step5");
			this.cmb_off_step5.Name = "cmb_off_step5";
			this.cmb_off_step5.Enter += new System.EventHandler(this.cmb_off_step5_Enter);
			this.cmb_off_step5.Leave += new System.EventHandler(this.cmb_off_step5_Leave);
			//
			// label24
			//
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			//
			// groupBox7
			//
			this.groupBox7.Controls.Add(this.txt_off_time8);
			this.groupBox7.Controls.Add(this.cmb_on_step8);
			this.groupBox7.Controls.Add(this.label25);
			this.groupBox7.Controls.Add(this.label26);
			this.groupBox7.Controls.Add(this.label27);
			this.groupBox7.Controls.Add(this.txt_on_time8);
			this.groupBox7.Controls.Add(this.cmb_off_step8);
			this.groupBox7.Controls.Add(this.label28);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			//
			// txt_off_time8
			//
			resources.ApplyResources(this.txt_off_time8, "txt_off_time8");
			this.txt_off_time8.Name = "txt_off_time8";
			this.txt_off_time8.Enter += new System.EventHandler(this.txt_off_time8_Enter);
			this.txt_off_time8.Leave += new System.EventHandler(this.txt_off_time8_Leave);
			//
			// cmb_on_step8
			//
			this.cmb_on_step8.FormattingEnabled = true;
			this.cmb_on_step8.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step8.Items")});
			resources.ApplyResources(this.cmb_on_step8, "cmb_on_step8");
			this.cmb_on_step8.Name = "cmb_on_step8";
			this.cmb_on_step8.Enter += new System.EventHandler(this.cmb_on_step8_Enter);
			this.cmb_on_step8.Leave += new System.EventHandler(this.cmb_on_step8_Leave);
			//
			// label25
			//
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			//
			// label26
			//
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			//
			// label27
			//
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			//
			// txt_on_time8
			//
			resources.ApplyResources(this.txt_on_time8, "txt_on_time8");
			this.txt_on_time8.Name = "txt_on_time8";
			this.txt_on_time8.Enter += new System.EventHandler(this.txt_on_time8_Enter);
			this.txt_on_time8.Leave += new System.EventHandler(this.txt_on_time8_Leave);
			//
			// cmb_off_step8
			//
			this.cmb_off_step8.FormattingEnabled = true;
			this.cmb_off_step8.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step8.Items")});
			resources.ApplyResources(this.cmb_off_step8, "cmb_off_step8");
			this.cmb_off_step8.Name = "cmb_off_step8";
			this.cmb_off_step8.Enter += new System.EventHandler(this.cmb_off_step8_Enter);
			this.cmb_off_step8.Leave += new System.EventHandler(this.cmb_off_step8_Leave);
			//
			// label28
			//
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			//
			// groupBox8
			//
			this.groupBox8.Controls.Add(this.txt_off_time7);
			this.groupBox8.Controls.Add(this.cmb_on_step7);
			this.groupBox8.Controls.Add(this.label29);
			this.groupBox8.Controls.Add(this.label30);
			this.groupBox8.Controls.Add(this.label31);
			this.groupBox8.Controls.Add(this.txt_on_time7);
			this.groupBox8.Controls.Add(this.cmb_off_step7);
			this.groupBox8.Controls.Add(this.label32);
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			//
			// txt_off_time7
			//
			resources.ApplyResources(this.txt_off_time7, "txt_off_time7");
			this.txt_off_time7.Name = "txt_off_time7";
			this.txt_off_time7.Enter += new System.EventHandler(this.txt_off_time7_Enter);
			this.txt_off_time7.Leave += new System.EventHandler(this.txt_off_time7_Leave);
			//
			// cmb_on_step7
			//
			this.cmb_on_step7.FormattingEnabled = true;
			this.cmb_on_step7.Items.AddRange(new object[] {
				resources.GetString("cmb_on_step7.Items")});
			resources.ApplyResources(this.cmb_on_step7, "cmb_on_step7");
			this.cmb_on_step7.Name = "cmb_on_step7";
			this.cmb_on_step7.Enter += new System.EventHandler(this.cmb_on_step7_Enter);
			this.cmb_on_step7.Leave += new System.EventHandler(this.cmb_on_step7_Leave);
			//
			// label29
			//
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			//
			// label30
			//
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			//
			// label31
			//
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			//
			// txt_on_time7
			//
			resources.ApplyResources(this.txt_on_time7, "txt_on_time7");
			this.txt_on_time7.Name = "txt_on_time7";
			this.txt_on_time7.Enter += new System.EventHandler(this.txt_on_time7_Enter);
			this.txt_on_time7.Leave += new System.EventHandler(this.txt_on_time7_Leave);
			//
			// cmb_off_step7
			//
			this.cmb_off_step7.FormattingEnabled = true;
			this.cmb_off_step7.Items.AddRange(new object[] {
				resources.GetString("cmb_off_step7.Items")});
			resources.ApplyResources(this.cmb_off_step7, "cmb_off_step7");
			this.cmb_off_step7.Name = "cmb_off_step7";
			this.cmb_off_step7.Enter += new System.EventHandler(this.cmb_off_step7_Enter);
			this.cmb_off_step7.Leave += new System.EventHandler(this.cmb_off_step7_Leave);
			//
			// label32
			//
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			//
			// FP23_Ptn_TS
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FP23_Ptn_TS";
			this.Load += new System.EventHandler(this.FP23_Ptn_TS_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion InitializeComponent


		/// <summary>
		/// Leaves prog_form and ptn_form null. The Load handler reads ptn_form, so the form must be
		/// built with the three-argument constructor before it is shown.
		/// </summary>
		public FP23_Ptn_TS()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Hands fm to the base form and keeps the program form and the pattern for the handlers.
		/// Nothing reads these fields until Load or a focus event fires, so setting them before
		/// InitializeComponent is enough.
		/// </summary>
		public FP23_Ptn_TS(Priroza fm, FP23_PROG pm, FP23_Pattern ptn)
			:base(fm)
		{
			this.prog_form = pm;
			this.ptn_form = ptn;

			this.InitializeComponent();
		}

		/// <summary>
		/// Copies the pattern into the controls. A step value of zero selects the combo's first
		/// item, which comes from the resources, instead of formatting a number. Any other step
		/// value is turned into text by parent_form.text_change with 0 as its second argument, so
		/// Text may show a value that is not in the one-item list.
		/// </summary>
		private void FP23_Ptn_TS_Load(object sender, EventArgs e)
		{
			//TS1
			if(this.ptn_form.ts1on_st == 0) this.cmb_on_step1.SelectedIndex = 0;
			else this.cmb_on_step1.Text = this.parent_form.text_change(this.ptn_form.ts1on_st, 0);
			// Times go through parent_form.time_change with 1, 0, 0; the OK click reads them back
			// with vol_time_change and the same 1. The time box is filled whatever the step holds,
			// so a pair whose step is zero still shows its stored time.
			this.txt_on_time1.Text = this.parent_form.time_change(this.ptn_form.ts1on_tm,1,0,0);

			if(this.ptn_form.ts1of_st == 0) this.cmb_off_step1.SelectedIndex = 0;
			else this.cmb_off_step1.Text = this.parent_form.text_change(this.ptn_form.ts1of_st, 0);
			// The off side follows the on side's rules, reading the ts1of step and time fields
			// instead.
			this.txt_off_time1.Text = this.parent_form.time_change(ptn_form.ts1of_tm,1,0,0);

			//TS2
			if(this.ptn_form.ts2on_st == 0) this.cmb_on_step2.SelectedIndex = 0;
			else this.cmb_on_step2.Text = this.parent_form.text_change(this.ptn_form.ts2on_st, 0);
			// Pairs 2 to 8 repeat pair 1 with their own fields. Adding a pair means touching this
			// method, the OK click and both handler regions.
			this.txt_on_time2.Text = this.parent_form.time_change(ptn_form.ts2on_tm,1,0,0);

			if(this.ptn_form.ts2of_st == 0) this.cmb_off_step2.SelectedIndex = 0;
			else this.cmb_off_step2.Text = this.parent_form.text_change(this.ptn_form.ts2of_st, 0);
			this.txt_off_time2.Text = this.parent_form.time_change(ptn_form.ts2of_tm,1,0,0);

			//TS3
			if(this.ptn_form.ts3on_st == 0) this.cmb_on_step3.SelectedIndex = 0;
			else this.cmb_on_step3.Text = this.parent_form.text_change(this.ptn_form.ts3on_st, 0);
			// Pair 3 is filled into the controls that sit in groupBox4, not groupBox3.
			this.txt_on_time3.Text = this.parent_form.time_change(this.ptn_form.ts3on_tm,1,0,0);

			if(this.ptn_form.ts3of_st == 0) this.cmb_off_step3.SelectedIndex = 0;
			else this.cmb_off_step3.Text = this.parent_form.text_change(this.ptn_form.ts3of_st, 0);
			this.txt_off_time3.Text = this.parent_form.time_change(ptn_form.ts3of_tm,1,0,0);
	
			//TS4
			if(this.ptn_form.ts4on_st == 0) this.cmb_on_step4.SelectedIndex = 0;
			else this.cmb_on_step4.Text = this.parent_form.text_change(this.ptn_form.ts4on_st, 0);
			this.txt_on_time4.Text = this.parent_form.time_change(ptn_form.ts4on_tm,1,0,0);

			if(this.ptn_form.ts4of_st == 0) this.cmb_off_step4.SelectedIndex = 0;
			else this.cmb_off_step4.Text = this.parent_form.text_change(this.ptn_form.ts4of_st, 0);
			// Pair 4 lands in groupBox3, so a layout change to pair 4 has to be made on that box.
			this.txt_off_time4.Text = this.parent_form.time_change(ptn_form.ts4of_tm,1,0,0);

			//TS5
			if(this.ptn_form.ts5on_st == 0) this.cmb_on_step5.SelectedIndex = 0;
			else this.cmb_on_step5.Text = this.parent_form.text_change(this.ptn_form.ts5on_st, 0);
			this.txt_on_time5.Text = this.parent_form.time_change(ptn_form.ts5on_tm,1,0,0);

			if(this.ptn_form.ts5of_st == 0) this.cmb_off_step5.SelectedIndex = 0;
			else this.cmb_off_step5.Text = this.parent_form.text_change(this.ptn_form.ts5of_st, 0);
			this.txt_off_time5.Text = this.parent_form.time_change(ptn_form.ts5of_tm,1,0,0);

			//TS6
			if(this.ptn_form.ts6on_st == 0) this.cmb_on_step6.SelectedIndex = 0;
			else this.cmb_on_step6.Text = this.parent_form.text_change(this.ptn_form.ts6on_st, 0);
			this.txt_on_time6.Text = this.parent_form.time_change(ptn_form.ts6on_tm,1,0,0);

			if(this.ptn_form.ts6of_st == 0) this.cmb_off_step6.SelectedIndex = 0;
			else this.cmb_off_step6.Text = this.parent_form.text_change(this.ptn_form.ts6of_st, 0);
			// Pair 6 is shown in groupBox5.
			this.txt_off_time6.Text = this.parent_form.time_change(ptn_form.ts6of_tm,1,0,0);

			//TS7
			if(this.ptn_form.ts7on_st == 0) this.cmb_on_step7.SelectedIndex = 0;
			else this.cmb_on_step7.Text = this.parent_form.text_change(this.ptn_form.ts7on_st, 0);
			this.txt_on_time7.Text = this.parent_form.time_change(ptn_form.ts7on_tm,1,0,0);

			if(this.ptn_form.ts7of_st == 0) this.cmb_off_step7.SelectedIndex = 0;
			else this.cmb_off_step7.Text = this.parent_form.text_change(this.ptn_form.ts7of_st, 0);
			this.txt_off_time7.Text = this.parent_form.time_change(ptn_form.ts7of_tm,1,0,0);

			//TS8
			if(this.ptn_form.ts8on_st == 0) this.cmb_on_step8.SelectedIndex = 0;
			else this.cmb_on_step8.Text = this.parent_form.text_change(this.ptn_form.ts8on_st, 0);
			this.txt_on_time8.Text = this.parent_form.time_change(ptn_form.ts8on_tm,1,0,0);

			if(this.ptn_form.ts8of_st == 0) this.cmb_off_step8.SelectedIndex = 0;
			else this.cmb_off_step8.Text = this.parent_form.text_change(this.ptn_form.ts8of_st, 0);
			// Pair 8 is the last entry and is shown in groupBox7. Nothing here reads end_step, so
			// a stored step above it is displayed as it is until the combo loses focus.
			this.txt_off_time8.Text = this.parent_form.time_change(ptn_form.ts8of_tm,1,0,0);
		}

		/// <summary>
		/// Writes every control back into the pattern, on side then off side, for pairs 1 to 8. A
		/// step combo whose SelectedIndex is 0 stores zero without parsing. Otherwise its Text goes
		/// through parent_form.vol_change with 0 and is cast to short. The dialog's OK result comes
		/// from the button's DialogResult, not from this method.
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			//TS1
			if(this.cmb_on_step1.SelectedIndex == 0)
				this.ptn_form.ts1on_st = 0;
			else
				this.ptn_form.ts1on_st = (short)this.parent_form.vol_change(this.cmb_on_step1.Text, 0);
			// The time is stored even when the step was set to zero, matching Load, which shows it
			// in that case too.
			this.ptn_form.ts1on_tm = this.parent_form.vol_time_change(this.txt_on_time1.Text, 1);

			if(this.cmb_off_step1.SelectedIndex == 0)
				this.ptn_form.ts1of_st = 0;
			else
				this.ptn_form.ts1of_st = (short)this.parent_form.vol_change(this.cmb_off_step1.Text, 0);
			// The off step and off time use the same conversions as the on side, so both sides
			// take the same text formats.
			this.ptn_form.ts1of_tm = this.parent_form.vol_time_change(this.txt_off_time1.Text, 1);

			//TS2
			if(this.cmb_on_step2.SelectedIndex == 0)
				this.ptn_form.ts2on_st = 0;
			else
				this.ptn_form.ts2on_st = (short)this.parent_form.vol_change(this.cmb_on_step2.Text, 0);
			// Pair 2 mirrors pair 1 field for field.
			this.ptn_form.ts2on_tm = this.parent_form.vol_time_change(this.txt_on_time2.Text, 1);

			if(this.cmb_off_step2.SelectedIndex == 0)
				this.ptn_form.ts2of_st = 0;
			else
				this.ptn_form.ts2of_st = (short)this.parent_form.vol_change(this.cmb_off_step2.Text, 0);
			this.ptn_form.ts2of_tm = this.parent_form.vol_time_change(this.txt_off_time2.Text, 1);

			//TS3
			if(this.cmb_on_step3.SelectedIndex == 0)
				this.ptn_form.ts3on_st = 0;
			else
				this.ptn_form.ts3on_st = (short)this.parent_form.vol_change(this.cmb_on_step3.Text, 0);
			// Pair 3 is read from the controls in groupBox4.
			this.ptn_form.ts3on_tm = this.parent_form.vol_time_change(this.txt_on_time3.Text, 1);

			if(this.cmb_off_step3.SelectedIndex == 0)
				this.ptn_form.ts3of_st = 0;
			else
				this.ptn_form.ts3of_st = (short)this.parent_form.vol_change(this.cmb_off_step3.Text, 0);
			this.ptn_form.ts3of_tm = this.parent_form.vol_time_change(this.txt_off_time3.Text, 1);

			//TS4
			if(this.cmb_on_step4.SelectedIndex == 0)
				this.ptn_form.ts4on_st = 0;
			else
				this.ptn_form.ts4on_st = (short)this.parent_form.vol_change(this.cmb_on_step4.Text, 0);
			this.ptn_form.ts4on_tm = this.parent_form.vol_time_change(this.txt_on_time4.Text, 1);

			if(this.cmb_off_step4.SelectedIndex == 0)
				this.ptn_form.ts4of_st = 0;
			else
				this.ptn_form.ts4of_st = (short)this.parent_form.vol_change(this.cmb_off_step4.Text, 0);
			// Pair 4 off values come from the controls in groupBox3.
			this.ptn_form.ts4of_tm = this.parent_form.vol_time_change(this.txt_off_time4.Text, 1);

			//TS5
			if(this.cmb_on_step5.SelectedIndex == 0)
				this.ptn_form.ts5on_st = 0;
			else
				this.ptn_form.ts5on_st = (short)this.parent_form.vol_change(this.cmb_on_step5.Text, 0);
			this.ptn_form.ts5on_tm = this.parent_form.vol_time_change(this.txt_on_time5.Text, 1);

			if(this.cmb_off_step5.SelectedIndex == 0)
				this.ptn_form.ts5of_st = 0;
			else
				this.ptn_form.ts5of_st = (short)this.parent_form.vol_change(this.cmb_off_step5.Text, 0);
			this.ptn_form.ts5of_tm = this.parent_form.vol_time_change(this.txt_off_time5.Text, 1);

			//TS6
			if(this.cmb_on_step6.SelectedIndex == 0)
				this.ptn_form.ts6on_st = 0;
			else
				this.ptn_form.ts6on_st = (short)this.parent_form.vol_change(this.cmb_on_step6.Text, 0);
			this.ptn_form.ts6on_tm = this.parent_form.vol_time_change(this.txt_on_time6.Text, 1);

			if(this.cmb_off_step6.SelectedIndex == 0)
				this.ptn_form.ts6of_st = 0;
			else
				this.ptn_form.ts6of_st = (short)this.parent_form.vol_change(this.cmb_off_step6.Text, 0);
			// Pair 6 off values are read from groupBox5.
			this.ptn_form.ts6of_tm = this.parent_form.vol_time_change(this.txt_off_time6.Text, 1);

			//TS7
			if(this.cmb_on_step7.SelectedIndex == 0)
				this.ptn_form.ts7on_st = 0;
			else
				this.ptn_form.ts7on_st = (short)this.parent_form.vol_change(this.cmb_on_step7.Text, 0);
			this.ptn_form.ts7on_tm = this.parent_form.vol_time_change(this.txt_on_time7.Text, 1);

			if(this.cmb_off_step7.SelectedIndex == 0)
				this.ptn_form.ts7of_st = 0;
			else
				this.ptn_form.ts7of_st = (short)this.parent_form.vol_change(this.cmb_off_step7.Text, 0);
			this.ptn_form.ts7of_tm = this.parent_form.vol_time_change(this.txt_off_time7.Text, 1);

			//TS8
			if(this.cmb_on_step8.SelectedIndex == 0)
				this.ptn_form.ts8on_st = 0;
			else
				this.ptn_form.ts8on_st = (short)this.parent_form.vol_change(this.cmb_on_step8.Text, 0);
			this.ptn_form.ts8on_tm = this.parent_form.vol_time_change(this.txt_on_time8.Text, 1);

			if(this.cmb_off_step8.SelectedIndex == 0)
				this.ptn_form.ts8of_st = 0;
			else
				this.ptn_form.ts8of_st = (short)this.parent_form.vol_change(this.cmb_off_step8.Text, 0);
			// The last write. The 32 assignments run in order with no early exit, so every field
			// is replaced on each OK click, even when only one control changed.
			this.ptn_form.ts8of_tm = this.parent_form.vol_time_change(this.txt_off_time8.Text, 1);
		}


		#region ---------- cmb_step ----------

		//------- TS1 -------
		private void cmb_on_step1_Leave(object sender, EventArgs e)
		{
			// Passes the combo by reference, together with 0 and the pattern's end_step, which are
			// the same bounds the Enter hint shows, then clears the hint. end_step is read when
			// focus leaves, so the current value is used.
			this.cmb_Leave(ref this.cmb_on_step1, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		/// <summary>
		/// Shows the allowed range for this combo. With end_step 0 only Off is offered, as "TS1_ST
		/// (Off)"; with end_step 12 the hint reads "TS1_ST (Off, 1 - 12)".
		/// </summary>
		private void cmb_on_step1_Enter(object sender, EventArgs e)
		{
			// Read once into a local so the test and the text use the same value.
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS1_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS1_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS2 -------
		private void cmb_on_step2_Leave(object sender, EventArgs e)
		{
			// Same check as pair 1, applied to the pair 2 on-step combo.
			this.cmb_Leave(ref this.cmb_on_step2, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step2_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			// Only the TS number in the hint changes from pair to pair; the end_step logic is the
			// same.
			if(etp == 0) this.parent_form.Para_Rang_Label("TS2_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS2_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS3 -------
		private void cmb_on_step3_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_on_step3, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step3_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS3_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS3_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS4 -------
		private void cmb_on_step4_Leave(object sender, EventArgs e)
		{
			// Pair 4 on-step combo, in groupBox3; the bounds are again 0 and end_step.
			this.cmb_Leave(ref this.cmb_on_step4, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step4_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS4_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS4_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS5 -------
		private void cmb_on_step5_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_on_step5, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step5_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			// With end_step 5, this hint reads "TS5_ST (Off, 1 - 5)".
			if(etp == 0) this.parent_form.Para_Rang_Label("TS5_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS5_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS6 -------
		private void cmb_on_step6_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_on_step6, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step6_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS6_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS6_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS7 -------
		private void cmb_on_step7_Leave(object sender, EventArgs e)
		{
			// Pair 7 on-step combo, in groupBox8.
			this.cmb_Leave(ref this.cmb_on_step7, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step7_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS7_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS7_ST (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS8 -------
		private void cmb_on_step8_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_on_step8, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_on_step8_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			// The last on-step hint; the same zero test decides between the two message forms.
			if(etp == 0) this.parent_form.Para_Rang_Label("TS8_ST (Off)");
			else this.parent_form.Para_Rang_Label("TS8_ST (Off, 1 - " + etp.ToString() + ")");
		}





		//------- TS1 -------
		private void cmb_off_step1_Leave(object sender, EventArgs e)
		{
			// Off-step combos use the same 0 to end_step bounds as the on-step combos. Nothing
			// here compares an off step with its on step.
			this.cmb_Leave(ref this.cmb_off_step1, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step1_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			// Off-step hints are tagged _ED where on-step hints use _ST. With end_step 0 this
			// shows "TS1_ED (Off)".
			if(etp == 0) this.parent_form.Para_Rang_Label("TS1_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS1_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS2 -------
		private void cmb_off_step2_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_off_step2, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step2_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS2_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS2_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS3 -------
		private void cmb_off_step3_Leave(object sender, EventArgs e)
		{
			// Pair 3 off-step combo, in groupBox4.
			this.cmb_Leave(ref this.cmb_off_step3, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step3_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS3_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS3_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS4 -------
		private void cmb_off_step4_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_off_step4, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step4_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			// With end_step 20, this hint reads "TS4_ED (Off, 1 - 20)".
			if(etp == 0) this.parent_form.Para_Rang_Label("TS4_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS4_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS5 -------
		private void cmb_off_step5_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_off_step5, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step5_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS5_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS5_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS6 -------
		private void cmb_off_step6_Leave(object sender, EventArgs e)
		{
			// Pair 6 off-step combo, in groupBox5.
			this.cmb_Leave(ref this.cmb_off_step6, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step6_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS6_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS6_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS7 -------
		private void cmb_off_step7_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_off_step7, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step7_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			if(etp == 0) this.parent_form.Para_Rang_Label("TS7_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS7_ED (Off, 1 - " + etp.ToString() + ")");
		}

		//------- TS8 -------
		private void cmb_off_step8_Leave(object sender, EventArgs e)
		{
			this.cmb_Leave(ref this.cmb_off_step8, (short)0, this.ptn_form.end_step, 0);
			this.parent_form.Para_Rang_Label("");
		}
		private void cmb_off_step8_Enter(object sender, EventArgs e)
		{
			short etp = this.ptn_form.end_step;
			// The last off-step hint, built the same way from end_step.
			if(etp == 0) this.parent_form.Para_Rang_Label("TS8_ED (Off)");
			else this.parent_form.Para_Rang_Label("TS8_ED (Off, 1 - " + etp.ToString() + ")");
		}

		#endregion cmb_step


		#region ---------- txt_time ----------

		//------- TS1 -------
		private void txt_on_time1_Leave(object sender, EventArgs e)
		{
			// Hands the box by reference to the program form's ts_time_check, which is the only
			// check this class applies to time entries. The hint is then cleared.
			this.prog_form.ts_time_check(ref this.txt_on_time1);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time1_Enter(object sender, EventArgs e)
		{
			// The 00:00 to 99:59 range is fixed text, unlike the step hints, which depend on
			// end_step.
			this.parent_form.Para_Rang_Label("TS1_ON (00:00 - 99:59)");
		}

		//------- TS2 -------
		private void txt_on_time2_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_on_time2);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time2_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS2_ON (00:00 - 99:59)");
		}

		//------- TS3 -------
		private void txt_on_time3_Leave(object sender, EventArgs e)
		{
			// Pair 3 on-time box, in groupBox4, with the same ts_time_check call.
			this.prog_form.ts_time_check(ref this.txt_on_time3);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time3_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS3_ON (00:00 - 99:59)");
		}

		//------- TS4 -------
		private void txt_on_time4_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_on_time4);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time4_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS4_ON (00:00 - 99:59)");
		}

		//------- TS5 -------
		private void txt_on_time5_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_on_time5);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time5_Enter(object sender, EventArgs e)
		{
			// Every on-time hint shows the same fixed range; only the pair number differs.
			this.parent_form.Para_Rang_Label("TS5_ON (00:00 - 99:59)");
		}

		//------- TS6 -------
		private void txt_on_time6_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_on_time6);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time6_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS6_ON (00:00 - 99:59)");
		}

		//------- TS7 -------
		private void txt_on_time7_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_on_time7);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time7_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS7_ON (00:00 - 99:59)");
		}

		//------- TS8 -------
		private void txt_on_time8_Leave(object sender, EventArgs e)
		{
			// The last on-time box. It goes through the same check as the other on-time boxes
			// before the hint is cleared.
			this.prog_form.ts_time_check(ref this.txt_on_time8);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_on_time8_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS8_ON (00:00 - 99:59)");
		}





		//------- TS1 -------
		private void txt_off_time1_Leave(object sender, EventArgs e)
		{
			// Off-time boxes go through the same ts_time_check call as the on-time boxes. No
			// ordering between a pair's on and off times is enforced here.
			this.prog_form.ts_time_check(ref this.txt_off_time1);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time1_Enter(object sender, EventArgs e)
		{
			// Off-time hints are tagged _OFF where on-time hints use _ON; the range text is the
			// same.
			this.parent_form.Para_Rang_Label("TS1_OFF (00:00 - 99:59)");
		}

		//------- TS2 -------
		private void txt_off_time2_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_off_time2);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time2_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS2_OFF (00:00 - 99:59)");
		}

		//------- TS3 -------
		private void txt_off_time3_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_off_time3);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time3_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS3_OFF (00:00 - 99:59)");
		}

		//------- TS4 -------
		private void txt_off_time4_Leave(object sender, EventArgs e)
		{
			// Pair 4 off-time box, which sits in groupBox3.
			this.prog_form.ts_time_check(ref this.txt_off_time4);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time4_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS4_OFF (00:00 - 99:59)");
		}

		//------- TS5 -------
		private void txt_off_time5_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_off_time5);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time5_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS5_OFF (00:00 - 99:59)");
		}

		//------- TS6 -------
		private void txt_off_time6_Leave(object sender, EventArgs e)
		{
			// Pair 6 off-time box, which sits in groupBox5.
			this.prog_form.ts_time_check(ref this.txt_off_time6);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time6_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS6_OFF (00:00 - 99:59)");
		}

		//------- TS7 -------
		private void txt_off_time7_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_off_time7);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time7_Enter(object sender, EventArgs e)
		{
			this.parent_form.Para_Rang_Label("TS7_OFF (00:00 - 99:59)");
		}

		//------- TS8 -------
		private void txt_off_time8_Leave(object sender, EventArgs e)
		{
			this.prog_form.ts_time_check(ref this.txt_off_time8);
			this.parent_form.Para_Rang_Label("");
		}
		private void txt_off_time8_Enter(object sender, EventArgs e)
		{
			// The last hint in the form; leaving this box clears it through the handler above.
			this.parent_form.Para_Rang_Label("TS8_OFF (00:00 - 99:59)");
		}

		#endregion txt_box
	}
}
