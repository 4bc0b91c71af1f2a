/*
 * Lets the user assign a mode to each of up to four inputs, using the device addresses listed in
 * the dido_info passed in. Reading fills md_data and the di_op, di4_op and exe_flg flags, and
 * Writing sends md_data back. Load calls ComExec(0, true) and then di_cmb, and btn_ok_Click calls
 * ComExec(1, true). di_cmb rebuilds every list through make_srs10adi_cmb, so a mode chosen on one
 * input is not offered on another. It also resets later inputs to NON when an earlier one selects
 * ESV2, Ptn2 or Ptn3.
 */
namespace priroza
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SRS10A_DI : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cmb_1;
        private System.Windows.Forms.ComboBox cmb_2;
        private System.Windows.Forms.ComboBox cmb_3;
        private System.Windows.Forms.ComboBox cmb_4;
        private System.Windows.Forms.Label lbl_1;
        private System.Windows.Forms.Label lbl_2;
        private System.Windows.Forms.Label lbl_3;
        private System.Windows.Forms.Label lbl_4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_DI));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_1 = new System.Windows.Forms.ComboBox();
            this.cmb_2 = new System.Windows.Forms.ComboBox();
            this.cmb_3 = new System.Windows.Forms.ComboBox();
            this.cmb_4 = new System.Windows.Forms.ComboBox();
            this.lbl_1 = new System.Windows.Forms.Label();
            this.lbl_2 = new System.Windows.Forms.Label();
            this.lbl_3 = new System.Windows.Forms.Label();
            this.lbl_4 = new System.Windows.Forms.Label();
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
            // cmb_1
            // 
            this.cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_1, "cmb_1");
            this.cmb_1.Name = "cmb_1";
            this.cmb_1.SelectionChangeCommitted += new System.EventHandler(this.cmb_1_SelectionChangeCommitted);
            // 
            // cmb_2
            // 
            this.cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_2, "cmb_2");
            this.cmb_2.Name = "cmb_2";
            this.cmb_2.SelectionChangeCommitted += new System.EventHandler(this.cmb_2_SelectionChangeCommitted);
            // 
            // cmb_3
            // 
            this.cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_3.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_3, "cmb_3");
            this.cmb_3.Name = "cmb_3";
            this.cmb_3.SelectionChangeCommitted += new System.EventHandler(this.cmb_3_SelectionChangeCommitted);
            // 
            // cmb_4
            // 
            this.cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_4.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_4, "cmb_4");
            this.cmb_4.Name = "cmb_4";
            this.cmb_4.SelectionChangeCommitted += new System.EventHandler(this.cmb_4_SelectionChangeCommitted);
            // 
            // lbl_1
            // 
            resources.ApplyResources(this.lbl_1, "lbl_1");
            this.lbl_1.Name = "lbl_1";
            // 
            // lbl_2
            // 
            resources.ApplyResources(this.lbl_2, "lbl_2");
            this.lbl_2.Name = "lbl_2";
            // 
            // lbl_3
            // 
            resources.ApplyResources(this.lbl_3, "lbl_3");
            this.lbl_3.Name = "lbl_3";
            // 
            // lbl_4
            // 
            resources.ApplyResources(this.lbl_4, "lbl_4");
            this.lbl_4.Name = "lbl_4";
            // 
            // SRS10A_DI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_DI";
            this.Load += new System.EventHandler(this.SRS10A_DI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One mode number per input, indexed like info.lbl and cmb_1 to cmb_4; Reading indexes it
        /// by info.lbl, so info.lbl must not be longer than four.
        /// </summary>
        private short[] md_data = new short[4];

        /// <summary>
        /// Supplies the title, the label texts and each input's device address; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private dido_info info;

        public SRS10A_DI()
        {
            this.InitializeComponent();
        }

        public SRS10A_DI(Priroza fm, dido_info dio)
            : base(fm)
        {
            this.info = dio;
            this.InitializeComponent();
        }

        /// <summary>
        /// Enables cmb_1 to cmb_3 and gates the writes at indices 0 to 2.
        /// </summary>
        private bool di_op = false;
        /// <summary>
        /// Result of the read for the last input; enables cmb_4 and gates the write at index 3.
        /// </summary>
        private bool di4_op = false;
        /// <summary>
        /// Set when bit 0 of the word at 0x0104 is on; Writing then sends nothing and Load disables
        /// every list.
        /// </summary>
        private bool exe_flg = false;
        /// <summary>
        /// Written to each address before the new modes; it is also the mode number of NON.
        /// </summary>
        private readonly short di_non = 0;

        public override void Reading()
        {
            int i;
            // A failed read does not stop the loop. Each read of an earlier input overwrites
            // di_op, so the flag left is the result of the last of those reads, and the final read
            // gets !di_op as its fourth argument.
            for (i = 0; i < this.info.lbl.Length; i++)
            {
                if (i == (this.info.lbl.Length - 1))
                {
                    if (this.Read_data(this.info.lbl[i].com_top_adr, ref this.md_data[i], 0, (!this.di_op), false, false, 1) != (uint)0)
                    {
                        this.di4_op = false;
                    }
                    else
                    {
                        this.di4_op = true;
                    }
                }
                else
                {
                    if (this.Read_data(this.info.lbl[i].com_top_adr, ref this.md_data[i], 0, false, false, false, 1) != (uint)0)
                    {
                        this.di_op = false;
                    }
                    else
                    {
                        this.di_op = true;
                    }
                }
            }

            // com_return is reset to 0 if either flag is set, even when other reads in the loop
            // failed.
            if (this.di_op || this.di4_op)
            {
                this.com_return = 0; 
            }

            short md = 0;
            // A failure here returns with exe_flg false, so the inputs stay editable.
            if (this.Read_data(0x0104, ref md, 0, true, false, false, 1) != (uint)0)
            {
                return;
            }
            if ((md & 0x0001) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// Works in two passes: first every enabled input address is set to di_non, then the chosen
        /// modes are written. Any failed write ends the method.
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                for (int i = 0; i < this.info.lbl.Length; i++)
                {
                    if (i < 3 && this.di_op)
                    {
                        if (this.Write_data(this.info.lbl[i].com_top_adr, this.di_non, true, false) != (uint)0)
                        {
                            return;
                        }
                    }
                    else if (i == 3 && this.di4_op)
                    {
                        if (this.Write_data(this.info.lbl[i].com_top_adr, this.di_non, true, false) != (uint)0)
                        {
                            return;
                        }
                    }
                }

                // Inputs locked by di_cmb are skipped and keep the 0 from the first pass. For
                // example, md_data {12, 0, 0, 4} writes only index 0 and index 3.
                for (int i = 0; i < this.info.lbl.Length; i++)
                {
                    if (i < 3 && this.di_op)
                    {
                        // Input 2 is skipped in the same cases in which di_cmb disables cmb_2:
                        // mode 5, 11 or 12 on input 1.
                        if (i == 1)
                        {
                            if (md_data[0] == 5 || md_data[0] == 11)
                            {
                                continue;
                            }
                            if (md_data[0] == 12)
                            {
                                continue;
                            }
                        }
                        else if (i == 2)
                        {
                            if (md_data[1] == 5 || md_data[1] == 11 || md_data[0] == 12)
                            {
                                continue;
                            }
                        }

                        if (this.Write_data(this.info.lbl[i].com_top_adr, this.md_data[i], true, false) != (uint)0)
                        {
                            return;
                        }
                    }
                    else if (i == 3 && this.di4_op)
                    {
                        if (this.Write_data(this.info.lbl[i].com_top_adr, this.md_data[i], true, false) != (uint)0)
                        {
                            return;
                        }
                    }
                }
            }
        }

        private void SRS10A_DI_Load(object sender, EventArgs e)
        {
            int i;
            // There are only four labels, so an info.lbl with more entries would index past this
            // array.
            System.Windows.Forms.Label[] label = new System.Windows.Forms.Label[4];

            label[0] = this.lbl_1;
            label[1] = this.lbl_2;
            label[2] = this.lbl_3;
            label[3] = this.lbl_4;

            this.Text = this.info.titile_name;

            for (i = 0; i < this.info.lbl.Length; i++)
            {
                label[i].Text = this.info.lbl[i].lbl_name;
            }

            // Must stay before di_cmb, which builds the lists from md_data, di_op and di4_op, and
            // before the exe_flg test, which overrides the Enabled values set by di_cmb.
            this.ComExec(0, true);

            this.di_cmb();

            if (this.exe_flg)
            {
                this.cmb_1.Enabled = false;
                this.cmb_2.Enabled = false;
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }
        }

        /// <summary>
        /// The unboxing casts require each SelectedValue to be a boxed short.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            md_data[0] = (short)(this.cmb_1.SelectedValue);
            md_data[1] = (short)(this.cmb_2.SelectedValue);
            md_data[2] = (short)(this.cmb_3.SelectedValue);
            md_data[3] = (short)(this.cmb_4.SelectedValue);

            this.ComExec(1, true);
        }

        /// <summary>
        /// Each mode becomes one bit, 1 &lt;&lt; mode. Bits 2 and 4 (EXE1 and EXE2) are widened to
        /// 6, so choosing either one hides both from the other inputs. For example, md_data {1, 3,
        /// 0, 4} gives di_m {6, 8, 1, 16} and di_or 31.
        /// </summary>
        private void di_cmb()
        {
            short[] di_m = new short[4];
            short di_or = 0;
            int i;

            for (i = 0; i < 4; i++)
            {
                di_m[i] = (short)(1 << this.md_data[i]);
                if ((di_m[i] == 2) || (di_m[i] == 4))
                {
                    di_m[i] = 6;
                    di_or |= 6;
                }
                else
                {
                    di_or |= di_m[i];
                }
            }

            this.make_srs10adi_cmb(ref this.cmb_1, 0, di_m[0], di_or);
            this.make_srs10adi_cmb(ref this.cmb_2, 1, di_m[1], di_or);
            this.make_srs10adi_cmb(ref this.cmb_3, 2, di_m[2], di_or);
            this.make_srs10adi_cmb(ref this.cmb_4, 3, di_m[3], di_or);

            this.cmb_1.SelectedValue = this.md_data[0];
            this.cmb_2.SelectedValue = this.md_data[1];
            this.cmb_3.SelectedValue = this.md_data[2];
            this.cmb_4.SelectedValue = this.md_data[3];

            this.cmb_1.Enabled = this.di_op;
            this.cmb_2.Enabled = this.di_op;
            this.cmb_3.Enabled = this.di_op;
            this.cmb_4.Enabled = this.di4_op;

            // Mode 5 or 11 on input 1 resets input 2, mode 12 resets inputs 2 and 3, and mode 5 or
            // 11 on input 2 resets input 3. md_data is cleared as well, but the masks above were
            // built before these resets.
            if (this.di_op)
            {
                if ((short)this.cmb_1.SelectedValue == 5 || (short)this.cmb_1.SelectedValue == 11)
                {
                    this.cmb_2.Enabled = false;
                    this.cmb_2.SelectedValue = (short)0;
                    this.md_data[1] = (short)0;
                }
                else if ((short)this.cmb_1.SelectedValue == 12)
                {
                    this.cmb_2.Enabled = false;
                    this.cmb_3.Enabled = false;
                    this.cmb_2.SelectedValue = (short)0;
                    this.cmb_3.SelectedValue = (short)0;
                    this.md_data[1] = (short)0;
                    this.md_data[2] = (short)0;
                }

                if ((short)this.cmb_2.SelectedValue == 5 || (short)this.cmb_2.SelectedValue == 11)
                {
                    this.cmb_3.Enabled = false;
                    this.cmb_3.SelectedValue = (short)0;
                    this.md_data[2] = (short)0;
                }
            }
        }

        /// <summary>
        /// Each handler stores its new value and reruns di_cmb. The other lists then drop the newly
        /// used mode and regain the one it replaced.
        /// </summary>
        private void cmb_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.md_data[0] = (short)(this.cmb_1.SelectedValue);
            this.di_cmb();
        }

        private void cmb_2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.md_data[1] = (short)(this.cmb_2.SelectedValue);
            this.di_cmb();
        }

        private void cmb_3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.md_data[2] = (short)(this.cmb_3.SelectedValue);
            this.di_cmb();
        }

        private void cmb_4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.md_data[3] = (short)(this.cmb_4.SelectedValue);
            this.di_cmb();
        }

        /// <summary>
        /// Keeps entry j when it is NON, when its bit is in di_m, or when no input uses it (its bit
        /// is absent from di_or). Continuing the example with di_or 31, the list for di_m 8 keeps
        /// NON and MAN and drops EXE1, EXE2 and AT.
        /// </summary>
        public void make_srs10adi_cmb(ref ComboBox cmb, short di_inx, short di_m, short di_or)
        {
            // The filters test the position j, so each entry's mode number must equal its position
            // in this table.
            dimd_tbl[] dimd = new dimd_tbl[]
                {
                new dimd_tbl(0,0,"NON" ),new dimd_tbl(1,0,"EXE1"),new dimd_tbl(2,0,"EXE2"),
                new dimd_tbl(3,0,"MAN" ),new dimd_tbl(4,0,"AT" )  ,new dimd_tbl(5,0,"ESV2"),
                new dimd_tbl(6,0,"ACT1"),new dimd_tbl(7,0,"ACT2") ,new dimd_tbl(8,0,"PROG"),
                new dimd_tbl(9, 0,"HoLd"),new dimd_tbl(10, 0,"Adv"),new dimd_tbl(11, 0,"Ptn2"),
                new dimd_tbl(12, 0,"Ptn3"),new dimd_tbl(13, 0,"L_RS"),
            };
            // Slots past the i entries that are kept stay at their default values and are still
            // passed to make_cmb.
            struct_cmbbox[] cmb_mdp = new struct_cmbbox[dimd.Length];
            short i = 0;
            int j;

            for (j = 0; j < dimd.Length; j++)
            {
                {
                    // ACT2 needs bit 0x0001 of m_op_flg, and PROG through Ptn3 need bit
                    // 0x00400000.
                    if (j == 7 && (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0001) == (uint)0)
                    {
                        continue;
                    }
                    if ((j >= 8 && j <= 12) &&
                        ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00400000) == (uint)0))
                    {
                        continue;
                    }

                    // ESV2 and Ptn2 are offered only on inputs 1 and 2, and Ptn3 only on input 1.
                    if ((dimd[j].di_md == 5) || (dimd[j].di_md == 11))
                    {
                        if (di_inx == 2)
                        {
                            continue;
                        }
                        if (di_inx == 3)
                        {
                            continue;
                        }
                    }
                    else if (dimd[j].di_md == 12)
                    {
                        if (di_inx != 0)
                        {
                            continue;
                        }
                    }

                    if ((j == 0) || ((di_m & (1 << j)) != 0) || ((di_or & (1 << j)) == 0))
                    {
                        cmb_mdp[i] = new struct_cmbbox(dimd[j].di_md, dimd[j].md_str);
                        i++;
                    }
                }
            }

            this.parent_form.make_cmb(ref cmb, cmb_mdp);
        }
    }
}
