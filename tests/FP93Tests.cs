/*
 * Drives the FP93 pages and the main form's FP93 list and button builders through a Rig, which
 * runs the form against a controller process over a serial link. Tests that talk to the controller
 * first register an FP93 as unit 1 with Select, sometimes with option bits. They then seed
 * registers with SR80Tests.Seed and run a page's Reading_data and Writing_data or its private
 * handlers. Finally they check page fields, or the registers that Rig.Reg reads from the
 * controller's memory dump. Private fields and handlers are reached by reflection through
 * Rig.Field and MRM57Tests.Call.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// FP93 pages and tables against the controller stand-in.
/// </summary>
public class FP93Tests
{
    /// <summary>
    /// Collects the Value codes of a list that the form built; the cast assumes DataSource is a
    /// struct_cmbbox array and throws InvalidCastException otherwise.
    /// </summary>
    static short[] Values(ComboBox cmb)
    {
        return ((struct_cmbbox[])cmb.DataSource).Select(c => c.Value).ToArray();
    }

    /// <summary>
    /// With status 0 the test expects a full read and write. With status 1 it skips the pattern
    /// checks and expects every register it edits to keep its seeded value, while ptn_cnt and
    /// fix_sv are still checked as read.
    /// </summary>
    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]     // 0104h bit 0: executing, patterns are neither read nor written
    public void Program_page_reads_patterns_and_writes_them_back(int status, bool done)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP93", 1);
            SR80Tests.Seed(rig, 778, -1999);       // SV limits
            SR80Tests.Seed(rig, 779, 9999);
            SR80Tests.Seed(rig, 768, 300);         // fixed SV
            SR80Tests.Seed(rig, 2072, 2);          // 2 patterns of 20 steps
            // Pattern 2's block starts at 2306: the end step is at offset 0, the TS1 on-step at
            // offset 12, and EV2 at offset 8, as checked after the write.
            SR80Tests.Seed(rig, 2306, 12);         // pattern 2: end step 12, TS1 on at step 3
            SR80Tests.Seed(rig, 2318, 3);
            SR80Tests.Seed(rig, 2592, 500);        // pattern 2 step 11: SV, time 1:30, PID 2
            SR80Tests.Seed(rig, 2593, 0x0130);
            SR80Tests.Seed(rig, 2594, 2);
            SR80Tests.Seed(rig, 0x0104, status);
            using (FP93_PROG page = new FP93_PROG(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(2, page.ptn_cnt);
                Assert.Equal(300, page.fix_sv);
                // With two patterns get_step_index(1) is 20, so s is 30: the eleventh step of
                // pattern 2, the one seeded at 2592 to 2594.
                int s = page.get_step_index(1) + 10;
                if (done)
                {
                    Assert.Equal(12, page.end_step[1]);
                    Assert.Equal(3, page.ts1on_st[1]);
                    Assert.Equal(new short[] { 500, 0x0130, 2 }, new[] { page.step_sv[s], page.step_tm[s], page.step_pid[s] });
                }
                page.fix_sv = 450;
                page.step_sv[s] = 600;
                page.ptn_ev2[1] = -20;
                page.Writing_data();
            }
            // While running, the fixed SV stays at 300, step 11 keeps 500, and EV2 of pattern 2,
            // never seeded, stays 0.
            Assert.Equal(done ? 450 : 300, rig.Reg(768));
            Assert.Equal(done ? 600 : 500, rig.Reg(2592));
            Assert.Equal(done ? -20 : 0, rig.Reg(2306 + 8));
        }
    }

    /// <summary>
    /// A program is round-tripped through a file: make_save_data fills Save_data, WriteBinaryData
    /// stores it in the Rig's folder, and a second page restores it with ReadBinaryData and
    /// read_save_data.
    /// </summary>
    [Fact]
    public void Program_saved_to_a_file_loads_again()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP93", 1);
            string file = Path.Combine(rig.Dir, "p.fp93");
            using (FP93_PROG page = new FP93_PROG(rig.Form))
            {
                page.ptn_cnt = 4;
                page.so_mode = 2;
                page.end_step[3] = 7;
                page.ts2of_tm[3] = 0x0245;
                // With four patterns get_step_index(3) is 30, so this sets step index 36, the
                // literal index checked after loading.
                page.step_sv[page.get_step_index(3) + 6] = 1234;
                page.make_save_data();
                FP93_PatternParameters.WriteBinaryData(file, page.Save_data);
            }
            using (FP93_PROG page = new FP93_PROG(rig.Form))
            {
                object data;
                FP93_PatternParameters.ReadBinaryData(file, out data);
                page.read_save_data((FP93_Pattern_Data)data);
                Assert.Equal(4, page.ptn_cnt);
                Assert.Equal(2, page.so_mode);
                Assert.Equal(7, page.end_step[3]);
                Assert.Equal(0x0245, page.ts2of_tm[3]);
                Assert.Equal(1234, page.step_sv[36]);
            }
        }
    }

    /// <summary>
    /// In every row the 40 steps are split evenly: step_max is 40 divided by ptn_cnt, and pattern i
    /// starts at i times step_max, for example pattern 3 of 4 at 30.
    /// </summary>
    [Theory]
    [InlineData(1, 40, new[] { 0 })]
    [InlineData(2, 20, new[] { 0, 20 })]
    [InlineData(4, 10, new[] { 0, 10, 20, 30 })]
    public void Pattern_count_shares_the_40_steps_out(short ptn_cnt, int steps, int[] first)
    {
        using (Rig rig = new Rig(1))
        using (FP93_PROG page = new FP93_PROG(rig.Form))
        {
            page.ptn_cnt = ptn_cnt;
            Assert.Equal(steps, page.step_max());
            // No controller is selected here; the get_step_index method group maps each pattern
            // number to its first step index.
            Assert.Equal(first, Enumerable.Range(0, ptn_cnt).Select(page.get_step_index));
        }
    }

    /// <summary>
    /// time_text trims the text, accepts ':' or '.' between hours and minutes, pads a single hour
    /// digit to two and returns hh:mm. It returns null for minutes of 60 or more, a missing
    /// separator, a single minute digit or three hour digits.
    /// </summary>
    [Theory]
    [InlineData("1:30", "01:30")]
    [InlineData("12.05", "12:05")]
    [InlineData(" 99:59 ", "99:59")]
    [InlineData("1:60", null)]
    [InlineData("130", null)]
    [InlineData("1:5", null)]
    [InlineData("123:00", null)]
    public void Step_time_text_is_hh_mm(string text, string expected)
    {
        Assert.Equal(expected, FP93_PROG.time_text(text));
    }

    /// <summary>
    /// Codes 5 and 4 are pattern selects that take the inputs after them, so Writing_data sends 0
    /// for those. DI2 at 5 clears DI3 and DI4, DI3 at 4 clears DI4, and other codes are written as
    /// set.
    /// </summary>
    [Theory]
    [InlineData(new short[] { 5, 2, 3 }, new short[] { 5, 0, 0 })]     // DI2 pattern select uses DI3-4
    [InlineData(new short[] { 1, 4, 3 }, new short[] { 1, 4, 0 })]     // DI3 pattern select uses DI4
    [InlineData(new short[] { 1, 2, 3 }, new short[] { 1, 2, 3 })]
    public void DI_page_writes_no_input_a_pattern_select_uses(short[] set, short[] reg)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP93", 1);
            // The row table is built by hand: three rows named DI2 to DI4 at registers 0x581 to
            // 0x583, in the order the test's arrays use.
            dido_info dt;
            dt.dido_kind = 0;
            dt.titile_name = "DI";
            dt.lbl = new lbl_info[3];
            for (int i = 0; i < 3; i++)
            {
                dt.lbl[i].lbl_name = "DI" + (i + 2);
                dt.lbl[i].com_top_adr = (short)(0x581 + i);
            }
            using (FP93_DIDO page = new FP93_DIDO(rig.Form, dt))
            {
                page.Reading_data();
                // The codes are copied into the array Reading_data filled, after the read, so the
                // write sends these codes rather than the read ones.
                set.CopyTo((short[])Rig.Field(page, "md_data"), 0);
                page.Writing_data();
            }
            Assert.Equal(reg, new[] { rig.Reg(0x581), rig.Reg(0x582), rig.Reg(0x583) });
        }
    }

    /// <summary>
    /// The option bits pick the rows. None gives 15 buttons, bit 27 adds DO, bit 25 or 26 adds the
    /// analog row, and 0x4E000000, which has both, gives 17. fp93_btn_info keeps all 17 entries
    /// whichever rows are shown.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 15, null)]
    [InlineData(0x08000000u, 16, "MSG_DO_SET")]     // bit 27: DO
    [InlineData(0x02000000u, 16, "MSG_ANA_SET")]    // bits 25-26: analog output
    [InlineData(0x4E000000u, 17, "MSG_ANA_SET")]
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP93", 1, op);
            rig.Form.FP93_Button(5, 33);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            Assert.Equal(17, rig.Form.fp93_btn_info.Length);
            if (caption != null)
            {
                Assert.Contains(Rig.Caption(caption), texts);
            }
        }
    }

    [Fact]
    public void Lists_hold_the_codes_the_pages_compare_with()
    {
        using (Rig rig = new Rig(1))
        {
            Priroza f = rig.Form;
            ComboBox cmb = new ComboBox();
            rig.Select("FP93", 1);
            // FP93_Event takes the list position as the mode
            f.make_evdo_cmb(ref cmb, 0);
            Assert.Equal(Enumerable.Range(0, 13).Select(v => (short)v), Values(cmb));
            // FP93_DIDO locks the rows after DO 5 and 4
            f.make_evdo_cmb(ref cmb, 1);
            Assert.Contains((short)4, Values(cmb));
            Assert.Contains((short)5, Values(cmb));
            // Per input, the test checks which pattern select codes its list offers. Input 0 has 5
            // but not 4, input 1 has 4 but not 5, and inputs 2 and 3 have neither. Every list
            // starts with code 0.
            int[][] di = { new[] { 5 }, new[] { 4 }, new int[0], new int[0] };
            for (int i = 0; i < di.Length; i++)
            {
                f.make_di_cmb(ref cmb, i);
                Assert.Equal(di[i], Values(cmb).Where(v => v == 4 || v == 5).Select(v => (int)v));
                Assert.Equal(0, Values(cmb)[0]);
            }
            f.make_evwait_cmb(ref cmb);
            Assert.Equal(new short[] { 0, 1, 2, 3 }, Values(cmb));
            f.make_fp93ana_cmb(ref cmb);
            Assert.Equal(new short[] { 0, 1, 2 }, Values(cmb));
            // Each range entry has a matching row in its scale table, for both the _c and the _f
            // tables.
            Assert.Equal(f.fp93_range_c.Length, f.fp93_tbl_c.GetLength(0));
            Assert.Equal(f.fp93_range_f.Length, f.fp93_tbl_f.GetLength(0));
        }
    }

    [Fact]
    public void Event_page_opens_on_the_event_the_factory_default_wrote()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP93", 1);
            // FP93_Default is only created and disposed, for what it writes to the controller;
            // showing event page 2 runs its load, which selects mode 12 from those registers.
            using (new FP93_Default(rig.Form)) { }
            using (FP93_Event page = new FP93_Event(rig.Form, 2))
            {
                page.Show();
                Assert.Equal((short)12, ((ComboBox)Rig.Field(page, "cmb_evmd")).SelectedValue);
            }
        }
    }

    /// <summary>
    /// Without bits 25-26 the list is just code 0 and disabled; with bit 26 it holds 1 to 3,
    /// selects 2 and stays enabled.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, new short[] { 0 }, 0, false)]           // conversion 0: only "0", locked
    [InlineData(0x04000000u, new short[] { 1, 2, 3 }, 2, true)]
    public void Model_page_selects_the_analog_output_from_bits_25_26(uint op, short[] values, short sel, bool enabled)
    {
        using (Rig rig = new Rig(1))
        using (Form host = new Form())
        {
            rig.Select("FP93", 1, op);
            m_infomation info = rig.Form.m_machine_type[rig.Form.m_sel_index];
            ComboBox cmb = new ComboBox();
            // The combo box sits on a form so it has a BindingContext; without one, the DataSource
            // binding and SelectedValue would not take effect.
            host.Controls.Add(cmb);
            using (FP93_Type page = new FP93_Type(rig.Form, ref info))
            {
                page.make_ana_cmb(ref cmb);
            }
            Assert.Equal(values, Values(cmb));
            Assert.Equal(sel, (short)cmb.SelectedValue);
            Assert.Equal(enabled, cmb.Enabled);
        }
    }

    /// <summary>
    /// OL and OH are held in tenths. Typing an OL of 50.0, above the OH of 40.0, makes the leave
    /// handler raise OH to one step above OL, 50.1, and OK writes both as 500 and 501.
    /// </summary>
    [Fact]
    public void PID_page_writes_the_OH_it_raised_above_a_new_OL()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP93", 1);
            SR80Tests.Seed(rig, 0x405, 100);    // OL 10.0
            SR80Tests.Seed(rig, 0x406, 400);    // OH 40.0
            using (FP93_PID page = new FP93_PID(rig.Form, 6))
            {
                page.Show();
                ((TextBox)Rig.Field(page, "txt_ol")).Text = "50.0";
                MRM57Tests.Call(page, "txt_ol_Leave");
                MRM57Tests.Call(page, "btn_ok_Click");
            }
            Assert.Equal(500, rig.Reg(0x405));
            Assert.Equal(501, rig.Reg(0x406));
        }
    }
}
