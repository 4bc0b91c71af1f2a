/*
 * Edits the DI function code at register 1408. Load builds the 0–4 choice list, calls ComExec(0,
 * true) and selects the code that was read. OK stores the chosen value and calls ComExec(1, true),
 * and Writing sends it unless bit 0 of register 260 was set when it was read.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// MR13 DI function (register 1408), with the codes MR13_Controller tests: 0 none, 1 follow,
    /// 2 run/reset, 3 hold, 4 advance. Nothing is written while the unit runs (260 bit 0).
    /// </summary>
    public class MR13_DI : BaseSetForm
    {
        short di_md;
        bool exe_flg = false;

        public MR13_DI(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short dat = 0;
            if (Read_data(1408, ref di_md, 0, true, false, false, 1) != SUB_CALL_OK) return;
            if (Read_data(260, ref dat, 0, true, false, false, 1) != SUB_CALL_OK) return;
            exe_flg = (dat & 1) != 0;
        }

        public override void Writing()
        {
            if (exe_flg) return;
            Write_data(1408, di_md, true, false);
        }

        private void MR13_DI_Load(object sender, EventArgs e)
        {
            struct_cmbbox[] md = {
                new struct_cmbbox(0, "non"), new struct_cmbbox(1, "FLW"), new struct_cmbbox(2, "RUN"),
                new struct_cmbbox(3, "HLD"), new struct_cmbbox(4, "ADV") };
            // The list must exist before SelectedValue is set, because the read code is matched
            // against the item values.
            parent_form.make_cmb(ref cmb_di, md);
            ComExec(0, true);
            cmb_di.SelectedValue = di_md;
            // While the unit runs the combo is disabled, and OK leaves register 1408 unchanged
            // because Writing returns early.
            cmb_di.Enabled = !exe_flg;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            di_md = (short)cmb_di.SelectedValue;
            ComExec(1, true);
        }

        private Label lbl_di;
        private ComboBox cmb_di;
        private Button btn_ok;
        private Button btn_cancel;

        private void InitializeComponent()
        {
            this.lbl_di = new Label();
            this.cmb_di = new ComboBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.lbl_di.Location = new System.Drawing.Point(12, 15);
            this.lbl_di.Size = new System.Drawing.Size(100, 20);
            this.lbl_di.Text = "DI function";
            this.cmb_di.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_di.Location = new System.Drawing.Point(120, 12);
            this.cmb_di.Size = new System.Drawing.Size(120, 20);
            this.btn_ok.Location = new System.Drawing.Point(84, 50);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.Location = new System.Drawing.Point(165, 50);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lbl_di, this.cmb_di, this.btn_ok, this.btn_cancel });
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(254, 85);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DI setting";
            this.Load += new EventHandler(this.MR13_DI_Load);
            this.ResumeLayout(false);
        }
    }
}
