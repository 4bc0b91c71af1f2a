/*
 * Drives a serial link to instruments and records what it reads. A half-second timer tick samples
 * each monitored machine's eight monitor channels into rolling trend arrays (PV, SV, OUT1, OUT2),
 * triggers a redraw and paces CSV logging. com_setting, start_communication and stop_communication
 * pause the timer, reopen serialPort1 with the current settings and restart the Read worker
 * thread. Com_Read and Com_Write choose one of three framings by m_com_pro (the CPL text protocol,
 * Modbus RTU or Modbus ASCII) and retry up to three times. Each frame routine returns 0 on
 * success; otherwise the low half holds mem_adr and the high half is either 0xFFFF for a link or
 * framing failure or a code taken from the reply.
 */
using System;
using System.Data;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    public partial class Priroza : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on each tick of timer_Graph. interval_cnt counts ticks within one minute and is the
        /// shared clock for both trend sampling and CSV pacing.
        /// </summary>
        private void timer_Graph_Tick(object sender, EventArgs e)
        {
            interval_cnt++;	//0.5s timer tick count

            // Each machine is handled on its own; only machines with m_moni_flg set are sampled or
            // logged.
            for (int i = 0; i < m_machine_type.Count; i++)
            {
                // rate_cnt maps the machine's m_graph_rate index to a tick count, and a sample is
                // taken when interval_cnt is a multiple of it. With a count of 6, interval_cnt is
                // incremented before the test, so samples fall at 6, 12, ... 120, once every 3 s.
                if (m_machine_type[i].m_moni_flg == true)
                {
                    //0.5sec:1 1sec:2 3sec:6 5sec:10 10sec:20 30sec:60	1min:120
                    if (interval_cnt % rate_cnt[m_machine_type[i].m_graph_rate] == 0)
                    {//data save
                        // One timestamp is taken per sampling event and shared by all channels of
                        // this machine.
                        DateTime time = DateTime.Now;
                        string time_str;
                        // Fields are not zero-padded, so 9:05:03 is stored as "9:5:3".
                        time_str = time.Hour + ":" + time.Minute + ":" + time.Second;
                        // Each of the eight monitor channels is routed by graph_flg to one trend
                        // array: 1 to m_graph_pv (which also stamps m_graph_time), 2 to
                        // m_graph_sv, 3 to m_graph_out1 and 4 to m_graph_out2. Any other value
                        // stores nothing.
                        for (int j = 0; j < 8; j++)
                        {
                            // The timestamp is written only inside the flag-1 branch, so the time
                            // axis advances together with the PV series.
                            if(m_machine_type[i].m_monitor_com[j].graph_flg == 1)
                            {

                                // While the buffer is not yet full, the new entry goes at the next
                                // free index, m_graph_cnt.
                                if (m_machine_type.m_info[i].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[i].m_graph_time[m_machine_type[i].m_graph_cnt] = time_str;
                                }
                                else
                                {
                                    // Once the buffer is full, the window scrolls: entries 1..240
                                    // move down to 0..239 and the newest value lands at 240, which
                                    // drops the oldest. The arrays must therefore have at least
                                    // 241 elements.
                                    for (int k = 0; k < 240; k++ )
                                    {
                                        m_machine_type[i].m_graph_time[k] = m_machine_type[i].m_graph_time[k + 1];
                                    }
                                    m_machine_type[i].m_graph_time[240] = time_str;
                                }
                                if (m_machine_type.m_info[i].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[i].m_graph_pv[m_machine_type[i].m_graph_cnt] = m_machine_type[i].m_monitor_com[j].data;
                                }
                                else
                                {
                                    for (int k = 0; k < 240; k++)
                                    {
                                        m_machine_type[i].m_graph_pv[k] = m_machine_type[i].m_graph_pv[k + 1];
                                    }
                                    m_machine_type[i].m_graph_pv[240] = m_machine_type[i].m_monitor_com[j].data;
                                }
                            }
                            // SV, OUT1 and OUT2 below repeat the same fill-or-scroll pattern on
                            // their own arrays, using the same m_graph_cnt.
                            if (m_machine_type[i].m_monitor_com[j].graph_flg == 2)
                            {
                                if (m_machine_type.m_info[i].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[i].m_graph_sv[m_machine_type[i].m_graph_cnt] = m_machine_type[i].m_monitor_com[j].data;
                                }
                                else
                                {
                                    for (int k = 0; k < 240; k++)
                                    {
                                        m_machine_type[i].m_graph_sv[k] = m_machine_type[i].m_graph_sv[k + 1];
                                    }
                                    m_machine_type[i].m_graph_sv[240] = m_machine_type[i].m_monitor_com[j].data;
                                }
                            }
                            if (m_machine_type[i].m_monitor_com[j].graph_flg == 3)
                            {
                                if (m_machine_type.m_info[i].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[i].m_graph_out1[m_machine_type[i].m_graph_cnt] = m_machine_type[i].m_monitor_com[j].data;
                                }
                                else
                                {
                                    for (int k = 0; k < 240; k++)
                                    {
                                        m_machine_type[i].m_graph_out1[k] = m_machine_type[i].m_graph_out1[k + 1];
                                    }
                                    m_machine_type[i].m_graph_out1[240] = m_machine_type[i].m_monitor_com[j].data;
                                }
                            }
                            if (m_machine_type[i].m_monitor_com[j].graph_flg == 4)
                            {
                                if (m_machine_type.m_info[i].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[i].m_graph_out2[m_machine_type[i].m_graph_cnt] = m_machine_type[i].m_monitor_com[j].data;
                                }
                                else
                                {
                                    for (int k = 0; k < 240; k++)
                                    {
                                        m_machine_type[i].m_graph_out2[k] = m_machine_type[i].m_graph_out2[k + 1];
                                    }
                                    m_machine_type[i].m_graph_out2[240] = m_machine_type[i].m_monitor_com[j].data;
                                }
                            }
                        }
                        // The count is bumped once per sampling event, not once per channel. It is
                        // clamped at GRAPH_SIZE so it stays the "full" marker for the scroll
                        // branch from then on.
                        m_machine_type.m_info[i].m_graph_cnt++;
                        if (m_machine_type.m_info[i].m_graph_cnt >= Brivaria_type.GRAPH_SIZE)
                        {
                            m_machine_type.m_info[i].m_graph_cnt = Brivaria_type.GRAPH_SIZE;
                        }
                        // Redraws only when a child node under the trend node is selected.
                        if (treeMachineView.SelectedNode != null && treeMachineView.SelectedNode.Parent != null
                            && treeMachineView.SelectedNode.Parent.Text == Properties.Resources.NODE_DRATELIO)
                        {
                            // plotinit redraws from the arrays just updated, so the chart shows
                            // the new sample on the same tick.
                            plotinit();
                        }
                    }
                    // CSV output is gated by csv_cnt and csv_w_flg, not by the graph rate. Every
                    // monitored machine is therefore written on the same tick once the period is
                    // re-armed.
                    if ((csv_cnt == 0) && (csv_w_flg == false))
                    {
                        csv_file_Write(i);
                    }
                }
            }
            // The flag is set after the loop so that all machines write in one tick, and none
            // writes again until the period logic below clears it.
            csv_w_flg = true;

            // interval_cnt wraps at one minute (120 ticks of 0.5 s), so graph rates must divide
            // it evenly or samples drift at the wrap.
            if (interval_cnt >= CNT_1MIN * 2)
            {
                //reset 1min cnt
                interval_cnt = 0;
            }
            // When m_csv_rate is 0 the flag is re-armed on every tick, so each monitored machine
            // gets a CSV row each tick.
            if (m_csv_rate == 0)
            {
                csv_cnt = 0;
                csv_w_flg = false;
            }
            else if (interval_cnt == 0)
            {
                // Otherwise csv_cnt counts whole minutes, because it only advances on the tick
                // that wrapped interval_cnt to 0. The write is re-armed when the count reaches
                // csv_rate_cnt[m_csv_rate]; a table value of 5 gives one write every 5 minutes.
                csv_cnt++;
                if (csv_cnt >= csv_rate_cnt[m_csv_rate])
                {
                    csv_cnt = 0;
                    csv_w_flg = false;
                }
            }
        }

        /// <summary>
        /// Polling and sampling are halted before the ComSet dialog opens, so port settings are not
        /// changed mid-exchange. After the dialog closes, the link is rebuilt whether or not OK was
        /// pressed.
        /// </summary>
        private void com_setting()
        {//CFGボタンクリック時
            stop_communication(true);
            using (ComSet SetDialog = new ComSet(this))
            {
                if (SetDialog.ShowDialog() == DialogResult.OK)
                {
                    // IniFailWrite(0) is called only on an OK result; Cancel skips it but still
                    // goes through the reopen below.
                    IniFailWrite(0);
                }
            }
            GC.Collect();
            // start_communication reopens the port with the current settings and starts a new
            // reader thread. csv_file_open(1) follows. stop_communication(false) runs last and
            // restarts the timer and sets m_com_flg.
            start_communication();
            csv_file_open(1);
            stop_communication(false);
        }

        /// <summary>
        /// Returns true without touching the port when it is already open, so settings changed
        /// since then apply only after a close. If opening fails, the port is closed again, an
        /// error box is shown and false is returned.
        /// </summary>
        public bool Open_Port()
        {
            if (! PortOpenCheck())
            {
                if (PortSet(0) != 0)
                {
                    PortSet(1);
                    String title = Properties.Resources.TITLE_PORT;
                    String err = Properties.Resources.MSG_PORT_ERR;
                    MessageBox.Show(err, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }

            return true;
        }

        public void start_communication()
        {//Start
            // An open port is closed first so the open below picks up the current m_com_*
            // settings.
            if (PortOpenCheck() == true)
            {
                PortSet(1);
            }

            bool port_ret;
            port_ret = Open_Port();
            // When the open fails, the flags and the existing Read thread are left as they were.
            if (port_ret == false)
            {
                return;
            }

            // The flags are set to their stop values before the old thread is aborted. They are
            // set back only after the 5 ms pause and the abort, just before the new worker starts.
            m_com_flg = false;
            tread_endflg = true;

            Thread.Sleep(5);	// wait 5ms
            try
            {
                // Any exception from the abort is swallowed, for example when Read is still null
                // on the first start.
                Read.Abort();
            }
            catch
            {
    		}

            m_com_flg = true;
            tread_endflg = false;
            // A new Thread object is created each time, because a Thread that has run cannot be
            // started again.
            Read = new Thread(this.ReadWorker);
            Read.Start();
        }
        /// <summary>
        /// A flg of true pauses: m_com_flg goes false and timer_Graph stops. False resumes both.
        /// The port and the Read thread are not touched.
        /// </summary>
        public void stop_communication(bool flg)
        {	//stop
            m_com_flg = !flg;
            if (flg == true)
            {
                timer_Graph.Stop();
            }
            else
            {
                timer_Graph.Start();
            }
        }

        /// <summary>
        /// Splits a register address into the highest base in _array_adr that is not above it and
        /// the offset from that base. Bases are tried from highest to lowest, so 0x0125 gives s_adr
        /// 0x0120 and inx 5, and 0x0110 gives 0x0104 and 0x0C. Below 0x0104 both ref values are
        /// left as the caller passed them.
        /// </summary>
        public void get_status_adress(Int16 adr, ref Int16 s_adr, ref Int16 inx)
        {
            Int16[] _array_adr = new Int16[]{0x0120, 0x0104};
            int i;
            for (i = 0; i < _array_adr.Length; i++)
            {
                if (adr >= _array_adr[i])
                {
                    s_adr = _array_adr[i];
                    inx = (Int16)(adr - s_adr);
                    break;
                }
            }
        }

        /// <summary>
        /// A flg of 0 opens the port and returns 0 on success or 1 on failure. Any other value
        /// closes the port and always returns 0.
        /// </summary>
        public int PortSet(int flg)
        {
            bool ret = true;
            if (flg == 0)
            {
                ret = PortOpen();
            }
            else
            {
                PortClose();
            }
            if (ret == true)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Picks the read/write timeout from the baud index m_com_bps, which indexes port_set's
        /// speed table. Indexes 0 and 1 (38400, 19200) get 0x012C, 2 (9600) gets 0x015E (350), 3
        /// (4800) gets 0x01C2 (450) and 4 (2400) gets 0x0226 (550). Any other index keeps the
        /// initial 0x012C.
        /// </summary>
        private bool PortOpen()
        {

            int timeout = 0x012C;  //Timeout 300ms
            if (m_com_bps < 2)
            {
                timeout = 0x012C;
            }
            else if (m_com_bps == 2)
            {
                timeout = 0x015E;
            }
            else if (m_com_bps == 3)
            {
                timeout = 0x01C2;
            }
            else if (m_com_bps == 4)
            {
                timeout = 0x0226;
            }
            return port_set(m_com_port, m_com_bps, m_com_parity, m_com_stop, m_com_byte, timeout, 1);
        }

        /// <summary>
        /// Errors from Close are ignored, so callers can close without first checking the port
        /// state.
        /// </summary>
        public void PortClose()
        {	//Portclose
            try
            {
                serialPort1.Close();
            }
            catch (Exception)
            {//close error
            }
        }

        /// <summary>
        /// Reports only serialPort1.IsOpen; no exchange with the device takes place.
        /// </summary>
        public bool PortOpenCheck()
        {//Portcheck
            return serialPort1.IsOpen;
        }

        /// <summary>
        /// Each settings argument is an index into the local tables, not a raw value. com_bps 2
        /// means 9600 baud, com_pari 0 means Even, com_sbit 1 means two stop bits, com_byte 1 means
        /// eight data bits, and com_no 0 becomes "COM1". An index outside its table throws before
        /// the try block is reached.
        /// </summary>
        public bool port_set(int com_no, int com_bps, int com_pari, int com_sbit, int com_byte, int com_timeout, int log)
        {//port open
            int[] speed = { 38400, 19200, 9600, 4800, 2400, 1200 };                     // [1] speed
            Parity[] mode = { Parity.Even, Parity.None, Parity.Odd };   // [2] Parity
            StopBits[] sbit = { StopBits.One, StopBits.Two };                               // [3] StopBits
            int[] cbyte = { 7, 8 };                                                                          //データbyte
            int com_tout;

            com_tout = com_timeout;
            // Timeouts below 300 ms are raised to 300 ms.
            if (com_tout < 300)
                com_tout = 300;

            //port open
            if (serialPort1.IsOpen)
            {
                // An already open port is closed and false is returned without reopening it.
                // Open_Port asks for an open only after finding the port closed.
                serialPort1.Close();
                return false;
            }


            serialPort1.PortName = "COM" + (com_no + 1);
            serialPort1.BaudRate = speed[com_bps];
            serialPort1.DataBits = cbyte[com_byte];
            serialPort1.Parity = mode[com_pari];
            serialPort1.StopBits = sbit[com_sbit];
            serialPort1.Handshake = Handshake.None;
            serialPort1.ReadTimeout = com_tout;
            serialPort1.WriteTimeout = com_tout;
            // Frames are written and read as byte arrays, so this encoding affects only the
            // string-based SerialPort calls.
            serialPort1.Encoding = Encoding.Unicode;
            try
            {
                // Any exception from Open becomes a false result instead of propagating.
                serialPort1.Open();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dispatches by m_com_pro (0 CPL, 1 RTU, anything else Modbus ASCII) and makes up to three
        /// attempts. A result whose high half is 0xFFFF is retried, while 0 or a result with any
        /// other high half is returned at once. After three failures the last result is returned.
        /// An exception ends the loop immediately with a bare 0xFFFF0000 that carries no address.
        /// data must have room for r_len + 1 values, since each routine stores that many on
        /// success.
        /// </summary>
        unsafe public UInt32 Com_Read(byte str_char, Int16 machine_adr, Int16 mem_adr, byte bcc_kind, Int16* data, byte r_len, Int16 sub_adr = 1)
        {
            UInt32 ret = 0;
            for (Int32 i = 0; i < 3; i++)
            {
                try
                {
                    if (m_com_pro == 0) //CPL
                    {
                        ret = com_read(str_char, machine_adr, mem_adr, bcc_kind, data, r_len, sub_adr);
                    }
                    else if (m_com_pro == 1)    //RTU
                    {
                        ret = rtu_read(machine_adr, mem_adr, data, r_len);
                    }
                    else
                    {
                        ret = ascii_read(machine_adr, mem_adr, data, r_len);
                    }
                    if (ret == 0)
                        break;
                    else if ((ret & 0xFFFF0000) == 0xFFFF0000)
                    {
                        continue;
                    }
                    break;
                }
                catch
                {
                    return 0xFFFF0000;
                }
            }
            return ret;
        }

        /// <summary>
        /// Follows the same dispatch and retry rules as Com_Read, for one 16-bit write. str_char,
        /// bcc_kind and sub_adr reach only the CPL routine.
        /// </summary>
        public UInt32 Com_Write(byte str_char, Int16 machine_adr, Int16 mem_adr, byte bcc_kind, Int16 data, Int16 sub_adr = 1)
        {
            UInt32 ret = 0;
            for (Int32 i = 0; i < 3; i++)
            {
                try
                {
                    if (m_com_pro == 0) //CPL
                    {
                        ret = com_write(str_char, machine_adr, mem_adr, bcc_kind, data, sub_adr);
                    }
                    else if (m_com_pro == 1)    //RTU
                    {
                        ret = rtu_write(machine_adr, mem_adr, data);
                    }
                    else
                    {
                        ret = ascii_write(machine_adr, mem_adr, data);
                    }
                    if (ret == 0)
                        break;
                    else if ((ret & 0xFFFF0000) == 0xFFFF0000)
                    {
                        continue;
                    }
                    break;
                }
                catch
                {
                    return 0xFFFF0000;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a CPL read command, sends it and parses the fixed-length text reply. str_char
        /// selects the framing: 0 and 1 start with STX and close the body with ETX, while 2 uses
        /// '@' and ':'. With 1, LF also follows CR and one more reply character is expected. On
        /// success the data pointer receives r_len + 1 words.
        /// </summary>
        unsafe public UInt32 com_read(byte str_char, Int16 machine_adr, Int16 mem_adr, byte bcc_kind, Int16* data, byte r_len, Int16 sub_adr = 1)
        {//communication Function
            byte[] start_char = {0x02, 0x02, 0x40};                       //start char    STX:0x02 @:0x40
            byte[] end_char = {0x0D, 0x0A, 0x0D};                          //end char           CR:0x0D LF:0x0A
            String[] start_str = { "\x02", "\x02", "@" };       //STX:0x02 @
            String[] end_str = { "\x03", "\x03", ":" };           //ETX:0x03 :
            String r_str = null;                //read string		C1
            String bcc_str = null;				//bcc string		C2
            String rs_len_str;
            UInt32 ret_data = (UInt32)mem_adr;                      //return data
            int res_cnt = 16;                                   //response count

            // The count goes out as a single character: 0-9 as a digit, and 10 and up as a letter,
            // so 10 becomes 'A' (10 + 55 = 65) and 15 becomes 'F'.
            if (r_len < 10)
            {
                rs_len_str = ascii_chg((byte)(r_len + 0x30));
            }
            else
            {
                rs_len_str = ascii_chg((byte)(r_len + 55));
            }

            //formating version of the command
            serialPort1.DiscardOutBuffer();
            // Both buffers are cleared so that leftovers from an earlier exchange are not matched
            // as this reply.
            serialPort1.DiscardInBuffer();
            // Example with str_char 0, machine_adr 1, sub_adr 1, mem_adr 0x0120 and r_len 2: STX,
            // "01", "1", "R", "0120", "2", ETX, then the BCC and CR.
            r_str = start_str[str_char];        //add start Character
            r_str = r_str + hex2_chg((byte)(machine_adr));
            string adr_str = Convert.ToString(hex2_chg((byte)(sub_adr)));
            // Only the low hex digit of sub_adr is sent, so 0x12 goes out as '2'.
            r_str = r_str + adr_str[1];
            r_str = r_str + "R" + hex4_chg(mem_adr);
            r_str = r_str + rs_len_str;                                 //count request
            r_str = r_str + end_str[str_char];
            // bcc_get covers the text from the start character through ETX or ':'. For a bcc_kind
            // other than 0, 1 or 2 it adds nothing.
            r_str += bcc_get(r_str, bcc_kind);                        //add BCC
            r_str = r_str + "\x0D";                                     //add end Character
            if (str_char == 1)
            {
                r_str = r_str + "\x0A";                                 // LF
                res_cnt = 17;
            }
            // The expected reply length is 16 characters of framing (17 with LF) plus four hex
            // characters per r_len; r_len 2 gives 24.
            res_cnt += r_len * 4;               //timeout cnt
            // ReceivedBytesThreshold only governs when DataReceived is raised; the read loop below
            // does its own counting.
            serialPort1.ReceivedBytesThreshold = res_cnt;
            System.Threading.Thread.Sleep(5);

            Byte[] SendByte = Encoding.ASCII.GetBytes(r_str);
            try
            {
                serialPort1.Write(SendByte, 0, SendByte.GetLength(0));
            }
            catch
            {
                ret_data = ret_data | 0xFFFF0000;
                return ret_data;
            }
            System.Threading.Thread.Sleep(50);      //data send finish wait

            // Each Read fills Data from offset 0, so the received characters are collected in
            // bcc_str, which holds the reply text here.
            Byte[] Data = new Byte[140];
            int r_size = 0; bcc_str = "";
            try
            {
                while (true)
                {
                    // Reading continues until res_cnt characters have arrived. A ReadTimeout ends
                    // the loop, and the partial count is judged below.
                    int n = serialPort1.Read(Data, 0, res_cnt);
                    r_size += n;
                    for (int i = 0; i < n; i++)
                    {
                        bcc_str = bcc_str + ascii_chg(Data[i]); //read data translator
                    }
                    if (r_size >= res_cnt)
                        break;
                }
            }
            catch (TimeoutException){}
            Byte[] r_data = Encoding.ASCII.GetBytes(bcc_str);           //ascii characters to byte command
            // Replies shorter than 9 characters are treated as no reply.
            if (r_size >= 9)     //data check
            {
                // res_cnt assumes a two-character BCC; adding 2 lets a BCC-less reply of otherwise
                // full length pass the checks below.
                if (bcc_kind == 3)
                {
                    r_size += 2;
                }
                // Too many characters means extra bytes around the frame. The scan looks for a
                // start character whose frame, res_cnt long, ends with the expected CR or LF, and
                // moves that frame to index 0. If no frame fits, the reply is rejected.
                if (r_size > res_cnt)
                {
                    bool complete = false;
                    for (int i = 0; i < r_size; i++)
                    {
                        if (r_data[i] == start_char[str_char])
                        {
                            if (r_size < (i + res_cnt))
                                break;
                            if (r_data[i + (res_cnt - 1)] == end_char[str_char])
                            {
                                complete = true;
                                if (i == 0)
                                    break;
                                for (int j = 0; j < res_cnt; j++)
                                {
                                    r_data[j] = r_data[i + j];
                                }
                                break;
                            }
                        }
                    }
                    if (!complete)
                    {
                        ret_data = ret_data | 0xFFFF0000;
                        return ret_data;
                    }
                }
                else if (r_size < res_cnt)      //data check
                {
                    // A reply of at least 9 characters but fewer than res_cnt is treated as
                    // incomplete and reported as a link failure.
                    ret_data = ret_data | 0xFFFF0000;
                    return ret_data;
                }
                // Characters 5 and 6 read "00" on success. Words are then taken from
                // four-character groups at 8, 12, ... up to 8 + r_len * 4 inclusive, so r_len + 1
                // values are stored; r_len 2 reads the groups at 8, 12 and 16.
                if ((r_data[5] == 0x30) && (r_data[6] == 0x30))     //err data check
                {
                    for (int i = 8; i <= 8 + r_len * 4; i += 4)
                    {
                        fixed (byte* bf = &r_data[i])
                        {
                            *data = bit16_chg(bf);
                        }
                        data++;                      //pointer address up
                    }

                    return 0;
                }
                else
                {
                    // Otherwise the two characters at index 5 are handed to bit8_chg, and the
                    // result is placed in bits 16 and up, above the address.
                    fixed (byte* bf = &r_data[5])
                    {
                        ret_data |= (UInt32)bit8_chg(bf) << 16;    //return data
                    }

                    return ret_data;
                }
            } 
            // Fewer than 9 characters, including none at all after a timeout, ends here as a link
            // failure.
            ret_data = ret_data | 0xFFFF0000;
            return (ret_data);
        }

        /// <summary>
        /// Builds a CPL write of one word in this order: start character, address, sub-address
        /// digit, 'W', four-digit register, the literal "0,", four-digit value, ETX or ':', BCC and
        /// CR, plus LF for str_char 1. The reply is a fixed 11 characters (12 with LF) and is
        /// checked as in com_read; 0 is returned when characters 5 and 6 are "00".
        /// </summary>
        unsafe public UInt32 com_write(byte str_char, Int16 machine_adr, Int16 mem_adr, byte bcc_kind, Int16 data, Int16 sub_adr = 1)
        {
            byte[] start_char = { 0x02, 0x02, 0x40 };                       //start char    STX:0x02 @:0x40
            byte[] end_char = { 0x0D, 0x0A, 0x0D };                          //end char           CR:0x0D LF:0x0A
            String[] start_str = { "\x02", "\x02", "@" };       //STX:0x02 @
            String[] end_str = { "\x03", "\x03", ":" };           //ETX:0x03 :
            String r_str = null;                //read string		C1
            String bcc_str = null;				//bcc string		C2
            UInt32 ret_data = (UInt32)mem_adr;                      //return data
            Int32 res_cnt = 11;            //return count

            serialPort1.DiscardOutBuffer();
            serialPort1.DiscardInBuffer();
            r_str = start_str[str_char];        //add start Character
            r_str = r_str + hex2_chg((byte)(machine_adr));
            r_str = r_str + hex2_chg((byte)(sub_adr))[1];
            r_str = r_str + "W";				//writing sign
            r_str = r_str + hex4_chg(mem_adr);
            r_str = r_str + "0,";				//write sign
            // Negative values go out as their two's-complement bits, so -1 is sent as "FFFF".
            r_str = r_str + hex4_chg(data);		//write data
            r_str = r_str + end_str[str_char];
            r_str += bcc_get(r_str, bcc_kind);                        //add BCC
            r_str = r_str + "\x0D";                                     //add end Character
            if (str_char == 1)
            {
                r_str = r_str + "\x0A";                                 // LF
                res_cnt = 12;
            }
            serialPort1.ReceivedBytesThreshold = res_cnt;

            Byte[] SendByte = Encoding.ASCII.GetBytes(r_str);
            try
            {
                serialPort1.Write(SendByte, 0, SendByte.GetLength(0));
            }
            catch
            {
                ret_data = ret_data | 0xFFFF0000;
                return ret_data;
            }
            System.Threading.Thread.Sleep(50);           //data send finish wait


            // Data holds 20 bytes, enough for the 11 or 12 bytes requested per Read.
            Byte[] Data = new Byte[20];
            int r_size = 0; bcc_str = "";
            int n;
            try
            {
                while (true)
                {
                    n = serialPort1.Read(Data, 0, res_cnt);
                    r_size += n;
                    for (int i = 0; i < n; i++)
                    {
                        bcc_str = bcc_str + ascii_chg(Data[i]); //read data translator
                    }
                    if (r_size >= res_cnt)
                        break;
                }
            }
            catch (TimeoutException){}
            Byte[] r_data = Encoding.ASCII.GetBytes(bcc_str);           //ascii characters to byte command
            // The same length floor, resync and short-reply checks as com_read follow, with
            // res_cnt of 11 or 12.
            if (r_size >= 9)     //data check
            {
                // As in com_read, a reply without BCC (kind 3) is two chars shorter.
                if (bcc_kind == 3)
                {
                    r_size += 2;
                }
                if (r_size > res_cnt)
                {
                    bool complete = false;
                    for (int i = 0; i < r_size; i++)
                    {
                        if (r_data[i] == start_char[str_char])
                        {
                            if (r_size < (i + res_cnt))
                                break;
                            if (r_data[i + (res_cnt - 1)] == end_char[str_char])
                            {
                                complete = true;

                                if (i == 0)
                                    break;
                                for (int j = 0; j < res_cnt; j++)
                                {
                                    r_data[j] = r_data[i + j];
                                }
                                break;
                            }
                        }
                    }
                    if (!complete)
                    {
                        ret_data = ret_data | 0xFFFF0000;
                        return ret_data;
                    }
                }
                else if (r_size < res_cnt)      //data check
                {
                    ret_data = ret_data | 0xFFFF0000;
                    return ret_data;
                }
                if ((r_data[5] == '0') && (r_data[6] == '0'))     //err data check
                {
                    return 0;
                }
                else
                {
                    fixed (byte* bf = &r_data[5])
                    {
                        ret_data |= (UInt32)bit8_chg(bf) << 16;    //return data
                    }
                    return ret_data;
                }
            } 
            ret_data = ret_data | 0xFFFF0000;
            return (ret_data);
        }

        /// <summary>
        /// Sends a Modbus RTU function 3 request and unpacks the binary reply. The eight-byte
        /// request is: slave address, 3, register high and low byte, count high byte 0 and low byte
        /// r_len + 1, then crc_get's value high byte first. The expected reply is 7 + 2 * r_len
        /// bytes: address, function, byte count, 2 * (r_len + 1) data bytes and two CRC bytes.
        /// r_len 1 gives 9.
        /// </summary>
        unsafe public UInt32 rtu_read(Int16 machine_adr, Int16 mem_adr, Int16* data, byte r_len)
        {//communication for RTU
            byte[] s_data = new byte[12];
            UInt32 ret_data = (UInt32)mem_adr;                      //return data
            ushort crc16 = 0;
            int res_cnt = 7;            //return count

            serialPort1.DiscardOutBuffer();
            serialPort1.DiscardInBuffer();
            s_data[0] = (byte)(machine_adr);
            s_data[1] = 3;
            s_data[2] = (byte)(mem_adr >> 8 & M_INFO_SIZE);
            s_data[3] = (byte)(mem_adr & M_INFO_SIZE);
            s_data[4] = 0;
            // r_len + 1 is cast to a byte, so the count field holds only one byte's worth.
            s_data[5] = (byte)(r_len + 1);
            fixed (byte* bf = &s_data[0])
            {
                fixed (byte* bf5 = &s_data[5])
                {
                    // crc_get receives pointers to the first and the last of the six header bytes.
                    crc16 = crc_get(bf, bf5);
                }
            }
            s_data[6] = (byte)(crc16 >> 8 & M_INFO_SIZE);
            s_data[7] = (byte)(crc16 & M_INFO_SIZE);
            res_cnt += r_len * 2;               //timeout cnt
            serialPort1.ReceivedBytesThreshold = res_cnt;
            System.Threading.Thread.Sleep(5);

            try
            {
                serialPort1.Write(s_data, 0, 8);
            }
            catch
            {
                ret_data = ret_data | 0xFFFF0000;
                return ret_data;
            }
            System.Threading.Thread.Sleep(80);      //data send finish wait

            Byte[] Data = new Byte[140];
            int r_size = 0;             //read size
            int n = 0;                      //read size
            try
            {
                while (true)
                {
                    // Each Read writes from Data[0]. The loop ends when r_size reaches res_cnt or
                    // on ReadTimeout.
                    n = serialPort1.Read(Data, 0, res_cnt);
                    r_size += n;
                    if (r_size >= res_cnt)
                        break;
                }
            }
            catch (TimeoutException){}
            // A total under 5 bytes is treated as no reply.
            if (r_size >= 5)     //data check
            {
                // On surplus bytes, the scan takes as the frame start the slave address followed
                // by a byte with either of its low two bits set. This matches both 3 and 0x83. The
                // frame is then shifted to Data[0].
                if (r_size > res_cnt)
                {
                    bool complete = false;
                    for (int i = 0; i < r_size; i++)
                    {
                        if (Data[i] == (byte)machine_adr)
                        {
                            if (r_size < (i + res_cnt))
                                break;
                            if ((Data[i + 1] & 3) != 0)
                            {
                                complete = true;

                                if (i == 0)
                                    break;
                                for (int j = 0; j < res_cnt; j++)
                                {
                                    Data[j] = Data[i + j];
                                }
                                break;
                            }
                        }
                    }
                    if (!complete)
                    {
                        ret_data = ret_data | 0xFFFF0000;
                        return ret_data;
                    }
                }
                else if (r_size < res_cnt)      //data check
                {
                    ret_data = ret_data | 0xFFFF0000;
                    return ret_data;
                }
                // Bit 7 of the function byte marks a Modbus exception reply. Its code in Data[2]
                // is placed in bits 16-23 of the result.
                if ((Data[1] & 0x80) == 0)     //err data check
                {
                    // Register values are big-endian byte pairs starting at Data[3]. j runs 3, 5,
                    // ... up to 3 + r_len * 2, so r_len + 1 words are stored; bytes 0x01 0x2C give
                    // 0x012C.
                    int j = 3;
                    while (j <= 3 + r_len * 2)
                    {
                        short h = (short)(Data[j] << 8);
                        short l = (byte)(Data[j + 1] & M_INFO_SIZE);
                        *data = (short)(h | l);
                        j += 2;
                        data++;                      //pointer address up
                    }
                    return 0;
                }
                else
                {
                    ret_data = ret_data | ((UInt32)Data[2]<<16) & 0xFF0000;
                    return ret_data;
                }
            }
            return ret_data = ret_data | 0xFFFF0000;
        }
        
        /// <summary>
        /// Sends a Modbus RTU function 6 request: address, 6, register, value, each 16-bit field
        /// high byte first, then crc_get's result high byte first. It expects an eight-byte reply.
        /// </summary>
        unsafe public UInt32 rtu_write(Int16 machine_adr, Int16 mem_adr, Int16 data)
        {//rtu write function
            byte[] s_data = new byte[12];
            UInt32 ret_data = (UInt32)mem_adr;                      //return data
            ushort crc16 = 0;
            int res_cnt = 8;            //return count

            serialPort1.DiscardOutBuffer();
            serialPort1.DiscardInBuffer();
            s_data[0] = (byte)(machine_adr);
            s_data[1] = 6;
            s_data[2] = (byte)(mem_adr >> 8 & M_INFO_SIZE);
            s_data[3] = (byte)(mem_adr & M_INFO_SIZE);
            s_data[4] = (byte)(data >> 8 & M_INFO_SIZE);
            s_data[5] = (byte)(data & M_INFO_SIZE);
            fixed (byte* bf = &s_data[0])
            {
                fixed (byte* bf5 = &s_data[5])
                {
                    crc16 = crc_get(bf, bf5);
                }
            }
            s_data[6] = (byte)(crc16 >> 8 & M_INFO_SIZE);
            s_data[7] = (byte)(crc16 & M_INFO_SIZE);
            serialPort1.ReceivedBytesThreshold = res_cnt;
            System.Threading.Thread.Sleep(5);

            try
            {
                serialPort1.Write(s_data, 0, 8);
            }
            catch
            {
                ret_data = ret_data | 0xFFFF0000;
                return ret_data;
            }
            System.Threading.Thread.Sleep(80);      //data send finish wait

            Byte[] Data = new Byte[140];
            int r_size = 0;             //read size
            int n = 0;                      //read size
            try
            {
                while (true)
                {
                    n = serialPort1.Read(Data, 0, res_cnt);
                    r_size += n;
                    if (r_size >= res_cnt)
                        break;
                }
            }
            catch (TimeoutException){}
            // Unlike rtu_read, any nonzero byte count goes on to the length checks.
            if (r_size != 0)     //data check
            {
                if (r_size > res_cnt)
                {
                    bool complete = false;
                    for (int i = 0; i < r_size; i++)
                    {
                        if (Data[i] == (byte)machine_adr)
                        {
                            if (r_size < (i + res_cnt))
                                break;
                            // Resync accepts a function byte with bit 1 or bit 2 set, which covers
                            // both 6 and 0x86.
                            if ((Data[i + 1] & 6) != 0)
                            {
                                complete = true;

                                if (i == 0)
                                    break;
                                for (int j = 0; j < res_cnt; j++)
                                {
                                    Data[j] = Data[i + j];
                                }
                                break;
                            }
                        }
                    }
                    if (!complete)
                    {
                        ret_data = ret_data | 0xFFFF0000;
                        return ret_data;
                    }
                }
                else if (r_size < res_cnt)      //data check
                {
                    ret_data = ret_data | 0xFFFF0000;
                    return ret_data;
                }
                // An exception reply puts its code from Data[2] into bits 16-23. Any other reply
                // of the right length counts as success, without comparing the echoed fields.
                if ((Data[1] & 0x80) == 0)     //err data check
                {
                    return 0;
                }
                else
                {
                    ret_data = ret_data | ((UInt32)Data[2] << 16) & 0xFF0000;
                    return ret_data;
                }
            } 
            return ret_data = ret_data | 0xFFFF0000;
        }

        /// <summary>
        /// Sends a Modbus ASCII function 03 request: ':', address, "03", register and count r_len +
        /// 1 as four hex digits each, the LRC as two hex digits, then CR LF. The expected reply is
        /// 15 + 4 * r_len characters: colon, address, function, byte count, four per word for r_len
        /// + 1 words, LRC and CR LF.
        /// </summary>
        unsafe public UInt32 ascii_read(Int16 machine_adr, Int16 mem_adr, Int16* data, byte r_len)
        {//for ascii communications
            String s_str;               //send String
            UInt32 ret_data = (UInt32)mem_adr;                      //return data
            int res_cnt = 15;              //response count
            s_str = ":";
            s_str += hex2_chg((byte)(machine_adr));
            s_str += "03";
            s_str += hex4_chg(mem_adr);
            s_str += hex4_chg((Int16)(r_len + 1));
            byte[] s_data = Encoding.ASCII.GetBytes(s_str);
            // lrc_get gets pointers to the first hex character after ':' and to the last one, so
            // the colon is left out of the check.
            fixed (byte* bf = &s_data[1])
            {
                fixed (byte* bf5 = &s_data[s_data.Length-1])
                {
                    s_str += hex2_chg(lrc_get(bf, bf5));
                }
            }
            s_str += "\x0D\x0A";
            res_cnt += r_len * 4;               //timeout cnt
            serialPort1.ReceivedBytesThreshold = res_cnt;
            System.Threading.Thread.Sleep(5);

            Byte[] SendByte = Encoding.ASCII.GetBytes(s_str);
            try
            {
                serialPort1.Write(SendByte, 0, SendByte.GetLength(0));
            }
            catch
            {
                ret_data = ret_data | 0xFFFF0000;
                return ret_data;
            }
            System.Threading.Thread.Sleep(50);      //data send finish wait

            Byte[] Data = new Byte[140];
            int r_size = 0; 
            String r_str = "";          //read string		C1
            int n = 0;                      //read size
            try
            {
                while (true)
                {
                    n = serialPort1.Read(Data, 0, res_cnt);
                    r_size += n;
                    for (int i = 0; i < n; i++)
                    {
                        r_str += ascii_chg(Data[i]); //read data translator
                    }
                    if (r_size >= res_cnt)
                        break;
                }
            }
            catch (TimeoutException){}
            Byte[] r_data = Encoding.ASCII.GetBytes(r_str);           //ascii characters to byte command
            // Under 11 characters is treated as no reply. Surplus characters are resynced on a ':'
            // whose frame ends with LF at the expected length.
            if (r_size >= 11)     //data check
            {
                if (r_size > res_cnt)
                {
                    bool complete = false;
                    for (int i = 0; i < r_size; i++)
                    {
                        if (r_data[i] == ':')
                        {
                            if (r_size < (i + res_cnt))
                                break;
                            if (r_data[i + (res_cnt-1)] == '\x0A')
                            {
                                complete = true;
                                if (i == 0)
                                    break;
                                for (int j = 0; j < res_cnt; j++)
                                {
                                    r_data[j] = r_data[i + j];
                                }
                                break;
                            }
                        }
                    }
                    if (!complete)
                    {
                        ret_data = ret_data | 0xFFFF0000;
                        return ret_data;
                    }
                }
                else if (r_size < res_cnt)      //data check
                {
                    ret_data = ret_data | 0xFFFF0000;
                    return ret_data;
                }
                // r_data[3] is the first digit of the function field, and '8' marks an exception
                // reply such as "83". Otherwise values come from four-character groups starting at
                // 7 (after colon, address, function and byte count), for r_len + 1 words.
                if (r_data[3] != 0x38)     //err data check
                {
                    int j = 5+2;
                    while (j <= (5 + 2+  r_len * 4))
                    {
                        fixed (byte* bf = &r_data[j])
                        {
                            *data = bit16_chg(bf);
                        }
                        j += 4;
                        data++;                      //pointer address up
                    }
                    return 0;
                }
                else
                {
                    // The exception code's two hex digits sit at index 5, right after the function
                    // field.
                    fixed (byte* bf = &r_data[5])
                    {
                        ret_data |= (UInt32)bit8_chg(bf) << 16;    //return data
                    }
                    return ret_data;
                }
            }
            return ret_data = ret_data | 0xFFFF0000;
        }

        /// <summary>
        /// Builds a Modbus ASCII function 06 request with the same framing as ascii_read, carrying
        /// the value in place of the count. The reply is a 17-character echo: colon, 2 + 2 + 4 + 4
        /// hex digits, LRC, then CR LF.
        /// </summary>
        unsafe public UInt32 ascii_write(Int16 machine_adr, Int16 mem_adr, Int16 data)
        {//for ascii communications
            String s_str;               //send String
            UInt32 ret_data = (UInt32)mem_adr;                      //return data
            int res_cnt = 7+2+4+4;              //response count
            s_str = ":";
            s_str += hex2_chg((byte)(machine_adr));
            s_str += "06";
            s_str += hex4_chg(mem_adr);
            s_str += hex4_chg(data);
            byte[] s_data = Encoding.ASCII.GetBytes(s_str);
            fixed (byte* bf = &s_data[1])
            {
                fixed (byte* bf5 = &s_data[s_data.Length - 1])
                {
                    s_str += hex2_chg(lrc_get(bf, bf5));
                }
            }
            s_str += "\x0D\x0A";
            serialPort1.ReceivedBytesThreshold = res_cnt;
            System.Threading.Thread.Sleep(5);

            Byte[] SendByte = Encoding.ASCII.GetBytes(s_str);
            try
            {
                serialPort1.Write(SendByte, 0, SendByte.GetLength(0));
            }
            catch
            {
                ret_data = ret_data | 0xFFFF0000;
                return ret_data;
            }
            System.Threading.Thread.Sleep(50);      //data send finish wait

            Byte[] Data = new Byte[140];
            int r_size = 0;
            String r_str = "";          //read string		C1
            int n = 0;                      //read size
            try
            {
                while (true)
                {
                    n = serialPort1.Read(Data, 0, res_cnt);
                    r_size += n;
                    for (int i = 0; i < n; i++)
                    {
                        r_str += ascii_chg(Data[i]); //read data translator
                    }
                    if (r_size >= res_cnt)
                        break;
                }
            }
            catch (TimeoutException){}
            Byte[] r_data = Encoding.ASCII.GetBytes(r_str);           //ascii characters to byte command
            // Any nonzero count is checked. As in rtu_write, the echoed fields are not compared
            // with what was sent.
            if (r_size != 0)     //data check
            {
                if (r_size > res_cnt)
                {
                    bool complete = false;
                    for (int i = 0; i < r_size; i++)
                    {
                        if (r_data[i] == ':')
                        {
                            if (r_size < (i + res_cnt))
                                break;
                            if (r_data[i + (res_cnt - 1)] == '\x0A')
                            {
                                complete = true;
                                if (i == 0)
                                    break;
                                for (int j = 0; j < res_cnt; j++)
                                {
                                    r_data[j] = r_data[i + j];
                                }
                                break;
                            }
                        }
                    }
                    if (!complete)
                    {
                        ret_data = ret_data | 0xFFFF0000;
                        return ret_data;
                    }
                }
                else if (r_size < res_cnt)      //data check
                {
                    ret_data = ret_data | 0xFFFF0000;
                    return ret_data;
                }
                if (r_data[3] != 0x38)     //err data check
                {
                    return 0;
               }
               else
               {
                    fixed (byte* bf = &r_data[5])
                    {
                        ret_data |= (UInt32)bit8_chg(bf) << 16;    //return data
                    }
                    return ret_data;
               }
            }
            return ret_data = ret_data | 0xFFFF0000;
        }
        
        /// <summary>
        /// Formats the 16 bits as four uppercase hex digits, high byte first. The low byte is
        /// formatted first and the high byte is prepended, so 0x0120 becomes "0120" and -1 becomes
        /// "FFFF".
        /// </summary>
        public String hex4_chg(Int16 bit)
        {
            byte i;                         //for counter
            string r_val = null;

            for (i = 0; i < 2; i++)
            {
                byte temp = (byte)((bit >> i*8)&0xFF);
                r_val = hex2_chg(temp) + r_val;
            }
            return r_val;
        }
        /// <summary>
        /// Produces two uppercase hex digits, high nibble first. Digits above 9 get 55 added so
        /// that 10 maps to 'A'; 0x3C gives "3C".
        /// </summary>
        private String hex2_chg(byte bit)
        {
            byte i;                         //for counter
            byte temp;
            string r_val = null;

            for (i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    temp = (byte)((bit >> 4) & 0x0F);
                }
                else
                {
                    temp = (byte)(bit & 0x0F);
                }
                if (temp <= 9)
                    temp = (byte)(temp + 0x30);
                else
                    temp = (byte)(temp + 55);
                r_val = r_val + ascii_chg(temp);
            }
            return r_val;
        }

        private String bcc_get(String com_str, byte bcc_kind)
        {
            int i = 0;
            byte bcc_num = 0;
            byte bcc_cha;

            // The character that ends the checked range depends on the first character: ETX (3)
            // after STX, otherwise ':'. com_str must contain it, because the loops scan until they
            // find it.
            if (com_str[0] == 2)
                bcc_cha = 3;
            else
                bcc_cha = 0x3A;
            // Kinds 0 and 1 add every character from index 0 through the terminator, modulo 256.
            // Kind 2 XORs from index 1, skipping the start character, through the terminator. Any
            // other kind gives an empty string.
            if ((bcc_kind == 0) || (bcc_kind == 1))
            { //case calc sum
                do {
                    bcc_num = (byte)(bcc_num + com_str[i]);
                    i++;
                } while (com_str[i] != bcc_cha);
                bcc_num = (byte)(bcc_num + com_str[i]);
                if (bcc_kind == 1)
                {
                    // Two's complement of the sum: 0x5A becomes 0xA5 + 1 = 0xA6, which is sent as
                    // "A6".
                    bcc_num = (byte)((~bcc_num)+1);
                }
            }
            else if (bcc_kind == 2)
            {//case exor
                i++;
                do {
                    bcc_num = (byte)(bcc_num ^ com_str[i++]);
                } while (com_str[i] != bcc_cha);
                bcc_num = (byte)(bcc_num ^ com_str[i++]);
            }
            else
                return "";
            return hex2_chg(bcc_num);
        }
        
        /// <summary>
        /// Maps a byte straight to the char with the same code. When the reply text is later passed
        /// through Encoding.ASCII, any byte of 0x80 or above comes back as '?'.
        /// </summary>
        private String ascii_chg(byte bit)
        {
            char ret_str;                         //return string
            string r_val = null;

            ret_str = (char)bit;
            r_val = r_val + ret_str;
            return r_val;
        }
    }
}
