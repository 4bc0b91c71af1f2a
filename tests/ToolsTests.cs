using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using priroza;
using Xunit;

public class ToolsTests
{
    /// <summary>
    /// The folder whose named INI files KeepIni saves and restores; the INI tests rely on the form
    /// reading and writing there.
    /// </summary>
    static readonly string IniDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Priroza");

    // Runs body with the named INI file of the program put back as it was afterwards.
    static void KeepIni(string name, Action body)
    {
        string path = Path.Combine(IniDir, name);
        byte[] old = File.Exists(path) ? File.ReadAllBytes(path) : null;
        // The file is removed before body runs, so body starts as if no settings had been saved.
        if (old != null) File.Delete(path);
        try { body(); }
        finally
        {
            // This runs even when body throws: the saved bytes are restored, or a file that body
            // created is deleted.
            if (old != null) File.WriteAllBytes(path, old);
            else if (File.Exists(path)) File.Delete(path);
        }
    }

    /// <summary>
    /// A minimal registered unit with arrays sized as Rig.Select sizes them: 8 monitor slots,
    /// CSV_10MIN status slots and 241 graph points. The alarm messages are empty strings.
    /// </summary>
    static m_infomation Unit(string type, short no, string name)
    {
        return new m_infomation
        {
            m_type_name = type, m_disp_name = name, m_no = no, m_sub = 1, m_disp_dp = 1,
            m_alt_ms1 = "", m_alt_ms2 = "", m_alt_ms3 = "", m_alt_ms4 = "",
            m_monitor_com = new m_monitor_data[8], m_status_com = new m_status[Priroza.CSV_10MIN],
            m_graph_time = new string[241], m_graph_pv = new short[241], m_graph_sv = new short[241],
            m_graph_out1 = new short[241], m_graph_out2 = new short[241], m_graph_ptn = new short[241],
            m_graph_step = new short[241]
        };
    }

    [Fact]
    public void Communication_and_log_settings_are_saved_and_read_back()
    {
        KeepIni("Priroza.ini", () =>
        {
            using (Priroza f = new Priroza())
            {
                f.IniFailRead();
                f.m_com_port = 2; f.m_com_bps = 1; f.m_com_parity = 2; f.m_com_stop = 1; f.m_com_byte = 1;
                f.m_com_bcc = 3; f.m_com_str = 1; f.m_com_pro = 2; f.m_com_delay = 40; f.m_com_interval = 100;
                f.m_csv_on = 1; f.m_csv_rate = 3; f.m_csv_fsize = 2; f.m_path = "/tmp/logs"; f.filename = "oven";
                f.m_acc_lock = 3;
                // Argument 0 writes the communication and log settings, but not the lock, as the
                // assertion below shows.
                f.IniFailWrite(0);
            }
            using (Priroza g = new Priroza())
            {
                g.IniFailRead();
                Assert.Equal(new[] { 2, 1, 2, 1, 1, 3, 1, 2, 40, 100, 1, 3, 2 }, new[] { g.m_com_port, g.m_com_bps, g.m_com_parity, g.m_com_stop, g.m_com_byte,
                    g.m_com_bcc, g.m_com_str, g.m_com_pro, g.m_com_delay, g.m_com_interval, g.m_csv_on, g.m_csv_rate, g.m_csv_fsize });
                Assert.Equal("/tmp/logs", g.m_path);
                Assert.Equal("oven", g.filename);
                // 0 saves the settings only; the lock is kept by IniFailWrite(1)
                Assert.Equal(0, g.m_acc_lock);
                g.m_acc_lock = 5;
                g.m_com_port = 7;
                // With argument 1 the lock is written but the port is not. 5 is read back for the
                // lock, while the port stays at the 2 saved earlier instead of 7.
                g.IniFailWrite(1);
                g.IniFailRead();
                Assert.Equal(5, g.m_acc_lock);
                Assert.Equal(2, g.m_com_port);
            }
        });
    }

