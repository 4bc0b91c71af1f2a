/*
 * Edits an SV number chosen from three list items and three SV values that are checked against a
 * lower and upper limit. Reading fills the fields and sets di_esv when a word read at 0x580 or
 * 0x583 equals 5. It sets exe_flg from bit 0 of the word at 0x0104. Load shows the values and
 * disables controls according to those flags. The Enter and Leave handlers show the range and
 * bring typed values into it. Writing sends svno and the values unless exe_flg is set, and leaves
 * out svno while di_esv is set.
 */
namespace priroza
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    public class SRS10A_SV : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_sv1;
        private System.Windows.Forms.TextBox txt_sv2;
        private System.Windows.Forms.TextBox txt_sv3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_svno;
        private System.Windows.Forms.Label label4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_SV));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_sv1 = new System.Windows.Forms.TextBox();
            this.txt_sv2 = new System.Windows.Forms.TextBox();
            this.txt_sv3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_svno = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_sv1
            // 
            resources.ApplyResources(this.txt_sv1, "txt_sv1");
            this.txt_sv1.Name = "txt_sv1";
            this.txt_sv1.Enter += new System.EventHandler(this.txt_sv1_Enter);
            this.txt_sv1.Leave += new System.EventHandler(this.txt_sv1_Leave);
            // 
            // txt_sv2
            // 
            resources.ApplyResources(this.txt_sv2, "txt_sv2");
            this.txt_sv2.Name = "txt_sv2";
            this.txt_sv2.Enter += new System.EventHandler(this.txt_sv2_Enter);
            this.txt_sv2.Leave += new System.EventHandler(this.txt_sv2_Leave);
            // 
            // txt_sv3
            // 
            resources.ApplyResources(this.txt_sv3, "txt_sv3");
            this.txt_sv3.Name = "txt_sv3";
            this.txt_sv3.Enter += new System.EventHandler(this.txt_sv3_Enter);
            this.txt_sv3.Leave += new System.EventHandler(this.txt_sv3_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmb_svno
            // 
            this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_svno.FormattingEnabled = true;
            this.cmb_svno.Items.AddRange(new object[] {
            resources.GetString("cmb_svno.Items"),
            resources.GetString("cmb_svno.Items1"),
            resources.GetString("cmb_svno.Items2")});
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // SRS10A_SV
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_svno);
            this.Controls.Add(this.txt_sv3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_sv2);
            this.Controls.Add(this.txt_sv1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_SV";
            this.Load += new System.EventHandler(this.SR80_SV_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Filled by one read at 0x0300, then written one word at a time to 0x0300, 0x0301 and
        /// 0x0302.
        /// </summary>
        private short[] sv_vol = new short[3];
        private short svno;
        /// <summary>
        /// Lower and upper limits, taken from addr[0] and addr[1] after the read at 0x030A.
        /// </summary>
        private short svl;
        private short svh;
        /// <summary>
        /// Disables cmb_svno and stops Writing from sending svno.
        /// </summary>
        private bool di_esv = false;
        private bool exe_flg = false;

        public SRS10A_SV()
        {
            this.InitializeComponent();
        }

        public SRS10A_SV(Priroza fm)
            : base(fm)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each of the first three reads returns on failure and leaves the later fields at their
        /// defaults. The two optional reads, gated by bits 0x00020000 and 0x01000000 of m_op_flg,
        /// count only when they succeed.
        /// </summary>
        public override void Reading()
        {
            short[] addr = new short[3];

            if (this.Read_data(0x0106, ref this.svno, 0, true, false, false, 1) != (uint)0)
            {
                return;
            }

            if (this.Read_data(0x0300, ref this.sv_vol[0], 2, true, false, false, 1) != (uint)0)
            {
                return;
            }

            if (this.Read_data(0x030A, ref addr[0], 1, true, false, false, 1) != (uint)0)
            {
                return;
            }
            this.svl = addr[0];
            this.svh = addr[1];

            if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg & 0x00020000) == 0x00020000)
            {
                if (this.Read_data(0x580, ref addr[0], 2, false, false, false, 1) == (uint)0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (addr[i] == 5)   // ESV2選択時
                        {
                            this.di_esv = true;
                        }
                    }
                }
            }
            if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg & 0x01000000) == 0x01000000)
            {
                if (this.Read_data(0x583, ref addr[0], 0, false, false, false, 1) == (uint)0)
                {
                    if (addr[0] == 5)   // ESV2選択時
                    {
                        this.di_esv = true;
                    }
                }
            }

            // addr is reused as a scratch word here; only bit 0 is tested.
            if (this.Read_data(0x0104, ref addr[0], 0, true, false, false, 1) != (uint)0)
            {
                return;
            }
            if ((addr[0] & 0x0001) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// svno goes to 0x0180, not back to 0x0106 where it was read. A failed write stops the
        /// method.
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                if (this.di_esv == false)
                {
                    if (this.Write_data(0x0180, this.svno, true, false) != (uint)0)
                    {
                        return;
                    }
                }

                if (this.Write_data(0x0300, this.sv_vol[0], true, false) != (uint)0)
                {
                    return;
                }
                if (this.Write_data(0x0301, this.sv_vol[1], true, false) != (uint)0)
                {
                    return;
                }

                if (this.Write_data(0x0302, this.sv_vol[2], true, false) != (uint)0)
                {
                    return;
                }
            }
        }

        private void SR80_SV_Load(object sender, EventArgs e)
        {

            this.ComExec(0, true);

            // svno values 1 to 3 select items 0 to 2. A svno of 0 gives -1, which leaves no item
            // selected.
            this.cmb_svno.SelectedIndex = (short)(this.svno - 1);

            this.txt_sv1.Text = this.parent_form.text_change(this.sv_vol[0], 99);
            this.txt_sv2.Text = this.parent_form.text_change(this.sv_vol[1], 99);
            this.txt_sv3.Text = this.parent_form.text_change(this.sv_vol[2], 99);

            if (this.di_esv)
            {
                cmb_svno.Enabled = false;
            }

            if (exe_flg)
            {
                this.cmb_svno.Enabled = false;
                this.txt_sv1.Enabled = false;
                this.txt_sv2.Enabled = false;
                this.txt_sv3.Enabled = false;
            }
        }

        /// <summary>
        /// The texts are converted here without vol_check; the range check happens only in the
        /// Leave handlers.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.svno = (short)(this.cmb_svno.SelectedIndex + 1);
            this.sv_vol[0] = (short)(this.parent_form.vol_change(this.txt_sv1.Text, 99));
            this.sv_vol[1] = (short)(this.parent_form.vol_change(this.txt_sv2.Text, 99));
            this.sv_vol[2] = (short)(this.parent_form.vol_change(this.txt_sv3.Text, 99));
            this.ComExec(1, true);
        }

        /// <summary>
        /// Converts the text, lets vol_check adjust it against svl and svh, writes back the
        /// formatted result and clears the range label set on Enter.
        /// </summary>
        private void txt_sv1_Leave(object sender, EventArgs e)
        {
            int set = this.parent_form.vol_change(this.txt_sv1.Text, 99);
            this.parent_form.vol_check(ref set, this.svl, this.svh);
            this.txt_sv1.Text = this.parent_form.text_change((short)set, 99);
            this.parent_form.Para_Rang_Label("");
        }

        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("SV (" + this.svl + " - " + this.svh + " Unit)");
        }

        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            int set = this.parent_form.vol_change(this.txt_sv2.Text, 99);
            this.parent_form.vol_check(ref set, this.svl, this.svh);
            this.txt_sv2.Text = this.parent_form.text_change((short)set, 99);
            this.parent_form.Para_Rang_Label("");
        }

        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("SV (" + this.svl + " - " + this.svh + " Unit)");
        }

        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            int set = this.parent_form.vol_change(this.txt_sv3.Text, 99);
            this.parent_form.vol_check(ref set, this.svl, this.svh);
            this.txt_sv3.Text = this.parent_form.text_change((short)set, 99);
            this.parent_form.Para_Rang_Label("");
        }

        private void txt_sv3_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("SV (" + this.svl + " - " + this.svh + " Unit)");
        }
    }
}
