/*
 * Checks the MR13 PID page, button row, range list choice and P entry against a controller reached
 * through a Rig, using reflection for private fields, properties and handlers.
 */
using priroza;
using R = priroza.Properties.Resources;
using Xunit;

public class MR13Tests
{
    [Fact]
    public void A_PID_group_is_read_and_written_at_its_registers()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MR13", 1, 0x04000000);
            // Group 1's P register is 1024 + 8. Writing 120 there directly, then reading through
            // the page, shows that group 1 maps to the block from 1032, where w_data slots 0 and 5
            // land at 1032 and 1037.
            Assert.Equal(0u, rig.Form.Com_Write(0, 1, 1024 + 8 + 0, 0, 120));   // group 1, P
            using (MR13_PID page = new MR13_PID(rig.Form, (short)Priroza.pid_set_num.PID_1))
            {
                page.Reading_data();
                Assert.Equal((short)120, (short)Rig.Field(page, "pp"));
                short[] w = (short[])Rig.Field(page, "w_data");
                w[0] = 250;
                w[5] = 50;     // o_L goes last
                page.Writing_data();
            }
            Assert.Equal(250, rig.Reg(1032));
            Assert.Equal(50, rig.Reg(1037));
        }
    }

    /// <summary>
    /// Bit 26 adds the controller and program rows, but only on sub channel 1, while 0x02600000
    /// adds EV1 to EV3, DI and REM. The row keys are mapped to resource captions and joined in
    /// display order.
    /// </summary>
    [Theory]
    [InlineData(0x00000000u, 1, "SV|AT|PID|MISC|MISC2|ACT|RANGE")]
    [InlineData(0x04000000u, 1, "CNT|SV|AT|PID|MISC|MISC2|ACT|RANGE|PROG|P1|P2|P3")]
    [InlineData(0x04000000u, 2, "SV|AT|PID|MISC|MISC2|ACT|RANGE")]   // program pages only on sub 1
    [InlineData(0x02600000u, 1, "SV|AT|PID|EV1|EV2|EV3|MISC|MISC2|DI|REM|ACT|RANGE")]
    public void The_button_row_follows_the_options_and_the_channel(uint op, short sub, string row)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MR13", 1, op, sub);
            System.Collections.Generic.Dictionary<string, string> text = new System.Collections.Generic.Dictionary<string, string> {
                { "CNT", R.MSG_CONTROLLER }, { "SV", R.MSG_SV_SET }, { "AT", R.MSG_AT_SET }, { "PID", R.MSG_PID_SET },
                { "EV1", R.MSG_EV1_SET }, { "EV2", R.MSG_EV2_SET }, { "EV3", R.MSG_EV3_SET }, { "MISC", R.MSG_MISC_SET },
                { "MISC2", R.MSG_MISC2_SET }, { "DI", R.MSG_DI_SET }, { "REM", R.MSG_REM_SET }, { "ACT", R.MSG_ACT_SET },
                { "RANGE", R.MSG_RANGE_SET }, { "PROG", R.MSG_PROG_SET }, { "P1", R.MSG_PRG_PID1_SET },
                { "P2", R.MSG_PRG_PID2_SET }, { "P3", R.MSG_PRG_PID3_SET } };
            string expected = string.Join("|", System.Array.ConvertAll(row.Split('|'), t => text[t]));
            Assert.Equal(expected, rig.Buttons());
        }
    }

    [Fact]
    public void The_range_list_follows_the_input_type()
    {
        using (Rig rig = new Rig(1))
        {
            // 0x20000000 puts input code 2 in the top bits, and the private mr13_range property
            // must return the very sr80_range_pt array, checked by reference.
            rig.Select("MR13", 1, 0x20000000);   // input code 2: RTD
            Assert.Same(Rig.Field(rig.Form, "sr80_range_pt"), rig.Form.GetType().GetProperty("mr13_range", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(rig.Form));
        }
    }

    /// <summary>
    /// With no display decimals the page still takes P with one decimal: 12.5 is written as 125 at
    /// 1024, the register seeded with 100.
    /// </summary>
    [Fact]
    public void P_typed_on_a_unit_without_display_decimals_keeps_its_one_decimal()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("MR13", 1, 0x04000000);
            rig.Form.m_machine_type.m_info[rig.Form.m_sel_index].m_disp_dp = 0;
            SR80Tests.Seed(rig, 1024, 100);
            using (MR13_PID page = new MR13_PID(rig.Form, 0))
            {
                MRM57Tests.Call(page, "MR13_ProgPID_Load");
                ((System.Windows.Forms.ComboBox)Rig.Field(page, "cmb_pp")).Text = "12.5";
                MRM57Tests.Call(page, "cmb_pp_Leave");
                MRM57Tests.Call(page, "btn_ok_Click");
            }
            Assert.Equal(125, rig.Reg(1024));
        }
    }
}