    [Fact]
    public void Find_lists_the_units_that_answer_and_renumbers_the_groups()
    {
        using (Rig rig = new Rig(1, 3))
        {
            rig.Select("SR93", 3);
            rig.Select("SR93", 5);
            // Group G holds list indexes 0 and 1 (units 3 and 5); -1 marks an empty slot.
            rig.Form.m_gourp_brivaria.Add(new m_groups { m_title_name = "G", m_controller = new short[] { 0, 1, -1, -1, -1, -1 } });
            using (Find find = new Find(rig.Form))
            {
                Assert.True(find.unit_check(1));
                Assert.False(find.unit_check(2));
                Assert.True(find.unit_check(3));
                // as the scan lists them: unit 1 new, unit 3 registered before, unit 5 silent
                find.row_add(1, 1, "FP23", "New", -1, 0, 0);
                find.row_add(3, 1, "SR93", "Old", 0, 0, 0);
                // the options and alarm count entered for the new unit; OK refuses what does not parse
                DataGridViewRow r = find.Controls.OfType<DataGridView>().Single().Rows[0];
                int col;
                // "1G" is not hexadecimal, so row_check returns an error and reports column 3.
                r.Cells[3].Value = "1G";
                Assert.NotNull(find.row_check(r, out col));
                Assert.Equal(3, col);
                r.Cells[3].Value = "00100040";
                // An alarm count of 5 is refused at column 4, while 3 is accepted.
                r.Cells[4].Value = "5";
                Assert.NotNull(find.row_check(r, out col));
                Assert.Equal(4, col);
                r.Cells[4].Value = "3";
                Assert.Null(find.row_check(r, out col));
                // machine_set rebuilds the list from the grid rows in order: unit 1 at index 0,
                // unit 3 at index 1. Unit 5 did not answer, so it is dropped.
                find.machine_set();
            }
            Assert.Equal(2, rig.Form.m_machine_type.Count);
            Assert.Equal("FP23", rig.Form.m_machine_type[0].m_type_name);
            Assert.Equal(0x00100040u, rig.Form.m_machine_type[0].m_op_flg);
            Assert.Equal(3, rig.Form.m_machine_type[0].m_alt_cnt);
            Assert.Equal(1, rig.Form.m_machine_type[0].m_no);
            Assert.Equal("Old", rig.Form.m_machine_type[1].m_disp_name);
            Assert.Equal(3, rig.Form.m_machine_type[1].m_no);
            // The group's old index 0 (unit 3) becomes 1, and old index 1 (unit 5) is removed. So
            // {0, 1, -1, …} becomes {1, -1, …}.
            Assert.Equal(new short[] { 1, -1, -1, -1, -1, -1 }, rig.Form.m_gourp_brivaria[0].m_controller);
        }
    }

