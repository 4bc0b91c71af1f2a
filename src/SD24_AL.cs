/*
 * Edits one alarm of the SD24/SD16A in a modal dialog. On load, ComExec(0, true) fills al_data
 * from the controller, and the action list and three text boxes are then set from it. Each text
 * box shows its range on Enter and clamps and reformats its value on Leave. OK copies the controls
 * back into al_data and sends them with ComExec(1, true).
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Alarm 1 to 4 of the SD24 and SD16A (index 0 to 3). Each alarm has four registers from
    /// 0x0500 + 8 * index: action, set value, hysteresis and delay, as SD24_Default writes them.
    /// </summary>
    public class SD24_AL : BaseSetForm
    {
        /// <summary>
        /// Zero-based alarm number: AL3 is index 2, which gives a base address of 0x0500 + 16 =
        /// 0x0510.
        /// </summary>
        short al_inx;
        /// <summary>
        /// Raw register values shared by Reading, Writing, load and OK, kept apart from the display
        /// text.
        /// </summary>
        short[] al_data = new short[4];

        public SD24_AL(Priroza fm, short inx)
            : base(fm)
        {
            al_inx = inx;
            InitializeComponent();
        }

        public override void Reading()
        {
            // Reads from the alarm's base register into al_data, starting at element 0; the load
            // then uses elements 0 to 3.
            if (Read_data((short)(0x0500 + 8 * al_inx), ref al_data[0], 3, true) != SUB_CALL_OK) return;
        }

        public override void Writing()
        {
            for (int i = 0; i < 4; i++)
            {
                // Sends one register per call at base + i and stops at the first failure, so the
                // registers after it are not sent.
                if (Write_data((short)(0x0500 + 8 * al_inx + i), al_data[i], true) != SUB_CALL_OK) return;
            }
        }

        private void SD24_AL_Load(object sender, EventArgs e)
        {
            this.Text = "AL" + (al_inx + 1);
            // Must run before the controls are filled, because they are set from al_data.
            ComExec(0, true);
            // The action code is the list index: 0 none, 1 high limit, 2 low limit.
            if (al_data[0] >= 0 && al_data[0] < cmb_act.Items.Count)
            {
                cmb_act.SelectedIndex = al_data[0];
            }
            txt_val.Text = parent_form.text_change(al_data[1], 99);
            txt_hys.Text = parent_form.text_change(al_data[2], 99);
            txt_dly.Text = parent_form.text_change(al_data[3], 0);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            al_data[0] = (short)cmb_act.SelectedIndex;
            // The set value and hysteresis are parsed with the same dp code 99 used to show them;
            // the delay uses 0.
            al_data[1] = (short)parent_form.vol_change(txt_val.Text, 99);
            al_data[2] = (short)parent_form.vol_change(txt_hys.Text, 99);
            al_data[3] = (short)parent_form.vol_change(txt_dly.Text, 0);
            ComExec(1, true);
        }

        private void txt_val_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL" + (al_inx + 1) + " (-9999 - 10000 Unit)");
        }

        private void txt_val_Leave(object sender, EventArgs e)
        {
            Check(txt_val, -9999, 10000, 99);
        }

        private void txt_hys_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("HYS (1 - 9999 Unit)");
        }

        private void txt_hys_Leave(object sender, EventArgs e)
        {
            Check(txt_hys, 1, 9999, 99);
        }

        private void txt_dly_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DLY (0 - 9999 Sec)");
        }

        private void txt_dly_Leave(object sender, EventArgs e)
        {
            Check(txt_dly, 0, 9999, 0);
        }

        /// <summary>
        /// Parses the text with dp and hands the number to vol_check with the field's bounds. It
        /// then shows the result reformatted and clears the hint set on Enter.
        /// </summary>
        private void Check(TextBox txt, short min, short max, short dp)
        {
            int val = parent_form.vol_change(txt.Text, dp);
            parent_form.vol_check(ref val, min, max);
            txt.Text = parent_form.text_change((short)val, dp);
            parent_form.Para_Rang_Label("");
        }

        private Label lbl_act;
        private Label lbl_val;
        private Label lbl_hys;
        private Label lbl_dly;
        private ComboBox cmb_act;
        private TextBox txt_val;
        private TextBox txt_hys;
        private TextBox txt_dly;
        private Button btn_ok;
        private Button btn_cancel;

        private void InitializeComponent()
        {
            this.lbl_act = new Label();
            this.lbl_val = new Label();
            this.lbl_hys = new Label();
            this.lbl_dly = new Label();
            this.cmb_act = new ComboBox();
            this.txt_val = new TextBox();
            this.txt_hys = new TextBox();
            this.txt_dly = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            Label[] lbl = { lbl_act, lbl_val, lbl_hys, lbl_dly };
            string[] txt = { "Action", "Set value", "Hysteresis", "Delay (s)" };
            Control[] fld = { cmb_act, txt_val, txt_hys, txt_dly };
            for (int i = 0; i < 4; i++)
            {
                lbl[i].Location = new System.Drawing.Point(12, 15 + i * 30);
                lbl[i].Size = new System.Drawing.Size(100, 20);
                lbl[i].Text = txt[i];
                fld[i].Location = new System.Drawing.Point(120, 12 + i * 30);
                fld[i].Size = new System.Drawing.Size(120, 20);
                this.Controls.Add(lbl[i]);
                this.Controls.Add(fld[i]);
            }
            this.cmb_act.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_act.Items.AddRange(new object[] { "None", "High limit", "Low limit" });
            this.txt_val.Enter += new EventHandler(this.txt_val_Enter);
            this.txt_val.Leave += new EventHandler(this.txt_val_Leave);
            this.txt_hys.Enter += new EventHandler(this.txt_hys_Enter);
            this.txt_hys.Leave += new EventHandler(this.txt_hys_Leave);
            this.txt_dly.Enter += new EventHandler(this.txt_dly_Enter);
            this.txt_dly.Leave += new EventHandler(this.txt_dly_Leave);
            this.btn_ok.Location = new System.Drawing.Point(84, 136);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.Location = new System.Drawing.Point(165, 136);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(254, 171);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.SD24_AL_Load);
            this.ResumeLayout(false);
        }
    }
}
