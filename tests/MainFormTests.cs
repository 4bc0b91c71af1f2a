/*
 * Tests for the main form Priroza: ini registration and polling of units, status address
 * splitting, the graph buffer, decimal-point conversions and CSV logging. Private members are
 * reached by name through Call. Monitor_PV adds a minimal SR93 entry that watches address 0100
 * with its graph flag on. The test that writes the shared ini file saves its bytes first and
 * restores them in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using priroza;
using Xunit;

public class MainFormTests
{
    /// <summary>
    /// Machine_type.ini is read and written in this machine-wide folder, so the test changes a real
    /// file.
    /// </summary>
    static readonly string IniDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Priroza");

    /// <summary>
    /// The name must match exactly one non-public instance method; GetMethod returns null for no
    /// match and throws for an ambiguous one.
    /// </summary>
    static object Call(Priroza form, string name, params object[] args)
    {
        return typeof(Priroza).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    [Fact]
    public void Registered_units_are_read_from_the_ini_files_and_polled()
    {
        string path = Path.Combine(IniDir, "Machine_type.ini");
        byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
        Directory.CreateDirectory(IniDir);
        try
        {
            // Removing the file makes IniTypeRead start with no units registered.
            File.Delete(path);
            using (Rig rig = new Rig(1))
            {
                Call(rig.Form, "IniTypeRead");  // as at start: nothing registered yet
                rig.Select("SR93", 1);
                // No unit answers at address 2, so this entry ends up with err_flg -1.
                rig.Select("SR93", 2);      // no such unit on the line
                rig.Form.IniTypeWrite();
                rig.Form.m_machine_type.Clear();
                // The list is cleared and read again, so both entries must have come through the
                // ini round trip.
                Call(rig.Form, "IniTypeRead");
                Assert.Equal(2, rig.Form.m_machine_type.Count);
                Assert.Equal("0100", rig.Form.m_machine_type[0].m_monitor_com[0].com_adress);
                // The EV1 lamp is bit 0 of 0x0105.
                Assert.Equal(1, rig.Form.m_machine_type[0].m_status_com[1].mask);
                // Setting bit 0 of 0x0105 on unit 1 turns the EV1 lamp on; Com_Write returns 0
                // here.
                Assert.Equal(0u, rig.Form.Com_Write(0, 1, 0x0105, 0, 0x0001));

                rig.Form.start_communication();
                // The loop waits up to 100 × 100 ms, that is 10 s, for both units to finish a
                // poll.
                for (int i = 0; i < 100 && !(rig.Form.m_machine_type[0].m_moni_flg && rig.Form.m_machine_type[1].m_moni_flg); i++)
                {
                    Thread.Sleep(100);
                }
                m_infomation unit = rig.Form.m_machine_type[0];
                Assert.InRange(unit.m_monitor_com[0].data, 250, 500);  // PV on its way to SV
                Assert.Equal(0, unit.err_flg);
                Assert.Equal(1, unit.m_status_com[1].data);
                Assert.NotNull(unit.m_status_com[1].alert_time);
                // Only the lamp that was set gets an alert time; a lamp that stays off keeps null.
                Assert.Equal(0, unit.m_status_com[2].data);
                Assert.Null(unit.m_status_com[2].alert_time);
                Assert.Equal(-1, rig.Form.m_machine_type[1].err_flg);
            }
        }
        finally
        {
            if (kept != null) File.WriteAllBytes(path, kept);
            else File.Delete(path);
        }
    }

    [Theory]
    [InlineData(0x0105, 0x0104, 1)]
    [InlineData(0x0120, 0x0120, 0)]     // the first address of the upper block
    public void A_status_address_is_split_into_its_block_and_index(short adr, short block, short inx)
    {
        using (Rig rig = new Rig(1))
        {
            short s_adr = 0, i = 0;
            rig.Form.get_status_adress(adr, ref s_adr, ref i);
            Assert.Equal(block, s_adr);
            Assert.Equal(inx, i);
        }
    }

    static void Monitor_PV(Priroza form)
    {
        m_infomation info = new m_infomation
        {
            m_type_name = "SR93", m_disp_name = "A", m_alt_ms1 = "", m_alt_ms2 = "", m_alt_ms3 = "", m_alt_ms4 = "",
            m_monitor_com = new m_monitor_data[8], m_status_com = new m_status[Priroza.CSV_10MIN],
            m_graph_time = new string[241], m_graph_pv = new short[241], m_graph_sv = new short[241],
            m_graph_out1 = new short[241], m_graph_out2 = new short[241], m_graph_ptn = new short[241],
            m_graph_step = new short[241]
        };
        info.m_monitor_com[0].com_adress = "0100";
        info.m_monitor_com[0].graph_flg = 1;
        form.m_machine_type.Add(info);
        // The flag is set on the entry as stored in the list, so the unit counts as polled.
        form.m_machine_type.m_info[0].m_moni_flg = true;
    }

    [Fact]
    public void The_graph_keeps_the_newest_241_samples()
    {
        using (Priroza form = new Priroza())
        {
            Monitor_PV(form);
            // Rate 0 records every second tick of the 0.5 s timer.
            for (short n = 1; n <= 243; n++)
            {
                // Each pair of ticks stores one sample. 243 samples into 241 slots push out the
                // oldest two, leaving pv[0] = 3 and pv[240] = 243.
                form.m_machine_type.m_info[0].m_monitor_com[0].data = n;
                Call(form, "timer_Graph_Tick", null, EventArgs.Empty);
                Call(form, "timer_Graph_Tick", null, EventArgs.Empty);
            }
            Assert.Equal(241, form.m_machine_type[0].m_graph_cnt);
            Assert.Equal(3, form.m_machine_type[0].m_graph_pv[0]);
            Assert.Equal(243, form.m_machine_type[0].m_graph_pv[240]);
        }
    }

    [Theory]
    [InlineData(1234, 1, "123.4")]
    [InlineData(-5, 2, "-0.05")]
    [InlineData(1234, 99, "123.4")]    // 99: the controller's own decimal point (1 here)
    public void Values_and_texts_convert_with_the_decimal_point(short raw, short dp, string text)
    {
        using (Priroza form = new Priroza())
        {
            // m_disp_dp = 1 is the decimal point used when dp is 99.
            form.m_machine_type.Add(new m_infomation { m_type_name = "SR93", m_disp_name = "A", m_disp_dp = 1, m_alt_ms1 = "", m_alt_ms2 = "", m_alt_ms3 = "", m_alt_ms4 = "",
                m_graph_pv = new short[241], m_graph_sv = new short[241], m_graph_out1 = new short[241], m_graph_out2 = new short[241], m_graph_ptn = new short[241], m_graph_step = new short[241] });
            Assert.Equal(text, form.text_change(raw, dp));
            Assert.Equal(raw, form.vol_change(text, dp));
        }
    }

    [Fact]
    public void The_csv_log_gets_its_row_also_on_a_graph_sample_tick()
    {
        string dir = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
        // The current directory is set so that relative paths resolve from the test output folder.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        using (Priroza form = new Priroza())
        {
            Monitor_PV(form);
            // Only the last name part of filename, "oven", is used; the CSV file is made as
            // oven_*.csv in m_path.
            form.m_csv_on = 1; form.m_csv_rate = 0; form.m_path = dir; form.filename = @"C:\old\oven";
            form.csv_file_open(0);
            for (int n = 0; n < 4; n++)
            {
                // At rate 0 every tick writes a row, including the ticks that also take a graph
                // sample, so four ticks give four rows.
                Call(form, "timer_Graph_Tick", null, EventArgs.Empty);
            }
            form.csv_file_open(1);
            Assert.Equal(4, File.ReadAllLines(Directory.GetFiles(dir, "oven_*.csv")[0]).Count(l => l.EndsWith(",A,PV,0")));
        }
        // The directory is deleted after the form is disposed and csv_file_open(1) has run.
        Directory.Delete(dir, true);
    }
}
