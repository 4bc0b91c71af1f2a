/*
 * Edits PV_G, PV_b, PV_F, SV_L and SV_H for an SRS10A and writes them back unless the device's
 * communication flag is on. Reading pulls the three PV values as one block from 0x700 and the SV
 * pair from 0x30a. It reads a scaling range into scl/sch from 0x114 or, failing that, from 0x708,
 * and takes bit 0 of 0x104. The Load handler shows each value through text_change and locks every
 * box when that bit is set. Each box's Enter handler shows its allowed range and its Leave handler
 * checks and reformats the entry. OK converts the text back before calling ComExec(1, true).
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// SRS10A専用RS232C設定フォーム
    /// </summary>
    public class SRS10A_Misc : BaseSetForm
    {
        private short pv_b;
        private short pv_f;
        private short pv_g;
        private short sv_l;
        private short sv_h;
        /// <summary>
        /// Lower and upper scaling limits; they are only read, never written, and serve as the
        /// bounds for SV_L and SV_H.
        /// </summary>
        private short scl;
        private short sch;
        /// <summary>
        /// Bit 0 of the word at 0x104; when set, every box is disabled and Writing sends nothing.
        /// </summary>
        private bool exe_flg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_pvb;
        private System.Windows.Forms.TextBox txt_pvf;
        private System.Windows.Forms.TextBox txt_svl;
        private System.Windows.Forms.TextBox txt_svh;
        private System.Windows.Forms.TextBox txt_pvg;
        private System.Windows.Forms.Label label5;

        public SRS10A_Misc()
        {
            InitializeComponent();
        }

        public SRS10A_Misc(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// デバイスからデータの読込
        /// </summary>
        public override void Reading()
        {
            // One buffer is reused by every read below; each read overwrites it from element 0, so
            // values are copied into fields before the next read.
            short[] single_point = new short[3];				// 1点受信用
            // PV_ｇ PV_b PV_F読込
            if (Read_data(0x700, ref single_point[0], 2, true, false, false, 1) != 0)
            {
                return;
            }
            pv_g = single_point[0];
            pv_b = single_point[1];
            pv_f = single_point[2];
            // SV_L SV_H
            if (Read_data(0x30a, ref single_point[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            sv_l = single_point[0];
            sv_h = single_point[1];

            // S CL sCH (スケーリング範囲読込)
            if (Read_data(0x114, ref single_point[0], 1, false, false, false, 1) != 0)
            {
                if (Read_data(0x708, ref single_point[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
            }
            scl = single_point[0];
            sch = single_point[1];

            // 通信許可フラグ読込
            if (Read_data(0x104, ref single_point[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            if ((single_point[0] & 0x0001) != 0)
            {
                this.exe_flg = true;
            }
        }

        /// <summary>
        /// デバイスへデータの書込
        /// </summary>
        public override void Writing()
        {
            // 通信許可フラグがOFFの場合のみ書き込みをする
            if (this.exe_flg == false)
            {
                // Each value goes to its own address, matching the block reads: 0x700 to 0x702 for
                // G, b, F and 0x30a to 0x30b for SV_L and SV_H. The first failed write skips the
                // rest.
                if (Write_data(0x700, pv_g, true, false) != 0)
                {
                    return;
                }
                if (Write_data(0x701, pv_b, true, false) != 0)
                {
                    return;
                }
                if (Write_data(0x702, pv_f, true, false) != 0)
                {
                    return;
                }
                if (Write_data(0x30a, sv_l, true, false) != 0)
                {
                    return;
                }
                Write_data(0x30b, sv_h, true, false);
            }
        }

        private void FP93_Ｍisc_Load(object sender, EventArgs e)
        {
            this.ComExec(0, true);

            // Each field uses the same second argument here, in btn_ok_Click and in its Leave
            // handler; PV_G uses 2, in line with its label where the raw limits -500..500 read as
            // -5.00..5.00.
            this.txt_pvg.Text = this.parent_form.text_change(this.pv_g, 2);
            this.txt_pvb.Text = this.parent_form.text_change(this.pv_b, 99);
            this.txt_pvf.Text = this.parent_form.text_change(this.pv_f, 0);
            this.txt_svl.Text = this.parent_form.text_change(this.sv_l, 99);
            this.txt_svh.Text = this.parent_form.text_change(this.sv_h, 99);

            if (this.exe_flg == true)
            {
                this.txt_pvb.Enabled = false;
                this.txt_pvg.Enabled = false;
                this.txt_pvf.Enabled = false;
                this.txt_svl.Enabled = false;
                this.txt_svh.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Text is converted without range checks here; limits are applied only in each box's
            // Leave handler.
            this.pv_g = (short)this.parent_form.vol_change(this.txt_pvg.Text, 2);
            this.pv_b = (short)this.parent_form.vol_change(this.txt_pvb.Text, 99);
            this.pv_f = (short)this.parent_form.vol_change(this.txt_pvf.Text, 0);
            this.sv_l = (short)this.parent_form.vol_change(this.txt_svl.Text, 99);
            this.sv_h = (short)this.parent_form.vol_change(this.txt_svh.Text, 99);

            this.ComExec(1, true);
        }

        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = this.parent_form.vol_change(this.txt_pvb.Text, 99);
            // vol_check receives the PV_b limits -1999..2000 by ref, and the result is written
            // back to the box in reformatted form.
            this.parent_form.vol_check(ref data, -1999, 2000);
            this.txt_pvb.Text = this.parent_form.text_change((short)data, 99);

            this.parent_form.Para_Rang_Label("");
        }

        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("PV_b (-1999 - 2000 Unit)");
        }

        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = this.parent_form.vol_change(this.txt_pvf.Text, 0);
            this.parent_form.vol_check(ref data, 0, 9999);
            this.txt_pvf.Text = this.parent_form.text_change((short)data, 0);

            this.parent_form.Para_Rang_Label("");
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("PV_F (0 - 9999 Sec)");
        }

        private void txt_svl_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = this.parent_form.vol_change(this.txt_svl.Text, 99);
            // SV_L is bounded by scl..sch-1, then SV_H is rechecked against SV_L+1..sch, so SV_L
            // stays below SV_H. With scl 0 and sch 1000, SV_L may be 0..999, and an SV_L of 400
            // gives SV_H a range of 401..1000.
            this.parent_form.vol_check(ref data, this.scl, (short)(this.sch - 1));
            this.txt_svl.Text = this.parent_form.text_change((short)data, 99);

            int data_h = 0;
            data_h = this.parent_form.vol_change(this.txt_svh.Text, 99);
            this.parent_form.vol_check(ref data_h, (short)(data + 1), this.sch);
            this.txt_svh.Text = this.parent_form.text_change((short)data_h, 99);

            this.parent_form.Para_Rang_Label("");
        }

        private void txt_svl_Enter(object sender, EventArgs e)
        {
            // The upper limit shown is sch-1, which leaves room for SV_H to be at least one above
            // SV_L.
            this.parent_form.Para_Rang_Label("SV_L (" + this.scl + " - " + (this.sch - 1) + " Unit)");
        }

        private void txt_svh_Leave(object sender, EventArgs e)
        {
            int data_l = 0;
            int data_h = 0;
            data_l = this.parent_form.vol_change(this.txt_svl.Text, 99);
            data_h = this.parent_form.vol_change(this.txt_svh.Text, 99);
            // Only SV_H is rechecked here; SV_L is read from its box for the lower bound but is
            // left unchanged.
            this.parent_form.vol_check(ref data_h, (short)(data_l + 1), this.sch);
            this.txt_svh.Text = this.parent_form.text_change((short)data_h, 99);

            this.parent_form.Para_Rang_Label("");
        }

        private void txt_svh_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("SV_H (SV_L+1 - " + this.sch + " Unit)");
        }

        private void txt_pvg_Leave(object sender, EventArgs e)
        {
            int data = 0;
            data = this.parent_form.vol_change(this.txt_pvg.Text, 2);
            // The raw limits -500..500 correspond to the -5.00..5.00 shown in the Enter label,
            // since this field is converted with argument 2.
            this.parent_form.vol_check(ref data, -500, 500);
            this.txt_pvg.Text = this.parent_form.text_change((short)data, 2);

            this.parent_form.Para_Rang_Label("");
        }

        private void txt_pvg_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("PV_G (-5.00 - 5.00 %)");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Misc));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_pvb = new System.Windows.Forms.TextBox();
            this.txt_pvf = new System.Windows.Forms.TextBox();
            this.txt_svl = new System.Windows.Forms.TextBox();
            this.txt_svh = new System.Windows.Forms.TextBox();
            this.txt_pvg = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_pvb
            // 
            resources.ApplyResources(this.txt_pvb, "txt_pvb");
            this.txt_pvb.Name = "txt_pvb";
            this.txt_pvb.Enter += new System.EventHandler(this.txt_pvb_Enter);
            this.txt_pvb.Leave += new System.EventHandler(this.txt_pvb_Leave);
            // 
            // txt_pvf
            // 
            resources.ApplyResources(this.txt_pvf, "txt_pvf");
            this.txt_pvf.Name = "txt_pvf";
            this.txt_pvf.Enter += new System.EventHandler(this.txt_pvf_Enter);
            this.txt_pvf.Leave += new System.EventHandler(this.txt_pvf_Leave);
            // 
            // txt_svl
            // 
            resources.ApplyResources(this.txt_svl, "txt_svl");
            this.txt_svl.Name = "txt_svl";
            this.txt_svl.Enter += new System.EventHandler(this.txt_svl_Enter);
            this.txt_svl.Leave += new System.EventHandler(this.txt_svl_Leave);
            // 
            // txt_svh
            // 
            resources.ApplyResources(this.txt_svh, "txt_svh");
            this.txt_svh.Name = "txt_svh";
            this.txt_svh.Enter += new System.EventHandler(this.txt_svh_Enter);
            this.txt_svh.Leave += new System.EventHandler(this.txt_svh_Leave);
            // 
            // txt_pvg
            // 
            resources.ApplyResources(this.txt_pvg, "txt_pvg");
            this.txt_pvg.Name = "txt_pvg";
            this.txt_pvg.Enter += new System.EventHandler(this.txt_pvg_Enter);
            this.txt_pvg.Leave += new System.EventHandler(this.txt_pvg_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // SRS10A_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.txt_pvg);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_svh);
            this.Controls.Add(this.txt_svl);
            this.Controls.Add(this.txt_pvf);
            this.Controls.Add(this.txt_pvb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Misc";
            this.Load += new System.EventHandler(this.FP93_Ｍisc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
