/*
 * Checks SD24 and SD16A pages and the SR23 square-root page against a Rig. Each test selects a
 * model with its option bits and seeds registers with Com_Write or SR80Tests.Seed. It then runs a
 * page's Reading_data or Show and Writing_data, and checks the result through rig.Reg or the
 * page's fields. Pages are disposed before the registers are checked, so the asserts after each
 * using block see what Writing_data sent.
 */
using priroza;
using R = priroza.Properties.Resources;
using Xunit;

public class SDTests
{
    [Fact]
    public void Other_settings_are_read_and_written_at_their_registers()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SD24", 1);
            // Seeds 0x0701 with -15; a return of 0 is taken as success before the page reads it
            // back into pv_b.
            Assert.Equal(0u, rig.Form.Com_Write(0, 1, 0x0701, 0, -15));
            using (SD24_Misc page = new SD24_Misc(rig.Form))
            {
                page.Reading_data();
                Assert.Equal((short)-15, (short)Rig.Field(page, "pv_b"));
                Rig.SetField(page, "pv_f", (short)30);
                page.Writing_data();
            }
            Assert.Equal(-15, rig.Reg(0x0701));
            // 0x0702 shows the pv_f value set after the read, so the page writes the field it was
            // given rather than the one it read.
            Assert.Equal(30, rig.Reg(0x0702));
        }
    }

    [Theory]
    [InlineData("SD24", 0x00000000u, "MISC|RANGE|SQPM|PW")]
    [InlineData("SD24", 0x10000000u, "LCH|AL1|AL2|MISC|RANGE|SQPM|PW")]      // two alarms
    [InlineData("SD24", 0x0C000000u, "LCH|AL1|AL2|AL3|AL4|DI|MISC|RANGE|SQPM|PW")]
    [InlineData("SD16A", 0x20000000u, "LCH|AL1|AL2|MISC|RANGE")]    // alarm option
    [InlineData("SD16A", 0x08000000u, "ANA|MISC|RANGE")]            // analog output
    public void The_button_row_follows_the_alarm_and_DI_options(string model, uint op, string row)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select(model, 1, op);
            // Row tokens map to resource captions, so the expected row is built in the token order
            // and joined with | the way rig.Buttons() returns it.
            System.Collections.Generic.Dictionary<string, string> text = new System.Collections.Generic.Dictionary<string, string> {
                { "LCH", R.MSG_LCH_SET }, { "AL1", R.MSG_AL1_SET }, { "AL2", R.MSG_AL2_SET }, { "AL3", R.MSG_AL3_SET },
                { "AL4", R.MSG_AL4_SET }, { "DI", R.MSG_DI_SET }, { "MISC", R.MSG_MISC_SET }, { "RANGE", R.MSG_RANGE_SET },
                { "SQPM", R.MSG_SQPM_SET }, { "PW", R.MSG_PW_SET }, { "ANA", R.MSG_ANA_SET } };
            Assert.Equal(string.Join("|", System.Array.ConvertAll(row.Split('|'), t => text[t])), rig.Buttons());
        }
    }

    [Fact]
    public void Each_alarm_has_its_own_block_of_registers()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SD24", 1, 0x08000000);
            using (SD24_AL page = new SD24_AL(rig.Form, 2))
            {
                page.Reading_data();
                Rig.SetField(page, "al_data", new short[] { 2, 150, 5, 3 });
                page.Writing_data();
            }
            // Alarm index 2 lands at 0x0510-0x0513, four words in al_data order; 0x0500 is never
            // seeded, so reading 0 there shows nothing went to the first block.
            Assert.Equal(new short[] { 2, 150, 5, 3 }, new[] { rig.Reg(0x0510), rig.Reg(0x0511), rig.Reg(0x0512), rig.Reg(0x0513) });
            Assert.Equal(0, rig.Reg(0x0500));
        }
    }

    [Fact]
    public void Square_root_page_of_an_SR23_takes_its_A_limit_from_the_scale_high()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR23", 1);
            // 8000 is seeded at 0x0709 with the SR80 helper; Show alone must load it into sch.
            SR80Tests.Seed(rig, 0x0709, 8000);
            using (SD24_SqPm page = new SD24_SqPm(rig.Form))
            {
                page.Show();
                Assert.Equal((short)8000, (short)Rig.Field(page, "sch"));
            }
        }
    }
}
