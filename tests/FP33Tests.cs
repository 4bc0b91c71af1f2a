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
    static string Caption(string name)
    {
        return (string)typeof(priroza.Properties.Resources).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    static string[] Items(ComboBox cmb)
    {
        return ((struct_cmbbox[])cmb.DataSource).Select(c => c.Name).ToArray();
    }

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
            Assert.Contains(Caption(caption), texts);
        }
    }

    [Fact]
    public void Range_tables_have_one_scale_row_per_range_code()
    {
        using (Rig rig = new Rig(1))
        {
            Priroza f = rig.Form;
            Assert.Equal(f.fp33_range_c.Length, f.fp33_tbl_c.GetLength(0));
            Assert.Equal(f.fp33_range_f.Length, f.fp33_tbl_f.GetLength(0));
            Assert.Equal(f.fp33_range_c.Select(c => c.Value), f.fp33_range_f.Select(c => c.Value));
            for (int i = 0; i < f.fp33_range_c.Length; i++)
            {
                // column 1 is the same range without decimals; linear codes scale 0.0 - 100.0
                Assert.Equal(0, f.fp33_tbl_c[i, 1].dp);
                Assert.True(f.fp33_tbl_c[i, 0].min < f.fp33_tbl_c[i, 0].max);
                if (f.fp33_range_c[i].Value >= 71)
                {
                    Assert.Equal(1000, f.fp33_tbl_c[i, 0].max);
                }
            }
        }
    }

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
            Assert.Equal("non," + list, string.Join(",", Items(cmb)));
        }
    }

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
}
