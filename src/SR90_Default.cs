/*
 * Writes a fixed set of default parameter values to a connected unit, one register at a time,
 * through the BaseSetForm Read_data and Write_data helpers. The option bits of the selected
 * machine-type entry decide some of the values and whether whole groups are written at all. The
 * constructor caches that entry and its m_op_flg in op. Writing then runs the w_ helpers in a
 * fixed order, writing 1 to register 390 first and 0 last. Each helper returns true as soon as a
 * write reports a nonzero result, and that stops the chain.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza
{
  public class SR90_Default : BaseSetForm
  {
    private IContainer components;
    private m_infomation w_infomation;

    /// <summary>
    /// Option bits of m_op_flg: opN is bit N (see SR90_Type); op1 is bit 0, the second output
    /// that the other SR90 pages test.
    /// </summary>
    private static class m_st
    {
      public const uint op1 = 0x00000001;
      public const uint op19 = 1u << 19;
      public const uint op20 = 1u << 20;
      public const uint op21 = 1u << 21;
      public const uint op22 = 1u << 22;
      public const uint op23 = 1u << 23;
      public const uint op25 = 1u << 25;
      public const uint op26 = 1u << 26;
      public const uint op27 = 1u << 27;
      public const uint op28 = 1u << 28;
      public const uint op29 = 1u << 29;
      public const uint op30 = 1u << 30;
      public const uint op31 = 1u << 31;
    }
    /// <summary>
    /// Copy of w_infomation.m_op_flg taken once in the constructor; every option test below reads
    /// this field, so later changes to the stored entry are not seen by this instance.
    /// </summary>
    private uint op;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager( typeof( SRS10A_Default ) );
      this.SuspendLayout();
      resources.ApplyResources( this, "$this" );
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SRS10A_Default";
      this.ShowIcon = false;
      this.ResumeLayout( false );
    }

    public SR90_Default( Priroza fm ) : base( fm )
    {
      // Takes the entry at m_sel_index and caches its option flags before ComExec runs.
      this.w_infomation = parent_form.m_machine_type[ parent_form.m_sel_index ];
      op = w_infomation.m_op_flg;
      ComExec( 1, true );
    }

    public override void Writing()
    {
      // Register 390 is set to 1 before any default is written and reset to 0 only by the final
      // call, so an early return from any step skips that reset.
      if ( w_cntl( 1 ) ) return;

      if ( w_range() ) return;

      if ( w_misc() ) return;

      if ( w_fix() ) return;

      if ( w_ev() ) return;

      if ( w_pid() ) return;

      if ( w_ana() ) return;

      if ( w_act() ) return;

      if ( w_ct() ) return;

      w_cntl( 0 );
    }



    private bool r_exe()
    {
      //メモリ開始アドレス
      Int16 mem_adr = 260;
      Int16 value = 0;

      // Reads register 260; when bit 0 of the result is set, register 390 is written with 1. A
      // failed read or write returns true, the same way the writers do.
      if ( Read_data( mem_adr, ref value, 0, true ) != 0 ) return true;
      if ( ( value & 0x0001 ) != 0 )
      {
        if ( this.w_cntl( 1 ) ) return true;
      }


      return false;
    }


    /// <summary>
    /// Writes on (default 1) to register 390, then blocks the calling thread for 200 ms; returns
    /// true if the write fails and false otherwise.
    /// </summary>
    private bool w_cntl( Int16 on = 1 )
    {
      if ( Write_data( 390, on ) != 0 ) return true;

      System.Threading.Thread.Sleep( 200 );

      return false;
    }


    private bool w_fix()
    {
      if ( Write_data( 768, 0 ) != 0 ) return true;

      return false;
    }

    private bool w_ev()
    {
      // The event registers are written only when option bit 23 is set; otherwise the step counts
      // as a success.
      if ( ( op & (uint)m_st.op23 ) == 0 ) return false;

      if ( Write_data( 1278, 0 ) != 0 ) return true;

      if ( Write_data( 1280, 1 ) != 0 ) return true;

      if ( Write_data( 1281, (Int16)2000 ) != 0 ) return true;

      if ( Write_data( 1282, 5 ) != 0 ) return true;

      if ( Write_data( 1283, 1 ) != 0 ) return true;


      if ( Write_data( 1288, 2 ) != 0 ) return true;

      if ( Write_data( 1289, (Int16)( -1999 ) ) != 0 ) return true;

      if ( Write_data( 1290, 5 ) != 0 ) return true;

      if ( Write_data( 1291, 1 ) != 0 ) return true;

      return false;
    }

    private bool w_pid()
    {
      if ( Write_data( 1024, 30 ) != 0 ) return true;

      if ( Write_data( 1025, 120 ) != 0 ) return true;

      if ( Write_data( 1026, 30 ) != 0 ) return true;

      short wdt = 0;

      // Register 1027 gets -500 when op1 is set and 0 otherwise; for example, op = 0x00000001
      // writes -500 here and also fills the second block at 1120-1127.
      if ( ( op & (uint)m_st.op1 ) != 0 ) wdt = -500;

      if ( Write_data( 1027, wdt ) != 0 ) return true;


      if ( Write_data( 1028, 20 ) != 0 ) return true;

      if ( Write_data( 1029, 0 ) != 0 ) return true;

      if ( Write_data( 1030, 1000 ) != 0 ) return true;

      if ( Write_data( 1031, 40 ) != 0 ) return true;


      if ( ( op & (uint)m_st.op1 ) != 0 )
      {
        if ( Write_data( 1120, 30 ) != 0 ) return true;

        if ( Write_data( 1121, 120 ) != 0 ) return true;

        if ( Write_data( 1122, 30 ) != 0 ) return true;

        if ( Write_data( 1123, 0 ) != 0 ) return true;

        if ( Write_data( 1124, 20 ) != 0 ) return true;

        if ( Write_data( 1125, 0 ) != 0 ) return true;

        if ( Write_data( 1126, 1000 ) != 0 ) return true;

        if ( Write_data( 1127, 40 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_ana()
    {
      // op19 + op20 equals op19 | op20 because the bits are distinct, so this step is skipped
      // unless at least one of bits 19 and 20 is set.
      if ( ( op & (uint)( m_st.op19 + m_st.op20 ) ) == 0 ) return false;

      if ( Write_data( 1440, 0 ) != 0 ) return true;


      // 1442 gets 8000 when bits 30 and 31 are both clear and 1000 when either is set; 1441 is 0
      // in both cases.
      if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) == 0 )
      {
        if ( Write_data( 1441, 0 ) != 0 ) return true;

        if ( Write_data( 1442, 8000 ) != 0 ) return true;

      }
      else
      {
        if ( Write_data( 1441, 0 ) != 0 ) return true;

        if ( Write_data( 1442, 1000 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_act()
    {
      if ( Write_data( 1536, 0 ) != 0 ) return true;

      // With bits 28 and 29 both clear, 1537 gets 30; with only bit 29 set, it gets 3; whenever
      // bit 28 is set, 1537 is left unwritten.
      if ( ( op & (uint)( m_st.op28 | m_st.op29 ) ) == 0 )
      {
        if ( Write_data( 1537, 30 ) != 0 ) return true;
      }
      else if ( ( op & (uint)( m_st.op28 | m_st.op29 ) ) == (uint)m_st.op29 )
      {
        if ( Write_data( 1537, 3 ) != 0 ) return true;
      }

      if ( Write_data( 1546, 0 ) != 0 ) return true;

      if ( ( op & (uint)m_st.op1 ) != 0 )
      {
        // Only two patterns of bits 25-27 write 1540: bit 25 alone gives 30, and bits 25 and 26
        // without 27 give 3; any other combination, including all clear, leaves 1540 unwritten.
        if ( ( op & (uint)( m_st.op25 | m_st.op26 | m_st.op27 ) ) == (uint)m_st.op25 )
        {
          if ( Write_data( 1540, 30 ) != 0 ) return true;
        }
        else if ( ( op & (uint)( m_st.op25 | m_st.op26 | m_st.op27 ) ) == (uint)( m_st.op25 | m_st.op26 ) )
        {
          if ( Write_data( 1540, 3 ) != 0 ) return true;
        }
      }

      return false;
    }

    private bool w_ct()
    {
      if ( ( op & (uint)( m_st.op21 + m_st.op22 ) ) == 0 ) return false;

      if ( Write_data( 1424, 0 ) != 0 ) return true;

      if ( Write_data( 1425, 0 ) != 0 ) return true;

      if ( Write_data( 1426, 0 ) != 0 ) return true;

      if ( Write_data( 1428, 0 ) != 0 ) return true;

      return false;
    }

    private bool w_range()
    {
      // 1797 gets 5 when bits 30 and 31 are clear, 86 when only bit 30 is set, and 92 when bit 31
      // is set; only the latter two cases pause 200 ms and then write 0 and 1000 to 1800 and 1801.
      if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) == 0 )
      {
        if ( Write_data( ( short )( 1797 ), 5 ) != 0 ) return true;
      }
      else
      {
        if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) == (uint)m_st.op30 )
        {
          if ( Write_data( ( short )( 1797 ), 86 ) != 0 ) return true;
        }
        else
        {
          if ( Write_data( ( short )( 1797 ), 92 ) != 0 ) return true;
        }

        System.Threading.Thread.Sleep( 200 );

        if ( Write_data( ( short )( 1800 ), 0 ) != 0 ) return true;

        if ( Write_data( ( short )( 1801 ), 1000 ) != 0 ) return true;
      }

      if ( Write_data( 1796, 0 ) != 0 ) return true;

      if ( Write_data( 1798, 0 ) != 0 ) return true;

      // Runs only while the stored m_disp_dp is not 1. 1799 is written only when bit 30 or 31 is
      // set. m_disp_dp is then set to 1, the entry is written back to the selected slot and
      // IniTypeWrite is called, so a later instance built from this slot skips the block.
      if ( w_infomation.m_disp_dp != 1 )
      {
        if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) != 0 )
        {
          if ( Write_data( 1799, 1 ) != 0 ) return true;
        }

        w_infomation.m_disp_dp = 1;
        parent_form.m_machine_type[ parent_form.m_sel_index ] = w_infomation;
        parent_form.IniTypeWrite();
      }

      return false;
    }

    private bool w_misc()
    {
      if ( Write_data( (Int16)( 1793 ), 0 ) != 0 ) return true;

      if ( Write_data( 1794, 0 ) != 0 ) return true;

      // 779 follows the same rule as 1442 in w_ana: 8000 with bits 30 and 31 clear, 1000
      // otherwise.
      if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) == 0 )
      {
        if ( Write_data( 778, 0 ) != 0 ) return true;

        if ( Write_data( 779, 8000 ) != 0 ) return true;
      }
      else
      {
        if ( Write_data( 778, 0 ) != 0 ) return true;

        if ( Write_data( 779, 1000 ) != 0 ) return true;
      }

      if ( Write_data( 1456, 0 ) != 0 ) return true;

      if ( Write_data( 1553, 0 ) != 0 ) return true;

      return false;
    }
  }
}
