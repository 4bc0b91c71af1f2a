/*
 * Edits ramp settings in a fixed dialog. On models whose op flags have both 0x20000000 and
 * 0x40000000 set, it also edits the cascade low/high limits and filter. Reading loads device words
 * into short fields, the Load handler shows them, the OK click copies the controls back and calls
 * ComExec(1, true), and Writing sends each word separately. Each Leave handler clamps its entry,
 * rewrites it as formatted text and clears the range hint that Enter showed. When bit 0 of the
 * status word at 260 is set, the dialog becomes read-only and Writing sends nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    public class SR23_Misc3 : BaseSetForm
    {
        /// <summary>
        /// Format selectors for parent_form's helpers: F_ALL for limits and ramp values, F_SEC for
        /// the filter time.
        /// </summary>
        const int F_ALL = 99;
        const int F_SEC = 0;

        short rmp_up;
        short rmp_dw;
        short rmp_unt;
        short rmp_rte;
        /// <summary>
        /// Decided in the Load handler from the machine op flags. Reading and Writing touch
        /// addresses 809, 810 and 812 only when it is set.
        /// </summary>
        Boolean cas_flg=false;
        short cas_svl;
        short cas_svh;
        short cas_fil;
        /// <summary>
        /// Bounds for the cascade limit inputs, read from 276 or else from 1800. They stay zero
        /// when cascade is off.
        /// </summary>
        short scl, sch;
        Boolean exe_flg=false;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_Misc3));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_cas = new System.Windows.Forms.GroupBox();
            this.txt_fil = new System.Windows.Forms.TextBox();
            this.txt_svl = new System.Windows.Forms.TextBox();
            this.txt_svh = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grp_lmp = new System.Windows.Forms.GroupBox();
            this.txt_rup = new System.Windows.Forms.TextBox();
            this.txt_rdw = new System.Windows.Forms.TextBox();
            this.cmb_runt = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_rrte = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.grp_cas.SuspendLayout();
            this.grp_lmp.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_cas
            // 
            this.grp_cas.Controls.Add(this.txt_fil);
            this.grp_cas.Controls.Add(this.txt_svl);
            this.grp_cas.Controls.Add(this.txt_svh);
            this.grp_cas.Controls.Add(this.label4);
            this.grp_cas.Controls.Add(this.label5);
            this.grp_cas.Controls.Add(this.label6);
            resources.ApplyResources(this.grp_cas, "grp_cas");
            this.grp_cas.Name = "grp_cas";
            this.grp_cas.TabStop = false;
            // 
            // txt_fil
            // 
            resources.ApplyResources(this.txt_fil, "txt_fil");
            this.txt_fil.Name = "txt_fil";
            this.txt_fil.Enter += new System.EventHandler(this.txt_fil_Enter);
            this.txt_fil.Leave += new System.EventHandler(this.txt_fil_Leave);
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // grp_lmp
            // 
            this.grp_lmp.Controls.Add(this.txt_rup);
            this.grp_lmp.Controls.Add(this.txt_rdw);
            this.grp_lmp.Controls.Add(this.cmb_runt);
            this.grp_lmp.Controls.Add(this.label2);
            this.grp_lmp.Controls.Add(this.cmb_rrte);
            this.grp_lmp.Controls.Add(this.label10);
            this.grp_lmp.Controls.Add(this.label11);
            this.grp_lmp.Controls.Add(this.label1);
            resources.ApplyResources(this.grp_lmp, "grp_lmp");
            this.grp_lmp.Name = "grp_lmp";
            this.grp_lmp.TabStop = false;
            // 
            // txt_rup
            // 
            resources.ApplyResources(this.txt_rup, "txt_rup");
            this.txt_rup.Name = "txt_rup";
            this.txt_rup.Enter += new System.EventHandler(this.txt_rup_Enter);
            this.txt_rup.Leave += new System.EventHandler(this.txt_rup_Leave);
            // 
            // txt_rdw
            // 
            resources.ApplyResources(this.txt_rdw, "txt_rdw");
            this.txt_rdw.Name = "txt_rdw";
            this.txt_rdw.Enter += new System.EventHandler(this.txt_rdw_Enter);
            this.txt_rdw.Leave += new System.EventHandler(this.txt_rdw_Leave);
            // 
            // cmb_runt
            // 
            this.cmb_runt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_runt.FormattingEnabled = true;
            this.cmb_runt.Items.AddRange(new object[] {
            resources.GetString("cmb_runt.Items"),
            resources.GetString("cmb_runt.Items1")});
            resources.ApplyResources(this.cmb_runt, "cmb_runt");
            this.cmb_runt.Name = "cmb_runt";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_rrte
            // 
            this.cmb_rrte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_rrte.FormattingEnabled = true;
            this.cmb_rrte.Items.AddRange(new object[] {
            resources.GetString("cmb_rrte.Items"),
            resources.GetString("cmb_rrte.Items1")});
            resources.ApplyResources(this.cmb_rrte, "cmb_rrte");
            this.cmb_rrte.Name = "cmb_rrte";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // SR23_Misc3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_cas);
            this.Controls.Add(this.grp_lmp);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_Misc3";
            this.Load += new System.EventHandler(this.SR23_Misc2_Load);
            this.grp_cas.ResumeLayout(false);
            this.grp_cas.PerformLayout();
            this.grp_lmp.ResumeLayout(false);
            this.grp_lmp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_rup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_rdw;
        private System.Windows.Forms.ComboBox cmb_runt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_rrte;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox grp_lmp;
        private System.Windows.Forms.GroupBox grp_cas;
        private System.Windows.Forms.TextBox txt_svl;
        private System.Windows.Forms.TextBox txt_svh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_fil;

        public SR23_Misc3()
        {
            InitializeComponent();
        }

        public SR23_Misc3(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] rd_code = new short[10];

            //RAMP_UP/DW/UNIT/RATE (030C-030Fh) Rセット
            if (Read_data(780, ref rd_code[0], 3, true, false, false, 1) != 0) return;
            // The four ramp words come from one read starting at 780 (0x030C), in up, down, unit,
            // rate order.
            rmp_up = rd_code[0];
            rmp_dw = rd_code[1];
            rmp_unt = rd_code[2];
            rmp_rte = rd_code[3];
            if (cas_flg == true)
            {
                //CS_L/CS_H (0329-032Ah) 
                if (Read_data(809, ref rd_code[0], 1, true, false, false, 1) != 0) return;
                cas_svl = rd_code[0];
                cas_svh = rd_code[1];

                //CSIF (032Ch) Rセット
                if (Read_data(812, ref cas_fil, 0, true, false, false, 1) != 0) return;

                //アドレス0114hから
                if (Read_data(276, ref rd_code[0], 1, false, false, false, 1) != 0)
                {
                    // If the read at 276 returns nonzero, the limits come from 1800 instead. If
                    // that read fails too, Reading ends before the status word is checked, so
                    // exe_flg stays false.
                    if (Read_data(1800, ref rd_code[0], 1, true, false, false, 1) != 0) return;
                }
                scl = rd_code[0];
                sch = rd_code[1];
            }
            //STS2 (0104h) ﾘｾｯﾄ
            if (Read_data(260, ref rd_code[0], 0, true, false, false, 1) != 0) return;
            if ((rd_code[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// The whole write is skipped when exe_flg is set, and the first nonzero return leaves the
        /// remaining words unwritten.
        /// </summary>
        public override void Writing()
        {
            if (exe_flg != true)
            {
                //RAMP_UP/DW/UNIT/RATE (030C-030Fh) Rセット
                if (Write_data(780, rmp_up, true, false) != 0) return;
                if (Write_data(781, rmp_dw, true, false) != 0) return;
                if (Write_data(782, rmp_unt, true, false) != 0) return;
                if (Write_data(783, rmp_rte, true, false) != 0) return;
                if (cas_flg == true)
                {
                    //CS_L/CS_H (0329-032Ah) 
                    if (Write_data(809, cas_svl, true, false) != 0) return;
                    if (Write_data(810, cas_svh, true, false) != 0) return;

                    //CSIF (032Ch) Rセット
                    if (Write_data(812, cas_fil, true, false) != 0) return;
                }
            }
        }

        private void SR23_Misc2_Load(object sender, EventArgs e)
        {
            // Both bits must be set, so a flag word with only 0x20000000 leaves cascade off.
            // Reading and Writing consult cas_flg, so it is decided before the ComExec call.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x60000000u) == 0x60000000u)
            {
                cas_flg = true;
            }
            ComExec(0, true);
            txt_rup.Text = parent_form.text_change(rmp_up, F_ALL);
            txt_rdw.Text = parent_form.text_change(rmp_dw, F_ALL);
            cmb_runt.SelectedIndex = rmp_unt;
            cmb_rrte.SelectedIndex = rmp_rte;
            // The cascade boxes are filled even when cas_flg is false, showing the fields' default
            // values, and the group is then disabled.
            txt_svl.Text = parent_form.text_change(cas_svl, F_ALL);
            txt_svh.Text = parent_form.text_change(cas_svh, F_ALL);
            txt_fil.Text = parent_form.text_change(cas_fil, F_SEC);
            if (cas_flg != true)
            {
                grp_cas.Enabled = false;
            }
            if (exe_flg == true)
            {
                grp_lmp.Enabled = false;
                grp_cas.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            rmp_up=(short)parent_form.vol_change(txt_rup.Text, F_ALL);
            rmp_dw=(short)parent_form.vol_change(txt_rdw.Text, F_ALL);
            rmp_unt=(short)cmb_runt.SelectedIndex;
            rmp_rte=(short)cmb_rrte.SelectedIndex;
            // The cascade values are copied from the boxes in every case, but Writing sends them
            // only when cas_flg is set.
            cas_svl=(short)parent_form.vol_change(txt_svl.Text, F_ALL);
            cas_svh=(short)parent_form.vol_change(txt_svh.Text, F_ALL);
            cas_fil=(short)parent_form.vol_change(txt_fil.Text, F_SEC);
            ComExec(1, true);
        }

        private void txt_rup_Leave(object sender, EventArgs e)
        {
                int val = 0;
                val=(int)parent_form.vol_change(txt_rup.Text, F_ALL);
                // Ramp up and ramp down both clamp to 0..10000 in F_ALL units.
                parent_form.vol_check(ref val, 0, 10000);
                txt_rup.Text=parent_form.text_change((short)val, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_rup_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RAMP_UP (0 - 10000 Unit)");
        }

        private void txt_rdw_Leave(object sender, EventArgs e)
        {
            int val = 0;
            val = (int)parent_form.vol_change(txt_rdw.Text, F_ALL);
            parent_form.vol_check(ref val, 0, 10000);
            txt_rdw.Text = parent_form.text_change((short)val, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_rdw_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RAMP_DW (0 - 10000 Unit)");
        }

        private void txt_svl_Leave(object sender, EventArgs e)
        {
            int val = 0;
            int svhval = 0;

            val=(int)parent_form.vol_change(txt_svl.Text, F_ALL);
            // CS_L is clamped to scl..sch-1 so that at least one unit is left for CS_H. CS_H is
            // then re-clamped to CS_L+1..sch, so raising CS_L can push CS_H up: with scl 0 and sch
            // 1000, a CS_L of 999 forces CS_H to 1000.
            parent_form.vol_check(ref val, scl, (short)(sch-1));
            txt_svl.Text=parent_form.text_change((short)val, F_ALL);
            svhval=(int)parent_form.vol_change(txt_svh.Text, F_ALL);
            parent_form.vol_check(ref svhval, (short)(val+1), sch);
            txt_svh.Text = parent_form.text_change((short)svhval, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_svl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("CS_L (" + scl + " - " + (sch-1) + " Unit)");
        }

        private void txt_svh_Leave(object sender, EventArgs e)
        {
            int sh=0;
            int val = 0;
            
            // The lower bound comes from the CS_L text box, not the cas_svl field, so it reflects
            // edits not yet confirmed with OK.
            sh = (int)parent_form.vol_change(txt_svl.Text, F_ALL);
            val = (int)parent_form.vol_change(txt_svh.Text, F_ALL);
            parent_form.vol_check(ref val, (short)(sh+1), sch);
            txt_svh.Text=parent_form.text_change((short)val, F_ALL);
            parent_form.Para_Rang_Label("");
        }

        private void txt_svh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("CS_H (CS_L+1 - " + sch + " Unit)");
        }

        private void txt_fil_Leave(object sender, EventArgs e)
        {
            int val = 0;
            val=(int)parent_form.vol_change(txt_fil.Text, F_SEC);
            // The filter is clamped to 0..100, and the F_SEC conversion is used both to parse it
            // and to format it.
            parent_form.vol_check(ref val, 0, 100);
            txt_fil.Text=parent_form.text_change((short)val, F_SEC);
            parent_form.Para_Rang_Label("");
        }

        private void txt_fil_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("CSIF (0 - 100 Sec)");
        }

    }
}
