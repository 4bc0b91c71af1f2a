/*
 * Edits three device words in a modal dialog: two numbers typed into text boxes and one two-way
 * choice in a drop-down. Load runs ComExec(0, true) and then copies the fields pv_b, pv_f and
 * key_l into the controls. OK copies the controls back into those fields before ComExec(1, true),
 * so the fields are the only link between the controls and Reading/Writing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SD16A_Misc : BaseSetForm
    {
        Int16 pv_b;
        Int16 pv_f;
        Int16 key_l;

        public SD16A_Misc()
        {
            InitializeComponent();
        }

        public SD16A_Misc(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short[] rdata = new short[2];

            // A nonzero return abandons the read and leaves all three fields unchanged. On
            // success, rdata[0] and rdata[1] are taken as the words at 0x701 and 0x702, the same
            // two addresses Writing stores them to.
            if (Read_data(0x701, ref rdata[0], 1, true) != 0) return;
            this.pv_b = rdata[0];
            this.pv_f = rdata[1];

            Read_data(0x611, ref this.key_l, 0, true);

        }

        public override void Writing()
        {

            if (Write_data(0x701, this.pv_b, true) != 0) return;
            if (Write_data(0x702, this.pv_f, true) != 0) return;

            Write_data(0x611, this.key_l, true);
        }

        private void SD16A_Misc_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            this.txt_pvb.Text = this.parent_form.text_change(this.pv_b, 99);
            this.txt_pvf.Text = this.parent_form.text_change(this.pv_f, 0);

            // key_l must be 0 or 1 because cmb_kyl holds two items; any other value makes the
            // SelectedIndex setter throw.
            this.cmb_kyl.SelectedIndex = this.key_l;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Each field is parsed with the same second argument it was displayed with: 99 for
            // pv_b and 0 for pv_f.
            this.pv_b = (short)this.parent_form.vol_change(txt_pvb.Text , 99);
            this.pv_f = (short)this.parent_form.vol_change(txt_pvf.Text , 0);

            this.key_l = (Int16)this.cmb_kyl.SelectedIndex;
            ComExec(1, true);
        }

        private void txt_pvb_Leave(object sender, EventArgs e)
        {
            int Val=0;
            Val=parent_form.vol_change(this.txt_pvb.Text , 99);
            // Val is passed by reference with bounds -1999 and 2000, the range the Enter hint
            // shows. The resulting value is formatted back, so the box holds text that OK parses
            // the same way.
            parent_form.vol_check(ref Val , -1999 ,2000);
            this.txt_pvb.Text = this.parent_form.text_change((Int16)Val, 99);
            parent_form.Para_Rang_Label ("");
        }

        private void txt_pvb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_b (-1999 - 2000 Unit)");
        }

        private void txt_pvf_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_pvf.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_pvf.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_pvf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PV_F (0 - 100 Sec)");
        }
    }
}
