/*
 * Edits analog output settings held as 16-bit words at fixed addresses: an output mode, an output
 * low and high value and an alarm low and high pair. A scale range and a bit flag are also read,
 * as context only. Reading fills the short fields through Read_data. The Load handler turns them
 * into text after calling ComExec(0, true), the Enter and Leave handlers show range hints and keep
 * each low/high pair apart, and the OK handler parses the text back into the fields before calling
 * ComExec(1, true). Writing sends the fields back unless exe_flg was set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class FP33_AnalogOut : BaseSetForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_alh;
        private System.Windows.Forms.TextBox txt_all;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_aoh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_aol;
        private System.Windows.Forms.ComboBox cmb_aom;
        private System.Windows.Forms.Label label1;
        private string type ;
        /// <summary>
        /// Output mode read from and written to 0x05A0; a value below 2 shows the output pair in
        /// scale units with style 99, 2 allows -1000..1000 and any other value 0..1000, both with
        /// style 1. The combo handler updates it as soon as the selection changes, before OK is
        /// pressed.
        /// </summary>
        private short ao_m ;
        private short ao_l ;
        private short ao_h ;
        /// <summary>
        /// Alarm low and high, checked by the Leave handlers against 0..999 and AL_L+1..1000, which
        /// the range labels show as 0.0 - 99.9 % and AL_L+0.1 - 100.0 %, so one unit is a tenth of
        /// a percent.
        /// </summary>
        private short al_l ;
        private short al_h ;
        /// <summary>
        /// Scale pair read at 0x0114; it bounds the output pair while ao_m is below 2 and is never
        /// written back.
        /// </summary>
        private short sc_l ;
        private short sc_h ;
        /// <summary>
        /// Set from bit 0 of the word at 0x0104; when true the Load handler disables every input
        /// and Writing sends nothing, and nothing in this class clears it again.
        /// </summary>
        private bool exe_flg = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_AnalogOut));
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
            // FP33_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_alh);
            this.Controls.Add(this.txt_all);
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
            this.Name = "FP33_AnalogOut";
            this.Load += new System.EventHandler(this.FP33_AnalogOut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public FP33_AnalogOut()
        {
            InitializeComponent();
        }
        //-----------------------------------
        // FP33_AnalogOut
        // s:parent
        public FP33_AnalogOut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        //----------------
        // データの読み込み
        public override void Reading()
        {
            // Scratch buffer that each read below fills again from index 0, so values are copied
            // into fields before the next call.
            short[] data = new short[10];
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // After the call the code takes data[0] to data[2] as mode, output low and output
            // high; a nonzero result ends Reading and leaves every later field at its previous
            // value.
            if (Read_data(0x05A0, ref data[0], 2, true, false, false, 1) != 0)
            {
                return ;
            }
            ao_m = data[0];
            ao_l = data[1];
            ao_h = data[2];

            // Same pattern for two words, the scale low and high.
            if (Read_data(0x0114, ref data[0], 1, true, false, false, 1) != 0)
            {
                return ;
            }
            sc_l = data[0];
            sc_h = data[1];

            // Two words, the alarm low and high.
            if (Read_data(0x05B4, ref data[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            al_l = data[0];
            al_h = data[1];

            // A single word of which only bit 0 is used: 0x0003 sets exe_flg, 0x0002 does not.
            if (Read_data(0x0104, ref data[0], 0, true, false, false, 1) != 0)
            {
                return ;
            }
            if ((data[0] & 0x0001) != 0)
            {
                exe_flg = true;
            }
            return;
        }
        //-----------
        // データ書き込み
        public override void Writing()
        {
            if (exe_flg)
            {
            }
            else
            {
                // One word per call in the order mode, output low, output high, alarm low, alarm
                // high; the first nonzero result stops the sequence, so earlier words stay written
                // and later ones are not sent.
                if (Write_data(0x05A0, ao_m, true, false) != 0)
                {
                    return ;
                }
                if (Write_data(0x05A1, ao_l, true, false) != 0)
                {
                    return ;
                }
                if (Write_data(0x05A2, ao_h, true, false) != 0)
                {
                    return ;
                }
                if (Write_data(0x05B4, al_l, true, false) != 0)
                {
                    return ;
                }
                if (Write_data(0x05B5, al_h, true, false) != 0)
                {
                    return ;
                }
            }
            return;
        }
       /// <summary>
        /// Load時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FP33_AnalogOut_Load(object sender, EventArgs e)
        {
            // The fields are turned into text only after this call returns, so they show whatever
            // Reading has left in them by then.
            ComExec(0, true);
            // The list is built before SelectedValue is assigned so that ao_m can match one of its
            // items.
            parent_form.make_fp33ana_cmb(ref cmb_aom);
            cmb_aom.SelectedValue = ao_m;
            short style;
            // Style 99 shows the output pair in scale units and style 1 in the 0..1000 range that
            // the labels show as 0.0 - 100.0 %.
            if (ao_m < 2)
            {
                style = 99;
            }
            else
            {
                style = 1;
            }

            txt_aol.Text = parent_form.text_change(ao_l, style);
            txt_aoh.Text = parent_form.text_change(ao_h, style);
            // The alarm pair always uses style 1, whatever the mode.
            txt_all.Text = parent_form.text_change(al_l, 1);
            txt_alh.Text = parent_form.text_change(al_h, 1);
            if (exe_flg)
            {
                cmb_aom.Enabled = false;
                txt_aol.Enabled = false;
                txt_aoh.Enabled = false;
                txt_all.Enabled = false;
                txt_alh.Enabled = false;
            }
        }
        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the output pair depends on the mode selected now; the alarm texts are parsed
            // with style 1 in both branches.
            ao_m = (short)cmb_aom.SelectedValue;
            if (ao_m < 2)
            {
                ao_l = (short)(parent_form.vol_change(txt_aol.Text, 99));
                ao_h = (short)(parent_form.vol_change(txt_aoh.Text, 99));
                al_l = (short)(parent_form.vol_change(txt_all.Text, 1));
                al_h = (short)(parent_form.vol_change(txt_alh.Text, 1));
            }
            else
            {
                ao_l = (short)(parent_form.vol_change(txt_aol.Text, 1));
                ao_h = (short)(parent_form.vol_change(txt_aoh.Text, 1));
                al_l = (short)(parent_form.vol_change(txt_all.Text, 1));
                al_h = (short)(parent_form.vol_change(txt_alh.Text, 1));
            }
            // Called only after every field has been refreshed from the text, so the edited values
            // are the ones held.
            ComExec(1, true);
        }
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only a real change of mode resets the texts; reselecting the same mode keeps what
            // was typed. ao_m changes here, so the Enter and Leave handlers use the new range at
            // once, while ao_l and ao_h keep their old values until OK.
            if (ao_m != (short)cmb_aom.SelectedValue)
            {
                ao_m = (short)cmb_aom.SelectedValue;
                short style;
                int new_ao_l;
                int new_ao_h;
                // Each mode starts from its full range: scale low to scale high, -1000..1000 for
                // mode 2, 0..1000 otherwise.
                if (ao_m < 2)
                {
                    style = 99;
                    new_ao_l = sc_l;
                    new_ao_h = sc_h;
                }
                else
                {
                    style = 1;
                    if (ao_m == 2)
                    {
                        new_ao_l = -1000;
                        new_ao_h = 1000;
                    }
                    else
                    {
                        new_ao_l = 0;
                        new_ao_h = 1000;
                    }
                }
                txt_aol.Text = parent_form.text_change((short)new_ao_l, style);
                txt_aoh.Text = parent_form.text_change((short)new_ao_h, style);
            }
        }

        //---------
        // Ao_L finish input
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            // Only the low value is range-checked; the high value is taken as typed and moved by
            // one only when it equals the low value, away from the range top. Example with mode 3:
            // low 1000 and high 1000 give high 999, low 200 and high 200 give high 201.
            short style;
            int new_ao_l = 0;
            int new_ao_h = 0;
            if (ao_m < 2)
            {
                style = 99;
                new_ao_l = parent_form.vol_change(txt_aol.Text, 99);
                // vol_check receives the value by ref along with the range ends, so new_ao_l may
                // change here before the comparison below.
                parent_form.vol_check(ref new_ao_l, sc_l, sc_h);
                new_ao_h = parent_form.vol_change(txt_aoh.Text, 99);
                if (new_ao_h == new_ao_l)
                {
                    // At the top of the scale range the high value cannot go up, so it steps down
                    // instead.
                    if (sc_h == new_ao_l)
                    {
                        new_ao_h--;
                    }
                    else
                    {
                        new_ao_h++;
                    }
                }
            }
            else
            {
                style = 1;
                new_ao_l = parent_form.vol_change(txt_aol.Text, 1);
                new_ao_h = parent_form.vol_change(txt_aoh.Text, 1);
                if (ao_m == 2)
                {
                    parent_form.vol_check(ref new_ao_l, -1000, 1000);
                    if (new_ao_h == new_ao_l)
                    {
                        if (1000 == new_ao_l)
                        {
                            new_ao_h--;
                        }
                        else
                        {
                            new_ao_h++;
                        }

                    }
                }
                else
                {
                    parent_form.vol_check(ref new_ao_l, 0, 1000);
                    if (new_ao_h == new_ao_l)
                    {
                        if (1000 == new_ao_l)
                        {
                            new_ao_h--;
                        }
                        else
                        {
                            new_ao_h++;
                        }
                    }

                }
            }
            // Both boxes are rewritten because either may have changed, and the hint set on Enter
            // is cleared.
            txt_aol.Text = parent_form.text_change((short)new_ao_l, style);
            txt_aoh.Text = parent_form.text_change((short)new_ao_h, style);
            parent_form.Para_Rang_Label("");
        }
        //---------
        //　Ao_Lget focus
        private void txt_aol_Enter(object sender, EventArgs e)
        {
            // In scale mode the hint is built from sc_l and sc_h, e.g. "Ao_L (0 - 500 Unit)" for a
            // range of 0 to 500.
            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_L (" + sc_l + " - " + sc_h + " Unit)");
            }
            else
            {
                if (ao_m == 2)
                {
                    parent_form.Para_Rang_Label("Ao_L (-100.0 - 100.0 %)");
                }
                else
                {
                    parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
                }
            }
        }

        //---------
        // Ao_H finish input
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            // Mirror of the low-value handler: the high value is range-checked and the low value
            // steps away from the range bottom when the two match. Example with mode 2: high -1000
            // and low -1000 give low -999, high 300 and low 300 give low 299.
            short style;
            int new_ao_l = 0;
            int new_ao_h = 0;
            if (ao_m < 2)
            {
                style = 99;
                new_ao_h = parent_form.vol_change(txt_aoh.Text, 99);
                parent_form.vol_check(ref new_ao_h, sc_l, sc_h);
                new_ao_l = parent_form.vol_change(txt_aol.Text, 99);
                if (new_ao_l == new_ao_h)
                {
                    if (sc_l == new_ao_l)
                    {
                        new_ao_l++;
                    }
                    else
                    {
                        new_ao_l--;
                    }
                }
            }
            else
            {
                style = 1;
                new_ao_l = parent_form.vol_change(txt_aol.Text, 1);
                new_ao_h = parent_form.vol_change(txt_aoh.Text, 1);
                if (ao_m == 2)
                {
                    parent_form.vol_check(ref new_ao_h, -1000, 1000);
                    if (new_ao_l == new_ao_h)
                    {
                        if (-1000 == new_ao_l)
                        {
                            new_ao_l++;
                        }
                        else
                        {
                            new_ao_l--;
                        }
                    }
                }
                else
                {
                    parent_form.vol_check(ref new_ao_h, 0, 1000);
                    if (new_ao_l == new_ao_h)
                    {
                        // In this mode the range bottom is 0, so a low value of 0 steps up to 1.
                        if (new_ao_l == 0)
                        {
                            new_ao_l++;
                        }
                        else
                        {
                            new_ao_l--;
                        }
                    }
                }
            }
            txt_aoh.Text = parent_form.text_change((short)new_ao_h, style);
            txt_aol.Text = parent_form.text_change((short)new_ao_l, style);
            parent_form.Para_Rang_Label("");
        }
        //---------
        //　Ao_Hget focus
        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_H (" + sc_l + " - " + sc_h + " Unit)");
            }
            else
            {
                if (ao_m == 2)
                {
                    parent_form.Para_Rang_Label("Ao_H (-100.0 - 100.0 %)");
                }
                else
                {
                    parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
                }
            }
        }

        /// <summary>
        /// Alarm low is kept within 0..999, leaving room for an alarm high one step above it. When
        /// the low is equal to or above the high, the high becomes low plus one: low 500 and high
        /// 400 give high 501.
        /// </summary>
        private void txt_all_Leave(object sender, EventArgs e)
        {
            int new_all = 0;
            int new_alh = 0;
            new_all = parent_form.vol_change(txt_all.Text, 1);
            new_alh = parent_form.vol_change(txt_alh.Text, 1);
            parent_form.vol_check(ref new_all, 0, 999);
            if (new_all >= new_alh)
            {
                new_alh = (int)new_all + 1;
                txt_alh.Text = parent_form.text_change((short)new_alh, 1);
            }
            txt_all.Text = parent_form.text_change((short)new_all, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_all_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_L (0.0 - 99.9 %)");
        }

        private void txt_alh_Leave(object sender, EventArgs e)
        {
            int new_all = 0;
            int new_alh = 0;
            // The lower bound for alarm high is the value in the low box plus one, so with a low
            // of 500 the high is checked against 501..1000.
            new_all = parent_form.vol_change(txt_all.Text, 1) + 1;
            new_alh = parent_form.vol_change(txt_alh.Text, 1);
            parent_form.vol_check(ref new_alh, (short)new_all, 1000); //Up input limit
            txt_alh.Text = parent_form.text_change((short)new_alh, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_alh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_H (AL_L+0.1 - 100.0 %)");
        }
    }
}
