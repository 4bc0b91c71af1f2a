/*
 * Covers SR83 pages and the SR80 and SR90 range tables. The shared Seed helper, also used by the
 * SR90, SRS10A and SD tests, asserts that Com_Write returned 0, so a failed seed stops a test at
 * once. Page tests seed status register 0104h to check whether writes are held back while the unit
 * runs or is outside standby.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// SR80 pages and tables against the controller stand-in.
/// </summary>
public class SR80Tests
{



    /// <summary>
    /// unit defaults to 1, the unit every test selects.
    /// </summary>
    internal static void Seed(Rig rig, int adr, int value, short unit = 1)
    {
        Assert.Equal(0u, rig.Form.Com_Write(rig.Form.m_com_str, unit, (short)adr, rig.Form.m_com_bcc, (short)value));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]     // 0104h bit 0: running, nothing is written
    public void SV_page_reads_both_SVs_and_writes_them_back(int status, bool written)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR83", 1);
            Seed(rig, 0x0300, 500);
            Seed(rig, 0x0301, 600);
            Seed(rig, 0x0104, status);
            using (SR80_SV page = new SR80_SV(rig.Form))
            {
                page.Reading_data();
                short[] sv = (short[])Rig.Field(page, "sv_vol");
                Assert.Equal(new short[] { 500, 600 }, sv);
                sv[0] = 1234;
                page.Writing_data();
            }
            Assert.Equal(written ? 1234 : 500, rig.Reg(0x0300));
            // 0x0301 is never changed by the test, so it reads 600 in both rows whether or not the
            // page writes it.
            Assert.Equal(600, rig.Reg(0x0301));
        }
    }

    [Theory]
    [InlineData(0, 4, false, false)]   // not in standby: locked
    [InlineData(4, 0, true, false)]    // B 0 - 1800 has no decimal point to write
    [InlineData(4, 3, true, true)]     // K -199.9 - 400.0
    public void Range_is_written_in_standby_and_dp_only_where_the_row_has_one(int status, int inx, bool range_written, bool dp_written)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR83", 1);
            // 0x0705 and 0x0707 are seeded with 99 and 9, values the test never writes, so each
            // check can tell a write from an untouched register.
            Seed(rig, 0x0705, 99);
            Seed(rig, 0x0707, 9);
            Seed(rig, 0x0104, status);
            // The thermocouple code list and its limit table are paired into the range_set_tbl the
            // page works from.
            range_set_tbl tbl = new range_set_tbl { cmb = rig.Form.sr80_range_th, mnmx = rig.Form.sr80_tbl_th };
            using (SR80_Range page = new SR80_Range(rig.Form, tbl))
            {
                page.Reading_data();
                // range, range_inx and dp are set after the read, so Writing_data tries to send
                // the chosen row's code and a dp of 1.
                Rig.SetField(page, "range", rig.Form.sr80_range_th[inx].Value);
                Rig.SetField(page, "range_inx", (short)inx);
                Rig.SetField(page, "dp", (short)1);
                page.Writing_data();
            }
            Assert.Equal(range_written ? rig.Form.sr80_range_th[inx].Value : 99, rig.Reg(0x0705));
            Assert.Equal(dp_written ? 1 : 9, rig.Reg(0x0707));
        }
    }

    [Theory]
    [InlineData(0x00000000u, 12, "MSG_RANGE_SET")]
    [InlineData(0x00200000u, 15, "MSG_EV3_SET")]       // bit 21: events
    [InlineData(0x00100000u, 13, "MSG_CT_SET")]        // bits 19-20: heater break
    [InlineData(0x00060000u, 14, "MSG_REM_SET")]       // bits 17-18: remote
    [InlineData(0x0000C800u, 14, "MSG_DI_SET")]        // bits 14-15 analog, bit 11 DI
    [InlineData(0x01325801u, 20, "MSG_ANA_SET")]
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR83", 1, op);
            rig.Form.SR80_Button(10, 10);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            Assert.Contains(Rig.Caption(caption), texts);
        }
    }

    [Theory]
    [InlineData("sr80_range_th", "sr80_tbl_th")]
    [InlineData("sr80_range_pt", "sr80_tbl_pt")]
    [InlineData("sr80_range_mv", "sr80_tbl_mv")]
    [InlineData("sr80_range_v", "sr80_tbl_v")]
    [InlineData("sr80_range_ma", "sr80_tbl_ma")]
    [InlineData("sr90_range_c", "sr90_tbl_c")]
    [InlineData("sr90_range_f", "sr90_tbl_f")]
    public void Range_tables_have_a_row_per_code_and_a_column_without_decimals(string list, string limits)
    {
        using (Priroza form = new Priroza())
        {
            // A fresh Priroza without a Rig is enough, since the tables are non-public instance
            // fields read by reflection.
            struct_cmbbox[] cmb = (struct_cmbbox[])typeof(Priroza).GetField(list, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            range_tbl[,] mnmx = (range_tbl[,])typeof(Priroza).GetField(limits, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal(cmb.Length, mnmx.GetLength(0));
            // Codes must be distinct, so each code picks exactly one row.
            Assert.Equal(cmb.Length, cmb.Select(c => c.Value).Distinct().Count());
            for (int i = 0; i < cmb.Length; i++)
            {
                range_tbl a = mnmx[i, 0];
                range_tbl b = mnmx[i, 1];
                int scale = (int)Math.Pow(10, a.dp);
                Assert.Equal(0, b.dp);
                // Column 1 repeats column 0 scaled down by 10 to the power dp: with dp 1, a min of
                // -1999 must pair with -199, because C# integer division truncates toward zero.
                Assert.Equal(a.min / scale, b.min);
                Assert.Equal(a.max / scale, b.max);
                Assert.True(a.min < a.max);
            }
        }
    }
}
