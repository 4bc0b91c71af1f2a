/*
 * A fixed dialog that reads a group of instrument parameters through the base form's Read_data,
 * shows them in text boxes and two-item combo boxes, and writes the edited values back through
 * Write_data. On load, ComExec is called with the read command, and the short fields and the flags
 * p_fl, s_fl, di_flw and exe_flg that Reading fills are then formatted into the controls. Some
 * controls are then disabled according to sub_adr and those flags. On OK the control values are
 * parsed back into the same fields, and ComExec is called with the write command, so Writing
 * applies the same flags. The Leave handlers bring each entry back into its range while the user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class MR13_Misc : BaseSetForm
    {
        /// <summary>
        /// Copied from m_machine_type for the selected machine in Reading. The value 1 skips the
        /// reads from 0x0710 onward, skips the writes from 0x0711 onward, and disables four
        /// controls.
        /// </summary>
        short sub_adr;
        /// <summary>
        /// p_fl and s_fl stop pv_fl and sv_fl from being written and disable their combo boxes.
        /// Both are set when the two 0x0111 reads disagree, and s_fl alone is set when 0x031A
        /// matches sub_adr.
        /// </summary>
        bool p_fl;
        /// <summary>
        /// Taken from slots 0 and 1 of the 0x0701 read, and written back to 0x0701 and 0x0702.
        /// </summary>
        short pv_b;
        short pv_f;
        short pv_fl;
        short ch_p;
        bool s_fl;
        /// <summary>
        /// The low and high pair read from 0x030A. The _old copies keep the values as read, so
        /// Writing can choose the order of the two writes.
        /// </summary>
        short sv_l;
        short sv_h;
        short sv_l_old;
        short sv_h_old;
        short sv_fl;
        short sv_flw;
        /// <summary>
        /// Filled from two reads of 0x0111 that differ only in the sixth Read_data argument. Slot 1
        /// of each read is not used, and the _1 and _ex sets are compared to decide p_fl and s_fl.
        /// </summary>
        short renge_1;
        short pvl_1;
        short pvh_1;
        short pvdp_1;
        short renge_ex;
        short pvl_ex;
        short pvh_ex;
        short pvdp_ex;
        /// <summary>
        /// Bounds for the SV pair, read from slots 0 and 1 and used by the txt_svl and txt_svh
        /// Leave and Enter handlers.
        /// </summary>
        short scl;
        short sch;
        /// <summary>
        /// di_flw is set when option bit 0x200000 is present and 0x0580 reads 1. exe_flg is set
        /// when bit 0 of 0x0104 is set. Reading only ever sets these flags to true.
        /// </summary>
        bool di_flw;
        bool exe_flg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txt_svh;
        private System.Windows.Forms.TextBox txt_svl;
        private System.Windows.Forms.TextBox txt_pvf;
        private System.Windows.Forms.TextBox txt_pvb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_sflw;
        private System.Windows.Forms.ComboBox cmb_pfl;
        private System.Windows.Forms.ComboBox cmb_sfl;
        private System.Windows.Forms.ComboBox cmb_chp;
        private System.Windows.Forms.Label label8;

        public MR13_Misc()
        {
            InitializeComponent();
        }

        public MR13_Misc(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // One buffer is shared by every read, and each result is taken from its leading slots.
            // Values must therefore be copied into fields before the next call overwrites them.
            short[] rd_data = new short[5];
            sub_adr = parent_form.m_machine_type[parent_form.m_sel_index].m_sub;
            // A nonzero result ends Reading at once, so fields that come later keep whatever
            // values they held before.
            if (Read_data(0x0701, ref rd_data[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            pv_b = rd_data[0];
            pv_f = rd_data[1];
            if (Read_data(0x030A, ref rd_data[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            sv_l_old = sv_l = rd_data[0];
            sv_h_old = sv_h = rd_data[1];
            // Because of the &&, 0x0708 is read only when the 0x0114 read fails. Reading stops
            // only if both reads fail, and scl and sch come from whichever read succeeded.
            if (Read_data(0x0114, ref rd_data[0], 1, false, false, false, 1) != 0 &&
                Read_data(0x0708, ref rd_data[0], 1, true, false, false, 1) != 0)
            {
                return;
            }
            scl = rd_data[0];
            sch = rd_data[1];
            // When sub_adr is 1 this block is skipped, so pv_fl, ch_p, sv_fl and sv_flw keep their
            // earlier values, which are 0 on a new form.
            if (sub_adr != 1)
            {
                if (Read_data(0x0710, ref rd_data[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
                pv_fl = rd_data[0];
                ch_p = rd_data[1];
                if (Read_data(0x0320, ref rd_data[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }
                sv_fl = rd_data[0];
                sv_flw = rd_data[1];
                if (Read_data(0x0111, ref rd_data[0], 4, true, false, true, 1) != 0)
                {
                    return;
                }
                renge_1 = rd_data[0];
                pvdp_1 = rd_data[2];
                pvl_1 = rd_data[3];
                pvh_1 = rd_data[4];
                if (Read_data(0x0111, ref rd_data[0], 4, true, false, false, 1) != 0)
                {
                    return;
                }
                renge_ex = rd_data[0];
                pvdp_ex = rd_data[2];
                pvl_ex = rd_data[3];
                pvh_ex = rd_data[4];
                // Any mismatch sets both flags and returns, which also skips the exe_flg and
                // di_flw reads at the end. When renge_1 is below 0x47, only the ranges are
                // compared; from 0x47 up, pvdp, pvl and pvh must match too.
                if (renge_1 != renge_ex)
                {
                    p_fl = s_fl = true;
                    return;
                }
                if (renge_1 >= 0x47)
                {
                    if (pvdp_1 != pvdp_ex)
                    {
                        p_fl = s_fl = true;
                        return;
                    }
                    else if (pvl_1 != pvl_ex)
                    {
                        p_fl = s_fl = true;
                        return;
                    }
                    else if (pvh_1 != pvh_ex)
                    {
                        p_fl = s_fl = true;
                        return;
                    }
                }
                // If either bit of 0xc00000 is in m_op_flg and 0x031A equals sub_adr, only s_fl is
                // set, so pv_fl stays writable.
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xc00000) != 0)
                {
                    if (Read_data(0x031A, ref rd_data[0], 0, true, false, false, 1) != 0) return;
                    if (rd_data[0] == sub_adr)
                    {
                        s_fl = true;
                    }
                }
            }
            if (Read_data(0x0104, ref rd_data[0], 0, true, false, false, 1) != 0)
            {
                return;
            }
            // exe_flg disables every input on load and makes Writing skip all writes.
            if ((rd_data[0] & 1) != 0)
            {
                exe_flg = true;
            }
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000) != 0)
            {
                if (Read_data(0x0580, ref rd_data[0], 0, true, false, false, 1) != 0)
                {
                    return;
                }
                if (rd_data[0] == 1)
                {
                    di_flw = true;
                }
            }
        }
        /// <summary>
        /// Each write stops at the first nonzero Write_data result, so the writes after a failed
        /// one are not sent.
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                if (Write_data(0x0701, pv_b, true, false) != 0)
                {
                    return;
                }
                else if (Write_data(0x0702, pv_f, true, false) != 0)
                {
                    return;
                }
                // The order of the two writes keeps low below high at each step. For example, with
                // old L 0 and H 100 and new L 200 and H 300, the old H 100 is at most 200, so H
                // goes first, giving (0,300) and then (200,300). Writing L first would pass
                // through (200,100).
                if (sv_h_old <= sv_l)
                {
                    if (Write_data(0x030B, sv_h, true, false) != 0)
                    {
                        return;
                    }
                    else if (Write_data(0x030A, sv_l, true, false) != 0)
                    {
                        return;
                    }
                }
                else
                {
                    if (Write_data(0x030A, sv_l, true, false) != 0)
                    {
                        return;
                    }
                    else if (Write_data(0x030B, sv_h, true, false) != 0)
                    {
                        return;
                    }
                }
                // ch_p is always written here. pv_fl is written only without p_fl, and sv_fl only
                // without s_fl and di_flw.
                if (sub_adr != 1)
                {
                    if (Write_data(0x0711, ch_p, true, false) != 0)
                    {
                        return;
                    }
                    else if (!p_fl && Write_data(0x0710, pv_fl, true, false) != 0)
                    {
                        return;
                    }
                    else if (!s_fl && !di_flw && Write_data(0x0320, sv_fl, true, false) != 0)
                    {
                        return;
                    }
                    // The result of this last write is not checked.
                    Write_data(0x0321, sv_flw, true, false);
                }
            }
        }


        /// <summary>
        /// The controls are filled only after ComExec has run the read. If a read fails, the fields
        /// keep their earlier values.
        /// </summary>
        void MR13_Misc_Load(object sender, EventArgs e)
        {
            ComExec((Int32)Rom_exec.read, true);
            // pv_f is converted with argument 0 and no format string, while the other numeric
            // fields use 99 and sp_form_make.
            txt_pvb.Text = parent_form.vol_dp_change(parent_form.m_sel_index, pv_b, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            txt_pvf.Text = Convert.ToString(parent_form.vol_dp_change(parent_form.m_sel_index, pv_f, 0));
            // Each combo box holds two items, so a value read outside -1 to 1 makes the
            // SelectedIndex setter throw.
            cmb_pfl.SelectedIndex = pv_fl;
            cmb_chp.SelectedIndex = ch_p;
            txt_svl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sv_l, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            txt_svh.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sv_h, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            cmb_sfl.SelectedIndex = sv_fl;
            txt_sflw.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sv_flw, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            // The disables below add up: exe_flg turns off every input, whatever sub_adr, p_fl,
            // s_fl or di_flw allowed.
            if (sub_adr == 1)
            {
                cmb_pfl.Enabled = false;
                cmb_sfl.Enabled = false;
                txt_sflw.Enabled = false;
                cmb_chp.Enabled = false;
            }
            else
            {
                if (p_fl)
                {
                    cmb_pfl.Enabled = false;
                }
                if (s_fl)
                {
                    cmb_sfl.Enabled = false;
                }
            }
            if (di_flw)
            {
                cmb_sfl.Enabled = false;
            }
            if (exe_flg)
            {
                txt_pvb.Enabled = false;
                txt_pvf.Enabled = false;
                cmb_pfl.Enabled = false;
                cmb_chp.Enabled = false;
                txt_svl.Enabled = false;
                txt_svh.Enabled = false;
                cmb_sfl.Enabled = false;
                txt_sflw.Enabled = false;
            }
        }

        /// <summary>
        /// The entries are parsed in reverse of the Load formatting. Int32.Parse throws on text
        /// that dpdel does not turn into an integer, and the cast to short truncates values outside
        /// its range.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            pv_b = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_pvb.Text, 99));
            pv_f = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_pvf.Text, 0));
            pv_fl = (short)cmb_pfl.SelectedIndex;
            ch_p = (short)cmb_chp.SelectedIndex;
            sv_l = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_svl.Text, 99));
            sv_h = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_svh.Text, 99));
            sv_fl = (short)cmb_sfl.SelectedIndex;
            sv_flw = (short)Int32.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_sflw.Text, 99));
            ComExec((Int32)Rom_exec.write, true);
        }

        /// <summary>
        /// Each Leave handler converts the text to an integer, runs vol_check against the field's
        /// bounds, writes the possibly changed value back as text, and clears the range label shown
        /// by the matching Enter handler.
        /// </summary>
        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            int rd_data = 0;
            rd_data = parent_form.vol_change(txt_pvb.Text, 99);
            parent_form.vol_check(ref rd_data, -1999, 1999);
            txt_pvb.Text = parent_form.text_change((short)rd_data, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_b (-1999 - 1999 Unit)");
        }

        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int rd_data = parent_form.vol_change(txt_pvf.Text, 0);
            parent_form.vol_check(ref rd_data, 0, 100);
            txt_pvf.Text = parent_form.text_change((short)rd_data, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F (0 - 100 Sec)");
        }

        private void txt_svl_Leave(object sender, EventArgs e)
        {
            int rd_data = parent_form.vol_change(txt_svl.Text, 99);
            // Low may reach at most sch - 1, so that high can still be at least low + 1. High is
            // then checked again against the new low. For example, with scl 0 and sch 100, low 99
            // forces high to 100.
            parent_form.vol_check(ref rd_data, scl, (short)(sch - 1));
            txt_svl.Text = parent_form.text_change((short)rd_data, 99);
            int rd_data1 = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref rd_data1, (short)(rd_data + 1), sch);
            txt_svh.Text = parent_form.text_change((short)rd_data1, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_svl_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_L (" + scl + " - " + (sch - 1) + " Unit)");
        }

        private void txt_svh_Leave(object sender, EventArgs e)
        {
            // Low is read from its text box, which txt_svl_Leave has already checked, and only
            // high is checked and rewritten.
            int rd_data = parent_form.vol_change(txt_svl.Text, 99);
            int rd_data1 = parent_form.vol_change(txt_svh.Text, 99);
            parent_form.vol_check(ref rd_data1, (short)(rd_data + 1), sch);
            txt_svh.Text = parent_form.text_change((short)rd_data1, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_svh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV_H (SV_L+1 - " + sch + " Unit)");
        }

        private void txt_sflw_Leave(object sender, EventArgs e)
        {
            int rd_data = 0;
            rd_data = parent_form.vol_change(txt_sflw.Text, 99);
            parent_form.vol_check(ref rd_data, -1999, 5000);
            txt_sflw.Text = parent_form.text_change((short)rd_data, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sflw_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("S_FL (-1999 - 5000 Unit)");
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
        /// Designer setup. It binds each text box's Enter and Leave handlers, OK's Click handler
        /// and the form's Load handler, and fills each combo box with two resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR13_Misc));
            this.txt_svh = new System.Windows.Forms.TextBox();
            this.txt_svl = new System.Windows.Forms.TextBox();
            this.txt_pvf = new System.Windows.Forms.TextBox();
            this.txt_pvb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_sflw = new System.Windows.Forms.TextBox();
            this.cmb_pfl = new System.Windows.Forms.ComboBox();
            this.cmb_sfl = new System.Windows.Forms.ComboBox();
            this.cmb_chp = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_svh
            // 
            resources.ApplyResources(this.txt_svh, "txt_svh");
            this.txt_svh.Name = "txt_svh";
            this.txt_svh.Enter += new System.EventHandler(this.txt_svh_Enter);
            this.txt_svh.Leave += new System.EventHandler(this.txt_svh_Leave);
            // 
            // txt_svl
            // 
            resources.ApplyResources(this.txt_svl, "txt_svl");
            this.txt_svl.Name = "txt_svl";
            this.txt_svl.Enter += new System.EventHandler(this.txt_svl_Enter);
            this.txt_svl.Leave += new System.EventHandler(this.txt_svl_Leave);
            // 
            // txt_pvf
            // 
            resources.ApplyResources(this.txt_pvf, "txt_pvf");
            this.txt_pvf.Name = "txt_pvf";
            this.txt_pvf.Enter += new System.EventHandler(this.txt_pvf_Enter);
            this.txt_pvf.Leave += new System.EventHandler(this.txt_pvf_Leave);
            // 
            // txt_pvb
            // 
            resources.ApplyResources(this.txt_pvb, "txt_pvb");
            this.txt_pvb.Name = "txt_pvb";
            this.txt_pvb.Enter += new System.EventHandler(this.txt_pvb_Enter);
            this.txt_pvb.Leave += new System.EventHandler(this.txt_pvb_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // txt_sflw
            // 
            resources.ApplyResources(this.txt_sflw, "txt_sflw");
            this.txt_sflw.Name = "txt_sflw";
            this.txt_sflw.Enter += new System.EventHandler(this.txt_sflw_Enter);
            this.txt_sflw.Leave += new System.EventHandler(this.txt_sflw_Leave);
            // 
            // cmb_pfl
            // 
            this.cmb_pfl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pfl.FormattingEnabled = true;
            this.cmb_pfl.Items.AddRange(new object[] {
            resources.GetString("cmb_pfl.Items"),
            resources.GetString("cmb_pfl.Items1")});
            resources.ApplyResources(this.cmb_pfl, "cmb_pfl");
            this.cmb_pfl.Name = "cmb_pfl";
            // 
            // cmb_sfl
            // 
            this.cmb_sfl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sfl.FormattingEnabled = true;
            this.cmb_sfl.Items.AddRange(new object[] {
            resources.GetString("cmb_sfl.Items"),
            resources.GetString("cmb_sfl.Items1")});
            resources.ApplyResources(this.cmb_sfl, "cmb_sfl");
            this.cmb_sfl.Name = "cmb_sfl";
            // 
            // cmb_chp
            // 
            this.cmb_chp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_chp.FormattingEnabled = true;
            this.cmb_chp.Items.AddRange(new object[] {
            resources.GetString("cmb_chp.Items"),
            resources.GetString("cmb_chp.Items1")});
            resources.ApplyResources(this.cmb_chp, "cmb_chp");
            this.cmb_chp.Name = "cmb_chp";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // MR13_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_chp);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmb_sfl);
            this.Controls.Add(this.cmb_pfl);
            this.Controls.Add(this.txt_sflw);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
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
            this.Name = "MR13_Misc";
            this.Load += new System.EventHandler(this.MR13_Misc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
