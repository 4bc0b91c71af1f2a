/*
 * Edits up to four selections, one for each entry in info.lbl, each shown as a drop-down list and
 * stored as a short in md_data. Reading fills md_data from each entry's com_top_adr and sets
 * exe_flg from bit 0 of the value at 0x104. Load fills the lists through parent_form, calls
 * ComExec(0, true) and then selects the md_data values. OK copies the selections back and calls
 * ComExec(1, true), and Writing writes them in order unless exe_flg is set. For dido_kind 0, a
 * first value of 5 or a second value of 4 locks the later lists, both on screen and when writing.
 */
namespace priroza
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FP93_DIDO : BaseSetForm
    {
        private Button btn_ok;
        private Button btn_cancel;
        private ComboBox cmb_1;
        private ComboBox cmb_2;
        private ComboBox cmb_3;
        private ComboBox cmb_4;
        private dido_info info;
        private Label lbl_1;
        private Label lbl_2;
        private Label lbl_3;
        private Label lbl_4;
        /// <summary>
        /// One value per list: index i pairs with info.lbl[i] and with the i-th combo box.
        /// </summary>
        private short[] md_data = new short[4];
        /// <summary>
        /// Set by Reading when bit 0 at 0x104 is set. It disables every list in Load and suppresses
        /// Writing.
        /// </summary>
        private bool exe_flg;
        private IContainer components = null;

        public FP93_DIDO()
        {
            this.InitializeComponent();
        }

        public FP93_DIDO(Priroza fm, dido_info dio)
            :base(fm)
        {
            this.info = dio;
            this.InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // These casts unbox SelectedValue, so the list items must carry short values; any
            // other boxed type or a null selection throws.
            this.md_data[0] = (short)this.cmb_1.SelectedValue;
            this.md_data[1] = (short)this.cmb_2.SelectedValue;
            this.md_data[2] = (short)this.cmb_3.SelectedValue;
            this.md_data[3] = (short)this.cmb_4.SelectedValue;
            this.ComExec(1, true);
        }

        private void cmb_1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmb_1_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user choices, so the SelectedValue assignments
        /// made in Load do not reach this handler. For dido_kind 0, choosing 5 resets lists 2 and 3
        /// to 0 and disables them.
        /// </summary>
        private void cmb_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.info.dido_kind == 0)
            {
                if ((short)this.cmb_1.SelectedValue == 5)
                {
                    this.cmb_2.SelectedValue = (short)0;
                    this.cmb_2.Enabled = false;
                    this.cmb_3.SelectedValue = (short)0;
                    this.cmb_3.Enabled = false;
                }
                else
                {
                    this.cmb_2.Enabled = true;
                    this.cmb_3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs for every dido_kind. Choosing 4 resets list 3 to 0 and disables it, but leaves list
        /// 4 alone, unlike Load.
        /// </summary>
        private void cmb_2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((short)this.cmb_2.SelectedValue == 4)
            {
                this.cmb_3.SelectedValue = (short)0;
                this.cmb_3.Enabled = false;
            }
            else
            {
                this.cmb_3.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FP93_DIDO_Load(object sender, EventArgs e)
        {
            int idx;
            Label[] l_lbl = new Label[] { this.lbl_1, this.lbl_2, this.lbl_3, this.lbl_4 };
            this.Text = this.info.titile_name;
            // Labels beyond info.lbl.Length are hidden. Their combo boxes stay visible unless
            // dido_kind 0 hides the fourth.
            for (idx = 0; idx < this.info.lbl.Length; idx++)
            {
                l_lbl[idx].Text = this.info.lbl[idx].lbl_name;
            }
            for (; idx < 4; idx++)
            {
                l_lbl[idx].Hide();
            }
            if (this.info.dido_kind == 0)
            {
                this.lbl_4.Hide();
                this.cmb_4.Hide();
            }
            // Kind 1 fills all four lists with the same make_evdo_cmb variant; any other kind
            // gives each list its own index for make_di_cmb.
            if (this.info.dido_kind == 1)
            {
                this.parent_form.make_evdo_cmb(ref this.cmb_1, 1);
                this.parent_form.make_evdo_cmb(ref this.cmb_2, 1);
                this.parent_form.make_evdo_cmb(ref this.cmb_3, 1);
                this.parent_form.make_evdo_cmb(ref this.cmb_4, 1);
            }
            else
            {
                this.parent_form.make_di_cmb(ref this.cmb_1, 0);
                this.parent_form.make_di_cmb(ref this.cmb_2, 1);
                this.parent_form.make_di_cmb(ref this.cmb_3, 2);
                this.parent_form.make_di_cmb(ref this.cmb_4, 3);
            }
            // md_data is applied to the lists only after this call, and the lock rules below then
            // read those selections back.
            this.ComExec(0, true);
            this.cmb_1.SelectedValue = this.md_data[0];
            this.cmb_2.SelectedValue = this.md_data[1];
            this.cmb_3.SelectedValue = this.md_data[2];
            this.cmb_4.SelectedValue = this.md_data[3];
            // These mirror the commit handlers but also disable list 4, and they run for every
            // dido_kind.
            if ((short)this.cmb_1.SelectedValue == 5)
            {
                this.cmb_2.Enabled = false;
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }
            if ((short)this.cmb_2.SelectedValue == 4)
            {
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }
            if (this.exe_flg)
            {
                this.cmb_1.Enabled = false;
                this.cmb_2.Enabled = false;
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FP93_DIDO));
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.cmb_1 = new ComboBox();
            this.cmb_2 = new ComboBox();
            this.cmb_3 = new ComboBox();
            this.cmb_4 = new ComboBox();
            this.lbl_1 = new Label();
            this.lbl_2 = new Label();
            this.lbl_3 = new Label();
            this.lbl_4 = new Label();
            this.SuspendLayout();
            this.btn_ok.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.cmb_1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_1, "cmb_1");
            this.cmb_1.Name = "cmb_1";
            this.cmb_1.SelectionChangeCommitted += new EventHandler(this.cmb_1_SelectionChangeCommitted);
            this.cmb_2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_2, "cmb_2");
            this.cmb_2.Name = "cmb_2";
            this.cmb_2.SelectionChangeCommitted += new EventHandler(this.cmb_2_SelectionChangeCommitted);
            this.cmb_3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_3.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_3, "cmb_3");
            this.cmb_3.Name = "cmb_3";
            this.cmb_4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_4.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_4, "cmb_4");
            this.cmb_4.Name = "cmb_4";
            resources.ApplyResources(this.lbl_1, "lbl_1");
            this.lbl_1.Name = "lbl_1";
            resources.ApplyResources(this.lbl_2, "lbl_2");
            this.lbl_2.Name = "lbl_2";
            resources.ApplyResources(this.lbl_3, "lbl_3");
            this.lbl_3.Name = "lbl_3";
            resources.ApplyResources(this.lbl_4, "lbl_4");
            this.lbl_4.Name = "lbl_4";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.lbl_4);
            this.Controls.Add(this.lbl_3);
            this.Controls.Add(this.lbl_2);
            this.Controls.Add(this.lbl_1);
            this.Controls.Add(this.cmb_4);
            this.Controls.Add(this.cmb_3);
            this.Controls.Add(this.cmb_2);
            this.Controls.Add(this.cmb_1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_DIDO";
            this.Load += new EventHandler(this.FP93_DIDO_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override void Reading()
        {
            // For kind 1 the value at 0x518 goes into md_data[0] first; the loop then reads each
            // entry's own address in turn.
            if (this.info.dido_kind == 1)
            {
                if (this.Read_data(0x518, ref this.md_data[0], 0, false, false, false, 1) != 0)
                {
                    return;
                }
            }
            for (int i = 0; i < this.info.lbl.Length; i++)
            {
                if (this.Read_data(this.info.lbl[i].com_top_adr, ref this.md_data[i], 0, true, false, false, 1) != 0)
                {
                    return;
                }
            }
            short[] data_ret = new short[1];
            if (this.Read_data(0x104, ref data_ret[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            // Bit 0 of the value at 0x104 locks the form against changes and writing.
            if ((data_ret[0] & 1) != 0)
            {
                this.exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (!this.exe_flg)
            {
                for (int i = 0; i < this.info.lbl.Length; i++)
                {
                    if (this.info.dido_kind == 0)
                    {
                        // For kind 0 the loop stops before entry 1 when the first value is 5, and
                        // before entry 2 when the second is 4; for example {5, 3, 2} writes only
                        // entry 0. A failed write also stops the loop, leaving later entries
                        // unwritten.
                        if ((i == 1) && (this.md_data[0] == 5))
                        {
                            break;
                        }
                        if ((i == 2) && (this.md_data[1] == 4))
                        {
                            break;
                        }
                    }
                    if (this.Write_data(this.info.lbl[i].com_top_adr, this.md_data[i], true, false) != 0)
                    {
                        break;
                    }
                }
            }
        }
    }
}
