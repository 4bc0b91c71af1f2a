using System;

namespace priroza
{
    public partial class MR13_Default : BaseSetForm
    {
        /// <summary>
        /// Registers by name, at the addresses the other MR13 pages use for the same settings
        /// (status 288, run/reset 400, PID groups from 1024, events from 1280, DI 1408, output
        /// action 1536, program from 2048).
        /// </summary>
        enum RWTxtids
        {
            R_RUN_FIX = 288, W_RUN_FIX = 400,       // run state / run-reset
            R_CNTL_CHG = 288, W_CNTL_CHG = 2048,    // program mode bit / fixed or program control
            R_INST_SC = 276,                        // scale low, high
            W_INST_SC = 778, W_INST_SCSV = 779,     // SV limits
            W_SC_SET2 = 1556, W_I_MARK = 1557, W_DOOR_DISP = 1554, W_DOOR_OP = 1555,
            W_RAMPIR = 802, W_SEGDISP = 2184,
            W_LOOP_CNT = 2181, W_LOOP_CTYPE = 2182, W_LOOP_SEGNO = 2183,
            W_IN_REM = 794, W_BAIAS = 0x0701, W_DIEXT = 1408,
            W_EVA1 = 1280, W_EVB1 = 1281, W_EVH1 = 1282, W_EVD1 = 1283, W_EVM1 = 1284, W_EVS1 = 1286,
            W_EVA2 = 1296, W_EVB2 = 1297, W_EVH2 = 1298, W_EVD2 = 1299, W_EVM2 = 1300, W_EVS2 = 1302,
            W_PROPB1 = 1024, W_INTG1 = 1025, W_DIFF1 = 1026, W_PTYP1 = 1027, W_SSTIME1 = 1028,
            W_OUTL1 = 1029, W_OUTH1 = 1030, W_OUTGR1 = 1031,
            W_ACT1 = 1536, W_AL1PB = 1538, W_AL1TY = 1539,
        }
        /* m_op_flg bits (MR13_Type): 26 program, 21 DI, 25 events, 22-23 remote */
        enum E_options : uint { CNT_256 = 0x04000000, DI_EXT = 0x00200000, EV_FUNC = 0x02000000, RMT_SP = 0x00C00000 }
        /* bits of status 288 */
        enum Rid { RUN = 0x0001, RST_STOP = 0x8000 }
        enum Al_PB { OFF = 0, INI_PB = 1 }

        // Defining the structure.
        m_infomation w_infomation;
        /// <summary>
        /// sub_adr chooses which of the branches for 1, 2 and 3 apply. sc_l and sc_h hold only what
        /// r_sc read.
        /// </summary>
        private short sub_adr;
        private UInt32 op;
        private short sc_l;
        private short sc_h;

        // Constructor
        public MR13_Default(Priroza fm)
            :base (fm)
        {
            // sub_adr and op are copied from the selected entry once, here. Later changes to that
            // entry do not reach this instance.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            sub_adr = w_infomation.m_sub;
            op = w_infomation.m_op_flg;

            ComExec(1, true);
        }

