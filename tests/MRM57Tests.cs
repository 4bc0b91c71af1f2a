/*
 * Drives the MRM57 program, pattern, latch, DI, PID, range and switchover pages, and the main
 * form's MRM57 list and button builders, through a Rig. Tests register an MRM57 as unit 1 with
 * option bits and seed registers. They then run Reading_data and Writing_data, or private handlers
 * through Call, and check page fields or the registers Rig.Reg reads back. Call is also used by
 * the FP93 and MR13 tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// MRM57 pages and tables against the controller stand-in.
/// </summary>
public class MRM57Tests
{
    /// <summary>
    /// Lists the display names of a form-built list; the cast assumes a struct_cmbbox DataSource.
    /// </summary>
    static string[] Items(ComboBox cmb)
    {
        return ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name).ToArray();
    }

    /// <summary>
    /// Invokes a private instance event handler by name with a null sender and EventArgs.Empty. A
    /// missing name leaves GetMethod returning null, and the Invoke then throws
    /// NullReferenceException.
    /// </summary>
    internal static void Call(object page, string method)
    {
        page.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
    }

    /// <summary>
    /// Unlike the FP93 test, the pattern checks run in both cases, so the read happens whatever the
    /// status. With bit 0 set no register changes: the unseeded 769 and 2464 stay 0, and 2212 keeps
    /// 500.
    /// </summary>
    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]     // 0104h bit 0: running, nothing is written
    public void Program_page_reads_patterns_and_writes_them_back(int status, bool written)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, 0x00040000);
            SR80Tests.Seed(rig, 778, -1999);       // SV limits
            SR80Tests.Seed(rig, 779, 9999);
            SR80Tests.Seed(rig, 768, 300);         // fixed SV1
            SR80Tests.Seed(rig, 2072, 2);          // two patterns
            SR80Tests.Seed(rig, 2178, 2);          // pattern 1 end step
            SR80Tests.Seed(rig, 2212, 500);        // pattern 1 step 2: SV, time 1:30, PID 2
            SR80Tests.Seed(rig, 2213, 0x0130);
            SR80Tests.Seed(rig, 2214, 2);
            SR80Tests.Seed(rig, 0x0104, status);
            using (MRM57_PROG page = new MRM57_PROG(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(2, page.ptn_cnt);
                Assert.Equal(300, page.fix_sv[0]);
                Assert.Equal(2, page.end_step[0]);
                Assert.Equal(new short[] { 500, 0x0130, 2 }, new[] { page.step_sv[1], page.step_tm[1], page.step_pid[1] });
                page.fix_sv[1] = 450;
                page.step_sv[1] = 600;
                page.end_step[1] = 1;
                // With two patterns sharing 32 steps, index 16 is the first step of pattern 2,
                // whose SV register is 2464.
                page.step_sv[16] = 700;            // pattern 2 step 1
                page.Writing_data();
            }
            Assert.Equal(written ? 450 : 0, rig.Reg(769));
            Assert.Equal(written ? 600 : 500, rig.Reg(2212));
            Assert.Equal(written ? 700 : 0, rig.Reg(2464));
        }
    }

    [Fact]
    public void Pattern_page_edits_reach_the_program_and_its_file()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, 0x00040000);
            string file = Path.Combine(rig.Dir, "p.mrm57");
            using (MRM57_PROG prog = new MRM57_PROG(rig.Form))
            {
                prog.ptn_cnt = 2;
                // ptn_index 1 opens pattern 2, so the grid's 16 rows map to step indexes 16 to 31.
                prog.ptn_index = 1;
                prog.sv_l = 0;
                prog.sv_h = 8000;
                using (MRM57_Pattern page = new MRM57_Pattern(rig.Form, prog))
                {
                    Call(page, "MRM57_Pattern_Load");
                    DataGridView grid = page.Controls.OfType<DataGridView>().Single();
                    Assert.Equal(16, grid.Rows.Count);     // 32 steps / 2 patterns
                    // Columns 1 to 3 take SV, time and PID: 55.0 becomes 550 at one decimal, and
                    // 02:05 is packed as 0x0205, with hours and minutes in hex digits.
                    grid[1, 0].Value = "55.0";
                    grid[2, 0].Value = "02:05";
                    grid[3, 0].Value = "3";
                    Call(page, "btn_ok_Click");
                }
                Assert.Equal(new short[] { 550, 0x0205, 3 }, new[] { prog.step_sv[16], prog.step_tm[16], prog.step_pid[16] });
                prog.make_save_data();
                MRM57_PatternParameters.WriteBinaryData(file, prog.Save_data);
            }
            using (MRM57_PROG prog = new MRM57_PROG(rig.Form))
            {
                object data;
                MRM57_PatternParameters.ReadBinaryData(file, out data);
                prog.read_save_data((MRM57_Pattern_Data)data);
                Assert.Equal(2, prog.ptn_cnt);
                // get_step_index(1) is 16, the same step the grid edited, so the loaded program
                // matches what OK stored.
                Assert.Equal(550, prog.step_sv[prog.get_step_index(1)]);
                Assert.Equal(0x0205, prog.step_tm[16]);
            }
        }
    }

    [Fact]
    public void Latch_page_releases_the_chosen_latched_events()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, 0x00000001);
            // Register 0x010D holds latch bits: 5 sets bits 0 and 2, which read back as EV1 and
            // EV3 latched.
            SR80Tests.Seed(rig, 0x010D, 5);        // EV1 and EV3 latched
            using (MRM57_Latch page = new MRM57_Latch(rig.Form))
            {
                page.Reading_data();
                short[] lch = (short[])typeof(MRM57_Latch).GetField("ev_lch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                Assert.Equal(new short[] { 1, 0, 1, 0 }, lch);
                // ev_lch[0] is overwritten with a release mask, bit 2 for EV3, and Writing_data
                // sends it to 0x0198.
                lch[0] = 4;                         // release EV3, as OK packs it
                page.Writing_data();
            }
            Assert.Equal(4, rig.Reg(0x0198));
        }
    }

    /// <summary>
    /// Each row names a caption that must show and one that must not. Bit 0 adds EV3 and EV4, bit
    /// 18 the program row and bit 19 the DI row. Top nibble 0xA hides latch and program even with
    /// bit 18, 0xC shows switchover and hides cascade, and 0x8 shows neither latch nor switchover.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 15, "MSG_LCH_SET", "MSG_PROG_SET")]
    [InlineData(0x00000001u, 17, "MSG_EV3_SET", "MSG_DI_SET")]       // second output: EV3, EV4
    [InlineData(0x00040000u, 16, "MSG_PROG_SET", "MSG_CASCADE_SET")]
    [InlineData(0x00080000u, 16, "MSG_DI_SET", "MSG_PROG_SET")]
    [InlineData(0xA0040000u, 15, "MSG_CASCADE_SET", "MSG_LCH_SET")]  // cascade kind: no latch, no program
    [InlineData(0xA0040000u, 15, "MSG_RANGE_SET", "MSG_PROG_SET")]
    [InlineData(0xC0000000u, 16, "MSG_SWOVER_SET", "MSG_CASCADE_SET")]
    [InlineData(0x80000000u, 15, "MSG_LCH_SET", "MSG_SWOVER_SET")]
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string shown, string hidden)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, op);
            rig.Form.MRM57_Button(5, 33);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            Assert.Contains(Rig.Caption(shown), texts);
            Assert.DoesNotContain(Rig.Caption(hidden), texts);
        }
    }

    /// <summary>
    /// The first seven modes are fixed. Bit 28 drops one mode, bit 18 adds eight program modes for
    /// 19 in all, and top nibble 0xA drops them again.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 11)]
    [InlineData(0x10000000u, 10)]      // OUT1 is a limit output: no ROT1
    [InlineData(0x00040000u, 19)]      // program: STEPS .. GUA
    [InlineData(0xA0040000u, 11)]      // cascade kind has no program
    public void Event_mode_list_follows_the_option_bits(uint op, int count)
    {
        using (Rig rig = new Rig(1))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("MRM57", 1, op);
            rig.Form.make_MRM57ev_cmb(ref cmb);
            Assert.Equal(count, Items(cmb).Length);
            Assert.Equal(new[] { "NON", "Hd", "Ld", "od", "id", "HA", "LA" }, Items(cmb).Take(7));
        }
    }

    /// <summary>
    /// The list holds only the functions that the option bits and the input allow: input 2 lacks
    /// ESV2, Ptn2 and Ptn3, and the cascade kind drops ESV2 and the program functions.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 0, "NON EXE1 EXE2 MAN AT ESV2 ACT1 L_RS")]
    [InlineData(0x00040001u, 0, "NON EXE1 EXE2 MAN AT ESV2 ACT1 ACT2 PROG HoLd Adv Ptn2 Ptn3 L_RS")]
    [InlineData(0x00040001u, 2, "NON EXE1 EXE2 MAN AT ACT1 ACT2 PROG HoLd Adv L_RS")]   // ESV2, Ptn2, Ptn3: DI1/DI2 only
    [InlineData(0xA0040001u, 1, "NON EXE1 EXE2 MAN AT ACT1 ACT2 L_RS")]                 // cascade kind
    public void DI_function_list_follows_the_option_bits_and_the_input(uint op, short di, string list)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, op);
            dido_info info = new dido_info();
            info.lbl = new lbl_info[6];
            using (MRM57_DI page = new MRM57_DI(rig.Form, info))
            {
                ComboBox cmb = new ComboBox();
                page.make_srs10adi_cmb(ref cmb, di, 0, 0);
                Assert.Equal(list, string.Join(" ", Items(cmb)));
                // a function another input holds is left out, except for the input holding it
                page.make_srs10adi_cmb(ref cmb, di, 0, 1 << 4);
                Assert.DoesNotContain("AT", Items(cmb));
                page.make_srs10adi_cmb(ref cmb, di, 1 << 4, 1 << 4);
                Assert.Contains("AT", Items(cmb));
            }
        }
    }

    [Fact]
    public void Range_tables_have_one_scale_row_per_range_code()
    {
        using (Rig rig = new Rig(1))
        {
            Priroza f = rig.Form;
            Assert.Equal(f.mrm57_range_c.Length, f.mrm57_tbl_c.GetLength(0));
            Assert.Equal(f.mrm57_range_f.Length, f.mrm57_tbl_f.GetLength(0));
            // a unit change reselects the range by its code
            Assert.Equal(f.mrm57_range_c.Select(c => c.Value), f.mrm57_range_f.Select(c => c.Value));
            Assert.Contains((short)5, f.mrm57_range_c.Select(c => c.Value));   // the stand-in's range
            // For each range, column 1 has no decimal point and row 0 has min below max; codes
            // from 71 upward must also have a decimal point in row 0.
            for (int i = 0; i < f.mrm57_range_c.Length; i++)
            {
                Assert.Equal(0, f.mrm57_tbl_c[i, 1].dp);
                Assert.Equal(0, f.mrm57_tbl_f[i, 1].dp);
                Assert.True(f.mrm57_tbl_c[i, 0].min < f.mrm57_tbl_c[i, 0].max);
                // linear ranges take a decimal point, which MRM57_Range writes only when row 0 has one
                if (f.mrm57_range_c[i].Value >= 71)
                {
                    Assert.True(f.mrm57_tbl_c[i, 0].dp > 0);
                }
            }
        }
    }

    [Fact]
    public void PID_page_writes_the_dead_band_in_the_units_it_shows()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, 0x00000001);
            // With no display decimals, the dead band of 150 at 0x0463 still shows as 150 after
            // the leave handler, and OK writes 150 back unscaled.
            rig.Form.m_machine_type.m_info[rig.Form.m_sel_index].m_disp_dp = 0;
            SR80Tests.Seed(rig, 0x0463, 150);
            SR80Tests.Seed(rig, 0x0460, 10);
            using (MRM57_PID page = new MRM57_PID(rig.Form, 0))
            {
                Call(page, "SR90_PID_Load");
                Call(page, "txt_db_Leave");
                Assert.Equal("150", ((TextBox)Rig.Field(page, "txt_db")).Text);
                Call(page, "btn_ok_Click");
            }
            Assert.Equal(150, rig.Reg(0x0463));
        }
    }

    [Theory]
    [InlineData(31, -2000, 6000, 3000, 10000, 4500)]   // Pt100 -200.0 - 600.0 over 300.0 - 1000.0: the middle of 300.0 - 600.0
    [InlineData(5, 0, 8000, -2000, 1000, 500)]         // K 0.0 - 800.0 over -200.0 - 100.0: the middle of 0.0 - 100.0
    [InlineData(32, -1000, 1000, 2000, 10000, 7)]      // no overlap: the point is left alone
    public void Switchover_point_defaults_to_the_middle_of_the_overlap(int range1, int scl1, int sch1, int scl2, int sch2, int point)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MRM57", 1, 0xC0000000);
            // Register and value pairs, stepped through two at a time. Input 1's range and scale
            // sit at 1797 to 1801 and input 2's at 1841 to 1845. 817 starts at 7, the point kept
            // when the scales do not overlap.
            int[] seed = { 1797, range1, 1799, 1, 1800, scl1, 1801, sch1, 1841, 83, 1843, 1, 1844, scl2, 1845, sch2, 817, 7, 260, 4 };
            for (int i = 0; i < seed.Length; i += 2)
            {
                SR80Tests.Seed(rig, seed[i], seed[i + 1]);
            }
            // Index 0 carries the _c range list and table, index 1 the _f ones.
            range_set_tbl[] t = new range_set_tbl[2];
            t[0].cmb = rig.Form.mrm57_range_c; t[0].mnmx = rig.Form.mrm57_tbl_c;
            t[1].cmb = rig.Form.mrm57_range_f; t[1].mnmx = rig.Form.mrm57_tbl_f;
            using (MRM57_SwOver page = new MRM57_SwOver(rig.Form, t))
            {
                // Load, scale leave and OK run in that order; in the first row the overlap is 3000
                // to 6000, so OK writes 4500 to 817.
                Call(page, "SD16A_Range_Load");
                Call(page, "txt_inscl_Leave");
                Call(page, "btn_ok_Click");
            }
            Assert.Equal(point, rig.Reg(817));
        }
    }
}
