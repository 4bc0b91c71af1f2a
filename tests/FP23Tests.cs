/*
 * Tests for the FP23 program page, pattern page, button row, DI-mode list and time-text
 * conversions, each run on the main form that a Rig supplies. Rig.Select picks the unit type and
 * line address, and Rig.Reg reads back a raw register by key. The usual order is to select an FP23
 * at address 1 and build a page on rig.Form. Reading_data loads the page from the unit, and
 * Writing_data pushes page fields back. Results are then checked against raw registers, a second
 * freshly read page, or a pattern file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// FP23 pages and tables against the controller stand-in.
/// </summary>
public class FP23Tests
{

    [Fact]
    public void Program_page_reads_writes_saves_and_loads_patterns()
    {
        using (Rig rig = new Rig(1))
        {
            // The page must be built after the unit is selected, because the pattern and step
            // counts it reports come from this unit.
            rig.Select("FP23", 1);
            string file = Path.Combine(rig.Dir, "Pattern1.fp23");
            using (FP23_PROG page = new FP23_PROG(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(20, page.ptn_cnt);
                Assert.Equal(20, page.STEP_MAX);
                page.str_ptn = 3;
                for (int i = 0; i < page.ptn_cnt; i++)
                {
                    // End steps cycle through 1, 2, 3, so index 5 gets 1 + 5 % 3 = 3 and index 19
                    // gets 1 + 19 % 3 = 2, as read back below.
                    page.end_step[i] = (short)(1 + i % 3);
                }
                // get_step_index(5) is the first step slot of pattern index 5, so +1 is its second
                // step; 0x0130 is the packed form of "01:30".
                page.step_tm[page.get_step_index(5) + 1] = 0x0130;
                page.ptn_ev1[19] = 150;
                page.Writing_data();
                Assert.Equal(0, page.com_return);
                page.make_save_data();
                FP23_PatternParameters.WriteBinaryData(file, page.Save_data);
            }
            // the pattern block is banked by pattern (2304), the step block also by step (2305)
            Assert.Equal(3, rig.Reg(2050));
            // A key holds the address in its low 16 bits, the pattern bank from bit 16 and the
            // step bank from bit 24, and each bank is the index plus 1. So end_step[5] is in bank
            // 6, the second step of index 5 is step bank 2, and ptn_ev1[19] is in bank 20.
            Assert.Equal(1, rig.Reg(2307 | 1 << 16));
            Assert.Equal(3, rig.Reg(2307 | 6 << 16));
            Assert.Equal(0x0130, rig.Reg(2385 | 6 << 16 | 2 << 24));
            Assert.Equal(150, rig.Reg(2322 | 20 << 16));

            // A second page reads everything again, so these values must come from the unit and
            // not from the first page's fields.
            using (FP23_PROG page = new FP23_PROG(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(3, page.str_ptn);
                Assert.Equal(3, page.end_step[5]);
                Assert.Equal(2, page.end_step[19]);
                Assert.Equal(0x0130, page.step_tm[page.get_step_index(5) + 1]);
                Assert.Equal(150, page.ptn_ev1[19]);
            }
            // This page never calls Reading_data, so every value checked here comes from the saved
            // file alone.
            using (FP23_PROG page = new FP23_PROG(rig.Form))
            {
                object data;
                FP23_PatternParameters.ReadBinaryData(file, out data);
                page.read_save_data((FP23_Pattern_Data)data);
                Assert.Equal(3, page.str_ptn);
                Assert.Equal(150, page.ptn_ev1[19]);
                Assert.Equal(0x0130, page.step_tm[page.get_step_index(5) + 1]);
            }
        }
    }

    [Fact]
    public void Pattern_file_reader_refuses_a_file_of_another_type()
    {
        string file = Path.GetTempFileName();
        using (FileStream fs = File.Create(file))
        {
            // The file holds a serialized SRS10A pattern, which is a valid serialized object but
            // not an FP23 pattern.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new SRS10A_Pattern_Data());
        }
        object data = null;
        Rig.AnswerOk(() => FP23_PatternParameters.ReadBinaryData(file, out data));
        // The temporary file is deleted before the assertion, so it is removed even if the check
        // fails.
        File.Delete(file);
        Assert.Null(data);
    }

    [Fact]
    public void RAM_model_has_10_patterns_of_15_steps()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP23", 1);
            // Register 0x0041 is set to 1 before the read, and the page then reports version 1
            // with 10 patterns of 15 steps.
            rig.Form.Com_Write(rig.Form.m_com_str, 1, 68, rig.Form.m_com_bcc, 0x0041, 1);
            using (FP23_PROG page = new FP23_PROG(rig.Form))
            {
                page.Reading_data();
                Assert.Equal(1, page.version_info);
                Assert.Equal(10, page.ptn_cnt);
                Assert.Equal(15, page.STEP_MAX);
                // 135 = 9 × 15 fits step slots laid out one pattern after another, STEP_MAX slots
                // each.
                Assert.Equal(135, page.get_step_index(9));
            }
        }
    }

    [Fact]
    public void Pattern_page_puts_its_copy_back_only_on_OK()
    {
        using (Rig rig = new Rig(1))
        using (FP23_PROG prog = new FP23_PROG(rig.Form))
        {
            rig.Select("FP23", 1);
            prog.ptn_index = 2;
            prog.end_step[2] = 4;
            prog.ts3of_st[2] = 3;
            // FP23_Pattern takes its own copy of pattern ptn_index from prog, so the edit below
            // leaves prog unchanged until OK.
            using (FP23_Pattern ptn = new FP23_Pattern(rig.Form, prog))
            {
                Assert.Equal(4, ptn.end_step);
                Assert.Equal(3, ptn.ts3of_st);
                ptn.ts3of_st = 1;
                Assert.Equal(3, prog.ts3of_st[2]);
                // The control is created first so its child controls exist when the private OK
                // handler is invoked through reflection.
                ptn.CreateControl();
                typeof(FP23_Pattern).GetMethod("btn_ok_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ptn, new object[] { null, EventArgs.Empty });
            }
            // After OK the edited value is back in prog, and the untouched end step is still 4.
            Assert.Equal(1, prog.ts3of_st[2]);
            Assert.Equal(4, prog.end_step[2]);
        }
    }

    [Theory]
    [InlineData(0x00000000u, 16, "MSG_PROG_SET")]
    [InlineData(0x00001000u, 17, "MSG_ANA_SET")]      // bits 12-15: analog output
    [InlineData(0x00010000u, 17, "MSG_CT_SET")]       // bits 16-17: CT
    [InlineData(0x0003F000u, 18, "MSG_EXEC_SET")]
    public void Button_row_shows_the_rows_the_option_bits_allow(uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            // The third argument is the option bit word; 0 gives the base 16 buttons, and setting
            // both the analog and CT groups gives 18.
            rig.Select("FP23", 1, op);
            rig.Form.FP23_Button(5, 33);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            // The caption compared is the text that Rig.Caption returns for the key.
            Assert.Contains(Rig.Caption(caption), texts);
        }
    }

    [Theory]
    [InlineData(0, "")]
    [InlineData(1, ",Sel_2bit,Sel_3bit,Sel_4bit")]                       // DI2 takes DI3-4
    [InlineData(4, ",Ptn_2bit,Ptn_3bit,Ptn_4bit,Ptn_5bit")]              // DI5 takes DI6-9
    [InlineData(7, ",Ptn_2bit,Ptn_3bit")]                                // DI8 takes DI9-10
    public void DI_mode_list_offers_multi_input_modes_only_where_the_page_masks_them(short di_inx, string more)
    {
        using (Rig rig = new Rig(1))
        using (SR23_Form page = new SR23_Form(rig.Form))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("FP23", 1);
            // di_inx is zero-based: 1, 4 and 7 are DI2, DI5 and DI8, the inputs whose following
            // inputs can be taken for multi-bit modes.
            page.make_FP23di_cmb(ref cmb, di_inx);
            string[] items = ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name).ToArray();
            // The eight single-input modes lead every list; other indices get nothing more.
            Assert.Equal("non,rUn,rSt,HLd,AdV,FiX,MAn,Fn7" + more, string.Join(",", items));
        }
    }

    [Theory]
    [InlineData("1:30", "01:30", 0x0130)]
    [InlineData("12.05", "12:05", 0x1205)]
    [InlineData(" 99:59 ", "99:59", 0x9959)]
    public void Time_text_is_normalised_and_packed(string typed, string shown, int packed)
    {
        using (Rig rig = new Rig(1))
        using (FP23_PROG page = new FP23_PROG(rig.Form))
        {
            rig.Select("FP23", 1);
            TextBox txt = new TextBox();
            txt.Text = typed;
            // ts_time_check trims the text, accepts '.' as the separator and pads the hours to two
            // digits.
            page.ts_time_check(ref txt);
            Assert.Equal(shown, txt.Text);
            // Each digit becomes one hex nibble, so "12:05" packs to 0x1205; time_change turns it
            // back into the same text.
            Assert.Equal((short)packed, rig.Form.vol_time_change(txt.Text, 1));
            Assert.Equal(shown, rig.Form.time_change((short)packed, 1, 0, 0));
        }
    }

    [Fact]
    public void A_time_signal_time_of_100_minutes_or_more_shows_in_minutes()
    {
        using (Priroza form = new Priroza())
        {
            // With a last argument of 1 the value is shown as minutes:seconds, so 5999 = 99 × 60 +
            // 59 shows as 99:59 and 6000 shows as 100:00.
            Assert.Equal("99:59", form.time_change(5999, 0, 0, 1));
            Assert.Equal("100:00", form.time_change(6000, 0, 0, 1));
        }
    }
}
