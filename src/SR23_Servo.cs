/*
 * Edits a block of servo settings: two numeric text fields, four drop-down choices and seven
 * percentage fields. Reading fills the Int16 fields from device words, and Load, after ComExec(0,
 * true), copies them into the controls. OK copies the controls back and calls ComExec(1, true),
 * and Writing stores each field to its own word. Bit 0 of the word at 0x104 sets exe_flg, which
 * disables every editor on load and makes Writing skip all writes. Each text box shows its range
 * while focused and is checked and reformatted when focus leaves.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR23_Servo : BaseSetForm
    {
        Int16 sev_mt;
        Int16 sev_fb;
        Int16 sev_db;
        Int16 sev_drc;
        Int16 sev_zs;
        Int16 sev_err;
        Int16 sev_di1;
        Int16 sev_di2;
        Int16 sev_di3;
        Int16 sev_di4;
        Int16 sev_di5;
        Int16 sev_di6;
        Int16 sev_di7;
        /// <summary>
        /// Starts false and is only set to true, by Reading, when bit 0 of word 0x104 is set. A
        /// failed earlier read returns before that check and leaves it false.
        /// </summary>
        bool exe_flg;

        public SR23_Servo()
        {
            InitializeComponent();
        }

        public SR23_Servo(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // Ten words are allocated, but only indices 0 to 6 are used, by the 0x66a block.
            short[] rdata = new short[10];

            // Reading stops at the first nonzero return, so every field after the failing read
            // keeps its previous value.
            if (Read_data(0x64f, ref this.sev_mt, 0, true) != 0) return;
            // The pair read here is split from rdata[0] and rdata[1] into sev_fb and sev_db, which
            // Writing stores separately to 0x651 and 0x652. The 0x654 pair is handled the same
            // way.
            if (Read_data(0x651, ref rdata[0], 1, true) != 0) return;
            this.sev_fb = rdata[0];
            this.sev_db = rdata[1];
            if (Read_data(0x654, ref rdata[0], 1, true) != 0) return;
            this.sev_drc = rdata[0];
            this.sev_zs = rdata[1];
            if (Read_data(0x659, ref this.sev_err, 0, true) != 0) return;
            // The seven words from 0x66a through 0x670 become sev_di1 to sev_di7 in order,
            // matching the seven single writes in Writing.
            if (Read_data(0x66a, ref rdata[0], 6, true) != 0) return;
            this.sev_di1 = rdata[0];
            this.sev_di2 = rdata[1];
            this.sev_di3 = rdata[2];
            this.sev_di4 = rdata[3];
            this.sev_di5 = rdata[4];
            this.sev_di6 = rdata[5];
            this.sev_di7 = rdata[6];
            if (Read_data(0x104, ref rdata[0], 0, true) != 0) return;
            // Only bit 0 is tested: a word of 0x0003 sets the flag and 0x0002 does not.
            if ((rdata[0] & 1) != 0) exe_flg = true;
        }

        public override void Writing()
        {
            // When the flag is set nothing is written, even though OK still copies the controls
            // into the fields and calls ComExec(1, true).
            if (exe_flg == false)
            {
                // Words are written one at a time in the same order as Reading. The first nonzero
                // return stops the sequence, so the later words keep their device values.
                if (Write_data(0x64f, this.sev_mt, true) != 0) return;
                if (Write_data(0x651, this.sev_fb, true) != 0) return;
                if (Write_data(0x652, this.sev_db, true) != 0) return;
                if (Write_data(0x654, this.sev_drc, true) != 0) return;
                if (Write_data(0x655, this.sev_zs, true) != 0) return;
                if (Write_data(0x659, this.sev_err, true) != 0) return;
                if (Write_data(0x66a, this.sev_di1, true) != 0) return;
                if (Write_data(0x66b, this.sev_di2, true) != 0) return;
                if (Write_data(0x66c, this.sev_di3, true) != 0) return;
                if (Write_data(0x66d, this.sev_di4, true) != 0) return;
                if (Write_data(0x66e, this.sev_di5, true) != 0) return;
                if (Write_data(0x66f, this.sev_di6, true) != 0) return;

                Write_data(0x670, this.sev_di7, true);
            }


        }

        private void SR23_Servo_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            this.txt_motm.Text = this.parent_form.text_change(this.sev_mt, 0);

            // Each index read from the device must fit its list: 0-1 for cmb_sfb and cmb_zsmd, 0-2
            // for cmb_drc and cmb_poerr. Any other value makes the SelectedIndex setter throw.
            this.cmb_sfb.SelectedIndex = this.sev_fb;

            // sev_db is the only text field shown with argument 1. Its raw check range of 2-100
            // lines up with the 0.2-10.0 % in its hint, which points to one implied decimal place.
            this.txt_sdb.Text = this.parent_form.text_change(this.sev_db, 1);

            this.cmb_drc.SelectedIndex = this.sev_drc;
            this.cmb_zsmd.SelectedIndex = this.sev_zs;
            this.cmb_poerr.SelectedIndex = this.sev_err;

            this.txt_di1.Text = this.parent_form.text_change(this.sev_di1, 0);
            this.txt_di2.Text = this.parent_form.text_change(this.sev_di2, 0);
            this.txt_di3.Text = this.parent_form.text_change(this.sev_di3, 0);
            this.txt_di4.Text = this.parent_form.text_change(this.sev_di4, 0);
            this.txt_di5.Text = this.parent_form.text_change(this.sev_di5, 0);
            this.txt_di6.Text = this.parent_form.text_change(this.sev_di6, 0);
            this.txt_di7.Text = this.parent_form.text_change(this.sev_di7, 0);

            // The controls are still filled, so the stored values stay visible; only editing is
            // blocked, and the OK and Cancel buttons stay active.
            if (exe_flg == true) {
                this.txt_motm.Enabled = false;
                this.cmb_sfb.Enabled = false;
                this.txt_sdb.Enabled = false;
                this.cmb_drc.Enabled = false;
                this.cmb_zsmd.Enabled = false;
                this.cmb_poerr.Enabled = false;
                this.txt_di1.Enabled = false;
                this.txt_di2.Enabled = false;
                this.txt_di3.Enabled = false;
                this.txt_di4.Enabled = false;
                this.txt_di5.Enabled = false;
                this.txt_di6.Enabled = false;
                this.txt_di7.Enabled = false;
            }


        }

        /// <summary>
        /// The scale passed for each field must match the one used in the Load handler.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {

            // Each text field is parsed back with the argument it was displayed with, and each
            // combo field stores its SelectedIndex directly as the device value.
            this.sev_mt =(short) this.parent_form.vol_change(this.txt_motm.Text, 0);
            this.sev_fb = (Int16)this.cmb_sfb.SelectedIndex;
            this.sev_db = (short)this.parent_form.vol_change(txt_sdb.Text , 1);

            this.sev_drc =(short) this.cmb_drc.SelectedIndex;
            this.sev_zs = (Int16)this.cmb_zsmd.SelectedIndex;
            this.sev_err =(Int16) this.cmb_poerr.SelectedIndex;
            
            this.sev_di1=(short)this.parent_form.vol_change(this.txt_di1.Text , 0);
            this.sev_di2=(short)this.parent_form.vol_change(this.txt_di2.Text , 0);
            this.sev_di3=(short)this.parent_form.vol_change(this.txt_di3.Text , 0);
            this.sev_di4=(short)this.parent_form.vol_change(this.txt_di4.Text , 0);
            this.sev_di5=(short)this.parent_form.vol_change(this.txt_di5.Text , 0);
            this.sev_di6=(short)this.parent_form.vol_change(this.txt_di6.Text , 0);
            this.sev_di7 = (short)this.parent_form.vol_change(this.txt_di7.Text, 0);
            ComExec(1, true);
        }

        private void txt_motm_Leave(object sender, EventArgs e)
        {
            int Val;
            Val =parent_form.vol_change(this.txt_motm.Text, 0);
            // Val is passed by reference with bounds 5 and 300, matching the Enter hint. The
            // result is formatted back, so the box shows what OK will parse.
            parent_form.vol_check(ref Val , 5, 300);
            this.txt_motm.Text = this.parent_form.text_change((Int16)Val , 0);
            // Clearing the range label removes the hint set by the Enter handler.
            parent_form.Para_Rang_Label("");
        }

        private void txt_motm_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("MORTOR_TM (5 - 300 S)");
        }

        private void txt_sdb_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_sdb.Text ,1);
            // The bounds 2 and 100 are raw values at argument 1, matching the 0.2-10.0 % range in
            // the Enter hint.
            parent_form.vol_check(ref Val, 2, 100);
            this.txt_sdb.Text = this.parent_form.text_change((Int16)Val, 1);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sdb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SER_DB (0.2 - 10.0 %)");
        }

        private void txt_di1_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di1.Text, 0);
            // Raw 0 to 100 at argument 0, the same bounds and hint pattern used for txt_di2
            // through txt_di7.
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_di1.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");

        }

        private void txt_di1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE1 (0 - 100 %)");
        }

        private void txt_di2_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di2.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_di2.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");

        }

        private void txt_di2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE2 (0 - 100 %)");
        }

        private void txt_di3_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di3.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_di3.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_di3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE3 (0 - 100 %)");
        }

        private void txt_di4_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di4.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_di4.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_di4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE4 (0 - 100 %)");
        }

        private void txt_di5_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di5.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_di5.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_di5_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE5 (0 - 100 %)");
        }

        private void txt_di6_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di6.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            this.txt_di6.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_di6_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE6 (0 - 100 %)");
        }

        private void txt_di7_Leave(object sender, EventArgs e)
        {
            int Val;
            Val = parent_form.vol_change(this.txt_di7.Text, 0);
            parent_form.vol_check(ref Val, 0, 100);
            // The last DI field follows the same parse, check, reformat and clear-hint sequence as
            // txt_di1 to txt_di6.
            this.txt_di7.Text = this.parent_form.text_change((Int16)Val, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_di7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DI_SRV_PRE7 (0 - 100 %)");
        }

    }
}
