/*
 * Converts hex text to numbers, computes LRC and CRC-16 frame checks, and formats packed time
 * values into "HH:MM" text. ReadWorker runs as an endless polling loop that visits one configured
 * instrument per pass. For that instrument it reads an alarm block, for some model families a mode
 * word, and up to eight monitor values through Com_Read into one shared buffer, then pushes each
 * result to the form through Invoke of Status_disp or Data_disp. The rest builds the SR80 and FP23
 * button rows on splitContainer2.Panel2, showing only the rows that m_op_flg allows and wiring
 * each to a handler that opens a modal settings dialog. The button tables and the handler arrays
 * are matched by index, so their order must stay in step.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Linq;
using Microsoft.Win32;
using priroza.Properties;

namespace priroza
{
    public unsafe partial class Priroza : Form
    {
        //*************************************************************************************
        //	BCＤ変換処理.変換文字までしか見ませんので、大文字入力になります。
        //	EX>	In=>['F','F']	Out=>=0xff
        //	EX>	In=>['1','A']	Out=>=0x1a
        //******************************
        private byte bit8_chg(byte* moji)
        {
            byte i;
            byte tmp;
            tmp = 0x00;

            // Each pass shifts the nibble built so far up by four and ORs in the next character's
            // value, so the first character ends up in the high nibble and the second in the low
            // nibble.
            for (i = 0; i < 2; i++)
            {
                tmp = (byte)(tmp << 4);

                // Any character at or below '9' is taken as a decimal digit and everything above
                // as a letter from 'A', so lowercase letters or other symbols give wrong nibbles
                // instead of an error.
                if ('9' >= moji[i])
                {
                    tmp |= (byte)(moji[i] - '0');
                }
                else
                {
                    // 'A' maps to 0x0A, so for example 'C' gives 'C' - 'A' + 10 = 12 = 0x0C.
                    tmp |= (byte)(moji[i] - 'A' + 0x0A);

                }
            }
            return tmp;
        }

        //*************************************************************************************
        //	BCＤ変換処理.文字の４バイトを16bit値に変換
        //******************************
        public short bit16_chg(byte* moji)
        {
            byte i, j;
            short tmp1;
            short tmp;

            tmp = 0x0000;
            // j steps by two per pass so that each bit8_chg call reads the next pair of
            // characters: pass 0 reads moji[0..1] and pass 1 reads moji[2..3].
            for (i = j = 0; i < 2; i++, j++, j++)
            {
                tmp1 = bit8_chg(&moji[j]);
                // The first pair is shifted by 8 and the second by 0, so "12AB" gives (0x12 << 8)
                // | 0xAB = 0x12AB, and the result is negative as a short when the first pair is
                // 0x80 or more.
                tmp |= (short)(tmp1 << ((8 - (i * 8))));
            }
            return tmp;
        }
        //*************************************************************************************
        public byte lrc_get(byte* s_buf , byte* e_buf)
        {
            byte lrc = 0x00; ;

            // The pointer moves two characters at a time and the loop is inclusive, so e_buf must
            // point at the first character of the last hex pair; an odd span reads one character
            // beyond e_buf.
            while (s_buf <= e_buf)
            {
                // Byte addition wraps modulo 256, so only the low eight bits of the sum of the
                // decoded pairs are kept.
                lrc += bit8_chg(s_buf);
                s_buf += 2;
            }
            // Two's complement of the sum: for pairs "01" and "03" the sum is 4 and the result is
            // 0xFC, so adding the LRC to the sum gives zero modulo 256.
            lrc = (byte)(~lrc + (byte)1);

            return lrc;
        }

        //*************************************************************************************
        public ushort crc_get(byte* s_buf, byte* e_buf)
        {
            ushort tmp;
            byte i;

            tmp = 0xffff;
            // Unlike lrc_get this walks raw bytes one at a time, and both ends are inclusive,
            // starting from a register of 0xFFFF.
            while (s_buf <= e_buf)
            {
                tmp = (ushort)(tmp ^ *s_buf);

                // Reflected CRC-16: eight shifts per byte, XORing in 0xA001 whenever the bit
                // shifted out is 1.
                for (i = 0; i < 8; i++)
                {
                    if ((tmp & 0x0001) != 0)
                    {
                        tmp >>= 1;
                        tmp = (ushort)(tmp ^ 0xA001);
                    }
                    else
                    {
                        tmp >>= 1;
                    }
                }
                ++s_buf;
            }
            // The two result bytes are swapped, so a register ending at 0x1234 is returned as
            // 0x3412, placing the low CRC byte in the high half.
            tmp = (ushort)(((tmp & 0x00ff) << 8) | ((tmp & 0xff00) >> 8));
            return tmp;
        }

        //***************************************************
        private String get_time_data( short flg ,  short sdata)
        {
            short hh, mm;

            // With flg 9, sdata holds four BCD digits HHMM; for example 0x0145 gives hours 1 and
            // minutes 45, rebuilt as 1 * CNT_1MIN + 45 before the split below.
            if (flg == 9)
            {           //h:m or h:m:m
                hh = (short)((((sdata >> 12) & 0xf) * 10) + ((sdata >> 8) & 0xf));
                hh *= CNT_1MIN;
                hh += (short)((((sdata >> 4) & 0xf) * 10) + (sdata & 0xf));
                sdata = hh;
            }
            // Any other flg takes sdata as an already-counted total and splits it by CNT_1MIN into
            // the two fields, each padded to two digits.
            hh = (short)(sdata / CNT_1MIN);
            mm = (short)(sdata % CNT_1MIN);
            return hh.ToString("D2") + ":" + mm.ToString("D2");
        }
        //***************************************************
        private String get_srptime_data(short flg, short sdata )
        {
            short hh, mm;

            // With flg 1, sdata holds BCD digits MMSS, and they are rebuilt as minutes * 60 +
            // seconds, for example 0x0230 gives 2 * 60 + 30 = 150.
            if (flg == 1)
            {           //mm:ss
                hh = (short)((((sdata >> 12) & 0xf) * 10) + ((sdata >> 8) & 0xf));
                hh *= 60;
                hh += (short)((((sdata >> 4) & 0xf) * 10) + (sdata & 0xf));
                sdata = hh;
            }
            // The total is then split by CNT_1MIN, the same divisor get_time_data uses, and both
            // parts are printed padded to two digits.
            hh = (short)(sdata / CNT_1MIN);
            mm = (short)(sdata % CNT_1MIN);

            return hh.ToString("D2") + ":" + mm.ToString("D2");
        }

        #region Thread ROUTINE
        //******************************
        //
        //******************************
        private void ReadWorker()
        {
            // There is no sleep or wait in this loop, so it keeps spinning even while
            // communication is off; each active pass polls exactly one instrument.
            while (true)
            {
                // The flag is cleared before returning, so it is back to false once the thread has
                // left the loop.
                if (tread_endflg == true)
                {
                    tread_endflg = false;
                    return;
                }

                // When communication is off, the first idle pass resets the index to -1, so
                // polling restarts at instrument 0 when m_com_flg turns true again; m_stop_flg
                // marks that the reset has already been done.
                if (m_com_flg == false)
                {            //通信関係処理
                    if (m_stop_flg == false)
                    {
                        m_moni_index = -1;
                    }
                    m_stop_flg = true;
                    continue;
                }
                m_stop_flg = false;


                // With no instruments configured, the loop idles here without touching the index.
                if (m_machine_type.Count == 0)
                    continue;

                // Round robin over the instrument list: the index advances once per pass and wraps
                // to 0 after the last entry.
                m_moni_index++;
                if (m_moni_index >= m_machine_type.Count)
                {
                    m_moni_index = 0;
                }

                short read_data;
                // Allocated fresh each pass and sized CSV_10MIN; every Com_Read below writes into
                // it, so each read overwrites what an earlier read left in Read_Buff[0].
                short[] Read_Buff = new short[CSV_10MIN];
                short i;
                uint ret;
                string tmp_dat;
                string tmp_tim;

                // Pinning the array keeps its address fixed while Com_Read writes through the
                // pointer; the pin ends at the closing brace.
                fixed (short* Read_Buff_buf = &Read_Buff[0])
                {
                    //---- ALARM Read ---
                    i = 0;
                    // Reads the block starting at address 0x104; a nonzero ret means the read
                    // failed.
                    ret= Com_Read(m_com_str, m_machine_type[m_moni_index].m_no, 0x104, m_com_bcc, Read_Buff_buf ,1, m_machine_type[m_moni_index].m_sub);
                    if (ret != 0)
                    {
                        // On failure every status slot up to CSV_10MIN gets flag 1 on the display,
                        // whether or not it is configured, and the instrument's err_flg is set to
                        // -1.
                        for (; i < CSV_10MIN; i++)
                        {
                            // Invoke runs Status_disp synchronously on the UI thread, and the
                            // IsHandleCreated check keeps it from being called before the form's
                            // window exists.
                            if (this.IsHandleCreated == true)
                            {
                                SetFocusDelegate sfd = new SetFocusDelegate(Status_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, i, (short)1 });
                            }
                        }
                        //----- error ------
                        m_machine_type.m_info[m_moni_index].err_flg = -1;
                    }
                    else
                    {
                        // Success clears the error mark; status entries are then scanned until the
                        // first one with no address.
                        m_machine_type.m_info[m_moni_index].err_flg = 0;
                        for (; i < CSV_10MIN; i++)
                        {
                            if (m_machine_type[m_moni_index].m_status_com[i].com_adress == null)
                                break;
                            // Addresses are hex text, so "106" parses to 0x106; only entries below
                            // 0x120 belong to the alarm block, and 0x120 itself is handled by the
                            // mode read.
                            if (Int16.Parse(m_machine_type[m_moni_index].m_status_com[i].com_adress, System.Globalization.NumberStyles.HexNumber) < 0x120)
                            {
                                // The buffer index is the offset from 0x104, so "106" reads
                                // Read_Buff[2]; this indexing only works for addresses from 0x104
                                // up.
                                read_data = (short)(Int16.Parse(m_machine_type[m_moni_index].m_status_com[i].com_adress, System.Globalization.NumberStyles.HexNumber) - 0x104);
                                m_machine_type[m_moni_index].m_status_com[i].data = (short)(Read_Buff[read_data] & m_machine_type[m_moni_index].m_status_com[i].mask);
                                if (m_machine_type[m_moni_index].m_status_com[i].data != 0)
                                {
                                    // The date and time are stamped only when the masked bit first
                                    // turns nonzero and kept while it stays set, so they record
                                    // the onset rather than the latest poll.
                                    if (m_machine_type[m_moni_index].m_status_com[i].alert_date == null)
                                    {
                                        DateTime dt = DateTime.Now;
                                        tmp_dat = dt.Date.ToString("yyyy/MM/dd");
                                        tmp_tim = dt.ToString("HH:mm:ss");
                                        m_machine_type[m_moni_index].m_status_com[i].alert_date = tmp_dat;
                                        m_machine_type[m_moni_index].m_status_com[i].alert_time = tmp_tim;
                                    }
                                }
                                else
                                {
                                    // A zero reading clears the stamp, so the next nonzero reading
                                    // starts a fresh onset time.
                                    m_machine_type[m_moni_index].m_status_com[i].alert_date = null;
                                    m_machine_type[m_moni_index].m_status_com[i].alert_time = null;
                                }
                                if (this.IsHandleCreated == true)
                                {
                                    SetFocusDelegate sfd = new SetFocusDelegate(Status_disp);
                                    this.Invoke(sfd, new object[3] { m_moni_index, i, (short)0 });
                                }
                            }
                        }
                    }

                    //---- MODE Read ---
                    if (m_machine_type[m_moni_index].m_type_name.Substring(0, 2) == "FP" || m_machine_type[m_moni_index].m_type_name.Substring(0, 3) == "SRP"
                        || m_machine_type[m_moni_index].m_type_name.Substring(0, 3) == "SRS" || m_machine_type[m_moni_index].m_type_name.Substring(0, 3) == "MR1"
                        || m_machine_type[m_moni_index].m_type_name.Substring(0, 3) == "MRM")
                    {
                        // Reads the single word at 0x120; it lands in Read_Buff[0], which is
                        // reused below.
                        ret = Com_Read(m_com_str, m_machine_type[m_moni_index].m_no, 0x120, m_com_bcc, Read_Buff_buf, 0, m_machine_type[m_moni_index].m_sub);
                        if (ret != 0)
                        {
                            //----- error ------
                            if (this.IsHandleCreated == true)
                            {
                                SetFocusDelegate sfd = new SetFocusDelegate(Status_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, i, (short)1 });
                            }
                        }
                        else
                        {
                            // The raw mode word is kept unmasked in m_prog_flg, and each status
                            // entry at exactly 0x120 also gets its own masked copy.
                            m_machine_type.m_info[m_moni_index].m_prog_flg = Read_Buff[0];
                            i = 0;
                            for (; i < CSV_10MIN; i++)
                            {
                                if (m_machine_type[m_moni_index].m_status_com[i].com_adress == null)
                                    break;
                                if (int.Parse(m_machine_type[m_moni_index].m_status_com[i].com_adress, System.Globalization.NumberStyles.HexNumber) == 0x120)
                                {
                                    m_machine_type[m_moni_index].m_status_com[i].data = (short)(Read_Buff[0] & m_machine_type[m_moni_index].m_status_com[i].mask);
                                    if (this.IsHandleCreated == true)
                                    {
                                        SetFocusDelegate sfd = new SetFocusDelegate(Status_disp);
                                        this.Invoke(sfd, new object[3] { m_moni_index, i, (short)0 });
                                    }
                                }
                            }
                        }
                    }

                }

                //---- Measurement value or Setting Value ---
                fixed (short* Read_Buff_buf = &Read_Buff[0])
                {
                    byte monitor_index;
                    // At most eight monitor values are read per instrument, and the loop stops
                    // early at the first entry with no address.
                    for (monitor_index = 0; monitor_index < 8; monitor_index++)
                    {
                        // Rechecked on every value, so turning communication off stops the reads
                        // partway through an instrument.
                        if (m_com_flg == false)
                            break;
                        if (m_machine_type[m_moni_index].m_monitor_com[monitor_index].com_adress == null)
                            break;

                        if (m_machine_type[m_moni_index].m_type_name == "SD24")
                        {
                            // SD24 units skip the reads for slots 3 and up when m_alt_cnt is 0,
                            // and for slots 5 and up when it is 2; Data_disp is still called with
                            // flag 0, so those slots are redrawn from their stored data without a
                            // read.
                            if (m_machine_type[m_moni_index].m_alt_cnt == 0 && monitor_index >= 3)
                            {
                                if (this.IsHandleCreated == false)
                                    continue;
                            
                                SetFocusDelegate sfd = new SetFocusDelegate(Data_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, monitor_index, (short)0 });
                                continue;
                            }
                            if (m_machine_type[m_moni_index].m_alt_cnt == 2 && monitor_index >= 5)
                            {
                                if (this.IsHandleCreated == false)
                                    continue;
                            
                                SetFocusDelegate sfd = new SetFocusDelegate(Data_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, monitor_index, (short)0 });
                                continue;
                            }
                        }
                        if (m_machine_type[m_moni_index].m_type_name == "SD16A")
                        {
                            // SD16A with m_alt_cnt 0 keeps only slot 0 live and redraws the rest
                            // without reading.
                            if (m_machine_type[m_moni_index].m_alt_cnt == 0 && monitor_index >= 1)
                            {
                                if (this.IsHandleCreated == false)
                                    continue;
                            
                                SetFocusDelegate sfd = new SetFocusDelegate(Data_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, monitor_index, (short)0 });
                                continue;
                            }
                        }
                        if (m_machine_type[m_moni_index].m_type_name == "MR13")
                        {
                            // MR13 keeps slots 3 and up live only when bit 0x04000000 of m_op_flg
                            // is set.
                            if((m_machine_type[m_moni_index].m_op_flg & 0x04000000u) == 0  && monitor_index >= 3)
                            {
                                if (this.IsHandleCreated == false)
                                    continue;
                            
                                SetFocusDelegate sfd = new SetFocusDelegate(Data_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, monitor_index, (short)0 });
                                continue;
                            }
                        }

                        short com_adr = Int16.Parse(m_machine_type[m_moni_index].m_monitor_com[monitor_index].com_adress, System.Globalization.NumberStyles.HexNumber);
                        // FP23 and SR23 units with m_sub equal to 2 read address 0x0103 instead of
                        // 0x0102; every other address and unit is read as configured.
                        if (m_machine_type[m_moni_index].m_type_name == "FP23" || m_machine_type[m_moni_index].m_type_name == "SR23")
                        {
                            if (com_adr == 0x0102 && m_machine_type[m_moni_index].m_sub == 2)
                            {
                                com_adr++;
                            }
                        }
                        ret = Com_Read(m_com_str, m_machine_type[m_moni_index].m_no, com_adr, m_com_bcc, Read_Buff_buf, 0, m_machine_type[m_moni_index].m_sub);
                        if (ret != 0)
                        {
                            // A failed read zeroes the stored value and shows the slot with flag
                            // 1.
                            m_machine_type[m_moni_index].m_monitor_com[monitor_index].data = 0;
                            if(this.IsHandleCreated == true )
                            {
                                SetFocusDelegate sfd = new SetFocusDelegate(Data_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, monitor_index, (short)1 });
                            }
                        }
                        else
                        {
                            m_machine_type[m_moni_index].m_monitor_com[monitor_index].data = Read_Buff[0];
                            // Slots whose graph_flg equals CSV_10MIN trigger one more read at
                            // 0x05ba, and that read replaces Read_Buff[0] after the value above
                            // has already been stored.
                            if (m_machine_type[m_moni_index].m_monitor_com[monitor_index].graph_flg == CSV_10MIN)
                            {
                                ret = Com_Read(m_com_str, m_machine_type[m_moni_index].m_no, 0x05ba, m_com_bcc, Read_Buff_buf, 0, m_machine_type[m_moni_index].m_sub);
                                if (ret == 0)
                                {
                                    // tim_md becomes 0 when the word is zero and 1 otherwise; if
                                    // this extra read fails, tim_md keeps its previous value.
                                    if (Read_Buff[0] == 0)
                                    {
                                        m_machine_type[m_moni_index].m_monitor_com[monitor_index].tim_md = 0;
                                    }
                                    else
                                    {
                                        m_machine_type[m_moni_index].m_monitor_com[monitor_index].tim_md = 1;
                                    }
                                }
                            }
                            if(this.IsHandleCreated == true )
                            {
                                    SetFocusDelegate sfd = new SetFocusDelegate(Data_disp);
                                this.Invoke(sfd, new object[3] { m_moni_index, monitor_index, (short)0 });
                            }
                        }
                   }
                    // Set after the slot loop whether it finished all eight slots or broke early.
                    m_machine_type.m_info[m_moni_index].m_moni_flg = true;
                }
            }
        }
        #endregion

        #region SR80 PANEL PROCESS
        // One row per handler of SR80_Button, in the same order. Option bits: 21 events, 19-20
        // heater break (CT), 17-18 remote, 14-15 analog output, 11 DI.
        internal sr90_btn_tbl[] sr80_btn_info =
        {
            new sr90_btn_tbl(0, Resources.MSG_SV_SET),
            new sr90_btn_tbl(0, Resources.MSG_OUT_SET),
            new sr90_btn_tbl(0, Resources.MSG_AT_SET),
            new sr90_btn_tbl(0, Resources.MSG_STBY_SET),
            new sr90_btn_tbl(0, Resources.MSG_PID + "1"),
            new sr90_btn_tbl(0, Resources.MSG_PID + "2"),
            new sr90_btn_tbl(0, Resources.MSG_SVN_SET),
            new sr90_btn_tbl(0x00200000, Resources.MSG_EV1_SET),
            new sr90_btn_tbl(0x00200000, Resources.MSG_EV2_SET),
            new sr90_btn_tbl(0x00200000, Resources.MSG_EV3_SET),
            new sr90_btn_tbl(0, Resources.MSG_MISC_SET),
            new sr90_btn_tbl(0, Resources.MSG_MISC2_SET),
            new sr90_btn_tbl(0, Resources.MSG_MISC3_SET),
            new sr90_btn_tbl(0x00000800, Resources.MSG_DI_SET),
            new sr90_btn_tbl(0x00060000, Resources.MSG_REMSV_SET),
            new sr90_btn_tbl(0x00060000, Resources.MSG_REM_SET),
            new sr90_btn_tbl(0x0000C000, Resources.MSG_ANA_SET),
            new sr90_btn_tbl(0, Resources.MSG_ACT_SET),
            new sr90_btn_tbl(0x00180000, Resources.MSG_CT_SET),
            new sr90_btn_tbl(0, Resources.MSG_RANGE_SET),
        };

        // Range tables by input (m_op_flg bits 29-31); column 1 is column 0 without decimals.
        internal struct_cmbbox[] sr80_range_th =
        {
            new struct_cmbbox(1, "B  0 - 1800"),
            new struct_cmbbox(2, "R  0 - 1700"),
            new struct_cmbbox(3, "S  0 - 1700"),
            new struct_cmbbox(4, "K  -199.9 - 400.0"),
            new struct_cmbbox(5, "K  0.0 - 800.0"),
            new struct_cmbbox(6, "K  0 - 1370"),
            new struct_cmbbox(7, "E  0 - 700"),
            new struct_cmbbox(8, "J  0 - 600"),
            new struct_cmbbox(9, "T  -199.9 - 200.0"),
            new struct_cmbbox(10, "N  0 - 1300"),
        };
        /// <summary>
        /// Rows line up by index with sr80_range_th, so combo entry 3 ("K -199.9 - 400.0") uses row
        /// 3; where the third argument is 1 the limits are in tenths, so column 0 holds -1999..4000
        /// and column 1 holds -199..400.
        /// </summary>
        internal range_tbl[,] sr80_tbl_th =
        {
            { new range_tbl(0, 1800, 0), new range_tbl(0, 1800, 0) },
            { new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0) },
            { new range_tbl(0, 1700, 0), new range_tbl(0, 1700, 0) },
            { new range_tbl(-1999, 4000, 1), new range_tbl(-199, 400, 0) },
            { new range_tbl(0, 8000, 1), new range_tbl(0, 800, 0) },
            { new range_tbl(0, 1370, 0), new range_tbl(0, 1370, 0) },
            { new range_tbl(0, 700, 0), new range_tbl(0, 700, 0) },
            { new range_tbl(0, 600, 0), new range_tbl(0, 600, 0) },
            { new range_tbl(-1999, 2000, 1), new range_tbl(-199, 200, 0) },
            { new range_tbl(0, 1300, 0), new range_tbl(0, 1300, 0) },
        };
        // Pt
        internal struct_cmbbox[] sr80_range_pt =
        {
            new struct_cmbbox(31, "Pt100  -199.9 - 600.0"),
            new struct_cmbbox(32, "Pt100  -100.0 - 100.0"),
            new struct_cmbbox(33, "JPt100  -199.9 - 500.0"),
        };
        /// <summary>
        /// Rows line up with the three entries of sr80_range_pt, with the same tenths scaling in
        /// column 0.
        /// </summary>
        internal range_tbl[,] sr80_tbl_pt =
        {
            { new range_tbl(-1999, 6000, 1), new range_tbl(-199, 600, 0) },
            { new range_tbl(-1000, 1000, 1), new range_tbl(-100, 100, 0) },
            { new range_tbl(-1999, 5000, 1), new range_tbl(-199, 500, 0) },
        };
        // mV
        internal struct_cmbbox[] sr80_range_mv =
        {
            new struct_cmbbox(71, "0 - 10 mV"),
            new struct_cmbbox(72, "-10 - 10 mV"),
            new struct_cmbbox(73, "0 - 20 mV"),
            new struct_cmbbox(74, "0 - 50 mV"),
            new struct_cmbbox(75, "10 - 50 mV"),
            new struct_cmbbox(76, "0 - 100 mV"),
        };
        /// <summary>
        /// Every one of the six rows holds the same limits, 0..1000 in tenths and 0..100 whole,
        /// whichever mV range is chosen.
        /// </summary>
        internal range_tbl[,] sr80_tbl_mv =
        {
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
        };
        // V
        internal struct_cmbbox[] sr80_range_v =
        {
            new struct_cmbbox(81, "-1 - 1 V"),
            new struct_cmbbox(82, "0 - 1 V"),
            new struct_cmbbox(83, "0 - 2 V"),
            new struct_cmbbox(84, "0 - 5 V"),
            new struct_cmbbox(85, "0 - 10 V"),
            new struct_cmbbox(86, "1 - 5 V"),
        };
        /// <summary>
        /// As with the mV table, all six rows hold 0..1000 in tenths and 0..100 whole.
        /// </summary>
        internal range_tbl[,] sr80_tbl_v =
        {
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
        };
        // mA
        internal struct_cmbbox[] sr80_range_ma =
        {
            new struct_cmbbox(91, "0 - 20 mA"),
            new struct_cmbbox(92, "4 - 20 mA"),
        };
        /// <summary>
        /// Two rows matching the two entries of sr80_range_ma, both 0..1000 in tenths and 0..100
        /// whole.
        /// </summary>
        internal range_tbl[,] sr80_tbl_ma =
        {
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
            { new range_tbl(0, 1000, 1), new range_tbl(0, 100, 0) },
        };

        /// <summary>
        /// Builds the SR80 button row starting at (x, y) for the instrument at m_sel_index.
        /// </summary>
        public void SR80_Button(int x, int y)
        {
            int ss_x = x;
            int ss_y = y;
            uint op_bit;
            short no_max = 0;

            // A row is shown when its mask is zero or shares at least one bit with m_op_flg; for
            // example, with m_op_flg 0x00000800 the DI row appears but the three event rows do
            // not.
            op_bit = m_machine_type[m_sel_index].m_op_flg;
            for (int i = 0; i < sr80_btn_info.Length; i++)
            {
                if (sr80_btn_info[i].op_inf == 0 || (sr80_btn_info[i].op_inf & op_bit) != 0)
                    no_max++;
            }
            // The first pass counts the visible rows so that the array holds exactly the buttons
            // that will be created.
            sr80_button = new System.Windows.Forms.Button[no_max];

            Priroza.msg_func[] msg_key =
            {
                sr80_SV_Click,
                sr80_OUT_Click,
                sr80_AT_Click,
                sr80_STBY_Click,
                sr80_PID1_Click,
                sr80_PID2_Click,
                sr80_SVN_Click,
                sr80_EV1_Click,
                sr80_EV2_Click,
                sr80_EV3_Click,
                sr80_MISC_Click,
                sr80_MISC2_Click,
                sr80_MISC3_Click,
                sr80_DI_Click,
                sr80_REM_Click,
                sr80_REMSV_Click,
                sr80_ANA_Click,
                sr80_ACT_Click,
                sr80_CT_Click,
                sr80_RANGE_Click,
            };

            short cnt = 0;
            // msg_key is indexed by the table row i, not by cnt, so each handler stays tied to its
            // row even when earlier rows are hidden.
            for (int i = 0; i < (sr80_btn_info.Count()); i++)
            {
                if (sr80_btn_info[i].op_inf == 0 || (sr80_btn_info[i].op_inf & op_bit) != 0)
                {
                    sr80_button[cnt] = new System.Windows.Forms.Button();
                    sr80_button[cnt].Location = new System.Drawing.Point(ss_x, ss_y);
                    sr80_button[cnt].Size = new System.Drawing.Size(GROUP_SIZE, 23);
                    sr80_button[cnt].Text = sr80_btn_info[i].md_str;
                    // BTN_FONT_SIZE is parsed with Convert.ToInt32, so the resource must be an
                    // integer string or this throws.
                    sr80_button[cnt].Font = new System.Drawing.Font("MS UI Gothic", (float)Convert.ToInt32(Properties.Resources.BTN_FONT_SIZE));
                    sr80_button[cnt].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    splitContainer2.Panel2.Controls.Add(sr80_button[cnt]);
                    // When bit 0 of m_acc_lock is set, the buttons are still created and wired but
                    // disabled.
                    if ((m_acc_lock & 1) == 1)
                    {
                        sr80_button[cnt].Enabled = false;
                    }
                    sr80_button[cnt].Click += new System.EventHandler(msg_key[i]);
                    // Buttons are 101 px apart; after passing x = 1010 the row wraps to y + 28,
                    // and since every wrap uses that same y, only two rows are available.
                    ss_x += 101;
                    if (ss_x > 1010)
                    {
                        ss_x = x;
                        ss_y = y + 28;
                    }

                    cnt++;
                }
            }
        }

        private void sr80_SV_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; the bare catch swallows
            // any exception from the dialog or from Para_Rang_Label.
            using (SR80_SV SR80_SV_f = new SR80_SV(this))
            {
                try
                {
                    SR80_SV_f.ShowDialog();
                    // Runs after the modal dialog closes, so the label refresh reflects whatever
                    // the dialog changed.
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_OUT_Click(object sender, EventArgs e)
        {
            using (SR80_OutPut SR80_OutPut_f = new SR80_OutPut(this))
            {
                try
                {
                    SR80_OutPut_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_AT_Click(object sender, EventArgs e)
        {
            com_bit val;

            // ComMode gets read address 0x104, the same block ReadWorker polls for alarms,
            // together with bit mask 0x0001 and write address 0x184.
            val.com_adr = 0x104;
            val.write_adr = 0x184;  //AT
            val.data_bit = 0x0001;
            val.title_name = Resources.MSG_AT;
            val.on_str = Resources.MSG_ON;
            val.off_str = Resources.MSG_OFF;
            val.com_cntl = true;
            val.r_data = 0;

            using (ComMode ComMode_f = new ComMode(this, val))
            {
                try
                {
                    ComMode_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_STBY_Click(object sender, EventArgs e)
        {
            com_bit val;

            // Same pattern as AT: bit 0x0004 of the word at 0x104 is read, with write address
            // 0x186.
            val.com_adr = 0x104;
            val.write_adr = 0x186;  //STBY
            val.data_bit = 0x0004;
            val.title_name = Resources.MSG_STBY;
            val.on_str = Resources.MSG_ON;
            val.off_str = Resources.MSG_OFF;
            val.com_cntl = true;
            val.r_data = 0;

            using (ComMode ComMode_f = new ComMode(this, val))
            {
                try
                {
                    ComMode_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_PID1_Click(object sender, EventArgs e)
        {
            // The integer argument picks the set the dialog works on: 0 here and 1 in
            // sr80_PID2_Click.
            using (SR90_PID SR90_PID_f = new SR90_PID(this, 0))
            {
                try
                {
                    SR90_PID_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }
        private void sr80_PID2_Click(object sender, EventArgs e)
        {
            using (SR90_PID SR90_PID_f = new SR90_PID(this, 1))
            {
                try
                {
                    SR90_PID_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_SVN_Click(object sender, EventArgs e)
        {
            using (SR80_SVNO SR80_SVNO_f = new SR80_SVNO(this))
            {
                try
                {
                    SR80_SVNO_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }
        private void sr80_EV1_Click(object sender, EventArgs e)
        {
            // SR80_Event gets 0, 1 or 2 from the three event handlers.
            using (SR80_Event SR80_Event_f = new SR80_Event(this, 0))
            {
                try
                {
                    SR80_Event_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }
        private void sr80_EV2_Click(object sender, EventArgs e)
        {
            using (SR80_Event SR80_Event_f = new SR80_Event(this, 1))
            {
                try
                {
                    SR80_Event_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }
        private void sr80_EV3_Click(object sender, EventArgs e)
        {
            using (SR80_Event SR80_Event_f = new SR80_Event(this, 2))
            {
                try
                {
                    SR80_Event_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_MISC_Click(object sender, EventArgs e)
        {
            // The SR80 row opens the FP93_Misc dialog, while MISC2 and MISC3 use MR13_Misc2 and
            // SR80_Misc2.
            using (FP93_Misc FP93_Misc_f = new FP93_Misc(this))
            {
                try
                {
                    FP93_Misc_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_MISC2_Click(object sender, EventArgs e)
        {
            using (MR13_Misc2 MR13_Misc2_f = new MR13_Misc2(this))
            {
                try
                {
                    MR13_Misc2_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_MISC3_Click(object sender, EventArgs e)
        {
            using (SR80_Misc2 FP93_Misc2_f = new SR80_Misc2(this))
            {
                try
                {
                    FP93_Misc2_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_DI_Click(object sender, EventArgs e)
        {
            using (SR80_DI SR80_DI_f = new SR80_DI(this))
            {
                try
                {
                    SR80_DI_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_REMSV_Click(object sender, EventArgs e)
        {
            com_bit val;

            // Bit 0x0008 of the word at 0x104, with write address 0x187; the on and off labels use
            // the remote and SV strings instead of ON/OFF.
            val.com_adr = 0x104;
            val.write_adr = 0x187;  //リモート・ローカル
            val.data_bit = 0x0008;
            val.title_name = Resources.MSG_REM_SET;
            val.on_str = Resources.MSG_REM;
            val.off_str = Resources.MSG_SV;
            val.com_cntl = true;
            val.r_data = 0;

            using (ComMode ComMode_f = new ComMode(this, val))
            {
                try
                {
                    ComMode_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_ANA_Click(object sender, EventArgs e)
        {
            using (SR80_AnalogOut SR80_AnalogOut_f = new SR80_AnalogOut(this))
            {
                try
                {
                    SR80_AnalogOut_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_REM_Click(object sender, EventArgs e)
        {
            using (SR80_REM SR80_REM_f = new SR80_REM(this))
            {
                try
                {
                    SR80_REM_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_ACT_Click(object sender, EventArgs e)
        {
            using (SR80_ACT SR80_ACT_f = new SR80_ACT(this))
            {
                try
                {
                    SR80_ACT_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_CT_Click(object sender, EventArgs e)
        {
            // The heater-break row opens the SR90_CT dialog.
            using (SR90_CT SR200_CT_f = new SR90_CT(this))
            {
                try
                {
                    SR200_CT_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void sr80_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl range_tbl;
            // Thermocouple tables are assigned first so the struct is fully assigned on every
            // path, and any selector value not listed below falls back to them.
            range_tbl.cmb = sr80_range_th;
            range_tbl.mnmx = sr80_tbl_th;
            // The top three bits of m_op_flg select the input type: for example 0x20000800 &
            // 0xE0000000 = 0x20000000, which picks the Pt tables.
            uint op_md = m_machine_type[m_sel_index].m_op_flg & 0xE0000000;
            switch (op_md)
            {
                case 0x00000000:    //ＳＴ、ＴＣ入力
                    range_tbl.cmb = sr80_range_th;
                    range_tbl.mnmx = sr80_tbl_th;
                    break;
                case 0x20000000:   //Pt入力
                    range_tbl.cmb = sr80_range_pt;
                    range_tbl.mnmx = sr80_tbl_pt;
                    break;
                case 0x40000000:   //mV入力
                    range_tbl.cmb = sr80_range_mv;
                    range_tbl.mnmx = sr80_tbl_mv;
                    break;
                case 0x60000000:   //Ｖ入力
                    range_tbl.cmb = sr80_range_v;
                    range_tbl.mnmx = sr80_tbl_v;
                    break;
                case 0x80000000:   //mA入力
                    range_tbl.cmb = sr80_range_ma;
                    range_tbl.mnmx = sr80_tbl_ma;
                    break;
                default:
                    break; ;
            }

            // The chosen pair of combo list and limit table goes to SR80_Range as one
            // range_set_tbl.
            using (SR80_Range SR80_Range_f = new SR80_Range(this, range_tbl))
            {
                try
                {
                    SR80_Range_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        public void make_SR80ev_cmb(ref ComboBox cmb)
        {
            // The Hb row needs one of bits 0x00180000 in m_op_flg, and the other seven rows are
            // always listed.
            anacmd_tbl[] anacmd_inf =
            {
                new anacmd_tbl((short)0,0,"A_Hi"),					//0
                new anacmd_tbl((short)1,0,"A_Lo"),					//1
                new anacmd_tbl((short)2,0, "D_Hi"),				    //2
                new anacmd_tbl((short)3,0, "D_Lo"),				    //3
                new anacmd_tbl((short)4,0, "D_o"),			        //4
                new anacmd_tbl((short)5,0, "D_i"),		            //5
                new anacmd_tbl((short)6,0, "Sco"),		            //6
                new anacmd_tbl((short)7,0x00180000u, "Hb"),		            //7
            };

            uint op_bit = m_machine_type[m_sel_index].m_op_flg;
            short no_max = (short)anacmd_inf.Count();
            // list_data is sized to the whole table, so when rows are filtered out the unused
            // slots at the end keep their default struct value and are passed to make_cmb as well.
            struct_cmbbox[] list_data = new struct_cmbbox[no_max];
            short cnt = 0;

            for (int i = 0; i < anacmd_inf.Count(); i++)
            {
                if (anacmd_inf[i].op_inf == 0 || (anacmd_inf[i].op_inf & op_bit) != 0)
                {
                    list_data[cnt] = new struct_cmbbox(anacmd_inf[i].di_md, anacmd_inf[i].md_str);
                    cnt++;
                }
            }
            make_cmb(ref cmb, list_data);
        }

        public void make_SR80evwait_cmb(ref ComboBox cmb)
        {
            // A fixed five-entry list with no option filtering.
            struct_cmbbox[] list_data =
            {
                new struct_cmbbox((short)0,"OFF"),					//0
                new struct_cmbbox((short)1,"1"),					//1
                new struct_cmbbox((short)2,"2"),					//2
                new struct_cmbbox((short)3,"3"),					//3
                new struct_cmbbox((short)4, "4"),				    //4
            };
            make_cmb(ref cmb, list_data);
        }

        public void make_SR80di_cmb(ref ComboBox cmb)
        {
            // The REM entry needs one of bits 0x00060000, and the others are always listed; the
            // same fixed-size list_data pattern as the event combo applies.
            anacmd_tbl[] anacmd_inf =
            {
                new anacmd_tbl(0,0, "noP"),					            //0
                new anacmd_tbl(1,0, "Stb"),					            //1
                new anacmd_tbl(2,0, "SV/SB"),					        //2
                new anacmd_tbl(3,0, "At"),				                //3
                new anacmd_tbl(4,0, "MAN"),			                    //4
                new anacmd_tbl(5,0, "DA"),		                        //5
                new anacmd_tbl(6,0, "STP"),		                        //6
                new anacmd_tbl((short)7,0x00060000u, "REM"),		                        //7
            };

            uint op_bit = m_machine_type[m_sel_index].m_op_flg;
            short no_max = (short)anacmd_inf.Count();
            struct_cmbbox[] list_data = new struct_cmbbox[no_max];
            short cnt = 0;

            for (int i = 0; i < anacmd_inf.Count(); i++)
            {
                if (anacmd_inf[i].op_inf == 0 || (anacmd_inf[i].op_inf & op_bit) != 0)
                {
                    list_data[cnt] = new struct_cmbbox(anacmd_inf[i].di_md, anacmd_inf[i].md_str);
                    cnt++;
                }
            }
            make_cmb(ref cmb, list_data);
        }

        public void make_sr80ana_cmb(ref ComboBox cmb)
        {
            // OUT2 appears when any of bits 0x07000000 is set in m_op_flg.
            anacmd_tbl[] anacmd_inf =
            {
                new anacmd_tbl(0,0, "PV"),			//0
                new anacmd_tbl(1,0, "SV"),			//1
                new anacmd_tbl(2,0, "dEV"),			//2
                new anacmd_tbl(3,0, "OUT1"),			//3
                new anacmd_tbl(4,0x07000000u, "OUT2"),			//4
            };
            uint op_bit = m_machine_type[m_sel_index].m_op_flg;
            short no_max = (short)anacmd_inf.Count();
            struct_cmbbox[] list_data = new struct_cmbbox[no_max];
            short cnt = 0;

            for (int i = 0; i < anacmd_inf.Count(); i++)
            {
                if (anacmd_inf[i].op_inf == 0 || (anacmd_inf[i].op_inf & op_bit) != 0)
                {
                    list_data[cnt] = new struct_cmbbox(anacmd_inf[i].di_md, anacmd_inf[i].md_str);
                    cnt++;
                }
            }
            make_cmb(ref cmb, list_data);
        }

        #endregion

        #region FP23 PANEL PROCESS
        /// <summary>
        /// Unlike sr90_btn_tbl, the constructor takes the label first and the option mask second.
        /// </summary>
        internal struct fp23_btn_tbl
        {
            public string md_str;
            public uint op_inf;

            public fp23_btn_tbl(string str, uint op)
            {
                md_str = str;
                op_inf = op;
            }
        }

        // One row per handler of FP23_Button, in the same order.
        internal fp23_btn_tbl[] fp23_btn_info =
        {
            new fp23_btn_tbl(Resources.MSG_CONTROLLER, 0),
            new fp23_btn_tbl(Resources.MSG_OUT_SET, 0),
            new fp23_btn_tbl(Resources.MSG_AT_SET, 0),
            new fp23_btn_tbl(Resources.MSG_PID_SET, 0),
            new fp23_btn_tbl(Resources.MSG_ZONE_SET, 0),
            new fp23_btn_tbl(Resources.MSG_EVENT_SET, 0),
            new fp23_btn_tbl(Resources.MSG_DO + "1-5" + Resources.MSG_SET, 0),
            new fp23_btn_tbl(Resources.MSG_DO + "6-13" + Resources.MSG_SET, 0),
            new fp23_btn_tbl(Resources.MSG_MISC_SET, 0),
            new fp23_btn_tbl(Resources.MSG_MISC2_SET, 0),
            new fp23_btn_tbl(Resources.MSG_PROG_SET, 0),
            new fp23_btn_tbl(Resources.MSG_DI_SET, 0),
            new fp23_btn_tbl(Resources.MSG_ANA_SET, 0x0000F000),     // アナログ出力付き
            new fp23_btn_tbl(Resources.MSG_ACT_SET, 0),
            new fp23_btn_tbl(Resources.MSG_CT_SET, 0x00030000),      // CT付き
            new fp23_btn_tbl(Resources.MSG_RANGE_SET, 0),
            new fp23_btn_tbl(Resources.MSG_EXEC_SET, 0),
            new fp23_btn_tbl(Resources.MSG_SQPM_SET, 0),
        };


        /// <summary>
        /// Works the same way as SR80_Button: count the rows, size the array, then create, place
        /// and wire one button per shown row, with handler msg_key[i] taken by table index.
        /// </summary>
        public void FP23_Button(int x, int y)
        {
            int ss_x = x;
            int ss_y = y;
            short no_max = 0;
            uint op_bit;

            op_bit = m_machine_type[m_sel_index].m_op_flg;
            for (int i = 0; i < fp23_btn_info.Length; i++)
            {
                switch (i)
                {
                    case 19:
                        if (fp23_btn_info[i].op_inf == 0 || (fp23_btn_info[i].op_inf & op_bit) == 0xC0000000)
                            no_max++;
                        break;
                    default:
                        // A row counts when its mask is zero or shares a bit with m_op_flg, so the
                        // analog row needs any of bits 0x0000F000 and the CT row any of bits
                        // 0x00030000.
                        if (fp23_btn_info[i].op_inf == 0 || (fp23_btn_info[i].op_inf & op_bit) != 0)
                            no_max++;
                        break;
                }
            }
            fp23_button = new System.Windows.Forms.Button[no_max];

            Priroza.msg_func[] msg_key =
            {
                fp23_Contriller_Click,
                fp23_OUT_Click,
                fp23_AT_Click,
                fp23_PID_Click,
                fp23_ZONE_Click,
                fp23_EV1_Click,
                fp23_DO1_Click,
                fp23_DO2_Click,
                fp23_MISC_Click,
                fp23_MISC2_Click,
                fp23_PROG_Click,
                fp23_DI_Click,
                fp23_ANA_Click,
                fp23_ACT_Click,
                fp23_CT_Click,
                fp23_RANGE_Click,
                fp23_EXEC_Click,
                fp23_SQPM_Click,
            };

            short cnt = 0;
            for (int i = 0; i < (fp23_btn_info.Count()); i++)
            {
                switch (i)
                {
                    case 18:
                        if (fp23_btn_info[i].op_inf != 0 && (fp23_btn_info[i].op_inf & op_bit) != 0xC0000000)
                            continue;
                        break;
                    default:
                        // The skip test here must stay the exact inverse of the counting test
                        // above, or cnt would run past or fall short of the array sized there.
                        if (fp23_btn_info[i].op_inf != 0 && (fp23_btn_info[i].op_inf & op_bit) == 0)
                            continue;
                        break;
                }
                fp23_button[cnt] = new System.Windows.Forms.Button();
                fp23_button[cnt].Location = new System.Drawing.Point(ss_x, ss_y);
                fp23_button[cnt].Size = new System.Drawing.Size(GROUP_SIZE, 23);
                fp23_button[cnt].Text = fp23_btn_info[i].md_str;
                fp23_button[cnt].Font = new System.Drawing.Font("MS UI Gothic", (float)Convert.ToInt32(Properties.Resources.BTN_FONT_SIZE));
                fp23_button[cnt].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                splitContainer2.Panel2.Controls.Add(fp23_button[cnt]);
                if ((m_acc_lock & 1) == 1)
                {
                    fp23_button[cnt].Enabled = false;
                }
                fp23_button[cnt].Click += new System.EventHandler(msg_key[i]);
                // Same two-row layout as SR80: 101 px steps, wrapping to y + 28 past x = 1010.
                ss_x += 101;
                if (ss_x > 1010)
                {
                    ss_x = x;
                    ss_y = y + 28;
                }

                cnt++;
            }
        }

        private void fp23_Contriller_Click(object sender, EventArgs e)
        {
            // Opens the FP23_Controller dialog modally and refreshes the label after it closes,
            // swallowing any exception.
            using (FP23_Controller FP23_Controller_f = new FP23_Controller(this))
            {
                try
                {
                    FP23_Controller_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        private void fp23_OUT_Click(object sender, EventArgs e)
        {
            // The FP23 output row reuses the SR23_OutPut dialog.
            using (SR23_OutPut FP23_OutPut_f = new SR23_OutPut(this))
            {
                try
                {
                    FP23_OutPut_f.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                    ;
                }
            }
        }

        #endregion


    }
}
