/*
 * Edits three settings at registers 1536 to 1538. Reading fills act and exe_flg, Load copies them
 * into the controls, and OK copies the controls back into act and calls ComExec(1, true). Writing
 * then sends each element to its register. The two text fields pass through vol_check on Leave
 * with ranges 1–120 and 0–1000. When bit 0 of register 260 is set, the controls are disabled and
 * Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// MR13 output 1 action, as the other families' ACT pages lay it out: action (1536, rA/dA),
    /// proportional cycle (1537) and output at error (1538). Nothing is written while the unit
    /// runs (260 bit 0).
    /// </summary>
    public class MR13_ACT : BaseSetForm
    {
        /// <summary>
        /// act[i] belongs to register 1536 + i. act[2] is kept in tenths of a percent, as the
        /// 0–1000 check against the 0.0–100.0 % label shows.
        /// </summary>
        short[] act = new short[3];
        bool exe_flg = false;

        public MR13_ACT(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short dat = 0;
            if (Read_data(1536, ref act[0], 2, true, false, false, 1) != SUB_CALL_OK) return;
            if (Read_data(260, ref dat, 0, true, false, false, 1) != SUB_CALL_OK) return;
            exe_flg = (dat & 1) != 0;
        }

        public override void Writing()
        {
            if (exe_flg) return;
            for (int i = 0; i < act.Length; i++)
            {
                // A failed write ends the loop, so the registers after it keep their old values.
                if (Write_data((short)(1536 + i), act[i], true, false) != SUB_CALL_OK) return;
            }
        }

        private void MR13_ACT_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            // Only 1 selects dA, and 0 or any other value shows rA, so OK then stores 0 for those
            // values.
            cmb_act.SelectedIndex = (act[0] == 1) ? 1 : 0;
            txt_cyc.Text = parent_form.text_change(act[1], 0);
            txt_err.Text = parent_form.text_change(act[2], 1);
            // The disabled controls still feed OK, but nothing changes because Writing returns on
            // exe_flg.
            cmb_act.Enabled = txt_cyc.Enabled = txt_err.Enabled = !exe_flg;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            act[0] = (short)cmb_act.SelectedIndex;
            act[1] = (short)parent_form.vol_change(txt_cyc.Text, 0);
            act[2] = (short)parent_form.vol_change(txt_err.Text, 1);
            ComExec(1, true);
        }

        private void txt_cyc_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_C (1 - 120 S)");
        }

        private void txt_cyc_Leave(object sender, EventArgs e)
        {
            int val = parent_form.vol_change(txt_cyc.Text, 0);
            parent_form.vol_check(ref val, 1, 120);
            txt_cyc.Text = parent_form.text_change((short)val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_err_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("o_E (0.0 - 100.0 %)");
        }

        private void txt_err_Leave(object sender, EventArgs e)
        {
            int val = parent_form.vol_change(txt_err.Text, 1);
            parent_form.vol_check(ref val, 0, 1000);
            txt_err.Text = parent_form.text_change((short)val, 1);
            parent_form.Para_Rang_Label("");
        }

        private ComboBox cmb_act;
        private TextBox txt_cyc;
        private TextBox txt_err;
        private Button btn_ok;
        private Button btn_cancel;

        private void InitializeComponent()
        {
            this.cmb_act = new ComboBox();
            this.txt_cyc = new TextBox();
            this.txt_err = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            string[] txt = { "Action", "Cycle (s)", "Output at error (%)" };
            Control[] fld = { cmb_act, txt_cyc, txt_err };
            for (int i = 0; i < fld.Length; i++)
            {
                Label lbl = new Label();
                lbl.Location = new System.Drawing.Point(12, 15 + i * 30);
                lbl.Size = new System.Drawing.Size(110, 20);
                lbl.Text = txt[i];
                fld[i].Location = new System.Drawing.Point(130, 12 + i * 30);
                fld[i].Size = new System.Drawing.Size(110, 20);
                this.Controls.Add(lbl);
                this.Controls.Add(fld[i]);
            }
            this.cmb_act.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_act.Items.AddRange(new object[] { "rA", "dA" });
            this.txt_cyc.Enter += new EventHandler(this.txt_cyc_Enter);
            this.txt_cyc.Leave += new EventHandler(this.txt_cyc_Leave);
            this.txt_err.Enter += new EventHandler(this.txt_err_Enter);
            this.txt_err.Leave += new EventHandler(this.txt_err_Leave);
            this.btn_ok.Location = new System.Drawing.Point(84, 106);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.Location = new System.Drawing.Point(165, 106);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(254, 141);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Control action";
            this.Load += new EventHandler(this.MR13_ACT_Load);
            this.ResumeLayout(false);
        }
    }
}
