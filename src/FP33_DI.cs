/*
 * A dialog that lets the user assign a mode to each of seven digital inputs, stored at device
 * addresses 0x580 to 0x586. Reading probes which options are present, loads the current modes into
 * di_mode and checks a status bit that locks the settings. Writing first clears the inputs, then
 * writes di_mode back. On load, di_cmb fills the seven lists from di_mode; every committed
 * selection updates di_mode and rebuilds all the lists, so each list is built knowing which modes
 * are already in use. Without the option probed at the third address only the first two inputs are
 * active, and modes 10 and 11 on the fifth input force the last two inputs to none.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// FP33_DI の概要の説明です。
    /// </summary>
    public class FP33_DI : FP33_Form
    {
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmb_di1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_di2;
        private System.Windows.Forms.GroupBox grp_di;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_di3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_di4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmb_di6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmb_di5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmb_di7;

        /// <summary>
        /// Device address of each input; index i belongs to cmb_di(i+1). Reading also probes the
        /// third address to detect the option that enables inputs three to seven.
        /// </summary>
        readonly private short[] di_adr =  {0x580, 0x581, 0x582, 0x583, 0x584, 0x585, 0x586,};
        /// <summary>
        /// Value that Writing sends to every active input address before it writes the real modes.
        /// </summary>
        readonly short di_non = 0;

        /// <summary>
        /// Current mode per input, indexed like di_adr. Reading fills it, the lists and
        /// di5_chenge_mask change it, and Writing writes it out.
        /// </summary>
        private short[] di_mode = new short[7];

        /// <summary>
        /// Set by Reading when bit 0 of the word at 0x104 is set. While it is true, Writing sends
        /// nothing and the lists are disabled on load.
        /// </summary>
        bool exe_flg = false;

        public FP33_DI()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes the Priroza form to the base class.
        /// </summary>
        public FP33_DI(Priroza fm) : base(fm)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary> 使用されているすべてのリソースをクリーンアップします。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_DI));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_di1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_di2 = new System.Windows.Forms.ComboBox();
            this.grp_di = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmb_di7 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmb_di6 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_di5 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_di4 = new System.Windows.Forms.ComboBox();
            this.cmb_di3 = new System.Windows.Forms.ComboBox();
            this.grp_di.SuspendLayout();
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
            // cmb_di1
            // 
            this.cmb_di1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di1.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di1, "cmb_di1");
            this.cmb_di1.Name = "cmb_di1";
            this.cmb_di1.SelectionChangeCommitted += new System.EventHandler(cmb_di1_SelectionChangeCommitted);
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
            // cmb_di2
            // 
            this.cmb_di2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di2.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di2, "cmb_di2");
            this.cmb_di2.Name = "cmb_di2";
            this.cmb_di2.SelectionChangeCommitted += new System.EventHandler(cmb_di2_SelectionChangeCommitted);
            // 
            // grp_di
            // 
            this.grp_di.Controls.Add(this.label18);
            this.grp_di.Controls.Add(this.label12);
            this.grp_di.Controls.Add(this.cmb_di7);
            this.grp_di.Controls.Add(this.label14);
            this.grp_di.Controls.Add(this.cmb_di6);
            this.grp_di.Controls.Add(this.label6);
            this.grp_di.Controls.Add(this.cmb_di5);
            this.grp_di.Controls.Add(this.label4);
            this.grp_di.Controls.Add(this.cmb_di4);
            this.grp_di.Controls.Add(this.cmb_di3);
            resources.ApplyResources(this.grp_di, "grp_di");
            this.grp_di.Name = "grp_di";
            this.grp_di.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmb_di7
            // 
            this.cmb_di7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di7.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di7, "cmb_di7");
            this.cmb_di7.Name = "cmb_di7";
            this.cmb_di7.SelectionChangeCommitted += new System.EventHandler(cmb_di7_SelectionChangeCommitted);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmb_di6
            // 
            this.cmb_di6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di6.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di6, "cmb_di6");
            this.cmb_di6.Name = "cmb_di6";
            this.cmb_di6.SelectionChangeCommitted += new System.EventHandler(cmb_di6_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_di5
            // 
            this.cmb_di5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di5.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di5, "cmb_di5");
            this.cmb_di5.Name = "cmb_di5";
            this.cmb_di5.SelectionChangeCommitted += new System.EventHandler(cmb_di5_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_di4
            // 
            this.cmb_di4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di4.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di4, "cmb_di4");
            this.cmb_di4.Name = "cmb_di4";
            this.cmb_di4.SelectionChangeCommitted += new System.EventHandler(cmb_di4_SelectionChangeCommitted);
            // 
            // cmb_di3
            // 
            this.cmb_di3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_di3.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_di3, "cmb_di3");
            this.cmb_di3.Name = "cmb_di3";
            this.cmb_di3.SelectionChangeCommitted += new System.EventHandler(cmb_di3_SelectionChangeCommitted);
            // 
            // FP33_DI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grp_di);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_di2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.cmb_di1);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_DI";
            this.Load += new System.EventHandler(this.FP33_DI_Load);
            this.grp_di.ResumeLayout(false);
            this.grp_di.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public override void Reading()
        {
            short[] data = new short[7];
            uint ret = 0;

            // A zero return marks the option as present; the value read is not used. Flags are
            // only OR-ed into m_op_flg and never cleared here.
            ret = Read_data(di_adr[2], ref data[0], 0, false, false, false, 1);// 8スイッチオプション
            if (ret == 0)
            {
                    m_op_flg |= DIOP_ON;
            }
            ret = Read_data(0x314, ref data[0], 0, false, false, false, 1);//リモートオプション
            if (ret == 0)
            {
                m_op_flg |= REMOP_ON;
            }
            ret = Read_data(0x460, ref data[0], 0, false, false, false, 1);//出力2オプション
            if (ret == 0)
            {
                m_op_flg |= OUT2OP_ON;
            }

            // num is the last index copied below: 1 copies inputs one and two, and 6 copies all
            // seven.
            byte num = 1;
            if ((m_op_flg & DIOP_ON) == DIOP_ON)
            {
                num += 5;
            }
            // Reads the modes in one call starting at the first input address. On failure, di_mode
            // and exe_flg keep their previous values.
            ret = Read_data(di_adr[0], ref data[0], num, true, false, false, 1);
            if (ret != 0)
                return;

            for (int i = 0; i <= num; i++)
            {
                di_mode[i] = data[i];
            }

            ret = Read_data(0x104, ref data[0], 0, true, false, false, 1);
            if (ret != 0)
                return;

           // Bit 0 locks the settings for this dialog.
           if ((data[0] & 0x0001) == 0x0001)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (exe_flg == false)
            {
                // The first pass writes di_non to each active input (two, or seven with the
                // option) and stops at the first failed write.
                for (int i = 0; i < 7; i++)
                {
                    if ((i >= 2) && ((m_op_flg & DIOP_ON) != DIOP_ON))
                        break;

                            if (Write_data(di_adr[i], di_non, true, false) != 0)
                                return;
                }
                // The second pass writes the real modes. If it stops on a failure, the inputs not
                // yet written are left at di_non rather than at their old modes.
                for (int i = 0; i < 7; i++)
                {
                    if ((i >= 2) && ((m_op_flg & DIOP_ON) != DIOP_ON))
                        return;

                    // With mode 10 or 11 on the fifth input, the sixth and seventh inputs are
                    // skipped, matching di5_chenge_mask, which disables their lists. The first
                    // pass has still cleared them.
                    if ((i >= 5) && (di_mode[4] == 10))
                        return;

                            if ((i >= 5) && (di_mode[4] == 11))
                                return;

                    if (Write_data(di_adr[i], di_mode[i], true, false) != 0)
                                return;
                }
            }
        }

        private void FP33_DI_Load(object sender, System.EventArgs e)
        {
            // This runs before di_cmb, which builds every list from di_mode.
            ComExec(0, true);
            di_cmb();
            // The lists are disabled after di_cmb because di5_chenge_mask inside it may re-enable
            // the sixth and seventh lists.
            if (exe_flg == true)
            {
                    cmb_di1.Enabled = false;
                    cmb_di2.Enabled = false;
                    cmb_di3.Enabled = false;
                    cmb_di4.Enabled = false;
                    cmb_di5.Enabled = false;
                    cmb_di6.Enabled = false;
                    cmb_di7.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // The (short) cast unboxes SelectedValue, so each list's values must be boxed shorts.
            di_mode[0] = (short)cmb_di1.SelectedValue;
            di_mode[1] = (short)cmb_di2.SelectedValue;
            di_mode[2] = (short)cmb_di3.SelectedValue;
            di_mode[3] = (short)cmb_di4.SelectedValue;
            di_mode[4] = (short)cmb_di5.SelectedValue;
            di_mode[5] = (short)cmb_di6.SelectedValue;
            di_mode[6] = (short)cmb_di7.SelectedValue;
			ComExec(1, true);
        }

        /// <summary>
        /// Returns true for channel 2, or for the channel one below the m_sub value of the machine
        /// type selected in the parent form; for example, m_sub 4 accepts channel 3.
        /// </summary>
        bool channel_check(short ch)
        {
            if (ch == 2)
            {
                return true;
            }
            else if (ch == parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1)
            {
                return true;
            }
            return false;
        }

        void di_cmb()
        {
            short mask;
            short[] di_mode1 = new short[7];
            
            mask = 0;
            for (int i = 0; i < 7; i++)
            {
                // Each mode becomes one bit, so mode 3 gives 0x0008. Modes 1 and 2 (0x0002 and
                // 0x0004) count as a pair, and either one marks both bits. Example: modes
                // {1,3,0,0,0,0,0} give di_mode1 {0x6,0x8,0x1,...} and mask 0x000F. Mode 15 gives a
                // negative short.
                di_mode1[i] = (short)(1 << di_mode[i]);
                if (di_mode1[i] == 0x0002 || di_mode1[i] == 0x0004)
                {
                    di_mode1[i] = 0x0006;
                    mask |= 0x0006;
                }
                else
                {
                    mask |= di_mode1[i];
                }
            }

            // Each list gets its index, its own bit and the bit set of all the modes in use.
            make_FP33di_cmb(ref cmb_di1, 0, di_mode1[0], mask);
            make_FP33di_cmb(ref cmb_di2, 1, di_mode1[1], mask);
            make_FP33di_cmb(ref cmb_di3, 2, di_mode1[2], mask);
            make_FP33di_cmb(ref cmb_di4, 3, di_mode1[3], mask);
            make_FP33di_cmb(ref cmb_di5, 4, di_mode1[4], mask);
            make_FP33di_cmb(ref cmb_di6, 5, di_mode1[5], mask);
            make_FP33di_cmb(ref cmb_di7, 6, di_mode1[6], mask);

            // Selections are restored only after every list has been rebuilt.
            cmb_di1.SelectedValue = di_mode[0];
            cmb_di2.SelectedValue = di_mode[1];
            cmb_di3.SelectedValue = di_mode[2];
            cmb_di4.SelectedValue = di_mode[3];
            cmb_di5.SelectedValue = di_mode[4];
            cmb_di6.SelectedValue = di_mode[5];
            cmb_di7.SelectedValue = di_mode[6];

            // The fifth input's rule is applied after the selections are restored so that it can
            // override the sixth and seventh inputs.
            di5_chenge_mask(di_mode[4]);

            // Without the option, the group holding inputs three to seven is disabled.
            if ((DIOP_ON & m_op_flg) != DIOP_ON)
            {
                grp_di.Enabled = false;
            }
        }

        /// <summary>
        /// Stores vol as the fifth input's mode. For mode 10 or 11 it sets the sixth and seventh
        /// lists to DI_NON, zeroes their stored modes and disables them; any other mode re-enables
        /// both lists.
        /// </summary>
        void di5_chenge_mask(short vol)
        {
            di_mode[4] = vol;

            if (di_mode[4] == 10 || di_mode[4] == 11)
            {
                cmb_di7.SelectedValue = (short)DI_FPMODE.DI_NON;
                di_mode[6] = 0;
                cmb_di7.Enabled = false;
                cmb_di6.SelectedValue = (short)DI_FPMODE.DI_NON;
                di_mode[5] = 0;
                cmb_di6.Enabled = false;
            }
            else
            {
                cmb_di7.Enabled = true;
                cmb_di6.Enabled = true;
            }
        }

        /// <summary>
        /// Each handler stores its list's value in di_mode and rebuilds all seven lists so that the
        /// in-use mask reflects the change.
        /// </summary>
        private void cmb_di1_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[0] = (short)cmb_di1.SelectedValue;
            di_cmb();
        }

        private void cmb_di2_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[1] = (short)cmb_di2.SelectedValue;
            di_cmb();
        }

        private void cmb_di3_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[2] = (short)cmb_di3.SelectedValue;
            di_cmb();
        }

        private void cmb_di4_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[3] = (short)cmb_di4.SelectedValue;
            di_cmb();
        }

        private void cmb_di5_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[4] = (short)cmb_di5.SelectedValue;
            di_cmb();
        }

        private void cmb_di6_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[5] = (short)cmb_di6.SelectedValue;
            di_cmb();
        }

        private void cmb_di7_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            di_mode[6] = (short)cmb_di7.SelectedValue;
            di_cmb();
        }
    }
}
