/*
 * Writes a fixed set of default values to numbered addresses through the base class's Write_data,
 * and stops at the first read or write that returns nonzero. The constructor takes the selected
 * machine entry from the parent form and caches its option flags in op, and several steps test
 * those flags before writing. Writing runs the steps in a fixed order. r_exe and w_cntl go first.
 * Then r_sc reads sc_l and sc_h and derives sv, and only after that come the steps that write
 * those values, ending with w_prg's four per-pattern blocks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace priroza
{
    public partial class FP93_Default : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private m_infomation w_infomation = new m_infomation();
        /// <summary>
        /// Option bit flags copied from the selected machine entry in the constructor; w_do, w_ana,
        /// w_act and w_misc each test a mask of it.
        /// </summary>
        private UInt32 op = 0;



        /// <summary>
        /// sc_l and sc_h hold the two values r_sc reads; w_misc and w_ana write them out unchanged.
        /// </summary>
        private Int16 sc_l = 0;
        private Int16 sc_h = 0;
        /// <summary>
        /// Derived in r_sc from sc_l or sc_h. It keeps its previous value, 0 on a new form, when
        /// neither condition there holds. w_fix, w_pid and w_prg write it.
        /// </summary>
        private Int16 sv = 0;



        /// <summary>
        /// Disposes the designer container when one was created, then lets the base form release
        /// its own resources.
        /// </summary>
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

        /// <summary>
        /// Only row 3 is read, by w_prg. Its entries 2208, 2336, 2464 and 2592 are 128 apart, the
        /// same stride w_prg uses for the other addresses of each of its four blocks.
        /// </summary>
        Int16[,] s_top = { { 2208,0,0,0}, {2208,2464,0,0 }, {0,0,0,0 }, {2208,2336,2464,2592 } };


        /// <summary>
        /// Selects the machine entry at parent_form.m_sel_index. An index outside m_machine_type
        /// throws before op is set.
        /// </summary>
        public FP93_Default(Priroza fm) : base(fm)
        {

            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            op = w_infomation.m_op_flg;

            // ComExec(1) is called only after w_infomation and op are in place.
            ComExec(1);
        }






        /// <summary>
        /// Each step returns false on the first nonzero result from Read_data or Write_data, and
        /// Writing then returns at once, so later groups are left unwritten.
        /// </summary>
        public override void Writing()
        {


            if (r_exe() == false)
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
            // r_sc must stay ahead of w_misc, w_fix, w_pid, w_ana and w_prg, which write sc_l,
            // sc_h or sv. Moving it later would send the initial zeros instead.
            if (r_sc() == false)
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

            // w_prg's result is not checked; Writing returns the same way whether it succeeds or
            // fails.
            w_prg();
            return;
        }

        /// <summary>
        /// Reads the word at 260. When bit 0 is clear it returns true with no write. When bit 0 is
        /// set it also runs w_cntl. False means the read or that write returned nonzero.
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
        /// Writes 0 to 400, then blocks the calling thread for 200 ms before the next step may
        /// write.
        /// </summary>
        bool w_cntl()
        {
            if (Write_data(400, 0, true, false) != 0)
            {
                return false;
            }
            System.Threading.Thread.Sleep(200);
            return true;
        }

        /// <summary>
        /// Reads into a two-element array, takes element 0 as sc_l and element 1 as sc_h, then
        /// picks sv.
        /// </summary>
        bool r_sc()
        {
            Int16[] w_data = new Int16[2];
            if (Read_data(276, ref w_data[0], 1, true, false, false, 1) != 0)
            {
                return false;
            }
            sc_l = w_data[0];
            sc_h = w_data[1];
            // A positive sc_l wins. For example, sc_l=50 and sc_h=-20 give sv=50. Only when sc_l
            // is 0 or less is a negative sc_h used: sc_l=0 and sc_h=-100 give sv=-100. With sc_l=0
            // and sc_h=500, sv is left as it was.
            if (sc_l > 0)
            {
                sv = sc_l;
            }
            else if (sc_h < 0)
            {
                sv = sc_h;
            }
            return true;
        }


        /// <summary>
        /// Writes 0 to the three consecutive addresses 1409, 1410 and 1411. The cast keeps each
        /// address an Int16 for Write_data.
        /// </summary>
        bool w_di()
        {
            for (int i = 0; i < 3; i++)
            {
                if (Write_data((Int16)(1409 + i), 0, true, false) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// First writes a fixed header set at 2048–2080. It then writes four blocks, one per i from
        /// 0 to 3, each placed i*128 above block 0 and ending in ten three-word steps. Each block
        /// repeats sv in several places.
        /// </summary>
        bool w_prg()
        {
            if (Write_data(2048, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(2072, 4, true, false) != 0)
            {
                return false;
            }
            if (Write_data(2050, 1, true, false) != 0)
            {
                return false;
            }

            if (Write_data(2073, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(2074, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(2075, 0, true, false) != 0)
            {
                return false;
            }
            
            if (Write_data(2080, 0, true, false) != 0)
            {
                return false;
            }



            // Per-block offset: for i=2, the first address is 2178 + 256 = 2434.
            for (int i = 0; i <4; i++)
            {
                
                if (Write_data((Int16)(2178 + i*128), 10, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2179 + i * 128), 1, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2180 + i * 128), sv, true, false) != 0)
                {
                    return false;
                }
            
                if (Write_data((Int16)(2181 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
            
                if (Write_data((Int16)(2183 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2190 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2191 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2192 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2193 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2194 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2195 + i * 128), 0, true, false) != 0)
                {
                    return false;
                }



                // The same three values go to 2185–2187 in each block; only the base moves by 128.
                if (Write_data((Int16)(2185 + i * 128), 2000, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2186 + i * 128), -1999, true, false) != 0)
                {
                    return false;
                }
                if (Write_data((Int16)(2187 + i * 128), 2000, true, false) != 0)
                {
                    return false;
                }
        





                int step_index = 0;
                int step_amari = 0;
                int step_yosuu = 0;

                // get_step_index(i) gives 0, 10, 20 or 30. The value is kept in step_index, and
                // the address arithmetic below does not read it.
                step_index = get_step_index(i);
            
             
                // With j below 10, step_amari equals j and step_yosuu is 0. Each step is therefore
                // four addresses above the last, starting at s_top[3,i]. For i=1 and j=2, the
                // writes go to 2336+8=2344 (sv), 2345 (1) and 2346 (0).
                for (int j=0;j<10;j++)
                {
                    step_amari = j % 10;
                    step_yosuu = (j / 10) * 128;
                    if (Write_data((Int16)(s_top[3,i] + step_amari * 4 + step_yosuu), sv, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(s_top[3, i] + 1 + step_amari * 4 + step_yosuu), 1, true, false) != 0)
                    {
                        return false;
                    }
                    if (Write_data((Int16)(s_top[3, i] + 2 + step_amari * 4 + step_yosuu), 0, true, false) != 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up row 3 of a local table, so ptn_inx 0, 1, 2 and 3 map to 0, 10, 20 and 30. Any
        /// other index throws IndexOutOfRangeException.
        /// </summary>
        public int get_step_index(int ptn_inx)
        {

            int index = 0;
            Int16[,] w_ptn_inx = { { 0, 0, 0, 0 }, { 0, 20, 0, 0 }, { 0, 20, 0, 0 }, { 0, 10, 20, 30 } };
            index = (Int32)w_ptn_inx[3, ptn_inx];


             return index;
        }


        /// <summary>
        /// Writes sv, as chosen in r_sc, to the single address 768.
        /// </summary>
        bool w_fix()
        {
            if (Write_data(768, sv, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes three four-word groups starting at 1280, 1288 and 1296, eight addresses apart.
        /// Each group holds a distinct first word and second word, with 5 and 1 in the last two.
        /// </summary>
        bool w_ev()
        {
            if (Write_data(1280, 1, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1281, 2000, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1282, 5, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1283, 1, true, false) != 0)
            {
                return false;
            }
           

            if (Write_data(1288, 2, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1289, -1999, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1290, 5, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1291, 1, true, false) != 0)
            {
                return false;
            }
          


            if (Write_data(1296, 12, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1297,2000, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1298, 5, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1299, 1, true, false) != 0)
            {
                return false;
            }
   
            return true;

        }
        /// <summary>
        /// Skips everything, returning true, unless bit 0x8000000 of op is set. Otherwise it zeroes
        /// every eighth address from 1304 to 1328.
        /// </summary>
        bool w_do()
        {
            if ((op & 0x8000000) == 0)
            {
                return true;
            }

            if (Write_data(1304, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1312, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1320, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1328, 0, true, false) != 0)
            {
                return false;
            }
       
            return true;
        }

        /// <summary>
        /// The loop runs for i = 0, 8, …, 40: six blocks of the same eight values at 1024–1071. For
        /// example, i=40 covers 1064–1071. Then sv goes to 1216–1218, followed by 20 and 0 at 1226
        /// and 1227.
        /// </summary>
        bool w_pid()
        {
            for (int i = 0; i < 48; i = i + 8)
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
            }

            if (Write_data(1216, sv, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1217, sv, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1218, sv, true, false) != 0)
            {
                return false;
            }

            if (Write_data(1226, 20, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1227, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs when either bit of 0x6000000 is set in op, writing 0, sc_l and sc_h to 1440–1442.
        /// With both bits clear it returns true without writing.
        /// </summary>
        bool w_ana()
        {
            if ((op & 0x6000000) == 0)
            {
                return true;
            }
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
            return true;
        }

        /// <summary>
        /// Always writes 0 to 1536. 1537 depends on the two bits of 0x60000000: 30 when both are
        /// clear and 3 for 0x40000000. For 0x20000000 or 0x60000000, 1537 is not written.
        /// </summary>
        bool w_act()
        {
            if (Write_data(1536, 0, true, false) != 0)
            {
                return false;
            }
            if ((op & 0x60000000) == 0)
            {
                if (Write_data(1537, 30, true, false) != 0)
                {
                    return false;
                }
            }
            else if ((op & 0x60000000) == 0x40000000)
            {
                if (Write_data(1537, 3, true, false) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Zeroes 1793 and 1794, copies sc_l and sc_h to 778 and 779, and zeroes 1456 and 1553.
        /// </summary>
        bool w_misc()
        {
            if (Write_data(1793, 0, true, false) != 0)
            {
                return false;
            }
            if (Write_data(1794, 0, true, false) != 0)
            {
                return false;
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
            // 1457 is written only when bit 0x100 of op is set.
            if ((op & 0x100) != 0)
            {
                if (Write_data(1457, 0, true, false) != 0)
                {
                    return false;
                }
            }
            if (Write_data(1553, 0, true, false) != 0)
            {
                return false;
            }
            return true;
        }

    }
}
