/*
 * Writes a fixed set of default values into a controller's registers for the selected machine. The
 * constructor caches the machine entry and its m_op_flg option bits, then calls ComExec(1) at
 * once, so the defaults go out when the form is created. Writing runs its steps in a fixed order,
 * and each step returns true on its first failed access, which stops the whole sequence. r_sc
 * reads sc_l and sc_h and derives sv before the steps that write those values (w_misc, w_fix,
 * w_ev, w_ana, w_rem). Many steps run only when their option bits in op are set.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza
{
    public class SR80_Default : BaseSetForm
    {
        private m_infomation w_infomation;
        /// <summary>
        /// Option bits copied from the machine entry. They choose which register groups are written
        /// and which values some registers get.
        /// </summary>
        private uint op;
        /// <summary>
        /// The pair of words read by r_sc. They are copied into several registers and also give sv.
        /// </summary>
        private short sc_l;
        private short sc_h;
        /// <summary>
        /// Set by r_sc from sc_l or sc_h. If neither condition holds, it keeps its earlier value,
        /// which is 0 on a new form.
        /// </summary>
        private short sv;
        private System.ComponentModel.IContainer components = null;

        public SR80_Default(Priroza fm)
            : base(fm)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            this.op = w_infomation.m_op_flg;

            this.ComExec(1);
        }

        public override void Writing()
        {
            // Order matters. w_di and w_cntl run before r_sc, and every step that writes sc_l,
            // sc_h or sv runs after it. A true result from any step skips all later steps,
            // including the closing w_cntl(0).
            if (this.r_exe()) { return; }
            if (this.w_di()) { return; }
            if (this.w_cntl()) { return; }
            if (this.r_sc()) { return; }
            if (this.w_misc()) { return; }
            if (this.w_fix()) { return; }
            if (this.w_ev()) { return; }
            if (this.w_pid()) { return; }
            if (this.w_ana()) { return; }
            if (this.w_act()) { return; }
            if (this.w_ct()) { return; }
            if (this.w_rem()) { return; }
            this.w_cntl(0);

            return;
        }

        private bool r_exe()
        {
            short data = 0;

            // Reads 0x0104 and calls w_cntl() only when bit 0 is set. A read failure ends the
            // sequence.
            if (this.Read_data(0x0104, ref data, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if ((data & 0x0001) != 0)
            {
                if (this.w_cntl() != false)
                {
                    return true;
                }
            }
            return false;
        }

        private bool w_cntl(short on = 1)
        {
            // on defaults to 1. Writing ends with w_cntl(0).
            if (this.Write_data(0x0186, on) != 0)
            {
                return true;
            }
            // Waits 200 ms after a successful write before the next access goes out. After a
            // failed write, it returns at once without waiting.
            System.Threading.Thread.Sleep(200);
            return false;
        }
        private bool r_sc()
        {
            short[] data = new short[2];

            // With r_len 1 the call fills data[0] and data[1], which become sc_l and sc_h.
            if (this.Read_data(0x0114, ref data[0], 1, true, false, false, 1) != 0)
            {
                return true;
            }
            sc_l = data[0];
            sc_h = data[1];

            // Positive sc_l wins, otherwise a negative sc_h is used. For example, sc_l 200 gives
            // sv 200; sc_l 0 with sc_h -50 gives -50; sc_l -100 with sc_h 500 leaves sv unchanged.
            if (sc_l > 0)
            {
                sv = sc_l;
            }
            else if (sc_h < 0)
            {
                sv = sc_h;
            }

            return false;
        }

        private bool w_di()
        {
            // Only with option bit 0x800 set: zeroes 0x0580 and 0x0581.
            if ((this.op & 0x800u) != (uint)(0))
            {
                for (int adr = 0; adr < 2; adr++)
                {
                    if (this.Write_data((short)(0x0580 + adr), 0) != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool w_fix()
        {
            // Both registers get the same sv, so r_sc must have run first.
            if (this.Write_data(0x0300, sv) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0301, sv) != 0)
            {
                return true;
            }
            return false;
        }

        private bool w_ev()
        {
            // Only with option bit 0x200000 set. Three groups follow at 0x0500, 0x0508 and 0x0510:
            // the first two write 0 or 1, then sc_h or sc_l, then 20, 0, 0. The third writes 6 at
            // 0x0510, skips 0x0511, and writes 20, 0, 0.
            if ((this.op & 0x200000u) == 0){
                return false;
            }

            if (this.Write_data(0x0500, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0501, sc_h) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0502, 20) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0503, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0504, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0508, 1) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0509, sc_l) != 0)
            {
                return true;
            }
            if (this.Write_data(0x050A, 20) != 0)
            {
                return true;
            }
            if (this.Write_data(0x050B, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x050C, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0510, 6) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0512, 20) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0513, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0514, 0) != 0)
            {
                return true;
            }
            return false;
        }

        private bool w_pid()
        {
            // adr takes 0 and 8, so two 8-register blocks are written: 0x400–0x407 and
            // 0x408–0x40F, each with 30, 120, 30, mv, 20, 0, 1000, 40.
            for (int adr = 0; adr < 16; adr += 8)
            {
                if (this.Write_data((short)(0x400 + adr), 30) != 0)
                {
                    return true;
                }
                if (this.Write_data((short)(0x401 + adr), 120) != 0)
                {
                    return true;
                }
                if (this.Write_data((short)(0x402 + adr), 30) != 0)
                {
                    return true;
                }

                short mv = 0;
                // mv is -500 when option bit 0 is set and 0 otherwise.
                if ((this.op & 0x1u) != 0)
                {
                    mv = -500;
                }
                if (this.Write_data((short)(0x403 + adr), mv) != 0)
                {
                    return true;
                }
                if (this.Write_data((short)(0x404 + adr), 20) != 0)
                {
                    return true;
                }
                if (this.Write_data((short)(0x405 + adr), 0) != 0)
                {
                    return true;
                }
                if (this.Write_data((short)(0x406 + adr), 1000) != 0)
                {
                    return true;
                }
                if (this.Write_data((short)(0x407 + adr), 40) != 0)
                {
                    return true;
                }

                // With option bit 0 set, the matching blocks 0x460–0x467 and 0x468–0x46F are also
                // written, always with 0 in the fourth slot instead of mv.
                if ((this.op & 0x1u) != 0)
                {
                    if (this.Write_data((short)(0x460 + adr), 30) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x461 + adr), 120) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x462 + adr), 30) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x463 + adr), 0) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x464 + adr), 20) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x465 + adr), 0) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x466 + adr), 1000) != 0)
                    {
                        return true;
                    }
                    if (this.Write_data((short)(0x467 + adr), 40) != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private bool w_ana()
        {
            // Runs when either bit of 0xC000 is set.
            if ((this.op & 0xC000) == 0)
            {
                return false;
            }

            if (this.Write_data(0x05A0, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x05A1, sc_l) != 0)
            {
                return true;
            }
            if (this.Write_data(0x05A2, sc_h) != 0)
            {
                return true;
            }
            return false;
        }

        private bool w_act()
        {
            if (this.Write_data(0x0600, 0) != 0)
            {
                return true;
            }

            // Treats 0x18000000 as a two-bit field. 0 writes 30 to 0x0601, 0x10000000 writes 3,
            // and 0x08000000 or 0x18000000 leave 0x0601 unwritten.
            if ((this.op & 0x18000000u) == 0)
            {
                if (this.Write_data(0x0601, 30) != 0)
                {
                    return true;
                }
            }
            else if ((this.op & 0x18000000u) == 0x10000000u)
            {
                if (this.Write_data(0x0601, 3) != 0)
                {
                    return true;
                }
            }

            if (this.Write_data(0x0602, 0) != 0)
            {
                return true;
            }


            if ((this.op & 0x1u) != 0)
            {
                // Same idea with the three-bit field 0x7000000 for 0x0604: 0x1000000 gives 30,
                // 0x3000000 gives 3, and any other value skips it. 0x0605 is still zeroed.
                if ((this.op & 0x7000000u) == 0x1000000u)
                {
                    if (this.Write_data(0x0604, 30) != 0)
                    {
                        return true;
                    }
                }
                else if ((this.op & 0x7000000u) == 0x3000000u)
                {
                    if (this.Write_data(0x0604, 3) != 0)
                    {
                        return true;
                    }
                }
                if (this.Write_data(0x0605, 0) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        private bool w_ct()
        {
            // Runs when either bit of 0x180000 is set, zeroing 0x0590–0x0592.
            if ((this.op & 0x180000) == 0)
            {
                return false;
            }

            if (this.Write_data(0x0590, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0591, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0592, 0) != 0)
            {
                return true;
            }

            return false;
        }

        private bool w_rem()
        {
            // Runs when either bit of 0x60000 is set. It writes 0x0187, the 0x0314–0x0318 group
            // with sc_l and sc_h first, then 0x031D and 0x031E.
            if ((this.op & 0x60000) == 0)
            {
                return false;
            }
            if (this.Write_data(0x0187, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0314, sc_l) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0315, sc_h) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0316, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0317, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x0318, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x031D, 0) != 0)
            {
                return true;
            }
            if (this.Write_data(0x031E, 20) != 0)
            {
                return true;
            }
            return false;
        }

        private bool w_misc()
        {
            // Runs for every machine. It copies sc_l and sc_h into 0x030A and 0x030B and zeroes
            // the other listed registers.
            if (this.Write_data(0x0701, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x0702, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x030A, sc_l) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x030B, sc_h) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x05B0, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x0610, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x0611, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x030C, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x030D, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x030E, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x030F, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x0311, 0) != 0)
                {
                    return true;
                }
                if (this.Write_data(0x0312, 0) != 0)
                {
                    return true;
                }
            return false;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Default));
            this.SuspendLayout();
            // 
            // SRS10A_Default
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
    }
}
