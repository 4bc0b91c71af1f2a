/*
 * Edits an analog-output setting of the connected device: a mode word and a low and a high value
 * read from address 1440, with a range from address 276 and a status word from 260. Reading fills
 * the fields and the load handler turns them into controls. The text boxes' Enter and Leave
 * handlers show a range hint and keep low and high apart, and the OK handler parses the controls
 * back into the fields for Writing. Modes below 2 use the range sc_l..sc_h and format 99; other
 * modes use 0..1000 and format 1. When bit 0 of the status word is set, the controls are disabled
 * and Writing sends nothing.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace priroza
{
    public class FP93_AnalogOut : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_aoh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_aol;
        private System.Windows.Forms.ComboBox cmb_aom;
        private System.Windows.Forms.Label label1;

        string type;
        /// <summary>
        /// Mode, low and high are written back to 1440, 1441 and 1442; btn_ok_Click overwrites them
        /// from the controls first.
        /// </summary>
        short ao_m;
        short ao_l;
        short ao_h;
        /// <summary>
        /// Range taken from data[0] and data[1] of the read at 276; these are the limits for modes
        /// 0 and 1.
        /// </summary>
        short sc_l;
        short sc_h;
        bool exe_flg;

        public FP93_AnalogOut()
        {
            InitializeComponent();
        }

        public FP93_AnalogOut(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each read returns early on a nonzero result, so later fields keep their earlier values;
        /// exe_flg is only ever set here, never cleared.
        /// </summary>
        public override void Reading()
        {
            short[] data = new short[10];
            UInt32 ret;

            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            ret = Read_data(1440, ref data[0], 2, true, false, false, 1);
            if (ret != 0) return;
            ao_m = data[0];
            ao_l = data[1];
            ao_h = data[2];
            ret = Read_data(276, ref data[0], 1, true, false, false, 1);
            if (ret != 0) return;
            sc_l = data[0];
            sc_h = data[1];
            ret = Read_data(260, ref data[0], 0, true, false, false, 1);
            if (ret != 0) return;
            // Example: a status word of 0x0003 has bit 0 set, so exe_flg becomes true; 0x0002
            // leaves it as it was.
            if ((data[0] & 0x0001) != 0) exe_flg = true;
        }

        /// <summary>
        /// Writes run in address order and stop at the first nonzero result, so later addresses
        /// keep their old values.
        /// </summary>
        public override void Writing()
        {
            UInt32 ret;

            if (exe_flg == false)
            {
                ret = Write_data(1440, ao_m, true, false);
                if (ret != 0) return;

                ret = Write_data(1441, ao_l, true, false);// Ao_L
                if (ret != 0) return;

                ret = Write_data(1442, ao_h, true, false);// Ao-H
                if (ret != 0) return;
            }
        }

        private void FP93_AnalogOut_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            parent_form.make_fp93ana_cmb(ref cmb_aom);
            cmb_aom.SelectedValue = ao_m;

            short dec;
            // The same mode test picks the format here, in btn_ok_Click and in both Leave
            // handlers, so text shown in one format is parsed back in that same format.
            if (ao_m < 2) dec = 99;
            else dec = 1;

            txt_aol.Text = parent_form.text_change(ao_l, dec);
            txt_aoh.Text = parent_form.text_change(ao_h, dec);

            if (exe_flg)
            {
                cmb_aom.Enabled = false;
                txt_aol.Enabled = false;
                txt_aoh.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            short dec;

            // This unboxing cast works only if the combo's values are boxed shorts; any other
            // value type throws InvalidCastException.
            ao_m = (short)cmb_aom.SelectedValue;

            if (ao_m < 2) dec = 99;
            else dec = 1;

            ao_l = (short)parent_form.vol_change(txt_aol.Text, dec);
            ao_h = (short)parent_form.vol_change(txt_aoh.Text, dec);

            ComExec(1, true);
        }

        /// <summary>
        /// Acts only when the mode really changes. ao_m is updated at once, so Enter and Leave use
        /// the new mode even before OK. Both boxes are reset to the new mode's full range; for
        /// example, switching from mode 0 to mode 2 shows 0 and 1000 in format 1.
        /// </summary>
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((short)cmb_aom.SelectedValue != ao_m)
            {
                ao_m = (short)cmb_aom.SelectedValue;

                short dec;
                int ao_low, ao_high;

                if (ao_m < 2)
                {
                    dec = 99;
                    ao_low = sc_l;
                    ao_high = sc_h;
                }
                else
                {
                    dec = 1;
                    ao_low = 0;
                    ao_high = 1000;
                }

                txt_aol.Text = parent_form.text_change((short)ao_low, dec);
                txt_aoh.Text = parent_form.text_change((short)ao_high, dec);
            }
        }

        /// <summary>
        /// Only the low value goes to vol_check, with the mode's bounds. If low and high end up
        /// equal, high moves one step. Example in mode 0 with sc_h = 500: low 500 and high 500 give
        /// high 499, while low 200 and high 200 give high 201.
        /// </summary>
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            short dec;
            int data_min = 0;
            int data_max = 0;

            if (ao_m < 2)
            {
                dec = 99;
                data_min = parent_form.vol_change(txt_aol.Text, (short)dec);
                parent_form.vol_check(ref data_min, sc_l, sc_h);
                data_max = parent_form.vol_change(txt_aoh.Text, (short)dec);

                if (data_max == data_min)
                {
                    if (sc_h == data_min) data_max--;
                    else data_max++;
                }
            }
            else
            {
                dec = 1;
                data_min = parent_form.vol_change(txt_aol.Text, (short)dec);
                data_max = parent_form.vol_change(txt_aoh.Text, (short)dec);
                parent_form.vol_check(ref data_min, 0, 1000);

                if (data_max == data_min)
                {
                    if (1000 == data_min) data_max--;
                    else data_max++;
                }
            }

            txt_aol.Text = parent_form.text_change((short)data_min, dec);
            txt_aoh.Text = parent_form.text_change((short)data_max, dec);
            parent_form.Para_Rang_Label("");
        }

        private void txt_aol_Enter(object sender, EventArgs e)
        {

            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_L (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
            }
            else
            {
                // The stored bounds 0 and 1000 are the values this hint shows as 0.0 - 100.0 %.
                parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
            }
        }

        /// <summary>
        /// Mirrors txt_aol_Leave for the high box: high goes to vol_check, and when the two are
        /// equal, low moves up if it sits at the lower bound and down otherwise. Example in mode 2:
        /// low 0 and high 0 give low 1; low 300 and high 300 give low 299.
        /// </summary>
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            short dec;
            int data_min = 0;
            int data_max = 0;

            if (ao_m < 2)
            {
                dec = 99;
                data_max = parent_form.vol_change(txt_aoh.Text, (short)dec);
                parent_form.vol_check(ref data_max, sc_l, sc_h);
                data_min = parent_form.vol_change(txt_aol.Text, (short)dec);

                if (data_min == data_max)
                {
                    if (sc_l == data_min) data_min++;
                    else data_min--;
                }
            }
            else
            {
                dec = 1;
                data_min = parent_form.vol_change(txt_aol.Text, (short)dec);
                data_max = parent_form.vol_change(txt_aoh.Text, (short)dec);
                parent_form.vol_check(ref data_max, 0, 1000);

                if (data_min == data_max)
                {
                    if (data_min == 0) data_min++;
                    else data_min--;
                }
            }

            txt_aoh.Text = parent_form.text_change((short)data_max, dec);
            txt_aol.Text = parent_form.text_change((short)data_min, dec);
            parent_form.Para_Rang_Label("");
        }

        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_H (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");

            }
            else
            {
                parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK closes the dialog with DialogResult.OK after btn_ok_Click runs; Cancel, which is also
        /// the Escape button, has no handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_AnalogOut));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_aoh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_aol = new System.Windows.Forms.TextBox();
            this.cmb_aom = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // FP93_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_aoh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_aol);
            this.Controls.Add(this.cmb_aom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_AnalogOut";
            this.Load += new System.EventHandler(this.FP93_AnalogOut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