    [Fact]
    public void Search_closed_with_OK_and_no_unit_found_resumes_communication()
    {
        using (Rig rig = new Rig(1))
        {
            // find_machine is private, so it is called through reflection. AnswerOk presses OK on
            // the search dialog and on any message box it opens.
            Rig.AnswerOk(() => typeof(Priroza).GetMethod("find_machine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(rig.Form, null));
            Assert.Equal(0, rig.Form.m_machine_type.Count);
            // Nothing was registered, yet communication is back on.
            Assert.True(rig.Form.m_com_flg);
        }
    }

    [Fact]
    public void Group_edits_are_written_to_the_ini_and_read_back()
    {
        KeepIni("Machine_type.ini", () =>
        {
            using (Priroza f = new Priroza())
            {
                // KeepIni removed Machine_type.ini, so this read starts from no stored groups.
                f.IniGroupRead();
                f.m_machine_type.Add(Unit("SR93", 1, "Oven"));
                f.m_gourp_brivaria.Add(new m_groups { m_title_name = "A", m_controller = new short[] { 0, -1, -1, -1, -1, -1 } });
                // Group B holds unit index 0 in its second slot; group A holds it in its first
                // slot.
                f.m_gourp_brivaria.Add(new m_groups { m_title_name = "B", m_controller = new short[] { -1, 0, -1, -1, -1, -1 } });
                using (Groups g = new Groups(f))
                {
                    g.Show();
                    // The second grid row belongs to group B and shows the unit's display name in
                    // column 3.
                    Assert.Equal("Oven", g.dataGridView1.Rows[1].Cells[3].Value);
                    g.dataGridView1.Rows[0].Selected = true;
                    Button(g, "Delete").PerformClick();
                    // Deleting the first row leaves B, which is renumbered to "1".
                    Assert.Equal("1", g.dataGridView1.Rows[0].Cells[0].Value);
                    // OK writes the groups, and the read below checks that only B, with its slots
                    // unchanged, was stored.
                    Button(g, "OK").PerformClick();
                }
                f.IniGroupRead();
                Assert.Equal(1, f.m_gourp_brivaria.Count);
                Assert.Equal("B", f.m_gourp_brivaria[0].m_title_name);
                Assert.Equal(new short[] { -1, 0, -1, -1, -1, -1 }, f.m_gourp_brivaria[0].m_controller);
            }
        });
    }

    static Button Button(Form f, string text)
    {
        // This searches only the form's direct controls. First throws if no button has that text.
        return f.Controls.OfType<Button>().First(b => b.Text == text);
    }

    [Fact]
    public void A_csv_row_holds_the_monitored_values_with_their_captions()
    {
        // The folder does not exist beforehand.
        string dir = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
        // The form opens files relative to the working folder, so this points it at the build
        // output that holds them.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        using (Priroza f = new Priroza())
        {
            m_infomation u = Unit("SR93", 1, "Oven");
            // With the expected row below, data 1234 here is written as 123.4, and data 500 with
            // dp 1 as 50.0.
            u.m_monitor_com[0] = new m_monitor_data { com_adress = "0100", dp = 99, data = 1234 };
            u.m_monitor_com[1] = new m_monitor_data { com_adress = "0102", dp = 1, data = 500 };
            f.m_machine_type.Add(u);
            // Only "oven", the last part of this path, appears in the file name, which is matched
            // below as oven_*.csv inside m_path.
            f.m_csv_on = 1; f.m_csv_fsize = 0; f.m_path = dir; f.filename = @"C:\old\oven";
            f.csv_file_open(0);
            f.csv_file_Write(0);
            // Called before the file is read back, after the single row has been written.
            f.csv_file_open(1);
            string[] files = Directory.GetFiles(dir, "oven_*.csv");
            Assert.Single(files);
            string[] lines = File.ReadAllLines(files[0]);
            Assert.Equal("Date,Time,Controller,Data", lines[0]);
            // Each monitored value follows its caption in the row, after the unit's display name.
            Assert.EndsWith(",Oven,PV,123.4,SV,50.0", lines[1]);
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void Csv_logging_off_opens_and_writes_nothing()
    {
        string dir = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
        using (Priroza f = new Priroza())
        {
            f.m_machine_type.Add(Unit("SR93", 1, "Oven"));
            f.m_csv_on = 0; f.m_path = dir; f.filename = "oven";
            f.csv_file_open(0);
            f.csv_file_Write(0);
        }
        // With logging off, the log folder is never created.
        Assert.False(Directory.Exists(dir));
    }

    [Fact]
    public void A_wrong_code_changes_no_lock_bit_and_each_password_opens_its_own()
    {
        using (Priroza f = new Priroza())
        {
            f.m_pass_cntrl = "c1"; f.m_pass_prgset = "s1"; f.m_pass_prgcls = "x1";
            // All three lock bits are set.
            f.m_acc_lock = 0x07;
            // An unknown code returns 0 and leaves the bits as they were.
            Assert.Equal(0, f.acc_unlock("wrong"));
            Assert.Equal(0x07, f.m_acc_lock);
            Assert.Equal(0x01, f.acc_unlock("c1"));
            // "c1" clears bit 0x01 (0x07 becomes 0x06), and "s1" then clears 0x02 (0x06 becomes
            // 0x04).
            Assert.Equal(0x06, f.m_acc_lock);
            Assert.Equal(0x02, f.acc_unlock("s1"));
            Assert.Equal(0x04, f.m_acc_lock);
            // the close password leaves the close lock in force
            Assert.Equal(0x04, f.acc_unlock("x1"));
            Assert.Equal(0x04, f.m_acc_lock);
        }
    }

    [Fact]
    public void The_graph_table_is_built_from_the_history()
    {
        using (Priroza f = new Priroza())
        {
            m_infomation u = Unit("SR93", 1, "Oven");
            // Values are clamped to this range, here 0 to 100.
            u.m_graph_top = 100; u.m_graph_bottom = 0;
            // graph_flg 1 makes this slot the PV column, and 2 makes the next slot the SV column.
            u.m_monitor_com[0] = new m_monitor_data { com_adress = "0100", graph_flg = 1 };
            u.m_monitor_com[1] = new m_monitor_data { com_adress = "0101", graph_flg = 2 };
            f.m_machine_type.Add(u);
            // Two history points become two table rows.
            f.m_machine_type.m_info[0].m_graph_cnt = 2;
            f.m_machine_type[0].m_graph_time[0] = "9:0:0";
            f.m_machine_type[0].m_graph_pv[0] = 250;
            f.m_machine_type[0].m_graph_pv[1] = 1500;
            f.m_machine_type[0].m_graph_sv[1] = 500;
            f.Gparh_Disp(0, 0, 0);
            DataTable t = ((DataSet)f.chart1.DataSource).Tables[0];
            Assert.Equal(new[] { "Time", "PV(C)", "SV(C)" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, t.Rows.Count);
            // A raw 250 becomes 25. A raw 1500 would be 150, over the top of 100, and SV 500
            // becomes 50.
            Assert.Equal(25, t.Rows[0][1]);
            // clamped to the graph top
            Assert.Equal(100, t.Rows[1][1]);
            Assert.Equal(50, t.Rows[1][2]);
        }
    }

    [Fact]
    public void The_alarm_list_shows_an_alarm_the_polling_stamped()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR93", 1);
            // as Machine_info.ini's 0s-3s lines of SR90 load them; EV2 and EV3 on, only EV1 and EV3 listed
            rig.Form.m_machine_type[0].m_status_com[0] = new m_status { com_adress = "0104", mask = 1 };
            for (int e = 0; e < 3; e++)
                rig.Form.m_machine_type[0].m_status_com[e + 1] = new m_status { com_adress = "0105", mask = (short)(1 << e), alert_flg = 1 };
            rig.Form.m_machine_type.m_info[0].m_alt_cnt = 3;
            // 0x05 selects bits 0 and 2, the first and third alarms.
            rig.Form.m_machine_type.m_info[0].m_alt_chk = 0x05;
            rig.Form.m_machine_type.m_info[0].m_alt_ms1 = "First-alarm";
            rig.Form.m_machine_type.m_info[0].m_alt_ms3 = "Third-alarm";
            // Writing 6 (binary 110) to register 0x0105 of unit 1 turns on the second and third
            // alarms. Only the third is both on and selected, so the list should hold one row.
            rig.Form.Com_Write(0, 1, 0x0105, 0, 6);
            rig.Form.start_communication();
            // The test waits up to about 5 seconds for polling to stamp the third alarm.
            for (int i = 0; i < 50 && rig.Form.m_machine_type[0].m_status_com[3].alert_date == null; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            rig.Form.m_com_flg = false;
            // Clearing m_com_flg and setting tread_endflg stops the polling thread before the list
            // is read.
            typeof(Priroza).GetField("tread_endflg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(rig.Form, true);
            using (AlarmList list = new AlarmList(rig.Form))
            {
                list.Show();
                DataGridView grid = list.Controls.OfType<DataGridView>().First();
                Assert.Equal(1, grid.Rows.Count);
                // The row shows the same date that polling stamped on the status.
                Assert.Equal(rig.Form.m_machine_type[0].m_status_com[3].alert_date, grid.Rows[0].Cells[0].Value);
                Assert.Equal("SR93", grid.Rows[0].Cells[2].Value);
                Assert.Equal("Third-alarm", grid.Rows[0].Cells[3].Value);
            }
        }
    }

    [Fact]
    public void The_alarm_list_shows_the_lamp_caption_or_the_units_own_message()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        using (Priroza f = new Priroza())
        {
            m_infomation u = Unit("SR93", 1, "Oven");
            u.m_alt_ms2 = "Door open";
            f.m_machine_type.Add(u);
            using (AlarmList list = new AlarmList(f))
            {
                // With no alarm count set, the lamp caption is returned.
                Assert.Equal("EV1", list.alert_name(0, 1, 1));
                f.m_machine_type.m_info[0].m_alt_cnt = 2;
                // Once a count is set, an alarm whose bit is not in m_alt_chk has no name.
                Assert.Null(list.alert_name(0, 2, 2));
                f.m_machine_type.m_info[0].m_alt_chk = 0x02;
                // With bit 0x02 set, the second alarm takes the unit's own message, and the first
                // (bit 0x01) is no longer named.
                Assert.Equal("Door open", list.alert_name(0, 2, 2));
                Assert.Null(list.alert_name(0, 1, 1));
            }
        }
    }
}
