using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using priroza;
using Xunit;

/// <summary>
/// FP30 (FP33) and SRP30 pages and tables against the controller stand-in.
/// </summary>
public class FP33Tests
{

    /// <summary>
    /// Returns the names of the struct_cmbbox entries that the builder bound as the combo box's
    /// DataSource.
    /// </summary>
    static string[] Items(ComboBox cmb)
    {
        return ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name).ToArray();
    }

    static void Seed(Rig rig, int adr, int value)
    {
        Assert.Equal(0u, rig.Form.Com_Write(rig.Form.m_com_str, 1, (short)adr, rig.Form.m_com_bcc, (short)value));
    }

    /// <summary>
    /// Calls a private instance method by name. If the name is wrong, GetMethod returns null and
    /// Invoke throws NullReferenceException.
    /// </summary>
    static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    [Fact]
    public void Program_page_reads_a_pattern_edits_a_step_writes_it_and_saves_it_to_a_file()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP33", 1);
            Seed(rig, 2072, 2);         // two patterns: 90 steps each
            Seed(rig, 779, 4000);       // SV high limit 400.0
            for (int p = 1; p <= 2; p++)
            {
                Seed(rig, 2304, p);     // pattern window
                Seed(rig, 2307, 3);     // three steps
            }
            // Pattern 2 is still selected, so the write to 2384 in the step block lands on pattern
            // 2, step 1.
            Seed(rig, 2305, 1);
            Seed(rig, 2384, 100);       // pattern 2, step 1: SV 10.0
            using (FP33_PROG prog = new FP33_PROG(rig.Form))
            {
                prog.Reading_data();
                Assert.Equal(90, prog.STEP_MAX);
                Assert.Equal(3, prog.end_step[1]);
                // Steps are laid out 90 per pattern, so index 90 is pattern 2, step 1.
                Assert.Equal(100, prog.step_sv[90]);

                // the pattern page edits pattern 1: step 1 SV and time, TS1 ON off
                prog.ptn_index = 0;
                using (FP33_Pattern page = new FP33_Pattern(rig.Form, prog))
                {
                    page.Show();
                    DataGridView grid = page.Controls.OfType<DataGridView>().Single();
                    grid[0, 0].Value = "250.0";
                    grid[1, 0].Value = "1:30";
                    grid[3, 0].Value = "off";
                    // Setting Value from code raises no CellEndEdit, so the handler is called once
                    // for each of the four edited columns before OK.
                    for (int c = 0; c < 4; c++)
                    {
                        Call(page, "grid_stp_CellEndEdit", grid, new DataGridViewCellEventArgs(c, 0));
                    }
                    Call(page, "btn_ok_Click", page, System.EventArgs.Empty);
                }
                // The SV is kept in tenths, so 250.0 becomes 2500, "1:30" becomes 90 and "off" is
                // stored as -1.
                Assert.Equal(2500, prog.step_sv[0]);
                Assert.Equal(90, prog.step_tm[0]);      // time mode 0: minutes
                Assert.Equal(-1, prog.ts1on_tm[0]);

                prog.Writing_data();
                // pattern 1, step 1 (the stand-in keeps the window registers under the selection)
                Assert.Equal(2500, rig.Reg(2384 | 1 << 16 | 1 << 24));
                Assert.Equal(90, rig.Reg(2385 | 1 << 16 | 1 << 24));

                string file = Path.Combine(rig.Dir, "p.fp33");
                prog.make_save_data();
                FP33_PatternParameters.WriteBinaryData(file, prog.Save_data);
                // Step 1's SV is cleared before the read, so the 2500 that follows can only have
                // come back from the file.
                prog.step_sv[0] = 0;
                object data;
                FP33_PatternParameters.ReadBinaryData(file, out data);
                prog.read_save_data((FP33_Pattern_Data)data);
                Assert.Equal(2500, prog.step_sv[0]);
                Assert.Equal(2, prog.ptn_cnt);
            }
        }
    }

    /// <summary>
    /// keta 0 allows two-digit hours and keta 1 three; a dot is accepted as the separator and
    /// fields are zero-padded. 345:12 is cut to 300:00, and three-digit hours under keta 0 or
    /// minutes of 75 make the check return false.
    /// </summary>
    [Theory]
    [InlineData("1:5", 0, "01:05")]
    [InlineData("1.30", 0, "01:30")]
    [InlineData("30:5", 0, "30:05")]
    [InlineData("30:5", 1, "030:05")]
    [InlineData("123:4", 1, "123:04")]
    [InlineData("345:12", 1, "300:00")]     // top of the range
    [InlineData("123:45", 0, null)]         // three-digit hours need keta 1
    [InlineData("1:75", 0, null)]
    public void Step_times_are_normalised_or_refused(string text, short keta, string result)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP33", 1);
            using (FP33_PROG prog = new FP33_PROG(rig.Form))
            {
                // The normalised text comes back through the ref argument.
                Assert.Equal(result != null, prog.TimeChk(ref text, 1, keta));
                if (result != null)
                {
                    Assert.Equal(result, text);
                }
            }
        }
    }

    /// <summary>
    /// With no option bits the row has 18 buttons. Each option case adds one more, and its caption
    /// is checked through Rig.Caption.
    /// </summary>
    [Theory]
    [InlineData("FP33", 0x00000000u, 18, "MSG_SQPM_SET")]
    [InlineData("FP33", 0x00100000u, 19, "MSG_REM_SET")]      // bits 20-21: remote
    [InlineData("FP33", 0x000C0000u, 19, "MSG_ANA_SET")]      // bits 18-19: analog output
    [InlineData("SRP33", 0x00400100u, 19, "MSG_CT_SET")]      // bit 22: CT
    public void Button_row_shows_the_rows_the_option_bits_allow(string type, uint op, int count, string caption)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select(type, 1, op);
            rig.Form.FP33_Button(5, 33);
            string[] texts = rig.Form.splitContainer2.Panel2.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            Assert.Equal(count, texts.Length);
            Assert.Contains(Rig.Caption(caption), texts);
        }
    }

    /// <summary>
    /// The FP30 list has 26 modes, REMOP_ON adds 3 and HBOP_ON adds 6. The SRP30 list has 28, and
    /// OUT2OP_ON adds 2.
    /// </summary>
    [Theory]
    [InlineData(false, 0, 26)]
    [InlineData(false, 0x0800, 29)]    // REMOP_ON: PV_So, RM_So, REM
    [InlineData(false, 0x0020, 32)]    // HBOP_ON: six CT alarms
    [InlineData(true, 0x0000, 28)]     // SRP30 list: out1H/out1L without OUT2
    [InlineData(true, 0x0001, 30)]     // OUT2OP_ON: out2H/out2L
    public void Event_mode_lists_follow_the_option_bits(bool srp, int op_flg, int count)
    {
        using (Rig rig = new Rig(1))
        using (FP33_Form form = new FP33_Form(rig.Form))
        {
            ComboBox cmb = new ComboBox();
            rig.Select(srp ? "SRP33" : "FP33", 1);
            form.m_op_flg = (ushort)op_flg;
            if (srp)
                form.make_SRP30evdo_cmb(ref cmb);
            else
                form.make_FP33evdo_cmb(ref cmb);
            Assert.Equal(count, Items(cmb).Length);
        }
    }

    /// <summary>
    /// di_or gathers the modes that other inputs use. Run2 at bit 0x0004 is left out unless di_m
    /// shows that this input holds it, and DI5 (index 4) adds Ptn3 and FSVNo.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0x0000, "Run1,Run2,RSt,HLd,AdV,FiX,MAn,L_rS,KLock,Act1")]
    [InlineData(4, 0, 0x0000, "Run1,Run2,RSt,HLd,AdV,FiX,MAn,L_rS,KLock,Ptn3,FSVNo,Act1")]   // DI5 only
    [InlineData(0, 0, 0x0004, "Run1,RSt,HLd,AdV,FiX,MAn,L_rS,KLock,Act1")]                  // Run2 used elsewhere
    [InlineData(0, 0x0004, 0x0004, "Run1,Run2,RSt,HLd,AdV,FiX,MAn,L_rS,KLock,Act1")]         // ... by this input
    public void DI_mode_list_offers_each_mode_once(short di_inx, short di_m, short di_or, string list)
    {
        using (Rig rig = new Rig(1))
        using (FP33_Form form = new FP33_Form(rig.Form))
        {
            ComboBox cmb = new ComboBox();
            rig.Select("FP33", 1);
            form.make_FP33di_cmb(ref cmb, di_inx, di_m, di_or);
            // Every list starts with non ahead of the modes.
            Assert.Equal("non," + list, string.Join(",", Items(cmb)));
        }
    }

    /// <summary>
    /// The scale of -200 to 800 is set on the form. Hd starts new entries at 2000 but resets to
    /// 9999, and with option 0x100 So starts at 1000, read as 100.0 %.
    /// </summary>
    [Theory]
    [InlineData(1, 0u, 9999, 2000)]        // Hd: top of the level row; new entries 2000
    [InlineData(2, 0u, -1999, -1999)]      // Ld: bottom
    [InlineData(5, 0u, 800, 800)]          // HA: scale high
    [InlineData(6, 0u, -200, -200)]        // LA: scale low
    [InlineData(7, 0u, 0, 0)]              // So
    [InlineData(7, 0x100u, 0, 1000)]       // So with scaling: 100.0 %
    public void Event_levels_start_and_reset_by_mode(short md, uint op, short reset, short first)
    {
        using (Rig rig = new Rig(1))
        using (FP33_Form form = new FP33_Form(rig.Form))
        {
            rig.Select("FP33", 1, op);
            form.sc_l = -200;
            form.sc_h = 800;
            short dp = 0;
            Assert.Equal(reset, form.lvl_fp_data_get(md, ref dp));
            Assert.Equal(first, form.ini_ev_data_get(md));
        }
    }

    [Fact]
    public void Controller_page_writes_the_new_start_pattern_after_the_reset_it_sends()
    {
        using (Rig rig = new Rig(1))
        {
            rig.Select("FP33", 1);
            Seed(rig, 0x800, 0);        // program mode
            Seed(rig, 0x190, 1);        // running
            Seed(rig, 0x802, 1);
            using (FP33_Controller page = new FP33_Controller(rig.Form))
            {
                page.Reading_data();
                // With these fields, Writing_data must clear the run bit through the reset and
                // still leave start pattern 2 at 0x802.
                Rig.SetField(page, "fix_chk", false);
                Rig.SetField(page, "rst_chk", (short)0);
                Rig.SetField(page, "str_ptn", (short)2);
                page.Writing_data();
            }
            Assert.Equal(0, rig.Reg(0x120) & 1);
            Assert.Equal(2, rig.Reg(0x802));
        }
    }
}
