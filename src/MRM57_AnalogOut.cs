/*
 * Edits up to two sets of five short values, each a mode picked from a combo box plus two limit
 * pairs, kept at numbered addresses that Reading fetches with Read_data and Writing stores with
 * Write_data. The form's fields are the shared state between those calls and the controls. On load
 * the form sets op, calls ComExec(0, true) and copies the fields into the controls. While the user
 * edits, Enter handlers show a range prompt and Leave handlers bring each limit pair back into
 * range and into order. OK copies the controls back into the fields and calls ComExec(1, true).
 * The second set is used only when bit 0 of the selected machine type's m_op_flg is set, and a set
 * bit 0 at address 260 locks the whole form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace priroza
{
    public class MRM57_AnalogOut : BaseSetForm
    {
        private IContainer components;
        private Label label5;
        private Label label4;
        private TextBox txt_alh;
        private TextBox txt_all;
        private Button btn_cancel;
        private Button btn_ok;
        private TextBox txt_aoh;
        private Label label3;
        private Label label2;
        private TextBox txt_aol;
        private ComboBox cmb_aom;
        private Label label1;
        private GroupBox grp_ana1;
        private GroupBox grp_ana2;
        private ComboBox cmb_aom2;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox txt_aol2;
        private TextBox txt_alh2;
        private Label label9;
        private TextBox txt_all2;
        private Label label10;
        private TextBox txt_aoh2;
        private string type;
        /// <summary>
        /// Mode, low and high output limits, and low and high alarm limits for the first set, at
        /// addresses 1440-1442 and 1460-1461. The fields ending in 2 below are the same values for
        /// the second set, at 1444-1446 and 1463-1464. They stay zero when the machine type has no
        /// second set.
        /// </summary>
        private short ao_m;
        private short ao_l;
        private short ao_h;
        private short al_l;
        private short al_h;
        private short ao_m2;
        private short ao_l2;
        private short ao_h2;
        private short al_l2;
        private short al_h2;
        /// <summary>
        /// Bounds for the limit boxes when a mode is below 2, read from 1800 or from 1844 depending
        /// on op.
        /// </summary>
        private short sc_l;
        private short sc_h;
        /// <summary>
        /// Set when bit 0 of the word at address 260 is set, and never cleared in this class. While
        /// it is true, Writing writes nothing and both group boxes are disabled.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// The selected machine type's m_op_flg. Reading tests its top two bits to choose where
        /// sc_l and sc_h come from.
        /// </summary>
        private uint op;
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each text box gets an Enter handler that posts a range prompt and a Leave handler that
        /// rewrites the pair it belongs to. Each combo box uses SelectionChangeCommitted, which
        /// WinForms raises only for user picks, so the SelectedValue assignments in the load
        /// handler do not reset the limit boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_AnalogOut));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_alh = new System.Windows.Forms.TextBox();
            this.txt_all = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_aoh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_aol = new System.Windows.Forms.TextBox();
            this.cmb_aom = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp_ana1 = new System.Windows.Forms.GroupBox();
            this.grp_ana2 = new System.Windows.Forms.GroupBox();
            this.cmb_aom2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_aol2 = new System.Windows.Forms.TextBox();
            this.txt_alh2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_all2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_aoh2 = new System.Windows.Forms.TextBox();
            this.grp_ana1.SuspendLayout();
            this.grp_ana2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_alh
            // 
            resources.ApplyResources(this.txt_alh, "txt_alh");
            this.txt_alh.Name = "txt_alh";
            this.txt_alh.Enter += new System.EventHandler(this.txt_alh_Enter);
            this.txt_alh.Leave += new System.EventHandler(this.txt_alh_Leave);
            // 
            // txt_all
            // 
            resources.ApplyResources(this.txt_all, "txt_all");
            this.txt_all.Name = "txt_all";
            this.txt_all.Enter += new System.EventHandler(this.txt_all_Enter);
            this.txt_all.Leave += new System.EventHandler(this.txt_all_Leave);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // txt_aoh
            // 
            resources.ApplyResources(this.txt_aoh, "txt_aoh");
            this.txt_aoh.Name = "txt_aoh";
            this.txt_aoh.Enter += new System.EventHandler(this.txt_aoh_Enter);
            this.txt_aoh.Leave += new System.EventHandler(this.txt_aoh_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_aol
            // 
            resources.ApplyResources(this.txt_aol, "txt_aol");
            this.txt_aol.Name = "txt_aol";
            this.txt_aol.Enter += new System.EventHandler(this.txt_aol_Enter);
            this.txt_aol.Leave += new System.EventHandler(this.txt_aol_Leave);
            // 
            // cmb_aom
            // 
            this.cmb_aom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_aom, "cmb_aom");
            this.cmb_aom.Name = "cmb_aom";
            this.cmb_aom.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grp_ana1
            // 
            this.grp_ana1.Controls.Add(this.cmb_aom);
            this.grp_ana1.Controls.Add(this.label5);
            this.grp_ana1.Controls.Add(this.label1);
            this.grp_ana1.Controls.Add(this.label4);
            this.grp_ana1.Controls.Add(this.txt_aol);
            this.grp_ana1.Controls.Add(this.txt_alh);
            this.grp_ana1.Controls.Add(this.label2);
            this.grp_ana1.Controls.Add(this.txt_all);
            this.grp_ana1.Controls.Add(this.label3);
            this.grp_ana1.Controls.Add(this.txt_aoh);
            resources.ApplyResources(this.grp_ana1, "grp_ana1");
            this.grp_ana1.Name = "grp_ana1";
            this.grp_ana1.TabStop = false;
            // 
            // grp_ana2
            // 
            this.grp_ana2.Controls.Add(this.cmb_aom2);
            this.grp_ana2.Controls.Add(this.label6);
            this.grp_ana2.Controls.Add(this.label7);
            this.grp_ana2.Controls.Add(this.label8);
            this.grp_ana2.Controls.Add(this.txt_aol2);
            this.grp_ana2.Controls.Add(this.txt_alh2);
            this.grp_ana2.Controls.Add(this.label9);
            this.grp_ana2.Controls.Add(this.txt_all2);
            this.grp_ana2.Controls.Add(this.label10);
            this.grp_ana2.Controls.Add(this.txt_aoh2);
            resources.ApplyResources(this.grp_ana2, "grp_ana2");
            this.grp_ana2.Name = "grp_ana2";
            this.grp_ana2.TabStop = false;
            // 
            // cmb_aom2
            // 
            this.cmb_aom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_aom2, "cmb_aom2");
            this.cmb_aom2.Name = "cmb_aom2";
            this.cmb_aom2.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom2_SelectionChangeCommitted);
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txt_aol2
            // 
            resources.ApplyResources(this.txt_aol2, "txt_aol2");
            this.txt_aol2.Name = "txt_aol2";
            this.txt_aol2.Enter += new System.EventHandler(this.txt_aol2_Enter);
            this.txt_aol2.Leave += new System.EventHandler(this.txt_aol2_Leave);
            // 
            // txt_alh2
            // 
            resources.ApplyResources(this.txt_alh2, "txt_alh2");
            this.txt_alh2.Name = "txt_alh2";
            this.txt_alh2.Enter += new System.EventHandler(this.txt_alh2_Enter);
            this.txt_alh2.Leave += new System.EventHandler(this.txt_alh2_Leave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_all2
            // 
            resources.ApplyResources(this.txt_all2, "txt_all2");
            this.txt_all2.Name = "txt_all2";
            this.txt_all2.Enter += new System.EventHandler(this.txt_all2_Enter);
            this.txt_all2.Leave += new System.EventHandler(this.txt_all2_Leave);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txt_aoh2
            // 
            resources.ApplyResources(this.txt_aoh2, "txt_aoh2");
            this.txt_aoh2.Name = "txt_aoh2";
            this.txt_aoh2.Enter += new System.EventHandler(this.txt_aoh2_Enter);
            this.txt_aoh2.Leave += new System.EventHandler(this.txt_aoh2_Leave);
            // 
            // MRM57_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_ana2);
            this.Controls.Add(this.grp_ana1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_AnalogOut";
            this.Load += new System.EventHandler(this.SRS10A_AnalogOut_Load);
            this.grp_ana1.ResumeLayout(false);
            this.grp_ana1.PerformLayout();
            this.grp_ana2.ResumeLayout(false);
            this.grp_ana2.PerformLayout();
            this.ResumeLayout(false);

        }
        public MRM57_AnalogOut(){
            InitializeComponent();
        }
        /// <summary>
        /// Hands fm to the BaseSetForm constructor; the rest of the class reaches the machine type
        /// list, the selected index and the formatting helpers through parent_form.
        /// </summary>
        public MRM57_AnalogOut(Priroza fm):base(fm)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the blocks in a fixed order and stops at the first Read_data call that returns
        /// nonzero. Fields from blocks already read keep their new values, and later fields keep
        /// their old ones. A single ten-element buffer is reused for every block.
        /// </summary>
        public override void Reading()
        {
            short[] buf = new short[10];
            // type is stored here but not read anywhere else in this class.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // The values at buf[0], buf[1] and buf[2] are then taken as mode, low and high, so
            // this call fills three consecutive words starting at 1440.
            if (this.Read_data(1440, ref buf[0], 2, true, false, false, 1) != 0)
            {
                return;
            }
            this.ao_m = buf[0];
            this.ao_l = buf[1];
            this.ao_h = buf[2];
            // This call fills two words, the alarm low and high at 1460 and 1461.
            if (this.Read_data(1460, ref buf[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            this.al_l = buf[0];
            this.al_h = buf[1];
            // The second set is read only when bit 0 of m_op_flg is set; the same test guards it
            // in Writing, on load and on OK.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                if (this.Read_data(1444, ref buf[0], 2, true, false, false, 1) != 0)
                {
                    return;
                }
                this.ao_m2 = buf[0];
                this.ao_l2 = buf[1];
                this.ao_h2 = buf[2];
                if (this.Read_data(1463, ref buf[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
                this.al_l2 = buf[0];
                this.al_h2 = buf[1];
            }
            // Both top bits of op must be set to use 1844; any other pattern, including op still
            // being zero, uses 1800. op is assigned on load before ComExec(0, true), so it must
            // already be set whenever Reading is expected to pick 1844.
            if ((this.op & 0xC0000000u) != 0xC0000000u)
            {
                if (this.Read_data(1800, ref buf[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
            }
            else
            {
                if (this.Read_data(1844, ref buf[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
            }
            this.sc_l = buf[0];
            this.sc_h = buf[1];
            // Only bit 0 of this word matters; it sets exe_flg, and a clear bit leaves exe_flg as
            // it was.
            if (this.Read_data(260, ref buf[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            if ((buf[0] & 1) != 0)
            {
                this.exe_flg = true;
            }
        }
        /// <summary>
        /// Writes one value per address, in the order mode, low, high, alarm low, alarm high, and
        /// stops at the first nonzero result, so the addresses after a failure are left unwritten.
        /// Nothing is written while exe_flg is set.
        /// </summary>
        public override void Writing()
        {
            if (!this.exe_flg)
            {
                if (this.Write_data(1440, this.ao_m, true, false) != 0)
                {
                    return;
                }
                if (this.Write_data(1441, this.ao_l, true, false) != 0)
                {
                    return;
                }
                if (this.Write_data(1442, this.ao_h, true, false) != 0)
                {
                    return;
                }
                if (this.Write_data(1460, this.al_l, true, false) != 0)
                {
                    return;
                }
                if (this.Write_data(1461, this.al_h, true, false) != 0)
                {
                    return;
                }
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
                {
                    if (this.Write_data(1444, this.ao_m2, true, false) != 0)
                    {
                        return;
                    }
                    if (this.Write_data(1445, this.ao_l2, true, false) != 0)
                    {
                        return;
                    }
                    if (this.Write_data(1446, this.ao_h2, true, false) != 0)
                    {
                        return;
                    }
                    if (this.Write_data(1463, this.al_l2, true, false) != 0)
                    {
                        return;
                    }
                    // This is the last write, so its result is not checked.
                    this.Write_data(1464, this.al_h2, true, false);
                }
            }
        }
        /// <summary>
        /// op has to be set before the first read because Reading uses it to pick the address of
        /// sc_l and sc_h.
        /// </summary>
        private void SRS10A_AnalogOut_Load(object sender, EventArgs e)
        {
            this.op = (uint)parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            ComExec(0, true);
            parent_form.make_srs10aana_cmb(ref cmb_aom);
            cmb_aom.SelectedValue = this.ao_m;
            // A mode below 2 formats the output limits with digit 99, and any other mode uses 1;
            // the alarm limits always use 1. The same split appears in every handler, so changing
            // it here alone would make display and parsing disagree.
            short digit;
            if (this.ao_m < 2)
            {
                digit = 99;
            }
            else
            {
                digit = 1;
            }
            txt_aol.Text = parent_form.text_change(this.ao_l, digit);
            txt_aoh.Text = parent_form.text_change(this.ao_h, digit);
            txt_all.Text = parent_form.text_change(this.al_l, 1);
            txt_alh.Text = parent_form.text_change(this.al_h, 1);
            // Without the second set, grp_ana2 is disabled and its boxes stay empty, and
            // btn_ok_Click skips them.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                parent_form.make_srs10aana_cmb(ref cmb_aom2);
                cmb_aom2.SelectedValue = this.ao_m2;
                short digit2;
                if (this.ao_m2 < 2)
                {
                    digit2 = 99;
                }
                else
                {
                    digit2 = 1;
                }
                txt_aol2.Text = parent_form.text_change(this.ao_l2, digit2);
                txt_aoh2.Text = parent_form.text_change(this.ao_h2, digit2);
                txt_all2.Text = parent_form.text_change(this.al_l2, 1);
                txt_alh2.Text = parent_form.text_change(this.al_h2, 1);
            }
            else
            {
                this.grp_ana2.Enabled = false;
            }
            // A locked form still shows the read values but cannot be edited.
            if (this.exe_flg)
            {
                this.grp_ana1.Enabled = false;
                this.grp_ana2.Enabled = false;
            }
        }
        /// <summary>
        /// Converts the controls back into the fields with the same digit choice used for display,
        /// then hands off to ComExec(1, true). Because btn_ok carries DialogResult.OK, a modal
        /// showing of the form closes once this handler returns.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.ao_m = (short)this.cmb_aom.SelectedValue;
            short digit;
            if (this.ao_m < 2)
            {
                digit = 99;
            }
            else
            {
                digit = 1;
            }
            this.ao_l = (short)parent_form.vol_change(this.txt_aol.Text, digit);
            this.ao_h = (short)parent_form.vol_change(this.txt_aoh.Text, digit);
            this.al_l = (short)parent_form.vol_change(this.txt_all.Text, 1);
            this.al_h = (short)parent_form.vol_change(this.txt_alh.Text, 1);
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 1)
            {
                this.ao_m2 = (short)this.cmb_aom2.SelectedValue;
                short digit2;
                if (this.ao_m2 < 2)
                {
                    digit2 = 99;
                }
                else
                {
                    digit2 = 1;
                }
                this.ao_l2 = (short)parent_form.vol_change(this.txt_aol2.Text, digit2);
                this.ao_h2 = (short)parent_form.vol_change(this.txt_aoh2.Text, digit2);
                this.al_l2 = (short)parent_form.vol_change(this.txt_all2.Text, 1);
                this.al_h2 = (short)parent_form.vol_change(this.txt_alh2.Text, 1);
            }
            ComExec(1, true);
        }
        /// <summary>
        /// Acts only when the mode really changes. It resets both output limit boxes to the full
        /// range of the new mode, replacing whatever the user typed. For example, switching to mode
        /// 2 writes 0 and 1000 with digit 1, and switching to mode 0 writes sc_l and sc_h with
        /// digit 99. ao_m is updated at once, so the Enter and Leave handlers follow the new mode
        /// before OK is pressed, and the change stays in the field even if the form is cancelled.
        /// </summary>
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.ao_m != (short)this.cmb_aom.SelectedValue)
            {
                this.ao_m = (short)this.cmb_aom.SelectedValue;
                short digit;
                int ao_l;
                int ao_h;
                if (this.ao_m < 2)
                {
                    digit = 99;
                    ao_l = (int)this.sc_l;
                    ao_h = (int)this.sc_h;
                }
                else
                {
                    digit = 1;
                    ao_l = 0;
                    ao_h = 1000;
                }
                txt_aol.Text = parent_form.text_change((short)ao_l, digit);
                txt_aoh.Text = parent_form.text_change((short)ao_h, digit);
            }
        }
        /// <summary>
        /// Same as the first set's handler, but for cmb_aom2 and ao_m2. sc_l and sc_h are shared by
        /// both sets.
        /// </summary>
        private void cmb_aom2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.ao_m2 != (short)this.cmb_aom2.SelectedValue)
            {
                this.ao_m2 = (short)this.cmb_aom2.SelectedValue;
                short digit;
                int ao_l;
                int ao_h;
                if (this.ao_m2 < 2)
                {
                    digit = 99;
                    ao_l = (int)this.sc_l;
                    ao_h = (int)this.sc_h;
                }
                else
                {
                    digit = 1;
                    ao_l = 0;
                    ao_h = 1000;
                }
                txt_aol2.Text = parent_form.text_change((short)ao_l, digit);
                txt_aoh2.Text = parent_form.text_change((short)ao_h, digit);
            }
        }
        /// <summary>
        /// Parses the low box and passes it to vol_check by reference with the mode's bounds. It
        /// then forces the high limit to differ from the low one by moving the high one step away.
        /// If the low sits on the top bound, the high moves down; otherwise it moves up. For
        /// example, in percent mode, low 1000 and high 1000 give high 999, and low 500 and high 500
        /// give high 501. Only equality is handled, so a high below the low is kept. Both boxes are
        /// rewritten, and the range prompt is cleared.
        /// </summary>
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            short digit;
            int ao_l = 0;
            int ao_h = 0;

            if (this.ao_m < 2)
            {
                digit = 99;
                ao_l = parent_form.vol_change(this.txt_aol.Text, 99);
                parent_form.vol_check(ref ao_l, this.sc_l, this.sc_h);
                ao_h = parent_form.vol_change(this.txt_aoh.Text, 99);
                if (ao_h == ao_l)
                {
                    if ((int)this.sc_h == ao_l)
                    {
                        ao_h--;
                    }
                    else
                    {
                        ao_h++;
                    }
                }
            }
            else
            {
                digit = 1;
                // Here the high value is parsed before the check, unlike the other branch;
                // vol_check only touches ao_l, so the order has no effect on the result.
                ao_l = parent_form.vol_change(this.txt_aol.Text, 1);
                ao_h = parent_form.vol_change(this.txt_aoh.Text, 1);
                parent_form.vol_check(ref ao_l, 0, 1000);
                if (ao_h == ao_l)
                {
                    if (1000 == ao_l)
                    {
                        ao_h--;
                    }
                    else
                    {
                        ao_h++;
                    }
                }
            }
            txt_aol.Text = parent_form.text_change((short)ao_l, digit);
            txt_aoh.Text = parent_form.text_change((short)ao_h, digit);
            parent_form.Para_Rang_Label("");
        }
        /// <summary>
        /// Shows the raw sc_l and sc_h bounds for modes below 2. For other modes it shows the 0 to
        /// 1000 raw range that the percent branches check against, written as 0.0 - 100.0 %.
        /// </summary>
        private void txt_aol_Enter(object sender, EventArgs e)
        {
            if (this.ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_L (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
                return;
            }
            parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
        }
        /// <summary>
        /// Second-set copy of txt_aol_Leave, driven by ao_m2 and the second set's boxes.
        /// </summary>
        private void txt_aol2_Leave(object sender, EventArgs e)
        {
            short digit;
            int ao_l = 0;
            int ao_h = 0;

            if (this.ao_m2 < 2)
            {
                digit = 99;
                ao_l = parent_form.vol_change(this.txt_aol2.Text, 99);
                parent_form.vol_check(ref ao_l, this.sc_l, this.sc_h);
                ao_h = parent_form.vol_change(this.txt_aoh2.Text, 99);
                if (ao_h == ao_l)
                {
                    if ((int)this.sc_h == ao_l)
                    {
                        ao_h--;
                    }
                    else
                    {
                        ao_h++;
                    }
                }
            }
            else
            {
                digit = 1;
                ao_l = parent_form.vol_change(this.txt_aol2.Text, 1);
                ao_h = parent_form.vol_change(this.txt_aoh2.Text, 1);
                parent_form.vol_check(ref ao_l, 0, 1000);
                if (ao_h == ao_l)
                {
                    if (1000 == ao_l)
                    {
                        ao_h--;
                    }
                    else
                    {
                        ao_h++;
                    }
                }
            }
            txt_aol2.Text = parent_form.text_change((short)ao_l, digit);
            txt_aoh2.Text = parent_form.text_change((short)ao_h, digit);
            parent_form.Para_Rang_Label("");
        }
        private void txt_aol2_Enter(object sender, EventArgs e)
        {
            if (this.ao_m2 < 2)
            {
                parent_form.Para_Rang_Label("Ao_L (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
                return;
            }
            parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
        }
        /// <summary>
        /// Mirror of txt_aol_Leave for the high box: the high value is checked against the bounds,
        /// and on a tie the low limit moves instead. If the low sits on the bottom bound it moves
        /// up, otherwise down. For example, in percent mode, both at 0 give low 1, and both at 1000
        /// give low 999. The high box is rewritten before the low box.
        /// </summary>
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            short digit;
            int ao_l = 0;
            int ao_h = 0;

            if (this.ao_m < 2)
            {
                digit = 99;
                ao_h = parent_form.vol_change(this.txt_aoh.Text, 99);
                parent_form.vol_check(ref ao_h, this.sc_l, this.sc_h);
                ao_l = parent_form.vol_change(this.txt_aol.Text, 99);
                if (ao_l == ao_h)
                {
                    if ((int)this.sc_l == ao_l)
                    {
                        ao_l++;
                    }
                    else
                    {
                        ao_l--;
                    }
                }
            }
            else
            {
                digit = 1;
                ao_l = parent_form.vol_change(this.txt_aol.Text, 1);
                ao_h = parent_form.vol_change(this.txt_aoh.Text, 1);
                parent_form.vol_check(ref ao_h, 0, 1000);
                if (ao_l == ao_h)
                {
                    if (ao_l == 0)
                    {
                        ao_l++;
                    }
                    else
                    {
                        ao_l--;
                    }
                }
            }
            txt_aoh.Text = parent_form.text_change((short)ao_h, digit);
            txt_aol.Text = parent_form.text_change((short)ao_l, digit);
            parent_form.Para_Rang_Label("");
        }
        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            if (this.ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_H (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
                return;
            }
            parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
        }
        /// <summary>
        /// Second-set copy of txt_aoh_Leave, driven by ao_m2.
        /// </summary>
        private void txt_aoh2_Leave(object sender, EventArgs e)
        {
            short digit;
            int ao_l = 0;
            int ao_h = 0;

            if (this.ao_m2 < 2)
            {
                digit = 99;
                ao_h = parent_form.vol_change(this.txt_aoh2.Text, 99);
                parent_form.vol_check(ref ao_h, this.sc_l, this.sc_h);
                ao_l = parent_form.vol_change(this.txt_aol2.Text, 99);
                if (ao_l == ao_h)
                {
                    if ((int)this.sc_l == ao_l)
                    {
                        ao_l++;
                    }
                    else
                    {
                        ao_l--;
                    }
                }
            }
            else
            {
                digit = 1;
                ao_l = parent_form.vol_change(this.txt_aol2.Text, 1);
                ao_h = parent_form.vol_change(this.txt_aoh2.Text, 1);
                parent_form.vol_check(ref ao_h, 0, 1000);
                if (ao_l == ao_h)
                {
                    if (ao_l == 0)
                    {
                        ao_l++;
                    }
                    else
                    {
                        ao_l--;
                    }
                }
            }
            txt_aoh2.Text = parent_form.text_change((short)ao_h, digit);
            txt_aol2.Text = parent_form.text_change((short)ao_l, digit);
            parent_form.Para_Rang_Label("");
        }
        private void txt_aoh2_Enter(object sender, EventArgs e)
        {
            if (this.ao_m2 < 2)
            {
                parent_form.Para_Rang_Label("Ao_H (" + this.sc_l.ToString() + " - " + this.sc_h.ToString() + " Unit)");
                return;
            }
            parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
        }
        /// <summary>
        /// The alarm low is checked against 0 to 999, leaving room for a high above it. If the low
        /// reaches or passes the high, the high is set to low plus one and that box is rewritten.
        /// For example, low 999 with high 500 gives high 1000. The high box is left alone when the
        /// order already holds.
        /// </summary>
        private void txt_all_Leave(object sender, EventArgs e)
        {
            int al_l = 0;
            int al_h = 0;
            al_l = parent_form.vol_change(this.txt_all.Text, 1);
            al_h = parent_form.vol_change(this.txt_alh.Text, 1);
            parent_form.vol_check(ref al_l, 0, 999);
            if (al_l >= al_h)
            {
                al_h = al_l + 1;
                txt_alh.Text = parent_form.text_change((short)al_h, 1);
            }
            txt_all.Text = parent_form.text_change((short)al_l, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_all_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_L (0.0 - 99.9 %)");
        }
        /// <summary>
        /// Second-set copy of txt_all_Leave.
        /// </summary>
        private void txt_all2_Leave(object sender, EventArgs e)
        {
            int al_l = 0;
            int al_h = 0;
            al_l = parent_form.vol_change(this.txt_all2.Text, 1);
            al_h = parent_form.vol_change(this.txt_alh2.Text, 1);
            parent_form.vol_check(ref al_l, 0, 999);
            if (al_l >= al_h)
            {
                al_h = al_l + 1;
                txt_alh2.Text = parent_form.text_change((short)al_h, 1);
            }
            txt_all2.Text = parent_form.text_change((short)al_l, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_all2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_L (0.0 - 99.9 %)");
        }
        /// <summary>
        /// The lower bound given to vol_check is the alarm low plus one, so the high must sit at
        /// least one step above the low. That step is what the prompt shows as AL_L+0.1. For
        /// example, low 250 gives the bounds 251 to 1000. Only the high box is rewritten here.
        /// </summary>
        private void txt_alh_Leave(object sender, EventArgs e)
        {
            int al_l = 0;
            int al_h = 0;
            al_l = parent_form.vol_change(this.txt_all.Text, 1) + 1;
            al_h = parent_form.vol_change(this.txt_alh.Text, 1);
            parent_form.vol_check(ref al_h, (short)al_l, 1000);
            txt_alh.Text = parent_form.text_change((short)al_h, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_alh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_H (AL_L+0.1 - 100.0 %)");
        }
        /// <summary>
        /// Second-set copy of txt_alh_Leave, using the second set's alarm low plus one as its lower
        /// bound.
        /// </summary>
        private void txt_alh2_Leave(object sender, EventArgs e)
        {
            int al_l = 0;
            int al_h = 0;
            al_l = parent_form.vol_change(this.txt_all2.Text, 1) + 1;
            al_h = parent_form.vol_change(this.txt_alh2.Text, 1);
            parent_form.vol_check(ref al_h, (short)al_l, 1000);
            txt_alh2.Text = parent_form.text_change((short)al_h, 1);
            parent_form.Para_Rang_Label("");
        }
        private void txt_alh2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_H (AL_L+0.1 - 100.0 %)");
        }
    }
}
