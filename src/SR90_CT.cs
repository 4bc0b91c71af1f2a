/*
 * A dialog for the two heater-break alarm values at 1424 and 1425 (0x0590-0x0591). The Load
 * handler first works out from the selected machine's option flags whether a second CT exists,
 * then calls ComExec(0, true) and fills two combo boxes in which item 0, "OFF", stands for the
 * value 0. Each box's Leave handler turns an entry into either OFF or a value checked against
 * 1-500, and OK copies both boxes back before ComExec(1, true). Writing does nothing while the
 * controller was running and writes the second value only when there are two CTs.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Heater break (CT) settings, shared by the SR80, SR90, SR23 and FP23 CT buttons. Values are
    /// in 0.1 A; 0 is OFF.
    /// </summary>
    public class SR90_CT : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
        private Label label1;
        private Label label2;
        private ComboBox cmb_hbs1;
        private ComboBox cmb_hbs2;

        private short hb_s1;                // ヒータ断線警報設定値1
        private short hb_s2;                // ヒータ断線警報設定値2
        /// <summary>
        /// This is set in the Load handler before ComExec, so it is already known when Writing
        /// runs. It hides the second row and gates the write to 1425.
        /// </summary>
        private bool ct2_flg;               // CT2 有り
        /// <summary>
        /// Bit 0 of the word at 0x0104. It disables both boxes and makes Writing return at once.
        /// </summary>
        private bool exe_flg;               // 実行中

        public SR90_CT()
        {
            InitializeComponent();
        }

        public SR90_CT(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The CT field of the option flags is 1 for one CT and 2 for two; it sits at bits 19-20
        /// on SR80, 21-22 on SR90 and 16-17 on SR23/FP23.
        /// </summary>
        private bool ct2_check()
        {
            uint op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            string type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // Any type name not starting with "SR8" or "SR9" uses bit 16.
            int sft = 16;

            if (type.StartsWith("SR8"))
            {
                sft = 19;
            }
            else if (type.StartsWith("SR9"))
            {
                sft = 21;
            }
            // For an SR9 type whose bits 21-22 hold 2, (op >> 21) & 3 is 2 and the result is true.
            // A field of 0, 1 or 3 gives false.
            return ((op >> sft) & 3) == 2;
        }

        public override void Reading()
        {
            short[] buf = new short[2];

            // ヒータ断線警報設定値1,2 (0590h-0591h)
            if (Read_data(1424, ref buf[0], 1, true, false, false, 1) != 0) return;
            // Both words come from one read at 1424. hb_s2 is filled even when only one CT exists.
            hb_s1 = buf[0];
            hb_s2 = buf[1];

            // 実行中はパラメータ変更不可
            if (Read_data(0x0104, ref buf[0], 0, true, false, false, 1) != 0) return;
            if ((buf[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        public override void Writing()
        {
            if (exe_flg) return;

            // 1425 is written only if the write to 1424 returned 0 and ct2_flg is set.
            if (Write_data(1424, hb_s1, true, false) != 0) return;
            if (ct2_flg)
            {
                Write_data(1425, hb_s2, true, false);
            }
        }

        private void SR90_CT_Load(object sender, EventArgs e)
        {
            ct2_flg = ct2_check();
            ComExec(0, true);

            set_cmb(cmb_hbs1, hb_s1);
            set_cmb(cmb_hbs2, hb_s2);
            // The second row is hidden but still filled above, so get_cmb still reads it on OK.
            if (!ct2_flg)
            {
                label2.Visible = false;
                cmb_hbs2.Visible = false;
            }
            if (exe_flg)
            {
                cmb_hbs1.Enabled = false;
                cmb_hbs2.Enabled = false;
            }
        }

        private void set_cmb(ComboBox cmb, short val)
        {
            // Zero selects the "OFF" item. Any other value is put in as text, so it shows as a
            // typed entry rather than a list item.
            if (val == 0)
            {
                cmb.SelectedIndex = 0;
            }
            else
            {
                cmb.Text = parent_form.text_change(val, 1);
            }
        }

        private short get_cmb(ComboBox cmb)
        {
            // Index 0 always means OFF, whatever text the box shows.
            if (cmb.SelectedIndex == 0)
            {
                return 0;
            }
            return (short)parent_form.vol_change(cmb.Text, 1);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            hb_s1 = get_cmb(cmb_hbs1);
            // hb_s2 is taken even with one CT, but Writing then ignores it.
            hb_s2 = get_cmb(cmb_hbs2);
            ComExec(1, true);
        }

        /// <summary>
        /// 0 becomes OFF; other values are kept within 0.1 - 50.0 A.
        /// </summary>
        private void cmb_hbs_Leave(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int val = parent_form.vol_change(cmb.Text, 1);

            if (val == 0)
            {
                cmb.SelectedIndex = 0;
                // After selecting index 0 the text is set to "OFF" explicitly as well.
                cmb.Text = "OFF";
            }
            else
            {
                // The selection is cleared before the text is set, so get_cmb parses the number
                // instead of reading index 0 as OFF. For example, 2.5 A passes vol_check and stays
                // as typed.
                cmb.SelectedIndex = -1;
                // The range 1-500 is in 0.1 A, matching the 0.1 - 50.0 A hint.
                parent_form.vol_check(ref val, 1, 500);
                cmb.Text = parent_form.text_change((short)val, 1);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_hbs1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("C1Hb (OFF, 0.1 - 50.0 A)");
        }

        private void cmb_hbs2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("C2Hb (OFF, 0.1 - 50.0 A)");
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
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmb_hbs1 = new ComboBox();
            this.cmb_hbs2 = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.Text = "Heater break 1 (A)";
            this.label1.Name = "label1";
            // 
            // cmb_hbs1
            // 
            this.cmb_hbs1.Items.AddRange(new object[] { "OFF" });
            this.cmb_hbs1.Location = new System.Drawing.Point(170, 15);
            this.cmb_hbs1.Size = new System.Drawing.Size(100, 20);
            this.cmb_hbs1.Name = "cmb_hbs1";
            this.cmb_hbs1.Enter += new EventHandler(this.cmb_hbs1_Enter);
            this.cmb_hbs1.Leave += new EventHandler(this.cmb_hbs_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "Heater break 2 (A)";
            this.label2.Name = "label2";
            // 
            // cmb_hbs2
            // 
            this.cmb_hbs2.Items.AddRange(new object[] { "OFF" });
            this.cmb_hbs2.Location = new System.Drawing.Point(170, 47);
            this.cmb_hbs2.Size = new System.Drawing.Size(100, 20);
            this.cmb_hbs2.Name = "cmb_hbs2";
            this.cmb_hbs2.Enter += new EventHandler(this.cmb_hbs2_Enter);
            this.cmb_hbs2.Leave += new EventHandler(this.cmb_hbs_Leave);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(114, 90);
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(195, 90);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // SR90_CT
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(284, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_hbs1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_hbs2);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SR90_CT";
            this.Text = "CT setting";
            this.Load += new EventHandler(this.SR90_CT_Load);
            this.ResumeLayout(false);
        }
    }
}
