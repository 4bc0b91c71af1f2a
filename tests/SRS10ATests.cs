/*
 * Tests SRS10A-family pages through a Rig: the program page and its file round trip, button rows,
 * range tables, the model page, combo builders, step-time conversion and the CT page. Items and
 * Values read a combo's DataSource back as names or as values. The program tests rely on the step
 * layout checked further down, where each of n patterns owns 32 / n consecutive steps.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// SRS10A (SRS11A, SRS13A, SRS14A) pages and tables against the controller stand-in.
/// </summary>
public class SRS10ATests
{
    static string[] Items(ComboBox cmb)
    {
        return ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name).ToArray();
    }

    static short[] Values(ComboBox cmb)
    {
        return ((struct_cmbbox[])cmb.DataSource).Select(c => c.Value).ToArray();
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]     // 0104h bit 0: running, the program is neither read nor written
    public void Program_page_reads_patterns_and_writes_them_back(int status, bool written)
    {
        using (Rig rig = new Rig(1))
        {
            // 0x00400000 is the program option bit, the one that adds the program button in the
            // button row test.
            rig.Select("SRS13A", 1, 0x00400000);
            SR80Tests.Seed(rig, 778, -1999);       // SV limits
            SR80Tests.Seed(rig, 779, 9999);
            SR80Tests.Seed(rig, 768, 300);         // fixed SV1
            SR80Tests.Seed(rig, 2304, 1);          // pattern 1: two steps
            SR80Tests.Seed(rig, 2307, 2);
            // The step number goes to 2305 before that step's values, so 2384-2386 are seeded once
            // per step: step 1 gets SV 500 and step 2 gets SV 600.
            for (short stp = 1; stp <= 2; stp++)
            {
                SR80Tests.Seed(rig, 2305, stp);    // step SV, time 1:30, PID 2
                SR80Tests.Seed(rig, 2384, 400 + stp * 100);
                SR80Tests.Seed(rig, 2385, 0x0130);
                SR80Tests.Seed(rig, 2386, 2);
            }
            SR80Tests.Seed(rig, 0x0104, status);
            using (SRS10A_PROG page = new SRS10A_PROG(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(1, page.ptn_cnt);
                Assert.Equal(300, page.fix_sv[0]);
                if (written)
                {
                    Assert.Equal(2, page.end_step[0]);
                    Assert.Equal(new short[] { 500, 600 }, page.step_sv.Take(2));
                    // Step 2 sits at index 1 of the step arrays, since pattern 1 starts at step
                    // index 0.
                    Assert.Equal(new short[] { 0x0130, 2 }, new[] { page.step_tm[1], page.step_pid[1] });
                }
                page.fix_sv[1] = 450;
                page.step_sv[1] = 700;
                page.Writing_data();
            }
            // 769 is never seeded, so reading 0 means fix_sv[1] was not written while running.
            Assert.Equal(written ? 450 : 0, rig.Reg(769));
            // rig.Reg is given 2384 combined with 1 << 16 and the step number << 24, so each
            // step's own copy is checked: step 1 keeps 500 in both rows, and step 2 shows 700 only
            // when written.
            Assert.Equal(500, rig.Reg(2384 | 1 << 16 | 1 << 24));
            Assert.Equal(written ? 700 : 600, rig.Reg(2384 | 1 << 16 | 2 << 24));
        }
    }

    [Fact]
    public void Program_saved_to_a_file_loads_again()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SRS13A", 1, 0x00400000);
            string file = Path.Combine(rig.Dir, "p.srs10a");
            using (SRS10A_PROG page = new SRS10A_PROG(rig.Form))
            {
                // With two patterns, pattern index 1 starts at step 16 (32 / 2), so step_sv[16]
                // and step_tm[16] are its first step.
                page.ptn_cnt = 2;
                page.end_step[1] = 3;
                page.step_sv[16] = 1234;
                page.step_tm[16] = 0x0205;
                // make_save_data fills Save_data from the page fields, so it is called before
                // WriteBinaryData.
                page.make_save_data();
                SRS10A_PatternParameters.WriteBinaryData(file, page.Save_data);
            }
            using (SRS10A_PROG page = new SRS10A_PROG(rig.Form))
            {
                object data;
                SRS10A_PatternParameters.ReadBinaryData(file, out data);
                // The second page gets its data only through read_save_data, so every match below
                // comes from the file.
                page.read_save_data((SRS10A_Pattern_Data)data);
                Assert.Equal(2, page.ptn_cnt);
                Assert.Equal(3, page.end_step[1]);
                Assert.Equal(1234, page.step_sv[page.get_step_index(1)]);
                Assert.Equal(0x0205, page.step_tm[16]);
            }
        }
    }

    /// <summary>
    /// Each count is the base 11 buttons plus what the bit adds: the EV1/EV2 bit adds three, E adds
    /// two and each other bit adds one.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 11, "MSG_RANGE_SET")]
    [InlineData(0x00200000u, 14, "MSG_EV2_SET")]        // EV1/EV2 and their latch
    [InlineData(0x02000000u, 13, "MSG_EV3_SET")]        // E: EV3 and its latch
    [InlineData(0x00400000u, 12, "MSG_PROG_SET")]
    [InlineData(0x01000000u, 12, "MSG_DI_SET")]         // D: DI4
    [InlineData(0x00020000u, 12, "MSG_DI_SET")]         // DI1-3
    [InlineData(0x00100000u, 12, "MSG_ANA_SET")]
    [InlineData(0x00040000u, 12, "MSG_CT_SET")]
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SRS11A", 1, op);
            rig.Form.SRS10A_Button(5, 33);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            Assert.Contains(Rig.Caption(caption), texts);
        }
    }

    [Fact]
    public void Range_tables_have_one_scale_row_per_range_code()
    {
        using (Rig rig = new Rig(1))
        {
            Priroza f = rig.Form;
            Assert.Equal(f.srs10a_range_c.Length, f.srs10a_tbl_c.GetLength(0));
            Assert.Equal(f.srs10a_range_f.Length, f.srs10a_tbl_f.GetLength(0));
            // a unit change reselects the range by its code
            Assert.Equal(f.srs10a_range_c.Select(c => c.Value), f.srs10a_range_f.Select(c => c.Value));
            // the codes SRS10A_Default writes to 0705h
            Assert.Contains((short)5, f.srs10a_range_c.Select(c => c.Value));
            Assert.Contains((short)0x56, f.srs10a_range_c.Select(c => c.Value));
            for (int i = 0; i < f.srs10a_range_c.Length; i++)
            {
                // Column 1 has no decimals in either unit, and each column-0 row must span a real
                // range.
                Assert.Equal(0, f.srs10a_tbl_c[i, 1].dp);
                Assert.Equal(0, f.srs10a_tbl_f[i, 1].dp);
                Assert.True(f.srs10a_tbl_c[i, 0].min < f.srs10a_tbl_c[i, 0].max);
            }
        }
    }

    /// <summary>
    /// 0x20000000 removes one of the ten base modes, CT adds two and the program bit adds eight;
    /// the first seven modes never change.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 10)]
    [InlineData(0x20000000u, 9)]       // OUT1 not relay: no ROT1
    [InlineData(0x00040000u, 12)]      // CT: HC1, HC2
    [InlineData(0x00400000u, 18)]      // program: STEPS .. GUA
    public void Event_mode_list_follows_the_option_bits(uint op, int count)
    {
        using (Rig rig = new Rig(1))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("SRS11A", 1, op);
            rig.Form.make_SRS10Aevdo_cmb(ref cmb);
            Assert.Equal(count, Items(cmb).Length);
            Assert.Equal(new[] { "NON", "Hd", "Ld", "od", "id", "HA", "LA" }, Items(cmb).Take(7));
        }
    }

    [Theory]
    [InlineData(0x40000000u, "Y,I,P,V", 2, "N", 0)]              // OUT1 P, no OUT2
    [InlineData(0x40040000u, "Y,P", 2, "N", 0)]                  // bit 18 (SPCOM): OUT1 not I/V
    [InlineData(0x02000000u, "Y,I,P,V", 0, "E", 5)]              // no OUT2, EV2 fitted
    [InlineData(0x0C000000u, "Y,I,P,V", 0, "Y,I,P,V", 3)]        // OUT2 P
    public void Model_page_lists_and_selects_output_kinds_from_the_option_bits(uint op, string out1, short sel1, string out2, short sel2)
    {
        using (Rig rig = new Rig(1))
        using (Form host = new Form())
        {
            rig.Select("SRS13A", 1, op);
            m_infomation info = rig.Form.m_machine_type[rig.Form.m_sel_index];
            ComboBox cmb1 = new ComboBox();
            ComboBox cmb2 = new ComboBox();
            // Both combos are parented to the host form so their data-bound SelectedValue can
            // still be read after the page is disposed.
            host.Controls.Add(cmb1);
            host.Controls.Add(cmb2);
            using (SRS10A_Type page = new SRS10A_Type(rig.Form, ref info))
            {
                page.make_out_cmb(ref cmb1);
                page.make_out2_cmb(ref cmb2);
            }
            Assert.Equal(out1, string.Join(",", Items(cmb1)));
            Assert.Equal(sel1, (short)cmb1.SelectedValue);
            Assert.Equal(out2, string.Join(",", Items(cmb2)));
            Assert.Equal(sel2, (short)cmb2.SelectedValue);
        }
    }

    [Fact]
    public void Pattern_counts_offered_have_a_step_layout_each()
    {
        using (Rig rig = new Rig(1))
        using (SRS10A_PROG page = new SRS10A_PROG(rig.Form))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("SRS13A", 1, 0x00400000);
            rig.Form.make_pcnt_cmb(ref cmb);
            // Only 1, 2 and 4 patterns are offered, and each divides 32 evenly.
            Assert.Equal(new short[] { 1, 2, 4 }, Values(cmb));
            foreach (short n in Values(cmb))
            {
                page.ptn_cnt = n;
                // each pattern owns 32 / n steps, back to back
                for (int p = 0; p < n; p++)
                {
                    // For n = 4 the starts are 0, 8, 16 and 24.
                    Assert.Equal(p * 32 / n, page.get_step_index(p));
                }
                // The same combo is rebuilt as the start-pattern list, offering 1 through n.
                rig.Form.make_strptn_cmb(ref cmb, n);
                Assert.Equal(Enumerable.Range(1, n).Select(v => (short)v), Values(cmb));
            }
        }
    }

    [Theory]
    [InlineData("1:5", "01:05", 0x0105)]
    [InlineData("1.30", "01:30", 0x0130)]
    [InlineData("12.3", "12:03", 0x1203)]
    [InlineData("99:59", "99:59", 0x9959)]
    [InlineData("1:75", null, 0)]          // minute tens above 5
    [InlineData("130", null, 0)]           // no separator
    public void Step_times_are_hour_minute_digits(string typed, string shown, int stored)
    {
        using (Rig rig = new Rig(1))
        using (SRS10A_PROG page = new SRS10A_PROG(rig.Form))
        {
            string str = typed;
            // TimeChk rewrites the typed text in place: . or : separates hours from minutes and
            // both are padded to two digits, so 1.30 becomes 01:30 and 12.3 becomes 12:03.
            Assert.Equal(shown != null, page.TimeChk(ref str));
            if (shown != null)
            {
                Assert.Equal(shown, str);
                // The stored word carries the hours and minutes as hex digits, 01:30 as 0x0130 and
                // 99:59 as 0x9959, and time_change turns the word back into the same text.
                Assert.Equal((short)stored, rig.Form.vol_time_change(str, 1));
                Assert.Equal(shown, rig.Form.time_change((short)stored, 1, 0, 0));
            }
        }
    }

    [Fact]
    public void CT_page_writes_back_a_heater_break_mode_its_list_does_not_offer()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SRS13A", 1);
            // 1426 is seeded with 1, a mode the page's list does not offer; after Show and the OK
            // click it must still read 1.
            SR80Tests.Seed(rig, 1426, 1);
            using (SRS10A_CT page = new SRS10A_CT(rig.Form))
            {
                page.Show();
                MRM57Tests.Call(page, "btn_ok_Click");
            }
            Assert.Equal(1, rig.Reg(1426));
        }
    }
}
