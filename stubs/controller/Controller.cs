// Stands in for the physical controller(s) on the serial line. It answers the vendor text
// protocol, Modbus RTU and Modbus ASCII as com_read/com_write, rtu_read/rtu_write and
// ascii_read/ascii_write in src/Priroza.Communication.cs frame them, from a 16-bit register memory per unit
// and sub address, and moves PV (0x0100) toward SV (0x0300, shown at 0x0101) once a second.
// Usage: mono controller.exe <serial device path> <unit address> [<unit address>...]
// The memory is written to controller-memory.txt in the working folder whenever it changes.
// Text frames are 7-bit ASCII and a pty passes whole bytes, so 7 or 8 data bits both work.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace controller
{
    static class Controller
    {
        const int PV = 0x0100, EXSV = 0x0101, STATUS = 0x0104, MODE = 0x0120, SV = 0x0300, SVNO = 0x0106, PIDNO = 0x0107, SV_H = 0x030B, ANA_H = 0x05B5, RANGE = 0x0705, RANGE2 = 0x0261, RANGE3 = 0x0731, RANGE_SC_H = 0x0709, PTN_CNT = 2072, STR_PTN = 2050, PTN_SEL = 2304, STP_SEL = 2305;
        // Reply codes of the text protocol: "00" is success; these two are the stand-in's own.
        const string ERR_CMD = "01", ERR_BCC = "02";
        const int GAP = 100;    // ms of silence that ends a frame

        static readonly HashSet<int> units = new HashSet<int>();
        // Key unit * 16 + sub address; Modbus frames carry no sub address and use sub 1.
        static readonly SortedDictionary<int, SortedDictionary<int, short>> banks = new SortedDictionary<int, SortedDictionary<int, short>>();
        static readonly BlockingCollection<int> rx = new BlockingCollection<int>();
        static int back = -1;
        static bool dirty;
        static FileStream tx;
        static Timer step;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono controller.exe <serial device path> <unit address> [<unit address>...]");
                return 2;
            }
            for (int i = 1; i < args.Length; i++)
                units.Add(int.Parse(args[i]));
            FileStream rd = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            tx = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread reader = new Thread(() =>
            {
                byte[] b = new byte[256];
                int n;
                try
                {
                    while ((n = rd.Read(b, 0, b.Length)) > 0)
                        for (int i = 0; i < n; i++) rx.Add(b[i]);
                }
                catch (IOException) { }
                rx.Add(-1);
            });
            reader.IsBackground = true;
            reader.Start();
            step = new Timer(Step, null, 1000, 1000);
            Console.WriteLine("controller: " + args[0] + ", units " + string.Join(" ", args, 1, args.Length - 1));

            while (true)
            {
                int b0 = Next(Timeout.Infinite);
                if (b0 < 0) return 1;   // the line is gone
                int b1 = Next(GAP);
                if (b1 < 0) continue;
                // RTU carries function 3 or 6 in byte 1; in the text protocols it is a hex digit.
                if (b1 == 3 || b1 == 6) Rtu(b0, b1);
                else if (b0 == ':') Ascii(b1);
                else if (b0 == 0x02 || b0 == '@') Text(b0, b1);
                else back = b1;
            }
        }

        static int Next(int ms)
        {
            int b;
            if (back >= 0) { b = back; back = -1; return b; }
            return rx.TryTake(out b, ms) ? b : -1;
        }

        static SortedDictionary<int, short> Bank(int unit, int sub)
        {
            SortedDictionary<int, short> m;
            if (!banks.TryGetValue(unit * 16 + sub, out m))
            {
                // Power-on values a unit never reads as 0: PV and SV so monitoring shows a value, SV
                // and PID numbers 1 (pages expect 1..n), input range 5 (K thermocouple, scale and SV
                // limit 0.0 - 800.0; the other two inputs' ranges too), analog output high 100.0 %, one
                // program pattern starting at 1.
                m = new SortedDictionary<int, short> { { PV, 250 }, { SV, 500 }, { SVNO, 1 }, { PIDNO, 1 }, { SV_H, 8000 }, { ANA_H, 1000 }, { RANGE, 5 }, { RANGE2, 5 }, { RANGE3, 5 }, { RANGE_SC_H, 8000 }, { PTN_CNT, 1 }, { STR_PTN, 1 } };
                banks[unit * 16 + sub] = m;
                dirty = true;
            }
            return m;
        }

        static short[] Read(int unit, int sub, int adr, int cnt)
        {
            short[] d = new short[cnt];
            lock (banks)
            {
                SortedDictionary<int, short> m = Bank(unit, sub);
                for (int i = 0; i < cnt; i++)
                    m.TryGetValue(Key(m, (adr + i) & 0xFFFF), out d[i]);
                Dump();
            }
            return d;
        }

        static void Write(int unit, int sub, int adr, short data)
        {
            lock (banks)
            {
                SortedDictionary<int, short> m = Bank(unit, sub);
                m[Key(m, adr)] = data;
                // Command registers show in the status the pages read back: the SV number chosen
                // at 0x0180 at 0x0106, the manual output values at 0x0182/0x0183 at 0x0102/0x0103;
                // AT, manual, standby and remote (0x0184-0x0187, 1 = on) in bits 0x0001-0x0008 of
                // 0x0104 and the COM/LOCAL switch at 0x018C in its bit 0x0100; run and hold
                // (0x0190/0x0191) in bits 0x0001/0x0002 of the mode word 0x0120, whose program
                // bit 0x8000 is set by 0 and cleared by 1 (fixed) at 0x0800.
                if (adr == 0x0180) m[SVNO] = data;
                if (adr == 0x0182 || adr == 0x0183) m[adr - 0x0080] = data;
                int w = STATUS, bit = 0;
                bool on = data != 0;
                if (adr >= 0x0184 && adr <= 0x0187) bit = 1 << (adr - 0x0184);
                if (adr == 0x018C) bit = 0x0100;
                if (adr == 0x0190 || adr == 0x0191) { w = MODE; bit = 1 << (adr - 0x0190); }
                if (adr == 0x0800) { w = MODE; bit = 0x8000; on = data == 0; }
                short st;
                m.TryGetValue(w, out st);
                if (bit != 0) m[w] = (short)(on ? st | bit : st & ~bit);
                dirty = true;
                Dump();
            }
            Console.WriteLine("write unit " + unit + " sub " + sub + " " + adr.ToString("X4") + " = " + ((ushort)data).ToString("X4") + " (" + data + ")");
        }

        // The program window: the pattern block (2306-2383) belongs to the pattern chosen at 2304,
        // the step block (2384-2447) to the step chosen at 2305 of that pattern. Such registers
        // are kept under the address with the selection above it (shown so in the dump). The
        // input block 0x0110-0x0115 (unit, range, cold junction, decimal point, scale low and
        // high) is the one the pages write at 0x0704-0x0709 and is kept there.
        static int Key(SortedDictionary<int, short> m, int adr)
        {
            if (adr >= 0x0110 && adr <= 0x0115) return adr - 0x0110 + 0x0704;
            short ptn, stp;
            m.TryGetValue(PTN_SEL, out ptn);
            m.TryGetValue(STP_SEL, out stp);
            if (adr >= 2306 && adr <= 2383) return adr | (ptn & 0xFF) << 16;
            if (adr >= 2384 && adr <= 2447) return adr | (ptn & 0xFF) << 16 | (stp & 0x7F) << 24;
            return adr;
        }

        // PV follows SV by a sixteenth of the difference a second, at least one count; the
        // execution SV (0x0101) shows the SV it follows.
        static void Step(object o)
        {
            lock (banks)
            {
                foreach (SortedDictionary<int, short> m in banks.Values)
                {
                    short pv, sv;
                    m.TryGetValue(PV, out pv);
                    m.TryGetValue(SV, out sv);
                    m[EXSV] = sv;
                    if (pv == sv) continue;
                    int d = (sv - pv) / 16;
                    if (d == 0) d = sv > pv ? 1 : -1;
                    m[PV] = (short)(pv + d);
                    dirty = true;
                }
                Dump();
            }
        }

        static void Dump()
        {
            if (!dirty) return;
            StringBuilder s = new StringBuilder("# unit sub register = value (hex) value\n");
            foreach (KeyValuePair<int, SortedDictionary<int, short>> b in banks)
                foreach (KeyValuePair<int, short> r in b.Value)
                    s.Append(b.Key / 16 + " " + b.Key % 16 + " " + r.Key.ToString("X4") + " = " + ((ushort)r.Value).ToString("X4") + " " + r.Value + "\n");
            File.WriteAllText("controller-memory.txt.tmp", s.ToString());
            if (File.Exists("controller-memory.txt"))
                File.Replace("controller-memory.txt.tmp", "controller-memory.txt", null);
            else
                File.Move("controller-memory.txt.tmp", "controller-memory.txt");
            dirty = false;
        }

        static void Send(byte[] b)
        {
            tx.Write(b, 0, b.Length);
            tx.Flush();
        }

        static int Hex(string s, int i, int n)
        {
            int v = 0;
            for (int j = i; j < i + n; j++)
            {
                int c = Uri.IsHexDigit(s[j]) ? Uri.FromHex(s[j]) : -1;
                if (c < 0) return -1;
                v = v * 16 + c;
            }
            return v;
        }

        // Vendor text: STX or '@', unit (2 hex), sub (1 hex), R or W, register (4 hex), then the
        // count digit (R) or "0," and the value (W), ETX or ':', BCC (0 or 2 chars), CR, and LF
        // after CR when the frame started with STX and the program sent one.
        static void Text(int start, int b1)
        {
            int end = start == 0x02 ? 0x03 : ':';
            StringBuilder f = new StringBuilder().Append((char)start).Append((char)b1);
            int b;
            while ((b = Next(GAP)) != end)
            {
                if (b < 0 || f.Length > 32) return;
                f.Append((char)b);
            }
            f.Append((char)end);
            string bcc = "";
            while ((b = Next(GAP)) != 0x0D)
            {
                if (b < 0 || bcc.Length >= 2) return;
                bcc += (char)b;
            }
            bool lf = false;
            if (start == 0x02)
            {
                b = Next(50);
                if (b == 0x0A) lf = true;
                else back = b;
            }
            string s = f.ToString();
            if (s.Length < 11) return;
            int unit = Hex(s, 1, 2), sub = Hex(s, 3, 1), adr = Hex(s, 5, 4);
            if (unit < 0 || sub < 0 || adr < 0 || !units.Contains(unit)) return;

            int kind = 0;
            string code = "00";
            if (bcc.Length == 2)
            {
                while (kind < 3 && Bcc(s, kind) != bcc) kind++;
                if (kind == 3) { code = ERR_BCC; kind = 0; }
            }
            else
                kind = 3;
            // A read gives count digit + 1 words, as com_read parses them from index 8.
            string r = s.Substring(0, 5);
            if (s[4] == 'R' && s.Length == 11)
            {
                int n = s[9] <= '9' ? s[9] - '0' : s[9] - 55;
                if (n < 0) return;
                short[] d = code == "00" ? Read(unit, sub, adr, n + 1) : new short[n + 1];
                r += code + ",";
                foreach (short w in d) r += ((ushort)w).ToString("X4");
            }
            else if (s[4] == 'W' && s.Length == 16)
            {
                int v = Hex(s, 11, 4);
                if (v < 0) return;
                if (code == "00") Write(unit, sub, adr, (short)v);
                r += code;
            }
            else
                r += ERR_CMD;
            r += (char)end;
            r += Bcc(r, kind) + "\r" + (lf ? "\n" : "");
            Send(Encoding.ASCII.GetBytes(r));
        }

        // As bcc_get: 0 sum, 1 two's complement of the sum, both from the start char through the
        // end char; 2 XOR from the char after the start through the end char; other kinds none.
        static string Bcc(string s, int kind)
        {
            int v = 0;
            if (kind == 0 || kind == 1)
            {
                foreach (char c in s) v += c;
                if (kind == 1) v = -v;
            }
            else if (kind == 2)
            {
                for (int i = 1; i < s.Length; i++) v ^= s[i];
            }
            else
                return "";
            return (v & 0xFF).ToString("X2");
        }

        // Modbus RTU: eight-byte requests with function 3 (read) or 6 (write), CRC low byte first.
        static void Rtu(int unit, int fn)
        {
            byte[] f = new byte[8];
            f[0] = (byte)unit;
            f[1] = (byte)fn;
            for (int i = 2; i < 8; i++)
            {
                int b = Next(GAP);
                if (b < 0) return;
                f[i] = (byte)b;
            }
            if (Crc(f, 6) != (f[6] | f[7] << 8) || !units.Contains(unit)) return;
            int adr = f[2] << 8 | f[3], v = f[4] << 8 | f[5];
            if (fn == 6)
            {
                Write(unit, 1, adr, (short)v);
                Send(f);
                return;
            }
            short[] d = Read(unit, 1, adr, v);
            byte[] r = new byte[5 + d.Length * 2];
            r[0] = (byte)unit;
            r[1] = 3;
            r[2] = (byte)(d.Length * 2);
            for (int i = 0; i < d.Length; i++)
            {
                r[3 + i * 2] = (byte)(d[i] >> 8);
                r[4 + i * 2] = (byte)d[i];
            }
            int crc = Crc(r, r.Length - 2);
            r[r.Length - 2] = (byte)crc;
            r[r.Length - 1] = (byte)(crc >> 8);
            Send(r);
        }

        static int Crc(byte[] b, int n)
        {
            int c = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                c ^= b[i];
                for (int j = 0; j < 8; j++)
                    c = (c & 1) != 0 ? (c >> 1) ^ 0xA001 : c >> 1;
            }
            return c;
        }

        // Modbus ASCII: ':', hex pairs for unit, function, register and count or value, LRC,
        // CR LF. The reply to 06 is the request itself.
        static void Ascii(int b1)
        {
            StringBuilder f = new StringBuilder().Append((char)b1);
            int b;
            while ((b = Next(GAP)) != 0x0A)
            {
                if (b < 0 || f.Length > 32) return;
                f.Append((char)b);
            }
            string s = f.ToString().TrimEnd('\r');
            if (s.Length != 14) return;
            byte[] d = new byte[7];
            int sum = 0;
            for (int i = 0; i < 7; i++)
            {
                int v = Hex(s, i * 2, 2);
                if (v < 0) return;
                d[i] = (byte)v;
                sum += v;
            }
            if ((sum & 0xFF) != 0 || !units.Contains(d[0])) return;
            int adr = d[2] << 8 | d[3], n = d[4] << 8 | d[5];
            if (d[1] == 6)
            {
                Write(d[0], 1, adr, (short)n);
                Send(Encoding.ASCII.GetBytes(":" + s + "\r\n"));
            }
            else if (d[1] == 3)
            {
                short[] w = Read(d[0], 1, adr, n);
                List<byte> r = new List<byte> { d[0], 3, (byte)(w.Length * 2) };
                foreach (short x in w) { r.Add((byte)(x >> 8)); r.Add((byte)x); }
                int lrc = 0;
                foreach (byte x in r) lrc += x;
                r.Add((byte)-lrc);
                Send(Encoding.ASCII.GetBytes(":" + BitConverter.ToString(r.ToArray()).Replace("-", "") + "\r\n"));
            }
        }
    }
}
