/*
 * Lets the user pick one of two SV numbers for an SR-series device and writes the choice back only
 * when the device allows it. Reading fills svno from 0x106 and sets three lock flags. The Load
 * handler calls ComExec(0, true), clamps svno to the combo's range, shows it, and disables the
 * combo if any flag is set. OK copies the selection back and calls ComExec(1, true). Writing sends
 * svno to 0x180 only when all three flags are clear.
 */
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// SRシリーズ SV No設定フォーム
    /// </summary>
    public class SR80_SVNO : BaseSetForm
    {
        /// <summary>
        /// Set when the 0x312 read succeeds with any value other than 1; a failed read leaves it
        /// unchanged.
        /// </summary>
        private bool sv_m;
        private short data;
        private short svno;
        /// <summary>
        /// Bit 0 of the word at 0x104; when set, the combo is locked and Writing sends nothing.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Set only when the machine's op flag has bit 0x0800 and either of the two DI values read
        /// from 0x580 equals 2.
        /// </summary>
        private bool di_svsb;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_svno;

        public SR80_SVNO()
        {
            InitializeComponent();
        }

        public SR80_SVNO(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// デバイスからデータの読込
        /// </summary>
        public override void Reading()
        {
            // SV自動手動切替接点読込み(自動ならば)
            if (Read_data(0x312, ref this.data, 0, false, false, false, 1) == 0)
            {
                if (this.data != 1)
                {
                    this.sv_m = true;
                }

            }
            // A failed SV No read ends Reading before the flag word and DI values are read, so
            // exe_flg and di_svsb keep whatever they held.
            if (Read_data(0x106, ref this.svno, 0, true, false, false, 1) != 0)
            {
                return;
            }

            short wdata = 0;

            // 通信許可フラグ読込
            if (Read_data(0x104, ref wdata, 0, true, false, false, 1) != 0)
            {
                return;
            }
            if ((wdata & 0x0001) != 0)
            {
                this.exe_flg = true;
            }

            // DI設定値読込み
            if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg & 0x0800) == 0x0800)
            {
                short[] di_op = new short[2];

                // Fills consecutive elements starting at di_op[0]; both elements are tested below.
                if (Read_data(0x580, ref di_op[0], 1, true, false, false, 1) != 0)
                {
                    return;
                }

                for (int i = 0; i < 2; i++)
                {
                    if (di_op[i] == 2)
                    {
                        this.di_svsb = true;
                    }
                }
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
                if (this.sv_m == false)
                {
                    if (this.di_svsb == false)
                    {
                        // The value goes to 0x180, not back to 0x106 where it was read.
                        Write_data(0x180, this.svno, true, false);
                    }
                }
            }
        }

        private void SR80_SVNO_Load(object sender, System.EventArgs e)
        {
            this.ComExec(0, true);

            // Clamping keeps SelectedIndex within the combo's two items: a read of 5 becomes 1,
            // and a read of -3 becomes 0.
            if (this.svno > 1)
            {
                this.svno = 1;
            }

            if (this.svno < 0)
            {
                this.svno = 0;
            }

            this.cmb_svno.SelectedIndex = this.svno;

            // SVオート時またはDIでSV選択時は変更不可とする
            if ((this.sv_m == true) || (this.di_svsb == true))
            {
                this.cmb_svno.Enabled = false;
            }

            // 通信許可フラグがONの場合は、変更不可とする
            if (this.exe_flg == true)
            {
                this.cmb_svno.Enabled = false;
            }

        }

        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // The list is a two-item DropDownList whose index was set on load, so this stores 0 or
            // 1.
            this.svno = (short)this.cmb_svno.SelectedIndex;
            this.ComExec(1, true);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_SVNO));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_svno = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            // cmb_svno
            // 
            this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_svno.FormattingEnabled = true;
            this.cmb_svno.Items.AddRange(new object[] {
            resources.GetString("cmb_svno.Items"),
            resources.GetString("cmb_svno.Items1")});
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SR80_SVNO
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmb_svno);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_SVNO";
            this.Load += new System.EventHandler(this.SR80_SVNO_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