        // Write 
        public override void Writing()
        {
            // RUN Reset
            if (r_exe()) { return; }
            // DI extended
            if (w_di()) { return; }
            // Control Settings
            if (w_cntl()) { return; }
            // SC Retention
            if (r_sc()) { return; }
            // Remote / Local Settings
            if (w_rem()) { return; }
            // Miscellaneous Item Settings
            if (w_misc()) { return; }
            // Fix the value
            if (w_fix()) { return; }
            // EV Function Settings
            if (w_ev()) { return; }
            //PID Settings
            if (w_pid()) { return; }
            // ACT Settings
            if (w_act()) { return; }
            // Program Settings
            w_prg();
        }
        /// <summary>The RUN by the RUN FIX reset</summary>
        private bool r_exe()
        {
            short data = 0;
            // Each step returns true on a failed read or write, and Writing stops at the first
            // true, leaving every later parameter as it was. RUN is cleared only if the read shows
            // it set.
            if (Read_data((short)RWTxtids.R_RUN_FIX, ref data) != 0) { return true; }
            if ((data & (short)Rid.RUN) != 0)
            {
                if (Write_data((short)RWTxtids.W_RUN_FIX, 0) != 0) { return true; }
            }
            return false;
        }
        /// <summary>DI Settings</summary>
        private bool w_di()
        {
            if ((op & (UInt32)E_options.DI_EXT) != 0)
            {
                if (Write_data((short)RWTxtids.W_DIEXT, 0) != 0) { return true; }
            }
            return false;
        }
        /// <summary>Control Settings</summary>
        private bool w_cntl()
        {
            short data = 0;

            // The control-change reset and the 200 ms pause apply only to sub-address 1. The pause
            // is taken even when CNT_256 is off and nothing was written.
            if (sub_adr == 1)
            {
                if ((op & (UInt32)E_options.CNT_256) != 0)
                {
                    if (Read_data((short)RWTxtids.R_CNTL_CHG, ref data) != 0) { return true; }
                    if ((data & (int)Rid.RST_STOP) != 0)
                    {
                        if (Write_data((short)RWTxtids.W_CNTL_CHG, 0) != 0) { return true; }
                    }
                }
                System.Threading.Thread.Sleep(200);
            }
            return false;
        }
        /// <summary>SC settings of the return</summary>
        private bool r_sc()
        {
            short[] sc = new short[2];

            // This must run before w_misc, w_ev and w_prg, which write sc_l and sc_h. If the read
            // fails, the sequence stops before any of them.
            if (Read_data((short)RWTxtids.R_INST_SC, ref sc[0], 1) != 0) { return true; }

            sc_l = sc[0];
            sc_h = sc[1];
            return false;
        }
        /// <summary>Miscellaneous Item Settings</summary>
        private bool w_misc()
        {
            // SC_SET2
            if (Write_data((short)RWTxtids.W_SC_SET2, 0) != 0) { return true; }
            // I mark some
            if (Write_data((short)RWTxtids.W_I_MARK, 0) != 0) { return true; }
            // Door close output and display settings
            if (sub_adr != 1)
            {
                // These four are written only for sub-addresses other than 1.
                if (Write_data((short)RWTxtids.W_DOOR_DISP, 0) != 0) { return true; }
                if (Write_data((short)RWTxtids.W_DOOR_OP, 1) != 0) { return true; }

                if (Write_data((short)RWTxtids.W_RAMPIR, 0) != 0) { return true; }              // Ramp Settings (Instantaneous ramp) cancel.
                if (Write_data((short)RWTxtids.W_SEGDISP, 0) != 0) { return true; }             // Sequence count method setting  
            }

            // Instantaneous SC settings for use in PRG
            if (Write_data((short)RWTxtids.W_INST_SC, sc_l) != 0) { return true; }
            // Instantaneous SC settings for use in PRGSV
            if (Write_data((short)RWTxtids.W_INST_SCSV, sc_h) != 0) { return true; }

            // Segment memory of loop operation settings
            if (Write_data((short)RWTxtids.W_LOOP_CNT, 1) != 0) { return true; }
            if (Write_data((short)RWTxtids.W_LOOP_CTYPE, 0) != 0) { return true; }
            if (Write_data((short)RWTxtids.W_LOOP_SEGNO, 0) != 0) { return true; }

            return false;
        }
        /// <summary>Remote / Local Settings</summary>
        private bool w_rem()
        {
            if ((op & (UInt32)E_options.RMT_SP) != 0)
            {
                if (Write_data((short)RWTxtids.W_IN_REM, 0) != 0) { return true; }
            }
            return false;
        }
        /// <summary>Fix the value</summary>
        private bool w_fix()
        {
            if (Write_data((short)RWTxtids.W_BAIAS, 0) != 0) { return true; }
            return false;
        }
        /// <summary>EV Function Settings</summary>
        private bool w_ev()
        {
            if ((op & (UInt32)E_options.EV_FUNC) != 0)
            {                
                // Only the EV block of this entry's sub-address is written. Any other sub_adr
                // value writes none.
                if (sub_adr == 1)
                {
                    if (Write_data((short)RWTxtids.W_EVS1, 1) != 0) { return true; }            //  EV1 Settings =MV(ch1)
                    if (Write_data((short)RWTxtids.W_EVA1, 1) != 0) { return true; }            //  EV1 Hi-Alarm
                    if (Write_data((short)RWTxtids.W_EVB1, 1999) != 0) { return true; }         //  EV1 Low-Alarm
                    if (Write_data((short)RWTxtids.W_EVH1, 5) != 0) { return true; }            //  EV1 Hysteresis
                    if (Write_data((short)RWTxtids.W_EVD1, 1) != 0) { return true; }            //  EV1 Action Delay Timer
                    if (Write_data((short)RWTxtids.W_EVM1, 0) != 0) { return true; }            //  EV1 Alarm Mask Timer
                }
                else if (sub_adr == 2)
                {
                    if (Write_data((short)RWTxtids.W_EVS2, 2) != 0) { return true; }            //  EV2 Settings =MV(ch2)
                    if (Write_data((short)RWTxtids.W_EVA2, 2) != 0) { return true; }            //  EV2 Alarm Settings
                    if (Write_data((short)RWTxtids.W_EVB2, -1999) != 0) { return true; }        //  EV2 Alarm Settings
                    if (Write_data((short)RWTxtids.W_EVH2, 5) != 0) { return true; }            //  EV2 Alarm Hysterisis
                    if (Write_data((short)RWTxtids.W_EVD2, 1) != 0) { return true; }            //  EV2 Action Delay Timer
                    if (Write_data((short)RWTxtids.W_EVM2, 0) != 0) { return true; }            //  EV2 Alarm Mask Timer
                }
                else if (sub_adr == 3)
                {
                    if (Write_data(1318, 3) != 0) { return true; }                               //  EV3 Settings
                    if (Write_data(1312, 5) != 0) { return true; }                               //  EV3 Alarm Settings
                    // Unlike the EV1 and EV2 blocks, this alarm value is sc_h from r_sc rather
                    // than a constant.
                    if (Write_data(1313, sc_h) != 0) { return true; }                            //  EV3 Alarm Settings
                    if (Write_data(1314, 5) != 0) { return true; }                               //  EV3 Alarm Hysterisis
                    if (Write_data(1315, 1) != 0) { return true; }                               //  EV3 Action Delay Timer
                    if (Write_data(1316, 0) != 0) { return true; }                               //  EV3 Alarm Mask Timer
                }
            }
            return false;
        }
        /// <summary>PID Settings</summary>
        private bool w_pid()
        {
            if (Write_data((short)RWTxtids.W_SSTIME1, 30) != 0) { return true; }                    // SP SSTIME 1
            if (Write_data((short)RWTxtids.W_PROPB1, 120) != 0) { return true; }                    // PID    PROPB 1
            if (Write_data((short)RWTxtids.W_INTG1, 30) != 0) { return true; }                      // PID     INTG 1
            if (Write_data((short)RWTxtids.W_DIFF1, 0) != 0) { return true; }                       // PID     DIFF 1
            if (Write_data((short)RWTxtids.W_PTYP1, 3) != 0) { return true; }                       // PID     PTYP 1
            if (Write_data((short)RWTxtids.W_OUTL1, 0) != 0) { return true; }                       // PID     OUTL 1
            if (Write_data((short)RWTxtids.W_OUTH1, 1000) != 0) { return true; }                    // PID     OUTH 1
            if (Write_data((short)RWTxtids.W_OUTGR1, 40) != 0) { return true; }                     // PID    OUTGR 1

            if (sub_adr == 1)
            {
                if ((op & (UInt32)E_options.CNT_256) != 0)
                {
                    // ch takes 8, 16 and 24, so each register of set 1 is repeated at offsets +8,
                    // +16 and +24 for sets 2 to 4; for example, W_SSTIME1+16 is set 3. This is
                    // written only for sub-address 1 with CNT_256.
                    for (int ch = 8; ch < 32; ch += 8)
                    {
                        if (Write_data((short)((short)RWTxtids.W_SSTIME1 + (short)ch), 30) != 0) { return true; }       // SP SSTIME 2~4
                        if (Write_data((short)((short)RWTxtids.W_PROPB1 + (short)ch), 120) != 0) { return true; }       // PID     PROPB 2~4
                        if (Write_data((short)((short)RWTxtids.W_INTG1 + (short)ch), 30) != 0) { return true; }        // PID      INTG 2~4
                        if (Write_data((short)((short)RWTxtids.W_DIFF1 + (short)ch), 0) != 0) { return true; }         // PID      DIFF 2~4
                        if (Write_data((short)((short)RWTxtids.W_PTYP1 + (short)ch), 3) != 0) { return true; }         // PID      PTYP 2~4
                        if (Write_data((short)((short)RWTxtids.W_OUTL1 + (short)ch), 0) != 0) { return true; }         // PID      OUTL 2~4
                        if (Write_data((short)((short)RWTxtids.W_OUTH1 + (short)ch), 1000) != 0) { return true; }      // PID      OUTH 2~4
                        if (Write_data((short)((short)RWTxtids.W_OUTGR1 + (short)ch), 40) != 0) { return true; }       // PID     OUTGR 2~4
                    }
                }
            }
            return false;
        }
        /// <summary>Alart settings</summary>       
        private bool w_act()
        {

            if (Write_data((short)RWTxtids.W_ACT1, 0) != 0) { return true; }
            // Two option bits pick the AL1PB value. Both clear writes INI_PB, and only 0x10000000
            // writes OFF. Any value with 0x08000000 set leaves AL1PB unwritten. W_ACT1 and W_AL1TY
            // are written in every case.
            if ((op & 0x18000000u) == 0)
            {
                if (Write_data((short)RWTxtids.W_AL1PB, (short)Al_PB.INI_PB) != 0) { return true; }
            }
            else if ((op & 0x18000000u) == 0x10000000u)
            {
                if (Write_data((short)RWTxtids.W_AL1PB, (short)Al_PB.OFF) != 0) { return true; }
            }
            if (Write_data((short)RWTxtids.W_AL1TY, 0) != 0) { return true; }

            return false;
        }
        // Setting program
        /// <summary>The setting of the program</summary>
        private bool w_prg()
        {
            // The program block is written only for sub-address 1 with CNT_256, the same condition
            // as the extra PID sets. As the last step, its result stops nothing further.
            if ((sub_adr != 1) || ((op & (UInt32)E_options.CNT_256) == 0))
            {
                return false;
            }

            if (Write_data(2048, 0) != 0) { return true; }
            if (Write_data(2049, 0) != 0) { return true; }
            if (Write_data(2178, 9) != 0) { return true; }
            if (Write_data(2179, 1) != 0) { return true; }
            if (Write_data(2180, sc_l) != 0) { return true; }

            // Nine steps of four registers each: step 0 writes 2208, 2209 and 2210, and step 8
            // writes 2240, 2241 and 2242. The fourth register of each step, 2211 + 4n, is not
            // written.
            for (int step = 0; step < 9; step++)
            {
                if (Write_data((short)(2208 + step * 4), sc_l) != 0) { return true; }
                if (Write_data((short)(2209 + step * 4), 1) != 0) { return true; }
                if (Write_data((short)(2210 + step * 4), 1) != 0) { return true; }
            }
            return false;
        }

    }
}
