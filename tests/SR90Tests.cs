/*
 * Tests the SR93 button row and default writer, and the SR90_CT page on four controller types
 * whose CT option field sits at different bits.
 */
using System.Linq;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// SR90 pages, the CT page shared with SR80/SR23/FP23, and the SR90 default writer.
/// </summary>
public class SR90Tests
{
    /// <summary>
    /// In each type a CT field of 2 means two CTs: 0x00400000 &gt;&gt; 21, 0x00100000 &gt;&gt; 19
    /// and 0x00020000 &gt;&gt; 16 all give 2, while the other rows give 1.
    /// </summary>
    [Theory]
    [InlineData("SR93", 0x00400000u, true)]    // SR90 CT field (bits 21-22) 2: two CTs
    [InlineData("SR93", 0x00200000u, false)]
    [InlineData("SR83", 0x00100000u, true)]    // SR80: bits 19-20
    [InlineData("SR83", 0x00080000u, false)]
    [InlineData("SR23", 0x00020000u, true)]    // SR23/FP23: bits 16-17
    [InlineData("FP23", 0x00010000u, false)]
    public void CT_page_reads_and_writes_CT2_only_with_two_CTs(string type, uint op, bool ct2)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select(type, 1, op);
            SR80Tests.Seed(rig, 1424, 100);
            SR80Tests.Seed(rig, 1425, 200);
            using (SR90_CT page = new SR90_CT(rig.Form))
            {
                // ct2_flg is filled from the page's private ct2_check before Reading_data, so the
                // read and write below follow the two-CT decision for the selected option bits.
                Rig.SetField(page, "ct2_flg", typeof(SR90_CT).GetMethod("ct2_check", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(page, null));
                page.Reading_data();
                Assert.Equal((short)200, Rig.Field(page, "hb_s2"));
                Rig.SetField(page, "hb_s1", (short)123);
                Rig.SetField(page, "hb_s2", (short)0);
                page.Writing_data();
            }
            Assert.Equal(123, rig.Reg(1424));
            // hb_s2 was cleared to 0, so 1425 reading 0 shows CT2 was written; otherwise it keeps
            // the seeded 200.
            Assert.Equal(ct2 ? 0 : 200, rig.Reg(1425));
        }
    }

    /// <summary>
    /// 0x00C00000 sets bit 23 and gives the bits 21-22 field a 2, so it adds the three event
    /// buttons and the CT button to the nine base ones, for 13.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 9, "MSG_RANGE_SET")]
    [InlineData(0x00800000u, 12, "MSG_STBY_EV_SET")]   // bit 23: events
    [InlineData(0x00080000u, 10, "MSG_ANA_SET")]       // bits 19-20: analog output
    [InlineData(0x00C00000u, 13, "MSG_CT_SET")]        // bits 21-22: heater break
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR93", 1, op);
            rig.Form.SR90_Button(10, 10);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            Assert.Contains(Rig.Caption(caption), texts);
        }
    }

    [Theory]
    [InlineData(0x00000000u, 1797, 5)]       // multi-input: K 0.0 - 800.0
    [InlineData(0x40000000u, 1797, 86)]      // op30: voltage input
    [InlineData(0x80000000u, 1797, 92)]      // op31: current input
    [InlineData(0x00000001u, 1027, -500)]    // op1: second output
    [InlineData(0x00000000u, 1027, 0)]
    public void Default_writer_follows_the_option_bits(uint op, int adr, int value)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR93", 1, op);
            // Each address is seeded with 1, so the expected value, including 0 at 1027, can only
            // come from a write.
            SR80Tests.Seed(rig, adr, 1);
            using (new SR90_Default(rig.Form))
            {
            }
            Assert.Equal(value, rig.Reg(adr));
            // Whatever the option bits, the code written to 1797 (0705h) must be one of the
            // sr90_range_c codes.
            Assert.Contains(rig.Form.sr90_range_c, c => c.Value == rig.Reg(1797));
        }
    }
}
