/*
 * Writes a fixed set of default values to numbered addresses through the base class's Write_data,
 * running sixteen steps from Writing and stopping at the first call that returns nonzero. The
 * constructor caches the selected machine entry, its option flags in op, and sub_adr, which goes
 * into the high byte of the first word of several groups in w_ev and w_do. r_sc reads sc_l and
 * sc_h before the steps that copy them out. w_misc reads a value at 273 that gates two writes.
 * w_act can read address 96, rewrite the top bits and bit 0 of the stored entry's flags from it,
 * and save them with IniTypeWrite.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace priroza
{
    public partial class SR23_Default : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Replaced in the constructor by the selected machine entry. w_act edits its m_op_flg and
        /// stores it back into parent_form.m_machine_type.
        /// </summary>
        private m_infomation w_infomation = new m_infomation();
        /// <summary>
        /// Option flags copied once in the constructor. w_act's edits go to w_infomation only, so
        /// every step, including those after w_act, tests the flags as they were at construction.
        /// </summary>
        private UInt32 op = 0;
        /// <summary>
        /// m_sub of the selected entry minus one. It is shifted into the high byte of group header
        /// words, and w_misc compares it with 1.
        /// </summary>
        private Int16 sub_adr = 0;


        /// <summary>
        /// Filled by r_sc and written unchanged by w_misc, w_ana, w_cas and w_rem.
        /// </summary>
        private Int16 sc_l = 0;
        private Int16 sc_h = 0;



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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }


        public SR23_Default(Priroza fm) : base(fm)
        {

            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            op = w_infomation.m_op_flg;

            // m_sub=3 gives sub_adr=2, so headers written as sub_adr << 8 become 512. m_sub=0
            // gives -1.
            sub_adr = (Int16)(parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1);

            ComExec(1);
        }






        /// <summary>
        /// Order matters. r_sc fills sc_l and sc_h before w_misc, w_ana, w_cas and w_rem read them.
        /// w_act may rewrite and save the stored flags midway, but op keeps its constructor value
        /// for the remaining steps.
        /// </summary>
        public override void Writing()
        {
          

            if (r_exe()==false)
            {
                return;
            }
            if (w_di() == false)
            {
                return;
            }
            // w_cntl runs here even when r_exe has already called it because bit 0 was set.
            if (w_cntl() == false)
            {
                return;
            }
            if (r_sc() == false)
            {
                return;
            }
            if (w_range() == false)
            {
                return;
            }
            if (w_misc() == false)
            {
                return;
            }
            if (w_fix() == false)
            {
                return;
            }
            if (w_ev() == false)
            {
                return;
            }
            if (w_do() == false)
            {
                return;
            }
            if (w_pid() == false)
            {
                return;
            }
            if (w_ana() == false)
            {
                return;
            }
            if (w_act() == false)
            {
                return;
            }
            if (w_ct() == false)
            {
                return;
            }
            if (w_sqr() == false)
            {
                return;
            }
            if (w_rmp() == false)
            {
                return;
            }
            if (w_cas() == false)
            {
                return;
            }
            // w_rem's result is ignored; Writing returns the same way either way.
            w_rem();
            return;
        }

        /// <summary>
        /// Reads the word at 260. When bit 0 is set it runs w_cntl as well; otherwise it returns
        /// true with no write.
        /// </summary>
        bool r_exe()
        {
            Int16 w_data = 0;
            if (Read_data(260, ref w_data, 0, true, false) != 0)
            {
                return false;
            }
            if ((w_data & 1) == 0)
            {
                return true;
            }

            if (w_cntl() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes 1 to 390, then blocks the calling thread for 200 ms before the next step may
        /// write.
        /// </summary>
        bool w_cntl()
        {
            if (Write_data(390, 1, true, false) != 0)
            {
                return false;
            }
            System.Threading.Thread.Sleep(200);
            return true;
        }

        /// <summary>
        /// Takes element 0 of the array read from 276 as sc_l and element 1 as sc_h. Nothing else
        /// is derived from them here.
        /// </summary>
        bool r_sc()
        {
            Int16[] w_data = new Int16[2];
            if (Read_data(276, ref w_data[0], 1, true, false,false,1) != 0)
            {
                return false;
            }
            sc_l = w_data[0];
            sc_h = w_data[1];
            return true;
        }


        /// <summary>
        /// Always zeroes 1408–1411. Bit 0x400 of op adds 1412–1417, ten addresses in all.
        /// </summary>
        bool w_di()
        {
            for (int i = 0; i < 4; i++)
            {
                if (Write_data((Int16)(1408 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }
            if ((op & 0x400) != 0)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (Write_data((Int16)(1412 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Zeroes 384 and then the ten addresses 768–777.
        /// </summary>
        bool w_fix()
        {
            if (Write_data(384, 0, true, false) != 0)
            {
                return false;
            }
            for (int i = 0; i < 10; i++)
            {
                if (Write_data((Int16)(768 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The loop zeroes 23 addresses, 1824 through 1846. Then 1846–1848 get 0, 10 and 0.
        /// </summary>
        bool w_sqr()
        {
            for (int i = 0; i < 23; i++)
            {
                if (Write_data((Int16)(1824 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }
            if (Write_data(1846, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1847, 10, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1848, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes three seven-word groups at 1280, 1288 and 1296. Each header is followed by a 200
        /// ms pause, and each group by three zeroed words at 896, 900 or 904.
        /// </summary>
        bool w_ev()
        {
            // The header carries sub_adr in the high byte and the group number in the low byte.
            // With sub_adr=1, (1 << 8) | 1 = 257.
            if (Write_data(1280, (Int16)((sub_adr << 8) | 1), true, false) != 0)
            {
                return false;
            }
            // The pause comes between the header word and the rest of its group, so reordering
            // these writes changes the timing around each header.
            System.Threading.Thread.Sleep(200);
            if (Write_data(1281, 25000, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1282, 20, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1283, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1284, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1285, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1286, 0, true, false) != 0)
            {
                return false;
            }

            if (Write_data(896, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(897, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(898, 0, true, false) != 0)
            {
                return false;
            }

            if (Write_data(1288, (Int16)((sub_adr << 8) | 2), true, false) != 0)
            {
                return false;
            }
            System.Threading.Thread.Sleep(200);
            if (Write_data(1289, -25000, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1290, 20, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1291, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1292, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1293, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1294, 0, true, false) != 0)
            {
                return false;
            }

            if (Write_data(900, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(901, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(902, 0, true, false) != 0)
            {
                return false;
            }


            // The third header has a low byte of 0, so with sub_adr=1 it is 256.
            if (Write_data(1296, (Int16)(sub_adr << 8), true, false) != 0)
            {
                return false;
            }
            System.Threading.Thread.Sleep(200);
            if (Write_data(1297, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1298, 20, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1299, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1300, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1301, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1302, 0, true, false) != 0)
            {
                return false;
            }

            if (Write_data(904, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(905, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(906, 0, true, false) != 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Writes five seven-word groups at 1304, 1312, …, 1336, each with a sub_adr header and a
        /// 200 ms pause after it. It then zeroes two small address sets. Bits 0x400 and 0x200 of op
        /// each add four more groups of the same shape.
        /// </summary>
        bool w_do()
        {
            for (int i = 0; i < 40; i = i + 8)
            {
                if (Write_data((Int16)(1304 + i), (Int16)(sub_adr << 8), true, false) != 0)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(200);
                if (Write_data((Int16)(1305 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1306 + i), 20, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1307 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1308 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1309 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1310 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }
            // i = 0, 4 and 8 zero 908–910, 912–914 and 916–918.
            for (int i = 0; i < 12;i =i+4)
            {
                if (Write_data((Int16)(908 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(909 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(910 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }
            // i = 0 and 4 zero 920, 922 and 923, then 924, 926 and 927. 921 and 925 are not
            // written.
            for (int i = 0; i < 8; i = i + 4)
            {
                if (Write_data((Int16)(920 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(922 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(923 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }

            // Bit 0x400 adds four groups at 1344, 1352, 1360 and 1368, laid out like the groups at
            // 1304.
            if ((op & 0x400) != 0)
            {
                for (int i = 0; i < 32; i = i + 8)
                {
                    if (Write_data((Int16)(1344 + i), (Int16)(sub_adr << 8), true, false) != 0)
                    {
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);
                    if (Write_data((Int16)(1345 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1346 + i), 20, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1347 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1348 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1349 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1350 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                }
            }

            // Bit 0x200 adds four groups at 1376–1407 in the same layout.
            if ((op & 0x200) != 0)
            {
                for (int i = 0; i < 32; i = i + 8)
                {
                    if (Write_data((Int16)(1376 + i), (Int16)(sub_adr << 8), true, false) != 0)
                    {
                        return false;
                    }
                    System.Threading.Thread.Sleep(200);
                    if (Write_data((Int16)(1377 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1378 + i), 20, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1379 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1380 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1381 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1382 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Ten blocks of the same eight values at 1024–1103, with i stepping by 8. When bit 0 of op
        /// is set, a parallel block 96 higher is written as well: i=0 also fills 1120–1127.
        /// </summary>
        bool w_pid()
        {
            for (int i = 0; i < 80; i = i + 8)
            {
                if (Write_data((Int16)(1024 + i), 30, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1025 + i), 120, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1026 + i), 30, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1027 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1028 + i), 20, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1029 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1030 + i), 1000, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1031 + i), 40, true, false) != 0)
                {
                    return false;
                }

                // Bit 0 is tested inside the loop, so both block sets are written block by block,
                // interleaved.
                if ((op & 0x1) != 0)
                {
                    if (Write_data((Int16)(1120 + i), 30, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1121 + i), 120, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1122 + i), 30, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1123 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1124 + i), 20, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1125 + i), 0, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1126 + i), 1000, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(1127 + i), 40, true, false) != 0)
                    {
                        return false;
                    }

                }
            }

            // Zeroes 1216–1225 and 1228–1237 in alternating order, then the four addresses 1226,
            // 1227, 1238 and 1239 between and after them.
            for (int i = 0; i < 10; i++)
            {
                if (Write_data((Int16)(1216 + i), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(1228 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }
            if (Write_data(1226, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1227, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1238, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1239, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes 0, sc_l and sc_h to 1440–1442 when either bit of 0xC000 is set, and to 1444–1446
        /// when either bit of 0x3000 is set. Both sets, one, or neither can be written.
        /// </summary>
        bool w_ana()
        {
            if ((op & 0xC000) != 0)
            {
                if (Write_data(1440, 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data(1441, sc_l, true, false) != 0)
                {
                    return false;
                }
                if (Write_data(1442, sc_h, true, false) != 0)
                {
                    return false;
                }

            }
            if ((op & 0x3000) != 0)
            {
                if (Write_data(1444, 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data(1445, sc_l, true, false) != 0)
                {
                    return false;
                }
                if (Write_data(1446, sc_h, true, false) != 0)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Writes action defaults chosen by bit fields of op. It then, for the four top-field
        /// values listed below, reads 96 and rewrites the stored entry's flags from it.
        /// </summary>
        bool w_act()
        {
            if (Write_data(1536, 0, true, false) != 0)
            {
                return false;
            }
            // 1537 gets 30 when the three bits of 0x1C000000 are clear and 3 when they equal
            // 0x0C000000. For any other value it is not written.
            if ((op & 0x1C000000) == 0)
            {
                if (Write_data(1537, 30, true, false) != 0)
                {
                    return false;
                }
            }
            else if ((op & 0x1C000000) == 0x0C000000)
            {
                if (Write_data(1537, 3, true, false) != 0)
                {
                    return false;
                }
            }



            if (Write_data(1544, 0, true, false) != 0)
            {
                return false;
            }
            // The 1543–1545 and 1540 writes run only with bit 0 of op. Within them, 1540 gets 30
            // for field 0xE00000 equal to 0x200000, 3 for 0x600000, and nothing otherwise.
            if ((op & 0x1) != 0)
            {
                if (Write_data(1543, 0, true, false) != 0)
                {
                    return false;
                }
                if ((op & 0xE00000) == 0x200000)
                {
                    if (Write_data(1540, 30, true, false) != 0)
                    {
                        return false;
                    }
                }
                else if ((op & 0xE00000) == 0x600000)
                {
                    if (Write_data(1540, 3, true, false) != 0)
                    {
                        return false;
                    }
                }


                if (Write_data(1545, 0, true, false) != 0)
                {
                    return false;
                }
            }
            // Runs only when the top three bits of op are 0, 0x20000000, 0x80000000 or 0xA0000000.
            // For 0x40000000, 0x60000000, 0xC0000000 or 0xE0000000, nothing is read or saved.
            if ((op & 0xE0000000) == 0 || (op & 0xE0000000) == 0x20000000
                || (op & 0xE0000000) == 0x80000000 || (op & 0xE0000000) == 0xA0000000)
            {
                Int16 w_data = 0;
                if (Write_data(1556, 0, true, false) != 0)
                {
                    return false;
                }
                if (Read_data(96, ref w_data, 0, true, false) != 0)
                {
                    return false;
                }

                // Clears the top three bits and bit 0 first, so each branch below sets the whole
                // field from scratch.
                w_infomation.m_op_flg = w_infomation.m_op_flg & ~(UInt32)0xE0000001;
                // A match on IOMD_1IN1OUT leaves the cleared bits at zero. Other matches set, for
                // example, 0xA0000001 for IOMD_2IN2OUTS. A value matching none of the constants
                // gets 0xC0000000 with bit 0 clear.
                if (w_data == parent_form.IOMD_1IN1OUT)
                {
                }
                else if (w_data == parent_form.IOMD_1IN2OUT)
                {
                    w_infomation.m_op_flg = w_infomation.m_op_flg | (UInt32)0x20000001;
                }
                else if (w_data == parent_form.IOMD_2IN1OUTS)
                {
                    w_infomation.m_op_flg = w_infomation.m_op_flg | (UInt32)0x80000000;
                }
                else if (w_data == parent_form.IOMD_2IN2OUTS)
                {
                    w_infomation.m_op_flg = w_infomation.m_op_flg | (UInt32)0xA0000001;
                }
                else if (w_data == parent_form.IOMD_2IN1OUTD)
                {
                    w_infomation.m_op_flg = w_infomation.m_op_flg | (UInt32)0x60000000;
                }
                else if (w_data == parent_form.IOMD_2IN2OUT)
                {
                    w_infomation.m_op_flg = w_infomation.m_op_flg | (UInt32)0x40000000;
                }
                else
                {
                    w_infomation.m_op_flg = w_infomation.m_op_flg | (UInt32)0xC0000000;
                }


                // Stores the edited entry back at the selected index, then calls IniTypeWrite.
                parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                parent_form.IniTypeWrite();
            }
            return true;
        }
        /// <summary>
        /// Zeroes 1424–1426 and 1431 only when either bit of 0x30000 is set in op.
        /// </summary>
        bool w_ct()
        {
            if ((op & 0x30000) == 0)
            {
                return true;
            }

            if (Write_data(1424, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1425, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1426, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1431, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unconditionally zeroes the four addresses 780–783.
        /// </summary>
        bool w_rmp()
        {
            if (Write_data(780, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(781, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(782, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(783, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes sc_l, sc_h and 0 to 809, 810 and 812 only when both bits of 0x60000000 are set,
        /// which covers top fields 0x60000000 and 0xE0000000.
        /// </summary>
        bool w_cas()
        {
            if ((op & 0x60000000) != 0x60000000)
            {
                return true;
            }

            if (Write_data(809, sc_l, true, false) != 0)
            {
                return false;
            }
            if (Write_data(810, sc_h, true, false) != 0)
            {
                return false;
            }
            if (Write_data(812, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs when any bit of 0x1C0000 is set. It copies sc_l and sc_h to 788 and 789, then fills
        /// 790–793, 799 and 802 with fixed values.
        /// </summary>
        bool w_rem()
        {
            if ((op & 0x1C0000) == 0)
            {
                return true;
            }
            if (Write_data(788, sc_l, true, false) != 0)
            {
                return false;
            }
            if (Write_data(789, sc_h, true, false) != 0)
            {
                return false;
            }
            if (Write_data(790, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(791, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(792, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(793, 1, true, false) != 0)
            {
                return false;
            }
            if (Write_data(799, 1000, true, false) != 0)
            {
                return false;
            }
            if (Write_data(802, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Zeroes the single address 1798. Writing calls it just before w_misc.
        /// </summary>
        bool w_range()
        {
            if (Write_data(1798, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the word at 273 into w_data, which decides whether 1792 and 1812 get 1000. It then
        /// writes fixed values and the sc_l and sc_h pair, with 814 depending on op's top field and
        /// sub_adr.
        /// </summary>
        bool w_misc()
        {
            Int16 w_data=0;
            if (Read_data(273, ref w_data, 0, true, false,false,1) != 0)
            {
                return false;
            }
            // A read of 70 leaves 1792 unwritten, while 71 or more writes 1000 to it.
            if (w_data >= 71)
            {
                if (Write_data(1792, 1000, true, false) != 0)
                {
                    return false;
                }
            }


            if (Write_data(1793, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1794, 0, true, false) != 0)
            {
                return false;
            }
            // Top fields 0x80000000 and 0xA0000000 add 1813 and 1814, plus 1812 under the same
            // threshold of 71.
            if ((op & 0xE0000000) == 0x80000000 || (op & 0xE0000000) == 0xA0000000)
            {
                if (w_data >= 71)
                {
                    if (Write_data(1812, 1000, true, false) != 0)
                    {
                        return false;
                    }
                }

                if (Write_data(1813, 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data(1814, 0, true, false) != 0)
                {
                    return false;
                }
            }
            if (Write_data(778, sc_l, true, false) != 0)
            {
                return false;
            }
            if (Write_data(779, sc_h, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1456, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1552, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1553, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(815, 1, true, false) != 0)
            {
                return false;
            }


            // 814 is zeroed unless the top field is 0x20000000 or 0xA0000000. It is also left
            // alone for 0x60000000 when sub_adr is 1, for example with m_sub=2 and that field.
            if ((op & 0xE0000000) != 0x20000000 && (op & 0xE0000000) != 0xA0000000)
            {
                if ((op & 0xE0000000) == 0x60000000 && sub_adr == 1)
                {

                }
                else
                {
                    if (Write_data(814, 0, true, false) != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


    }
}
