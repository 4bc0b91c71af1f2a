/*
 * Exercises the SR23 pages and the Priroza tables and combo builders they use. Tests select SR23
 * with chosen option bits, seed registers with the local Seed and drive a page or builder. They
 * then assert on page fields, on rig.Reg or on the combo's DataSource. The theories trace how the
 * option word given to Select changes the button row, the combo lists and which registers get
 * written.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// SR23 pages and tables against the controller stand-in.
/// </summary>
public class SR23Tests
{

    /// <summary>
    /// Writes one register on unit 1 with the form's own m_com_str and m_com_bcc; unlike
    /// SR80Tests.Seed, the return value is not checked.
    /// </summary>
    static void Seed(Rig rig, short adr, short data)
    {
        rig.Form.Com_Write(rig.Form.m_com_str, 1, adr, rig.Form.m_com_bcc, data, 1);
    }

    [Fact]
    public void Event_page_reads_and_writes_its_blocks_and_only_the_mode_of_the_other_channel()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR23", 1);
            // Event blocks are eight registers apart: EV1 starts at 1280 and EV2 at 1288, with the
            // level at offset 1 and the delay at offset 4.
            Seed(rig, 1280, 0x0005);        // EV1: ch 0, PV Hi
            Seed(rig, 1281, 300);
            Seed(rig, 1288 + 1, 77);        // EV2 level
            using (SR23_Event page = new SR23_Event(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(0, page.com_return);
                Assert.Equal(5, page.ev_md[0]);
                Assert.Equal(300, page.ev_lvl[0]);
                Assert.Equal(77, page.ev_lvl[1]);
                page.ev_lvl[0] = 450;
                page.ev_dely[0] = 12;
                page.ev_ch[1] = 1;          // EV2 moved to CH2: only its mode word is written
                page.ev_md[1] = 2;
                page.ev_lvl[1] = 99;
                page.Writing_data();
                Assert.Equal(0, page.com_return);
            }
            Assert.Equal(450, rig.Reg(1281));
            Assert.Equal(12, rig.Reg(1284));
            // The mode word holds the channel in the high byte and the mode in the low byte: ch 1
            // with mode 2 gives 0x0102, just as the seeded 0x0005 read back as mode 5.
            Assert.Equal(0x0102, rig.Reg(1288));
            // The level of 99 is not written, since EV2 now belongs to the other channel.
            Assert.Equal(77, rig.Reg(1289));
        }
    }

    [Fact]
    public void DO1_page_uses_the_blocks_after_the_events()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR23", 1);
            using (SR23_DO1 page = new SR23_DO1(rig.Form))
            {
                page.Reading_data();
                page.ev_md[4] = 1;
                page.ev_act[4] = 1;
                page.Writing_data();
            }
            // Both fields were set to 1, so these checks show writes reached 1336 and 1341 without
            // telling which field went where.
            Assert.Equal(1, rig.Reg(1336));
            Assert.Equal(1, rig.Reg(1341));
        }
    }

    /// <summary>
    /// The top three bits hold the type: 0xC0000000 gives 6 and is the only row with a servo
    /// button, while 0xE01FF600 gives 7, so even every option bit set adds no servo row.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 15, "MSG_MISC3_SET")]
    [InlineData(0x00000400u, 16, "DO6-13")]             // bit 10: DI5-10/DO6-9
    [InlineData(0x00040000u, 16, "MSG_REMSV_SET")]      // bits 18-20: remote input
    [InlineData(0x00004000u, 16, "MSG_ANA_SET")]        // bits 12-15: analog output
    [InlineData(0x00010000u, 16, "MSG_CT_SET")]         // bits 16-17: CT
    [InlineData(0xC0000000u, 16, "MSG_SERVO_SET")]      // type MS only
    [InlineData(0xE01FF600u, 19, "MSG_ANA_SET")]        // all options, but not type MS: no servo
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("SR23", 1, op);
            rig.Form.SR23_Button(5, 33);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            // Captions are matched by prefix here, unlike the exact matches in the SR80 and SR90
            // tests.
            Assert.Contains(texts, t => t.StartsWith(Rig.Caption(caption)));
        }
    }

    /// <summary>
    /// Shifted right by 29 these words give types 0, 1, 2, 3, 5 and 6; only 6 adds Posi, and types
    /// 2 and 3 add CH2_PV, CH2_SV and CH2_dEV.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, "PV,SV,dEV,OUT1")]                                 // SS
    [InlineData(0x20000000u, "PV,SV,dEV,OUT1,OUT2")]                            // SD: 1 input 2 outputs
    [InlineData(0x40000000u, "PV,SV,dEV,OUT1,CH2_PV,CH2_SV,CH2_dEV")]           // DL
    [InlineData(0x60000000u, "PV,SV,dEV,OUT1,CH2_PV,CH2_SV,CH2_dEV,OUT2")]      // DC
    [InlineData(0xA0000000u, "PV,SV,dEV,OUT1,OUT2")]                            // DD
    [InlineData(0xC0000000u, "PV,SV,dEV,OUT1,Posi")]                            // MS (servo)
    public void Analog_output_sources_follow_the_type_bits(uint op, string list)
    {
        using (Rig rig = new Rig(1))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("SR23", 1, op);
            rig.Form.make_sr23ana_cmb(ref cmb);
            Assert.Equal(list, string.Join(",", ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name)));
        }
    }

    [Theory]
    [InlineData(0, "")]
    [InlineData(1, ",Ptn/MAn,Ptn,Sup/AdV")]     // DI2 may take DI3-4
    [InlineData(6, ",SV No.")]                  // DI7 may take DI8-10
    public void DI_mode_list_offers_multi_input_modes_only_where_the_page_masks_them(short di_inx, string more)
    {
        using (Rig rig = new Rig(1))
        using (SR23_Form page = new SR23_Form(rig.Form))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("SR23", 1);
            page.make_SR23di_cmb(ref cmb, di_inx);
            string[] items = ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name).ToArray();
            // Every DI gets the same nine base modes; only DI2 and DI7 get extra entries for modes
            // that use the following inputs.
            Assert.Equal("non,MAn,Fn2,At,Fn4,Act1,Act2,Fn7,Fn8" + more, string.Join(",", items));
        }
    }

    [Theory]
    [InlineData(1, 25000)]      // deviation: level table
    [InlineData(2, -25000)]     // low alarms start at the minimum
    [InlineData(4, 25000)]
    [InlineData(5, 900)]        // PV: scale range
    [InlineData(6, -100)]
    [InlineData(7, 800)]        // SV: SV limits
    [InlineData(8, 10)]
    [InlineData(9, 0)]          // no level
    public void New_event_level_starts_at_the_limit_of_its_mode(short md, short lvl)
    {
        using (Rig rig = new Rig(1))
        using (SR23_Form page = new SR23_Form(rig.Form))
        {
            rig.Select("SR23", 1);
            // Distinct limits let each result be traced to its source: mode 5 returns sc_h 900, 6
            // returns sc_l -100, 7 returns sv_h 800 and 8 returns sv_l 10.
            page.sc_l = -100; page.sc_h = 900; page.sv_l = 10; page.sv_h = 800;
            short dp = 99;
            Assert.Equal(lvl, page.lvl_data_get(md, ref dp));
            // dp is passed by ref but left at 99 by every mode tried.
            Assert.Equal(99, dp);
        }
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]      // an output of the other channel: only its mode word is written
    public void Event_group_is_editable_only_for_this_units_channel(short ch, bool enabled)
    {
        using (Rig rig = new Rig(1))
        using (SR23_Form page = new SR23_Form(rig.Form))
        {
            rig.Select("SR23", 1);
            GroupBox grp = new GroupBox();
            // Only the channel of event 2 is set; 0 leaves the group box enabled and 1 disables
            // it.
            page.ev_ch[2] = ch;
            page.event_mask(2, grp);
            Assert.Equal(enabled, grp.Enabled);
        }
    }

    [Fact]
    public void Range_tables_have_a_limit_row_for_every_range_code()
    {
        using (Rig rig = new Rig(1))
        {
            Priroza f = rig.Form;
            // Each range code needs a row of limits, and the Celsius and Fahrenheit lists must
            // carry the same codes in the same order.
            Assert.Equal(f.sr23_range_c.Length, f.sr23_tbl_c.GetLength(0));
            Assert.Equal(f.sr23_range_f.Length, f.sr23_tbl_f.GetLength(0));
            Assert.Equal(f.sr23_range_c.Select(c => c.Value), f.sr23_range_f.Select(c => c.Value));
            for (int i = 0; i < f.sr23_range_c.Length; i++)
            {
                // column 1 is the same range without decimals
                Assert.True(f.sr23_tbl_c[i, 0].dp >= f.sr23_tbl_c[i, 1].dp);
                Assert.Equal(0, f.sr23_tbl_c[i, 1].dp);
            }
        }
    }

    [Fact]
    public void Default_writer_gives_output_type_V_its_emergency_output()
    {
        using (Rig rig = new Rig(1))
        {
            // Construction alone writes the defaults, and the empty using body only disposes the
            // page; 99 is seeded first so the later 3 shows a real write.
            rig.Select("SR23", 1, 0x0C000000u);
            Seed(rig, 1537, 99);
            using (new SR23_Default(rig.Form))
            {
            }
            Assert.Equal(3, rig.Reg(1537));
        }
    }

    [Fact]
    public void Model_page_selects_the_only_sensor_break_voltage_bit_11_offers()
    {
        using (Rig rig = new Rig(1))
        using (Form host = new Form())
        {
            rig.Select("SR23", 1, 0x00000800u);
            m_infomation info = rig.Form.m_machine_type[rig.Form.m_sel_index];
            ComboBox cmb = new ComboBox();
            // Parenting the combo to a form gives it a BindingContext, so its data-bound
            // SelectedValue can be read.
            host.Controls.Add(cmb);
            using (SR23_Type page = new SR23_Type(rig.Form, ref info))
            {
                page.make_anasens_cmb(ref cmb);
            }
            // With bit 11 set, value 4 is the only choice, so the builder selects it.
            Assert.Equal((short)4, (short)cmb.SelectedValue);
        }
    }
}
