/*
 * Edits the analog output mode and the output low and high values, held as 16-bit words at fixed
 * addresses, with a scale range and a bit flag read as context. Reading fills the short fields
 * through Read_data, the Load handler shows them after ComExec(0, true), the Enter and Leave
 * handlers show range hints and keep low and high apart, and OK parses the text back before
 * ComExec(1, true). Writing sends three words back unless exe_flg is set. A mode below 2 works in
 * scale units bounded by sc_l and sc_h; any other mode uses 0..1000 with style 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class SR90_AnalogOut : priroza.BaseSetForm
    {
        private System.ComponentModel.IContainer components;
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
        /// Mode word at 0x05A0; below 2 selects scale units and style 99, any other value the
        /// 0..1000 range with style 1. The combo handler updates it as soon as the selection
        /// changes.
        /// </summary>
        private short ao_m ;
        private short ao_l ;
        private short ao_h ;
        /// <summary>
        /// Scale pair read at 0x0708; it bounds the output pair in scale mode and is never written
        /// back.
        /// </summary>
        private short sc_l ;
        private short sc_h ;
        /// <summary>
        /// Set from bit 0 of the word at 0x0104; when true the inputs are disabled and Writing
        /// sends nothing, and nothing here clears it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR90_AnalogOut));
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
            // SR90_AnalogOut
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
            this.Name = "SR90_AnalogOut";
            this.Load += new System.EventHandler(this.SR90_AnalogOut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public SR90_AnalogOut()
        {
            InitializeComponent();
        }
        //-----------------------------------
        // SR90_AnalogOut
        // s:parent
        public SR90_AnalogOut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        //----------------
        // データの読み込み
        public override void Reading()
        {
            // Scratch buffer that each read fills again from index 0, so values are copied out
            // before the next call.
            short[] data = new short[10];
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // The code then takes data[0] to data[2] as mode, output low and output high; a
            // nonzero result ends Reading and leaves the remaining fields unchanged.
            if (Read_data(0x05A0, ref data[0], 2, true, false, false, 1) != 0)
            {
                return ;
            }
            ao_m = data[0];
            ao_l = data[1];
            ao_h = data[2];

            // Two words, the scale low and high.
            if (Read_data(0x0708, ref data[0], 1, true, false, false, 1) != 0)
            {
                return ;
            }
            sc_l = data[0];
            sc_h = data[1];

            if (Read_data(0x0104, ref data[0], 0, true, false, false, 1) != 0)
            {
                return ;
            }
            // Only bit 0 matters: 0x0001 sets the flag, 0x0002 does not.
            if ((data[0] & 0x0001) != 0)
            {
                exe_flg = true;
            }
            return ;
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
                // Writes mode, output low and output high, one word per call; the first nonzero
                // result stops the rest from being sent.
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
            }
            return;

        }
       /// <summary>
        /// Load時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SR90_AnalogOut_Load(object sender, EventArgs e)
        {
            // Values are turned into text only after this call returns.
            ComExec(0, true);
            // The list is built before SelectedValue is assigned so that ao_m can match one of its
            // items.
            parent_form.make_sr90ana_cmb(ref cmb_aom);
            cmb_aom.SelectedValue = ao_m;
            short style;
            // Style 99 for scale units, style 1 for the 0..1000 range labelled 0.0 - 100.0 %.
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
            if (exe_flg)
            {
                cmb_aom.Enabled = false;
                txt_aol.Enabled = false;
                txt_aoh.Enabled = false;
            }
        }
        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Parses with the style of the mode selected now, so texts reset by a mode change are
            // read back the way they were written.
            ao_m = (short)cmb_aom.SelectedValue;
            if (ao_m < 2)
            {
                ao_l = (short)(parent_form.vol_change(txt_aol.Text, 99));
                ao_h = (short)(parent_form.vol_change(txt_aoh.Text, 99));
            }
            else
            {
                ao_l = (short)(parent_form.vol_change(txt_aol.Text, 1));
                ao_h = (short)(parent_form.vol_change(txt_aoh.Text, 1));
            }
            // Called only after all three fields hold the edited values.
            ComExec(1, true);
        }
        /// <summary>
        /// 値の入力範囲表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Texts are reset only when the mode really changes: scale mode starts from
            // sc_l..sc_h, any other mode from 0..1000. ao_m changes at once, so later Enter and
            // Leave handlers use the new range, while ao_l and ao_h wait for OK.
            if (ao_m != (short)cmb_aom.SelectedValue)
            {
                ao_m = (short)cmb_aom.SelectedValue;
                short style ;
                int new_ao_l ;
                int new_ao_h ;
                if (ao_m < 2)
                {
                    style = 99;
                    new_ao_l = sc_l;
                    new_ao_h = sc_h;
                }
                else
                {
                    style = 1;
                    new_ao_l = 0;
                    new_ao_h = 1000;
                }
                txt_aol.Text = parent_form.text_change((short)new_ao_l, style);
                txt_aoh.Text = parent_form.text_change((short)new_ao_h, style);
            }
        }

        //---------
        // Ao_L finish input
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            // Only the low value is range-checked; the high value moves by one when it is equal,
            // downward if the low sits at the range top. Example in percent mode: low 1000 and
            // high 1000 give high 999, low 0 and high 0 give high 1.
            short style ;
            int new_ao_l = 0;
            int new_ao_h = 0;
            if (ao_m < 2)
            {
                style = 99;
                new_ao_l = parent_form.vol_change(txt_aol.Text, 99);
                // vol_check receives the value by ref with the range ends and may change it before
                // the comparison.
                parent_form.vol_check(ref new_ao_l, sc_l, sc_h);
                new_ao_h = parent_form.vol_change(txt_aoh.Text, 99);
                if (new_ao_h == new_ao_l)
                {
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
            // Both boxes are rewritten since either may have changed; the hint set on Enter is
            // cleared.
            txt_aol.Text = parent_form.text_change((short)new_ao_l, style);
            txt_aoh.Text = parent_form.text_change((short)new_ao_h, style);
            parent_form.Para_Rang_Label("");
        }
        //---------
        //　Ao_Lget focus
        private void txt_aol_Enter(object sender, EventArgs e)
        {
            // In scale mode the hint is built from sc_l and sc_h.
            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_L (" + sc_l + " - " + sc_h + " Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
            }
        }

        //---------
        // Ao_H finish input
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            // Mirror of the low handler: the high value is range-checked, and on a match the low
            // value steps up from the range bottom or steps down otherwise. Example in scale mode
            // with sc_l 0: high 0 and low 0 give low 1, high 400 and low 400 give low 399.
            short style ;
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
                parent_form.vol_check(ref new_ao_h, 0, 1000);
                if (new_ao_l == new_ao_h)
                {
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
            txt_aoh.Text = parent_form.text_change((short)new_ao_h, style);
            txt_aol.Text = parent_form.text_change((short)new_ao_l, style);
            parent_form.Para_Rang_Label("");
        }
        //---------
        //　Ao_Hget focus
        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            // Same hint rule as the low box, with the Ao_H prefix.
            if (ao_m < 2)
            {
                parent_form.Para_Rang_Label("Ao_H (" + sc_l + " - " + sc_h + " Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
            }
        }

    }
}
