/*
 * Part of the main Priroza form: it opens the setting dialogs for the FP23 and FP93 controller
 * models, builds the item lists their combo boxes take through make_cmb, and loads and saves the
 * program's INI settings. Nearly every dialog handler follows one pattern: prepare any arguments,
 * run the dialog modally inside a using block, call Para_Rang_Label("") after it closes, and drop
 * any exception in an empty catch. Several handlers, and FP93_Button, test option bits in m_op_flg
 * of the selected model m_machine_type[m_sel_index]. IniTypeRead fills that list from
 * Machine_type.ini and Machine_info.ini. FP93_Button turns each visible row of fp93_btn_info into
 * a button bound to the handler at the same index, and IniGroupRead/IniGroupWrite keep the
 * controller groups in Machine_type.ini.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza : Form
    {
        //FP23一括表示
        private void fp23_AT_Click(object sender, EventArgs e)  
        {
            // com_bit is a struct local declared without new, so every field has to be assigned
            // before it is passed to ComMode; that is why even r_data gets a value.
            com_bit dt;
            // fp93_AT_Click builds the identical set (260, 388, bit 1), so the two stay in step
            // only if both are edited together.
            dt.com_adr = 260;  //通信アドレス
            dt.write_adr = 388;
            dt.data_bit = 1;          //ビット位置
            dt.title_name = Properties.Resources.MSG_AT;  //タイトル
            dt.on_str = Properties.Resources.MSG_ON;  //文字列1
            dt.off_str = Properties.Resources.MSG_OFF;  //文字列2
            dt.com_cntl = true;
            dt.r_data = 0;

            // The using block disposes the dialog when it ends, whether ShowDialog returns
            // normally or the catch below swallows an exception.
            using (ComMode num = new ComMode(this, dt))
            {
                try
                {
                    num.ShowDialog();
                    // Runs only after the modal dialog has closed; if ShowDialog throws, this call
                    // is skipped and the empty catch discards the exception, so the click ends
                    // without a message.
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }

        /// <summary>
        /// Unlike fp23_ANA_Click, fp23_CT_Click and fp23_SERVO_Click, this handler and the other
        /// fp23 handlers open their dialog without testing the model's option flags.
        /// </summary>
        private void fp23_PID_Click(object sender, EventArgs e)
        {
            using (SR23_PID num = new SR23_PID(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_ZONE_Click(object sender, EventArgs e)
        {
            using (SR23_Zone num = new SR23_Zone(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_EV1_Click(object sender, EventArgs e)
        {
            using (FP23_Event num = new FP23_Event(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_DO1_Click(object sender, EventArgs e)
        {
            using (FP23_DO1 num = new FP23_DO1(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_DO2_Click(object sender, EventArgs e)
        {
            using (FP23_DO2 num = new FP23_DO2(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_MISC_Click(object sender, EventArgs e)
        {
            using (SR23_Misc num = new SR23_Misc(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_MISC2_Click(object sender, EventArgs e)
        {
            using (SR23_Misc2 num = new SR23_Misc2(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_PROG_Click(object sender, EventArgs e)
        {
            using (FP23_PROG num = new FP23_PROG(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_DI_Click(object sender, EventArgs e)
        {
            using (FP23_DI num = new FP23_DI(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_ANA_Click(object sender, EventArgs e)
        {
            // opp keeps only bits 12-15 of the selected model's option flags, and with none of
            // them set the handler returns without a dialog; for m_op_flg 0x00003100 opp becomes
            // 0x3000, and SR23_AnalogOut receives that masked value rather than the whole flag
            // word.
            UInt16 opp = 0;
            if ((m_machine_type[m_sel_index].m_op_flg & 0xf000) != 0)
                opp = (UInt16)(m_machine_type[m_sel_index].m_op_flg & 0xf000);
            else
                return;
            using (SR23_AnalogOut num = new SR23_AnalogOut(this, opp))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_ACT_Click(object sender, EventArgs e)
        {
            using (SR23_ACT num = new SR23_ACT(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_CT_Click(object sender, EventArgs e)
        {
            // The dialog opens when bit 16 or bit 17 of the option flags is set; either one alone
            // is enough.
            if ((m_machine_type[m_sel_index].m_op_flg & 0x30000) == 0)
                return;
            using (SR90_CT num = new SR90_CT(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_RANGE_Click(object sender, EventArgs e)
        {
            // Entry 0 pairs the sr23_range_c combo list with its min/max table sr23_tbl_c, and
            // entry 1 does the same for the _f pair; SR23_Range receives both in that order.
            range_set_tbl[] r_list = new range_set_tbl[2];
            r_list[0].cmb = sr23_range_c;
            r_list[0].mnmx = sr23_tbl_c;
            r_list[1].cmb = sr23_range_f;
            r_list[1].mnmx = sr23_tbl_f;
            using (SR23_Range num = new SR23_Range(this, r_list))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_EXEC_Click(object sender, EventArgs e)
        {
            using (FP23_Exec num = new FP23_Exec(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_SQPM_Click(object sender, EventArgs e)
        {
            using (SD24_SqPm num = new SD24_SqPm(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp23_SERVO_Click(object sender, EventArgs e)
        {
            // Both bits 30 and 31 must be set: 0x80000000 alone fails the equality and returns,
            // while 0xC0000000, with or without other bits, passes.
            if ((m_machine_type[m_sel_index].m_op_flg & 0xc0000000) != 0xc0000000)
                return;
        using (SR23_Servo num = new SR23_Servo(this))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }
        public void make_FP23ch1_ptn_cmb(ref ComboBox cmb, Int16 ptn_max)
        {
            struct_cmbbox[] ptn_dt;
            // Each item's value and text are the same 1-based number: ptn_max 3 gives values 1, 2,
            // 3 with texts "1", "2", "3"; ptn_max 0 gives an empty list.
            ptn_dt = new struct_cmbbox[ptn_max];
            for (int i = 0; i < ptn_max; i++)
            {
                ptn_dt[i] = new struct_cmbbox((short)(i + 1), (i + 1).ToString());
            }
            make_cmb(ref cmb, ptn_dt);
        }
        public void make_FP23strptn_cmb(ref ComboBox cmb,int ptnc)
        {
            struct_cmbbox[] ptn_dt;
            // Numbered like make_FP23ch1_ptn_cmb, but the array has a fixed 20 slots and only the
            // first ptnc are set; a ptnc above 20 runs past the array and throws
            // IndexOutOfRangeException.
            ptn_dt = new struct_cmbbox[20];
            for (int i = 0; i < ptnc; i++)
            {
                ptn_dt[i] = new struct_cmbbox((short)(i + 1), (i + 1).ToString());
            }
            make_cmb(ref cmb, ptn_dt);
        }
        public void make_fp23link_cmb(ref ComboBox cmb, Int16 ptncnt)
        {
            // The row shown as "10" takes its value from the constant CSV_10MIN, not from a
            // literal like its neighbours.
            anacmd_tbl[] sysek_list = {new anacmd_tbl(0,0x00,"OFF") //シーケンス指令
                            ,new anacmd_tbl(1,0x00,"1")
                            ,new anacmd_tbl(2,0x00,"2")
                            ,new anacmd_tbl(3,0x00,"3")
                            ,new anacmd_tbl(4,0x00,"4")
                            ,new anacmd_tbl(5,0x00,"5")
                            ,new anacmd_tbl(6,0x00,"6")
                            ,new anacmd_tbl(7,0x00,"7")
                            ,new anacmd_tbl(8,0x00,"8")
                            ,new anacmd_tbl(9,0x00,"9")
                            ,new anacmd_tbl(CSV_10MIN,0x00,"10")
                            ,new anacmd_tbl(11,0x00,"11")
                            ,new anacmd_tbl(12,0x00,"12")
                            ,new anacmd_tbl(13,0x00,"13")
                            ,new anacmd_tbl(14,0x00,"14")
                            ,new anacmd_tbl(15,0x00,"15")
                            ,new anacmd_tbl(16,0x00,"16")
                            ,new anacmd_tbl(17,0x00,"17")
                            ,new anacmd_tbl(18,0x00,"18")
                            ,new anacmd_tbl(19,0x00,"19")
                            ,new anacmd_tbl(20,0x00,"20")
            };
            struct_cmbbox[] ptn_dt;
            ptn_dt = new struct_cmbbox[sysek_list.Length];
            short j = 0;
            // Takes the first ptncnt+1 rows, OFF followed by 1..ptncnt: ptncnt 3 gives OFF, 1, 2,
            // 3 with values 0-3. ptncnt 20 takes all 21 rows, and a larger value reads past the
            // table and throws.
            for (int i = 0; i < (ptncnt + 1); i++)
            {
                ptn_dt[j] = new struct_cmbbox(sysek_list[i].di_md, sysek_list[i].md_str);
                j++;
            }
            make_cmb(ref cmb, ptn_dt);
        }
        public void make_fp23pmd_cmb(ref ComboBox cmb, bool lini_flg = false)
        {
            anacmd_tbl[] sysek_list = {
                             new anacmd_tbl(0,0x00,"OFF")
                            ,new anacmd_tbl(1,0x00,"ON")
            };
            struct_cmbbox[] ptn_dt;
            ptn_dt = new struct_cmbbox[sysek_list.Length];
            short j = 0;
            // The values follow list position: 0 is OFF and 1 is ON.
            for (int i = 0; i < sysek_list.Length; i++)
            {
                ptn_dt[j] = new struct_cmbbox(sysek_list[i].di_md, sysek_list[i].md_str);
                j++;
            }
            make_cmb(ref cmb, ptn_dt);
        }

        //INI FILE IO
        public void IniFailRead()
        {
            // Points clsIni at an empty file name before any read; every key below sits in the
            // "Priroza" section, and the third argument to GetIniString supplies default text.
            clsIni.SetFileName("");
            // int.Parse and byte.Parse throw on text that is not a number, and byte.Parse also
            // throws on values above 255, so one bad entry stops the read at that key and leaves
            // the fields after it unchanged.
            m_com_delay = int.Parse(clsIni.GetIniString("Priroza", "delay", "20")); //FAIL IO 
            m_com_bps = int.Parse(clsIni.GetIniString("Priroza", "bps", "2")); //FAIL IO 
            m_com_port = int.Parse(clsIni.GetIniString("Priroza", "port", "0")); //FAIL IO 
            // Parity is stored under the key "party", and IniFailWrite uses the same spelling, so
            // a rename must change both methods.
            m_com_parity = int.Parse(clsIni.GetIniString("Priroza", "party", "0")); //FAIL IO 
            m_com_stop = int.Parse(clsIni.GetIniString("Priroza", "stop", "0")); //FAIL IO 
            m_com_byte = int.Parse(clsIni.GetIniString("Priroza", "byte", "0")); //FAIL IO 
            m_com_bcc = byte.Parse(clsIni.GetIniString("Priroza", "bcc", "0")); //FAIL IO 
            m_com_str = byte.Parse(clsIni.GetIniString("Priroza", "str", "0")); //FAIL IO 
            // filename and m_path both default to a Priroza folder under the common application
            // data directory.
            filename = clsIni.GetIniString("Priroza", "filename", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Priroza"); //FAIL IO 
            m_com_interval = int.Parse(clsIni.GetIniString("Priroza", "interval", "0")); //FAIL IO 
            m_csv_on = int.Parse(clsIni.GetIniString("Priroza", "save", "0")); //FAIL IO 
            m_csv_rate = int.Parse(clsIni.GetIniString("Priroza", "rate", "0")); //FAIL IO 
            m_csv_fsize = int.Parse(clsIni.GetIniString("Priroza", "fsize", "0")); //FAIL IO 
            m_path = clsIni.GetIniString("Priroza", "path", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Priroza"); //FAIL IO 
            m_com_pro = byte.Parse(clsIni.GetIniString("Priroza", "protocol", "0")); //FAIL IO 

            // FP93_Button tests this value: when bit 0 is set, every button it generates is
            // created disabled.
            m_acc_lock = int.Parse(clsIni.GetIniString("Priroza", "lock", "0")); //FAIL IO 
            // The three pass_ keys are saved only by IniFailWrite called with an argument other
            // than 0 or 1.
            m_pass_cntrl = clsIni.GetIniString("Priroza", "pass_cntrl", "sr25"); //FAIL IO 
            m_pass_prgset = clsIni.GetIniString("Priroza", "pass_prgset", "setup"); //FAIL IO 
            m_pass_prgcls = clsIni.GetIniString("Priroza", "pass_prgcls", "systemclose"); //FAIL IO 

        }
        public void IniFailWrite(Int16 password = 0)
        {
            // The argument picks which keys are saved: 0 writes the communication and CSV
            // settings, 1 writes only the lock value, and any other value writes the three pass_
            // strings. No SetFileName call comes first, and in this file clsIni's file name is set
            // only in IniFailRead.
            if (password == 0)
            {
                clsIni.SetIniString("Priroza", "delay", m_com_delay.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "bps", m_com_bps.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "port", m_com_port.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "party", m_com_parity.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "stop", m_com_stop.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "byte", m_com_byte.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "bcc", m_com_bcc.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "str", m_com_str.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "filename", filename); //FAIL IO 
                clsIni.SetIniString("Priroza", "interval", m_com_interval.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "save", m_csv_on.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "rate", m_csv_rate.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "fsize", m_csv_fsize.ToString()); //FAIL IO 
                clsIni.SetIniString("Priroza", "path", m_path); //FAIL IO 
                clsIni.SetIniString("Priroza", "protocol", m_com_pro.ToString()); //FAIL IO 
            }
            else if (password == 1)
            {
                clsIni.SetIniString("Priroza", "lock", m_acc_lock.ToString()); 
            }
            else
            {
                clsIni.SetIniString("Priroza", "pass_cntrl", m_pass_cntrl); //FAIL IO 
                clsIni.SetIniString("Priroza", "pass_prgset", m_pass_prgset); //FAIL IO 
                clsIni.SetIniString("Priroza", "pass_prgcls", m_pass_prgcls); //FAIL IO 
            }
        }
        public void IniTypeWrite()
        {
            string Sect_Name = "Machine";

            // Slot i is written to section "Machine"+(i+1), so slot 0 is Machine1. machineType_Ini
            // gets no file name here; IniTypeRead and IniGroupRead set it to Machine_type.ini.
            for (int i = 0; i < M_INFO_SIZE; i++)
            {
                Sect_Name = "Machine" + (i + 1).ToString();
                // A slot with no type name gets a null key and value for its section instead of
                // the fields. IniTypeRead stops at the first section without a Type, so an empty
                // slot leaves every later section unread.
                if (m_machine_type[i].m_type_name == null)
                    {
                        machineType_Ini.SetIniString(Sect_Name, null, null);
                    }
                else
                {
                    machineType_Ini.SetIniString(Sect_Name, "Type", m_machine_type[i].m_type_name); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Disp", m_machine_type[i].m_disp_name); //FAIL IO 
                    // The key is spelled "Adress" here and in IniTypeRead, so both must change
                    // together.
                    machineType_Ini.SetIniString(Sect_Name, "Adress", m_machine_type[i].m_no.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Sub", m_machine_type[i].m_sub.ToString()); //FAIL IO 
                    // m_op_flg is written with ToString, which is decimal, and IniTypeRead reads
                    // it back with uint.Parse.
                    machineType_Ini.SetIniString(Sect_Name, "Op", m_machine_type[i].m_op_flg.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Unit", m_machine_type[i].m_disp_unit.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Dp", m_machine_type[i].m_disp_dp.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Scl", m_machine_type[i].m_disp_scl.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Sch", m_machine_type[i].m_disp_sch.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "GTop", m_machine_type[i].m_graph_top.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "GBottom", m_machine_type[i].m_graph_bottom.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "GRate", m_machine_type[i].m_graph_rate.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Ev1Ms", m_machine_type[i].m_alt_ms1); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Ev2Ms", m_machine_type[i].m_alt_ms2); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Ev3Ms", m_machine_type[i].m_alt_ms3); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "Ev4Ms", m_machine_type[i].m_alt_ms4); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "EvCnt", m_machine_type[i].m_alt_cnt.ToString()); //FAIL IO 
                    machineType_Ini.SetIniString(Sect_Name, "EvChk", m_machine_type[i].m_alt_chk.ToString()); //FAIL IO 
                }
            }
        }
        private void IniTypeRead()
        {
            m_infomation info;
            info = new m_infomation();
            string Sect_Name = "Machine";
            string[] dt;

            // info is one m_infomation made before the loop; each field set below, including fresh
            // arrays, is reassigned on every pass before Add.
            for (int i = 0; i < M_INFO_SIZE; i++)
            {
                Sect_Name = "Machine" + (i + 1).ToString();
                machineType_Ini.SetFileName("Machine_type.ini");
                string typen_s = machineType_Ini.GetIniString(Sect_Name, "Type", "");
                // Models must fill Machine1, Machine2, ... without gaps, because the first section
                // whose Type is empty ends the load.
                if (typen_s == "")
                    break;
                // Disp may be empty; only Type decides whether a section counts as a model.
                string disp_s = machineType_Ini.GetIniString(Sect_Name, "Disp", "");
                info.m_type_name = typen_s;
                info.m_disp_name = disp_s;
                info.m_no = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Adress", "0"));
                info.m_sub = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Sub", "0"));
                // Op is read as uint so that all 32 option bits survive, including the bit 30/31
                // pair tested in fp23_SERVO_Click.
                info.m_op_flg = uint.Parse(machineType_Ini.GetIniString(Sect_Name, "Op", "0"));
                info.m_disp_unit = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Unit", "0"));
                info.m_disp_dp = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Dp", "0"));
                info.m_disp_scl = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Scl", "0"));
                // Sch defaults to 100 and Gtop to 50 when missing; the other numeric keys default
                // to 0.
                info.m_disp_sch = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Sch", "100"));
                info.m_graph_top = short.Parse(machineType_Ini.GetIniString(Sect_Name, "Gtop", "50"));
                info.m_graph_bottom = short.Parse(machineType_Ini.GetIniString(Sect_Name, "GBottom", "0"));
                info.m_graph_rate = short.Parse(machineType_Ini.GetIniString(Sect_Name, "GRate", "0"));
                info.m_alt_ms1 = machineType_Ini.GetIniString(Sect_Name, "Ev1Ms", "EV1 Alert");
                info.m_alt_ms2 = machineType_Ini.GetIniString(Sect_Name, "Ev2Ms", "EV2 Alert");
                info.m_alt_ms3 = machineType_Ini.GetIniString(Sect_Name, "Ev3Ms", "EV3 Alert");
                info.m_alt_ms4 = machineType_Ini.GetIniString(Sect_Name, "Ev4Ms", "EV4 Alert");
                info.m_alt_cnt = int.Parse(machineType_Ini.GetIniString(Sect_Name, "EvCnt", "0"));
                info.m_alt_chk = int.Parse(machineType_Ini.GetIniString(Sect_Name, "EvChk", "0"));
                // These monitoring, error and program flags start cleared for every loaded model
                // and are never read from the INI files.
                info.m_moni_flg = false;
                info.err_flg = 0;
                info.m_prog_flg = 0;
                info.m_monitor_com = new m_monitor_data[8]; //MAX 8まで
                // Up to 8 monitor entries come from Machine_info.ini, from the section that
                // TypeNameGet returns for the type name, under keys "0a" to "7a". The first
                // missing key stops the loop, and the remaining slots keep their default values.
                for (int j = 0; j < 8; j++)
                {
                    Sect_Name = j.ToString() + "a";
                    machineInfo_Ini.SetFileName("Machine_info.ini");
                    string typetmp = m_machine_type.TypeNameGet(info.m_type_name);
                    string m_l = machineInfo_Ini.GetIniString(typetmp, Sect_Name, "");
                    if (m_l == "")
                        break;
                    // A line must have at least six comma-separated fields: field 1 is the
                    // address, field 2 the dp and field 5 the graph flag, while fields 0, 3 and 4
                    // are not used here. A shorter line throws IndexOutOfRangeException.
                    dt = m_l.Split(new Char[] { ',' });
                    info.m_monitor_com[j].com_adress = dt[1];
                    info.m_monitor_com[j].dp = short.Parse(dt[2]);
                    info.m_monitor_com[j].graph_flg = short.Parse(dt[5]);
                }
                info.m_status_com = new m_status[CSV_10MIN];

                // Status entries use keys "0s", "1s", ... for up to CSV_10MIN entries, and they
                // also stop at the first missing key.
                for (int j = 0; j < CSV_10MIN; j++)
                {
                    Sect_Name = j.ToString() + "s";
                    machineInfo_Ini.SetFileName("Machine_info.ini");
                    string typetmp = m_machine_type.TypeNameGet(info.m_type_name);
                    string m_l = machineInfo_Ini.GetIniString(typetmp, Sect_Name, "");
                    if (m_l == "")
                        break;
                    dt = m_l.Split(new Char[] { ',' });
                    info.m_status_com[j].com_adress = dt[1];
                    // Field 2 is a bit number turned into a one-bit mask: "3" gives 1 << 3 = 8.
                    // Bit 15 gives 0x8000, which the short cast turns into -32768.
                    info.m_status_com[j].mask = (short)(1 << short.Parse(dt[2]));
                    info.m_status_com[j].alert_flg = short.Parse(dt[5]);
                }
                // Each model gets GRAPH_SIZE (241) graph samples per trace. The time, PV, SV, output, pattern
                // and step arrays all share this length.
                info.m_graph_time = new string[Brivaria_type.GRAPH_SIZE];
                info.m_graph_pv = new short[Brivaria_type.GRAPH_SIZE];
                info.m_graph_sv = new short[Brivaria_type.GRAPH_SIZE];
                info.m_graph_out1 = new short[Brivaria_type.GRAPH_SIZE];
                info.m_graph_out2 = new short[Brivaria_type.GRAPH_SIZE];
                info.m_graph_ptn = new short[Brivaria_type.GRAPH_SIZE];
                info.m_graph_step = new short[Brivaria_type.GRAPH_SIZE];
                m_machine_type.Add(info);
            }
        }
        internal void IniGroupWrite()
        {
            string Sect_Name;
            string strdata = "";

            // Each of the GROUP_SIZE slots goes to section "Group"+(i+1); a slot with no title
            // gets a null key and value instead of its fields.
            for (int i = 0; i < GROUP_SIZE; i++)
            {
                Sect_Name = "Group" + (i + 1).ToString();
                // strdata is cleared for every group, so one group's index list never carries over
                // into the next.
                strdata = "";
                if (m_gourp_brivaria[i].m_title_name == null)
                {
                    machineType_Ini.SetIniString(Sect_Name, null, null);
                }
                else
                {
                    machineType_Ini.SetIniString(Sect_Name, "title", m_gourp_brivaria[i].m_title_name);
                    // Joins m_controller with commas and no trailing comma, so {0, 2, -1} becomes
                    // "0,2,-1". Element 0 is read before the length check, so a group with a title
                    // needs at least one controller.
                    for (int o = 0; ; )
                    {
                        strdata += m_gourp_brivaria[i].m_controller[o].ToString();
                        o++;
                        if (o >= m_gourp_brivaria[i].m_controller.Length)
                            break;
                        else
                            strdata += ",";
                    }
                    machineType_Ini.SetIniString(Sect_Name, "index", strdata);
                }
            }
        }
        internal void IniGroupRead()
        {
            string Sect_Name;
            string[] n;
            m_groups dt;
            dt = new m_groups();

            // A new Brivaria_group replaces m_gourp_brivaria before reading, so groups held
            // earlier are dropped even when the file contains none.
            m_gourp_brivaria = new Brivaria_group(GROUP_SIZE);
            machineType_Ini.SetFileName("Machine_type.ini");
            for (int i = 0; i < GROUP_SIZE; i++)
            {
                Sect_Name = "Group" + (i + 1).ToString();
                string iname = machineType_Ini.GetIniString(Sect_Name, "title", "");
                // Groups end at the first section without a title, so later groups are read only
                // if there are no gaps.
                if (iname == "")
                    break;
                // A missing index key falls back to six -1 entries. A list of any length is
                // accepted, and each item must parse as a short or the read throws.
                string g_l = machineType_Ini.GetIniString(Sect_Name, "index", "-1,-1,-1,-1,-1,-1");
                dt.m_title_name = iname;
                n = g_l.Split(new Char[] { ',' });
                // The controller array is sized to the number of comma-separated items: "0,2,-1"
                // gives three.
                dt.m_controller = new short[n.Length];
                for (int j = 0; j < n.Length; j++)
                {
                    dt.m_controller[j] = short.Parse(n[j]);
                }
                m_gourp_brivaria.Add(dt);
            }
            GC.Collect();
        }
        // One row per handler of FP93_Button, in the same order. Bit 27 is the DO option and 25-26
        // the analog output (the bits fp93_DO_Click and fp93_ANA_Click test).
        internal sr90_btn_tbl[] fp93_btn_info =
        {
            new sr90_btn_tbl(0, Properties.Resources.MSG_CONTROLLER),
            new sr90_btn_tbl(0, Properties.Resources.MSG_FIX_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_OUT_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_AT_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_PID_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_ZONE_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_EV1_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_EV2_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_EV3_SET),
            new sr90_btn_tbl(0x08000000, Properties.Resources.MSG_DO_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_MISC_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_MISC2_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_PROG_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_DI_SET),
            new sr90_btn_tbl(0x06000000, Properties.Resources.MSG_ANA_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_ACT_SET),
            new sr90_btn_tbl(0, Properties.Resources.MSG_RANGE_SET),
        };

        // FP93 takes the input ranges of the FP family (FP33).
        internal struct_cmbbox[] fp93_range_c { get { return fp33_range_c; } }
        internal struct_cmbbox[] fp93_range_f { get { return fp33_range_f; } }
        internal range_tbl[,] fp93_tbl_c { get { return fp33_tbl_c; } }
        internal range_tbl[,] fp93_tbl_f { get { return fp33_tbl_f; } }

        /* EV(flg 0)/DO(flg 1)の動作種類リスト */
        public void make_evdo_cmb(ref ComboBox cmb, int flg)
        {
            // Events: FP93_Event takes the list position as the mode, so 0..12 stay contiguous
            // (1-4 deviation rows of lvl_mnmx, 5-6 scale range, from 7 none; 12 is FP93_Default's EV3).
            anacmd_tbl[] ev = {
                new anacmd_tbl(0, 0, "non"), new anacmd_tbl(1, 0, "Hd"), new anacmd_tbl(2, 0, "Ld"),
                new anacmd_tbl(3, 0, "od"), new anacmd_tbl(4, 0, "id"), new anacmd_tbl(5, 0, "HA"),
                new anacmd_tbl(6, 0, "LA"), new anacmd_tbl(7, 0, "So"), new anacmd_tbl(8, 0, "RUN"),
                new anacmd_tbl(9, 0, "ROT1"), new anacmd_tbl(10, 0, "COM"), new anacmd_tbl(11, 0, "STEPS"),
                new anacmd_tbl(12, 0, "PTNS") };
            // DO: 4 and 5 drive several outputs (FP93_DIDO locks the rows they use).
            anacmd_tbl[] dout = {
                new anacmd_tbl(0, 0, "non"), new anacmd_tbl(1, 0, "rUn"), new anacmd_tbl(2, 0, "HLd"),
                new anacmd_tbl(3, 0, "EndS"), new anacmd_tbl(4, 0, "Ptn No. (DO2-3)"),
                new anacmd_tbl(5, 0, "Stp No. (DO1-4)"), new anacmd_tbl(6, 0, "tS1"), new anacmd_tbl(7, 0, "tS2") };
            // flg 0 selects the event list, and any other value, not only 1, selects the DO list.
            // Rows are copied in order, and in both lists each row's mode value equals its
            // position.
            anacmd_tbl[] tbl = (flg == 0) ? ev : dout;
            struct_cmbbox[] box = new struct_cmbbox[tbl.Length];
            for (int i = 0; i < tbl.Length; i++)
                box[i] = new struct_cmbbox(tbl[i].di_md, tbl[i].md_str);
            make_cmb(ref cmb, box);
        }

        /* DI2-4(inx 0-2)の動作種類リスト */
        public void make_di_cmb(ref ComboBox cmb, int inx)
        {
            // 5 uses DI2-DI4 and is offered on DI2 only, 4 uses DI3-DI4 and is offered on DI3 only.
            anacmd_tbl[] di = {
                new anacmd_tbl(0, 0, "non"), new anacmd_tbl(1, 0, "rUn"), new anacmd_tbl(2, 0, "HLd"),
                new anacmd_tbl(3, 0, "AdV"), new anacmd_tbl(4, 0, "Ptn (DI3-4)"),
                new anacmd_tbl(5, 0, "Ptn (DI2-4)"), new anacmd_tbl(6, 0, "FiX") };
            struct_cmbbox[] box = new struct_cmbbox[di.Length];
            short cnt = 0;
            for (int i = 0; i < di.Length; i++)
            {
                // Mode 5 is dropped unless inx is 0 (DI2) and mode 4 unless inx is 1 (DI3), and
                // the positions close up. On DI2 position 4 carries mode 5; on DI4 (inx 2) FiX
                // moves to position 4 with mode 6. From position 4 or 5 on, a position is not the
                // mode number.
                if ((di[i].di_md == 5 && inx != 0) || (di[i].di_md == 4 && inx != 1))
                    continue;
                box[cnt++] = new struct_cmbbox(di[i].di_md, di[i].md_str);
            }
            make_cmb(ref cmb, box);
        }

        /* 待機動作リスト（0:OFF、1～3） */
        public void make_evwait_cmb(ref ComboBox cmb)
        {
            struct_cmbbox[] wt = {
                new struct_cmbbox(0, "OFF"), new struct_cmbbox(1, "1"),
                new struct_cmbbox(2, "2"), new struct_cmbbox(3, "3") };
            make_cmb(ref cmb, wt);
        }

        /* アナログ出力種類（0,1はスケール、2は0～100%） */
        public void make_fp93ana_cmb(ref ComboBox cmb)
        {
            struct_cmbbox[] ana = {
                new struct_cmbbox(0, "PV"), new struct_cmbbox(1, "SV"), new struct_cmbbox(2, "OUT") };
            make_cmb(ref cmb, ana);
        }

        //一括表示
        public void FP93_Button(int x, int y)
        {
            int now_x = x;
            int now_y = y;
            // The selected model's option flags, read once here, decide which table rows become
            // buttons.
            UInt32 opp = m_machine_type[m_sel_index].m_op_flg;

            // The first pass counts the visible rows so fp93_button is sized exactly. A row shows
            // when its op_inf is 0 or shares any bit with opp; with bits 25-27 all clear, the DO
            // and ANA rows drop and 15 of the 17 buttons remain.
            short num = 0;
            for (int i = 0; i<fp93_btn_info.Length;i++)
                if ((fp93_btn_info[i].op_inf == 0) || ((fp93_btn_info[i].op_inf & opp)>0))
                    num++;
            fp93_button = new Button[num];
            // The second pass indexes msg_fp93 with the table index i, not the button index num,
            // so a hidden row skips its own handler without shifting the handlers of the rows
            // after it.
            msg_func[] msg_fp93 = new msg_func[]{ fp93_Contriller_Click,
                fp93_FIX_Click,
                fp93_OUT_Click,
                fp93_AT_Click,
                fp93_PID_Click,
                fp93_ZONE_Click,
                fp93_EV1_Click,
                fp93_EV2_Click,
                fp93_EV3_Click,
                fp93_DO_Click,
                fp93_MISC_Click,
                fp93_MISC2_Click,
                fp93_PROG_Click,
                fp93_DI_Click,
                fp93_ANA_Click,
                fp93_ACT_Click,
                fp93_RANGE_Click
            };
            num = 0;
            // Count() comes from System.Linq and gives the same number as the Length used in the
            // first pass.
            for (int i = 0; i < fp93_btn_info.Count(); i++)
            {
                if ((fp93_btn_info[i].op_inf == 0) || ((fp93_btn_info[i].op_inf & opp) > 0))
                {
                    fp93_button[num] = new Button();
                    fp93_button[num].Location = new System.Drawing.Point(now_x, now_y);
                    fp93_button[num].Size = new System.Drawing.Size(100, 23);
                    fp93_button[num].Text = fp93_btn_info[i].md_str;
                    // The point size is the BTN_FONT_SIZE resource string parsed with int.Parse;
                    // text that is not an integer throws here.
                    fp93_button[num].Font = new System.Drawing.Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));
                    fp93_button[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    splitContainer2.Panel2.Controls.Add(fp93_button[num]);
                    // Bit 0 of m_acc_lock, loaded from the "lock" INI key, disables each button
                    // while still showing it.
                    if ((m_acc_lock & 1) == 1) { fp93_button[num].Enabled = false; };
                    fp93_button[num].Click += new System.EventHandler(msg_fp93[i]);
                    // Buttons are 100 pixels wide and advance 101, leaving a 1-pixel gap. Starting
                    // from x = 10, now_x reaches 10 + 10*101 = 1020 after ten buttons, which
                    // passes 1010, so the eleventh starts again at x, 28 pixels below y.
                    now_x += 101;
                    if (now_x > 1010)
                    {
                        now_x = x;
                        now_y = y + 28;
                    }
                    num++;
                }
            }
        }
        //指示値（上）PID
        private void fp93_Contriller_Click(object sender, EventArgs e)
        {
            // FP93_Button binds this handler to row 0 (MSG_CONTROLLER) of fp93_btn_info.
            using (FP93_Controller num = new FP93_Controller(this))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }

        //FIX調整
        private void fp93_FIX_Click(object sender, EventArgs e)
        {
            // Bound to row 1 (MSG_FIX_SET) of fp93_btn_info.
            using (FP93_SetValue num = new FP93_SetValue(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        private void fp93_OUT_Click(object sender, EventArgs e)
        {
            // Bound to row 2 (MSG_OUT_SET) of fp93_btn_info.
            using (FP93_OutPut num = new FP93_OutPut(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }

        private void fp93_AT_Click(object sender, EventArgs e)
        {
            // Bound to row 3 (MSG_AT_SET); the ComMode setup matches fp23_AT_Click field for
            // field.
            com_bit dt;
            dt.com_adr = 260;  //通信アドレス
            dt.write_adr = 388;
            dt.data_bit = 1;          //ビット位置
            dt.title_name = Properties.Resources.MSG_AT;  //タイトル
            dt.on_str = Properties.Resources.MSG_ON;  //文字列1
            dt.off_str = Properties.Resources.MSG_OFF;  //文字列2
            dt.com_cntl = true;
            dt.r_data = 0;

            using (ComMode num = new ComMode(this, dt))
            {
                num.ShowDialog();
                Para_Rang_Label("");
            };
        }

        //EV1
        private void fp93_EV1_Click(object sender, EventArgs e)
        {
            // Row 6 of fp93_btn_info. The second argument selects the event, 0 here, 1 for EV2 and
            // 2 for EV3, and all three handlers pass 0 as the third.
            using (FP93_Event num = new FP93_Event(this, 0, 0))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        //EV2
        private void fp93_EV2_Click(object sender, EventArgs e)
        {
            // Row 7 of fp93_btn_info, opening the same dialog class as EV1 with event 1.
            using (FP93_Event num = new FP93_Event(this, 1, 0))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
        //EV3
        private void fp93_EV3_Click(object sender, EventArgs e)
        {
                // Row 8 of fp93_btn_info, opening the same dialog class with event 2.
                using (FP93_Event num = new FP93_Event(this, 2, 0))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }

        //その他1
        private void fp93_MISC_Click(object sender, EventArgs e)
        {
            // Bound to row 10 (MSG_MISC_SET) of fp93_btn_info.
            using (FP93_Misc num = new FP93_Misc(this))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }
        //その他2
        private void fp93_MISC2_Click(object sender, EventArgs e)
        {
            // Bound to row 11 (MSG_MISC2_SET); this handler opens MR13_Misc2 rather than an FP93
            // dialog.
            using (MR13_Misc2 num = new MR13_Misc2(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }

        //ﾌﾟﾛｸﾞﾗﾑ
        private void fp93_PROG_Click(object sender, EventArgs e)
        {
            // Bound to row 12 (MSG_PROG_SET) of fp93_btn_info.
            using (FP93_PROG num = new FP93_PROG(this))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }
        private void fp93_PID_Click(object sender, EventArgs e)
        {
            // Bound to row 4 (MSG_PID_SET); FP93_PID receives the constant 6 along with the form.
            using (FP93_PID num = new FP93_PID(this,6))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }

        //ゾーンPID
        private void fp93_ZONE_Click(object sender, EventArgs e)
        {
            // Bound to row 5 (MSG_ZONE_SET) of fp93_btn_info.
            using (FP93_Zone num = new FP93_Zone(this))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }
        //DOﾓﾆﾀ・DOﾓﾆﾀ複数
        private void fp93_DO_Click(object sender, EventArgs e)
        {
            // Row 9. This is the same bit 27 that decides whether FP93_Button shows the DO button;
            // without it the handler returns before building anything.
            if ((m_machine_type[m_sel_index].m_op_flg & 0x8000000) == 0)
                return;
            dido_info dt;
            // dido_kind 1 selects the DO layout, and FP93_DIDO gets four rows labelled MSG_DO plus
            // 1 to 4.
            dt.dido_kind = 1;
            dt.titile_name = Properties.Resources.MSG_DO_SET;
            dt.lbl = new lbl_info[4];
            for (int i = 0; i < dt.lbl.Length; i++)
            {
                dt.lbl[i].lbl_name = Properties.Resources.MSG_DO + (i + 1).ToString();
            }
                
            // DO1-DO4 top addresses are 8 apart, and lbl[i] must stay in DO order so each address
            // matches its label.
            dt.lbl[0].com_top_adr = 0x518;
            dt.lbl[1].com_top_adr = 0x520;
            dt.lbl[2].com_top_adr = 0x528;
            dt.lbl[3].com_top_adr = 0x530;
            using (FP93_DIDO num = new FP93_DIDO(this, dt))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }

        //DIﾓﾆﾀ
        private void fp93_DI_Click(object sender, EventArgs e)
        {
            dido_info dt;
            // dido_kind 0 selects the DI layout, and the labels use i+2, so the three rows read
            // DI2, DI3 and DI4.
            dt.dido_kind = 0;
            dt.titile_name = Properties.Resources.MSG_DI_SET;
            dt.lbl = new lbl_info[3];
            for (int i = 0; i < dt.lbl.Length; i++)
            {
                dt.lbl[i].lbl_name = Properties.Resources.MSG_DI + (i + 2).ToString();
            }

            // DI2-DI4 take consecutive addresses 0x581-0x583, one per input, unlike the 8-address
            // step between the DO rows.
            dt.lbl[0].com_top_adr = 0x581;
            dt.lbl[1].com_top_adr = 0x582;
            dt.lbl[2].com_top_adr = 0x583;
            using (FP93_DIDO num = new FP93_DIDO(this, dt))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }

        //ｱﾅﾛｸﾞ出力
        private void fp93_ANA_Click(object sender, EventArgs e)
        {
            // Row 14. Either bit 25 or bit 26 is enough to open the dialog; with neither set the
            // handler returns.
            if ((m_machine_type[m_sel_index].m_op_flg & 0x6000000) == 0)
                return;
            using (FP93_AnalogOut num = new FP93_AnalogOut(this))
                {
                    try
                    {
                        num.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    };
                };
        }
        //動作設定
        private void fp93_ACT_Click(object sender, EventArgs e)
        {
            // Bound to row 15 (MSG_ACT_SET) and opens SR80_ACT.
            using (SR80_ACT num = new SR80_ACT(this))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }

        //SV上下限
        private void fp93_RANGE_Click(object sender, EventArgs e)
        {
            // Row 16, the last row of fp93_btn_info. It uses the same two-entry layout as
            // fp23_RANGE_Click, but its tables come through the fp93_ properties, which return the
            // fp33 tables, and the dialog is SRS10A_Range.
            range_set_tbl[] r_list = new range_set_tbl[2];
            r_list[0].cmb = fp93_range_c;
            r_list[0].mnmx = fp93_tbl_c;
            r_list[1].cmb = fp93_range_f;
            r_list[1].mnmx = fp93_tbl_f;
            using (SRS10A_Range num = new SRS10A_Range(this, r_list))
            {
                try
                {
                    num.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                };
            };
        }
    }
}
