/*
 * Writes default parameter values to a connected unit register by register through the BaseSetForm
 * Read_data and Write_data helpers. The selected machine-type entry's option bits, cached in op,
 * decide which optional groups are filled. Writing first checks register 260 through r_exe, then
 * runs the w_ helpers in a fixed order. It stops at the first helper that returns true after a
 * nonzero read or write result. Several helpers bracket their writes with 1 and 0 at register
 * 2457, and the fields hd and ld supply the paired values written across the event, output and
 * program tables.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza
{
  public class SRP30_Default : BaseSetForm
  {
    private IContainer components;
    private m_infomation w_infomation;
    private uint op;

    /// <summary>
    /// hd and ld are the paired values written to the 2096-2105 block and to 2322-2331 on every
    /// program pass; hd fills most of these slots, and ld only 2097 and 2323.
    /// </summary>
    private short hd = 2000;
    private short ld = -1999;

    /* オプションフラグのビット（op1 : OUT2、opN : ビットN） */
    enum m_st : uint
    {
      /// <summary>
      /// Each test casts to uint because enum members do not combine directly with the uint field
      /// op.
      /// </summary>
      op1 = 0x00000001,
      op18 = 0x00040000, op19 = 0x00080000, op20 = 0x00100000, op21 = 0x00200000,
      op22 = 0x00400000, op23 = 0x00800000, op24 = 0x01000000, op25 = 0x02000000,
      op26 = 0x04000000, op27 = 0x08000000, op28 = 0x10000000, op29 = 0x20000000,
      op30 = 0x40000000, op31 = 0x80000000
    }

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

    public SRP30_Default( Priroza fm ) : base( fm )
    {
      // Takes the entry at m_sel_index and caches its m_op_flg in op before ComExec runs.
      this.w_infomation = parent_form.m_machine_type[ parent_form.m_sel_index ];
      op = w_infomation.m_op_flg;
      ComExec( 1, true );
    }

    public override void Writing()
    {
      // r_exe may write 0 to register 400; w_cntl then writes 400 again unconditionally after the
      // DI writes, so 400 holds 0 before the range, misc and table writes. Nothing is written
      // after w_sqr succeeds.
      if ( r_exe() ) return;

      if ( w_di() ) return;

      if ( w_cntl() ) return;

      if ( w_range() ) return;

      if ( w_misc() ) return;

      if ( w_fix() ) return;

      if ( w_ev() ) return;

      if ( w_do() ) return;

      if ( w_pid() ) return;

      if ( w_ana() ) return;

      if ( w_act() ) return;

      if ( w_ct() ) return;

      if ( w_prg() ) return;

      if ( w_exec() ) return;

      if ( w_rem() ) return;

      if ( w_sqr() ) return;
    }



    private bool r_exe()
    {
      //メモリ開始アドレス
      Int16 mem_adr = 260;
      Int16 value = 0;

      // Bit 0 of register 260 decides whether 400 is cleared here; a failed read or write ends
      // Writing before any default is written.
      if ( Read_data( mem_adr, ref value, 0, msg: true ) != 0 ) return true;
      if ( ( value & 0x0001 ) != 0 )
      {
        if ( this.w_cntl() ) return true;
      }


      return false;
    }


    private bool w_cntl()
    {
      // Writes 0 to register 400, then blocks the calling thread for 200 ms before the next write.
      if ( Write_data( 400, 0 ) != 0 ) return true;

      System.Threading.Thread.Sleep( 200 );

      return false;
    }

    private bool w_di()
    {
      //DI1~DI2
      for ( int i = 0; i < 2; i++ )
      {
        if ( Write_data( (Int16)( 1408 + i ), 0 ) != 0 ) return true;
      }
      //DI3~DI7
      if ( ( op & (uint)m_st.op25 ) != 0 )
      {
        // With bit 25 set, i = 0..4 zeroes 1410 through 1414, giving seven cleared registers in
        // all; otherwise only 1408 and 1409 are cleared.
        for ( int i = 0; i < 5; i++ )
        {
          if ( Write_data( (Int16)( 1410 + i ), 0 ) != 0 ) return true;
        }
      }

      return false;
    }


    private bool w_exec()
    {
      // Zeroes the six registers 2053 through 2058.
      for ( int i = 0; i < 6; i++ )
      {
        if ( Write_data( (Int16)( 2053 + i ), 0 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_prg()
    {
      // Fixed values come first: 2048 and 2050 get 1, and 2072 gets 9, the same count as the outer
      // loop below; after a 200 ms pause, 2073 and 2074 are cleared.
      if ( Write_data( 2048, 1 ) != 0 ) return true;
      if ( Write_data( 2050, 1 ) != 0 ) return true;
      if ( Write_data( 2072, 9 ) != 0 ) return true;

      System.Threading.Thread.Sleep( 200 );
      if ( Write_data( 2073, 0 ) != 0 ) return true;
      if ( Write_data( 2074, 0 ) != 0 ) return true;

      // 2457 is held at 1 for the whole table and reset to 0 only after the last pass; a failed
      // write returns with it still at 1.
      if ( Write_data( 2457, 1 ) != 0 ) return true;//書込み
      for ( int i = 0; i < 9; i++ )
      {
        // Each outer pass writes i + 1 (1..9) to 2304 and then rewrites the same addresses
        // 2306-2331, since every offset here is + 0; only the value in 2304 differs between
        // passes.
        if ( Write_data( (Int16)( 2304 + 0 ), (Int16)( i + 1 ) ) != 0 ) return true;
        if ( Write_data( (Int16)( 2306 + 0 ), 1 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2307 + 0 ), 20 ) != 0 ) return true;

        // This 200 ms pause runs once per outer pass, so the nine passes add at least 1.8 s on top
        // of the writes themselves.
        System.Threading.Thread.Sleep( 200 );
        if ( Write_data( (Int16)( 2309 + 0 ), 1 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2310 + 0 ), 0 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2311 + 0 ), 0 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2312 + 0 ), 0 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2313 + 0 ), 0 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2314 + 0 ), 1 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2315 + 0 ), 20 ) != 0 ) return true;
        if ( Write_data( (Int16)( 2316 + 0 ), 1 ) != 0 ) return true;

        // 2322 gets hd (2000) and 2323 gets ld (-1999); 2324 always gets hd, 2325 only with bit
        // 26, 2326-2328 only with bit 24, and 2329-2331 only with bit 23.
        if ( Write_data( (Int16)( 2322 + 0 ), hd ) != 0 ) return true;
        if ( Write_data( (Int16)( 2323 + 0 ), ld ) != 0 ) return true;
        //AI
        if ( Write_data( (Int16)( 2324 + 0 ), hd ) != 0 ) return true;

        //Z
        if ( ( op & (uint)m_st.op26 ) != 0 )
        {
          if ( Write_data( (Int16)( 2325 + 0 ), hd ) != 0 ) return true;
        }

        //E1,E2,E3
        if ( ( op & (uint)m_st.op24 ) != 0 )
        {
          if ( Write_data( (Int16)( 2326 + 0 ), hd ) != 0 ) return true;
          if ( Write_data( (Int16)( 2327 + 0 ), hd ) != 0 ) return true;
          if ( Write_data( (Int16)( 2328 + 0 ), hd ) != 0 ) return true;
        }
        //D1,D2,D3
        if ( ( op & (uint)m_st.op23 ) != 0 )
        {
          if ( Write_data( (Int16)( 2329 + 0 ), hd ) != 0 ) return true;
          if ( Write_data( (Int16)( 2330 + 0 ), hd ) != 0 ) return true;
          if ( Write_data( (Int16)( 2331 + 0 ), hd ) != 0 ) return true;
        }

        // Each inner pass writes j + 1 (1..20) to 2305 and rewrites the same 19 addresses
        // 2384-2402, for 20 writes per pass, so the nested loops make 9 × 20 × 20 = 3600 writes in
        // all.
        for ( int j = 0; j < 20; j++ )
        {
          if ( Write_data( (Int16)( 2305 + 0 ), (Int16)( j + 1 ) ) != 0 ) return true;
          // 2384 is cleared, 2385 and 2386 get 1, and 2387 through 2402 get -1, which is 0xFFFF as
          // a 16-bit word.
          if ( Write_data( (Int16)( 2384 + 0 ), 0 ) != 0 ) return true;

          //振動レベル
          if ( Write_data( (Int16)( 2385 + 0 ), 1 ) != 0 ) return true;

          //時間数(計21項目あるがおそらく利用はawo01のみ[byte])
          if ( Write_data( (Int16)( 2386 + 0 ), 1 ) != 0 ) return true;

          //以下時刻(計21項目あるがおそらく利用はawo01のみ[byte])
          if ( Write_data( (Int16)( 2387 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2388 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2389 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2390 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2391 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2392 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2393 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2394 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2395 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2396 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2397 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2398 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2399 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2400 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2401 + 0 ), -1 ) != 0 ) return true;
          if ( Write_data( (Int16)( 2402 + 0 ), -1 ) != 0 ) return true;
        }
      }

      if ( Write_data( 2457, 0 ) != 0 ) return true;
      
      return false;
    }

    private bool w_fix()
    {
      // 384 is set to 1 before the nine registers 768 through 776 are zeroed.
      if ( Write_data( 384, 1 ) != 0 ) return true;

      for ( int i = 0; i < 9; i++ )
      {
        if ( Write_data( (Int16)( 768 + i ), 0 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_ev()
    {
      // Each event group spans eight addresses, but its second word sits in the 2096 block rather
      // than at base + 1: group k uses 1280 + 8k and 2096 + k, so k = 2 writes 1296 and 2098. The
      // first three groups are always written, with first words 1, 2 and 17 and values hd, ld and
      // hd.
      if ( Write_data( 1280, 1 ) != 0 ) return true;
      if ( Write_data( 2096, hd ) != 0 ) return true;
      if ( Write_data( 1282, 20 ) != 0 ) return true;
      if ( Write_data( 1283, 0 ) != 0 ) return true;
      if ( Write_data( 1284, 0 ) != 0 ) return true;
      if ( Write_data( 1285, 0 ) != 0 ) return true;

      if ( Write_data( 1288, 2 ) != 0 ) return true;
      if ( Write_data( 2097, ld ) != 0 ) return true;
      if ( Write_data( 1290, 20 ) != 0 ) return true;
      if ( Write_data( 1291, 0 ) != 0 ) return true;
      if ( Write_data( 1292, 0 ) != 0 ) return true;
      if ( Write_data( 1293, 0 ) != 0 ) return true;

      if ( Write_data( 1296, 17 ) != 0 ) return true;
      if ( Write_data( 2098, hd ) != 0 ) return true;
      if ( Write_data( 1298, 20 ) != 0 ) return true;
      if ( Write_data( 1299, 0 ) != 0 ) return true;
      if ( Write_data( 1300, 0 ) != 0 ) return true;
      if ( Write_data( 1301, 0 ) != 0 ) return true;

      //Z
      if ( ( op & (uint)m_st.op26 ) != 0 )
      {
        // Group k = 3 (1304 and 2099) is written only when bit 26 is set.
        if ( Write_data( 1304, 0 ) != 0 ) return true;
        if ( Write_data( 2099, hd ) != 0 ) return true;
        if ( Write_data( 1306, 20 ) != 0 ) return true;
        if ( Write_data( 1307, 0 ) != 0 ) return true;
        if ( Write_data( 1308, 0 ) != 0 ) return true;
        if ( Write_data( 1309, 0 ) != 0 ) return true;
      }

      return false;
    }

    /// <summary>
    /// Groups k = 4..6 (1312/2100, 1320/2101, 1328/2102) need bit 24, and k = 7..9 (1336/2103,
    /// 1344/2104, 1352/2105) need bit 23. They continue the 1280 + 8k and 2096 + k layout from
    /// w_ev, and all take hd.
    /// </summary>
    private bool w_do()
    {
      //E1,E2,E3
      if ( ( op & (uint)m_st.op24 ) != 0 )
      {
        if ( Write_data( 1312, 0 ) != 0 ) return true;
        if ( Write_data( 2100, hd ) != 0 ) return true;
        if ( Write_data( 1314, 20 ) != 0 ) return true;
        if ( Write_data( 1315, 0 ) != 0 ) return true;
        if ( Write_data( 1316, 0 ) != 0 ) return true;
        if ( Write_data( 1317, 0 ) != 0 ) return true;

        if ( Write_data( 1320, 0 ) != 0 ) return true;
        if ( Write_data( 2101, hd ) != 0 ) return true;
        if ( Write_data( 1322, 20 ) != 0 ) return true;
        if ( Write_data( 1323, 0 ) != 0 ) return true;
        if ( Write_data( 1324, 0 ) != 0 ) return true;
        if ( Write_data( 1325, 0 ) != 0 ) return true;

        if ( Write_data( 1328, 0 ) != 0 ) return true;
        if ( Write_data( 2102, hd ) != 0 ) return true;
        if ( Write_data( 1330, 20 ) != 0 ) return true;
        if ( Write_data( 1331, 0 ) != 0 ) return true;
        if ( Write_data( 1332, 0 ) != 0 ) return true;
        if ( Write_data( 1333, 0 ) != 0 ) return true;
      }
      //D1,D2,D3
      if ( ( op & (uint)m_st.op23 ) != 0 )
      {
        if ( Write_data( 1336, 0 ) != 0 ) return true;
        if ( Write_data( 2103, hd ) != 0 ) return true;
        if ( Write_data( 1338, 20 ) != 0 ) return true;
        if ( Write_data( 1339, 0 ) != 0 ) return true;
        if ( Write_data( 1340, 0 ) != 0 ) return true;
        if ( Write_data( 1341, 0 ) != 0 ) return true;

        if ( Write_data( 1344, 0 ) != 0 ) return true;
        if ( Write_data( 2104, hd ) != 0 ) return true;
        if ( Write_data( 1346, 20 ) != 0 ) return true;
        if ( Write_data( 1347, 0 ) != 0 ) return true;
        if ( Write_data( 1348, 0 ) != 0 ) return true;
        if ( Write_data( 1349, 0 ) != 0 ) return true;

        if ( Write_data( 1352, 0 ) != 0 ) return true;
        if ( Write_data( 2105, hd ) != 0 ) return true;
        if ( Write_data( 1354, 20 ) != 0 ) return true;
        if ( Write_data( 1355, 0 ) != 0 ) return true;
        if ( Write_data( 1356, 0 ) != 0 ) return true;
        if ( Write_data( 1357, 0 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_pid()
    {
      // i runs 0, 8, ..., 64, so nine blocks of eight registers cover 1024-1095; with op1 set, a
      // parallel block at 1120 + i covers 1120-1191 with the same values.
      for ( int i = 0; i < 72; i += 8 )
      {
        if ( Write_data( (Int16)( 1024 + i ), 30 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1025 + i ), 120 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1026 + i ), 30 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1027 + i ), 0 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1028 + i ), 20 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1029 + i ), 0 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1030 + i ), 1000 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1031 + i ), 40 ) != 0 ) return true;

        if ( ( op & (uint)m_st.op1 ) != 0 )
        {
          if ( Write_data( (Int16)( 1120 + i ), 30 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1121 + i ), 120 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1122 + i ), 30 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1123 + i ), 0 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1124 + i ), 20 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1125 + i ), 0 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1126 + i ), 1000 ) != 0 ) return true;

          if ( Write_data( (Int16)( 1127 + i ), 40 ) != 0 ) return true;
        }
      }

      // After the blocks, 1226 and 1227 get 20 and 0, and the nine registers 1216-1224 are zeroed.
      if ( Write_data( (Int16)( 1226 ), 20 ) != 0 ) return true;
      if ( Write_data( (Int16)( 1227 ), 0 ) != 0 ) return true;

      for ( int i = 0; i < 9; i++ )
      {
        if ( Write_data( (Int16)( 1216 + i ), 0 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_ana()
    {
      // Skipped unless bit 18 or 19 is set; 1442 gets 13700 whatever bits 30 and 31 hold.
      if ( ( op & (uint)( m_st.op18 | m_st.op19 ) ) == 0 ) return false;

      if ( Write_data( (Int16)( 1440 ), 0 ) != 0 ) return true;

      if ( Write_data( (Int16)( 1441 ), 0 ) != 0 ) return true;

      if ( Write_data( (Int16)( 1442 ), 13700 ) != 0 ) return true;

      //MODBUS READ ASSIGN 表示/設定 2.2 [f/l]
      if ( Write_data( (Int16)( 1460 ), 0 ) != 0 ) return true;

      //MODBUS READ ASSIGN 表示/設定 2.3 [f/l]
      if ( Write_data( (Int16)( 1461 ), (Int16)( 1000 ) ) != 0 ) return true;

      return false;
    }

    private bool w_act()
    {
      if ( Write_data( (Int16)( 1536 ), 0 ) != 0 ) return true;

      // With bits 30 and 31 both clear, 1537 gets 30; with bit 31 alone, it gets 3; with bit 30
      // set, 1537 is not written. 1536, 1544, 1561 and 1562 are zeroed in every case.
      if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) == 0 )
      {
        if ( Write_data( (Int16)( 1537 ), 30 ) != 0 ) return true;
      }
      else if ( ( op & (uint)( m_st.op30 | m_st.op31 ) ) == (uint)m_st.op31 )
      {
        if ( Write_data( (Int16)( 1537 ), 3 ) != 0 ) return true;
      }

      if ( Write_data( (Int16)( 1544 ), 0 ) != 0 ) return true;

      //SNC3,SNC4
      if ( Write_data( (Int16)( 1561 ), 0 ) != 0 ) return true;

      if ( Write_data( (Int16)( 1562 ), 0 ) != 0 ) return true;

      //A1計算
      if ( ( op & (uint)m_st.op1 ) != 0 )
      {
        if ( Write_data( (Int16)( 1543 ), 0 ) != 0 ) return true;

        // Within the op1 block, 1540 gets 30 when bit 27 is the only one of bits 27-29 set, and 3
        // when bits 27 and 28 are set without 29. Other patterns leave 1540 unwritten, while 1543,
        // 1545, 1565 and 1566 are always zeroed here.
        if ( ( op & (uint)( m_st.op27 | m_st.op28 | m_st.op29 ) ) == (uint)m_st.op27 )
        {
          if ( Write_data( (Int16)( 1540 ), 30 ) != 0 ) return true;
        }
        else if ( ( op & (uint)( m_st.op27 | m_st.op28 | m_st.op29 ) ) == (uint)( m_st.op27 | m_st.op28 ) )
        {
          if ( Write_data( (Int16)( 1540 ), 3 ) != 0 ) return true;
        }

        if ( Write_data( (Int16)( 1545 ), 0 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1565 ), 0 ) != 0 ) return true;

        if ( Write_data( (Int16)( 1566 ), 0 ) != 0 ) return true;
      }

      return false;
    }

    private bool w_ct()
    {
      // Runs only when bit 22 is set; it zeroes 1424, 1425, 1431-1433 and 1439.
      if ( ( op & (uint)m_st.op22 ) == 0 ) return false;

      if ( Write_data( 1424, 0 ) != 0 ) return true;

      if ( Write_data( 1425, 0 ) != 0 ) return true;

      //SNMD~SNC2
      for ( int i = 0; i < 3; i++ )
      {
        if ( Write_data( (Int16)( 1431 + i ), 0 ) != 0 ) return true;
      }

      if ( Write_data( 1439, 0 ) != 0 ) return true;

      return false;
    }

    private bool w_rem()
    {
      // Runs only when bit 20 or 21 is set; 789 gets 13700, 793 gets 1, 799 gets 1000, and the
      // other registers written here get 0.
      if ( ( op & (uint)( m_st.op20 | m_st.op21 ) ) == 0 ) return false;

      if ( Write_data( 788, 0 ) != 0 ) return true;

      if ( Write_data( 789, 13700 ) != 0 ) return true;

      if ( Write_data( 790, 0 ) != 0 ) return true;

      if ( Write_data( 791, 0 ) != 0 ) return true;

      //PV-TROUT
      if ( Write_data( 792, 0 ) != 0 ) return true;

      if ( Write_data( 793, 1 ) != 0 ) return true;

      //PV-TROUT
      if ( Write_data( 799, 1000 ) != 0 ) return true;

      if ( Write_data( 802, 0 ) != 0 ) return true;

      if ( Write_data( 803, 0 ) != 0 ) return true;

      return false;
    }

    private bool w_sqr()
    {
      // i = 0..22 zeroes 1824 through 1846.
      for ( int i = 0; i < 23; i++ )
      {
        if ( Write_data( (Int16)( 1824 + i ), 0 ) != 0 ) return true;
      }

      //リセット
      if ( Write_data( 1846, 0 ) != 0 ) return true;

      return false;
    }


    private bool w_range()
    {
      // 2457 is set to 1 before the range writes and reset at the end, as in w_prg; 1797 gets 5
      // followed by a 200 ms pause, and 1810 gets 1.
      if ( Write_data( 2457, 1 ) != 0 ) return true;

      if ( Write_data( 1797, 5 ) != 0 ) return true;

      System.Threading.Thread.Sleep( 200 );

      if ( Write_data( 1796, 0 ) != 0 ) return true;

      if ( Write_data( 1798, 0 ) != 0 ) return true;

      if ( Write_data( 1810, 1 ) != 0 ) return true;

      // While the stored m_disp_dp is not 1, 1799 gets 1 regardless of options. The entry is then
      // set to 1, written back to the selected slot and IniTypeWrite is called, so a later
      // instance built from this slot skips this block.
      if ( w_infomation.m_disp_dp != 1 )
      {
        if ( Write_data( 1799, 1 ) != 0 ) return true;

        w_infomation.m_disp_dp = 1;
        parent_form.m_machine_type[ parent_form.m_sel_index ] = w_infomation;
        parent_form.IniTypeWrite();
      }

      if ( Write_data( 2457, 0 ) != 0 ) return true;

      return false;
    }

    private bool w_misc()
    {
      // 1792 gets 1000 and 779 gets 13700. After 1458, a 500 ms pause precedes the writes from
      // 1248 onward; these set 1249 and 1253 to 1 and the rest to 0, except 2079, which gets 1.
      if ( Write_data( 1792, 1000 ) != 0 ) return true;

      if ( Write_data( 1793, 0 ) != 0 ) return true;

      if ( Write_data( 1794, 0 ) != 0 ) return true;

      if ( Write_data( 778, 0 ) != 0 ) return true;

      if ( Write_data( 779, 13700 ) != 0 ) return true;

      if ( Write_data( 1456, 0 ) != 0 ) return true;

      if ( Write_data( 1553, 0 ) != 0 ) return true;

      if ( Write_data( (Int16)( 1457 ), 0 ) != 0 ) return true;

      if ( Write_data( 1458, 0 ) != 0 ) return true;

      System.Threading.Thread.Sleep( 500 );
      if ( Write_data( (Int16)( 1248 ), 0 ) != 0 ) return true;

      if ( Write_data( (Int16)( 1249 ), 1 ) != 0 ) return true;

      if ( Write_data( 1252, 0 ) != 0 ) return true;

      if ( Write_data( (Int16)( 1253 ), 1 ) != 0 ) return true;

      //順序キーパターン選択
      if ( Write_data( 1247, 0 ) != 0 ) return true;

      //出力状態遷移禁止
      if ( Write_data( 1278, 0 ) != 0 ) return true;

      //予約域REG111(080Fh) ダイレクト・メニュー当たりの…
      if ( Write_data( 2069, 0 ) != 0 ) return true;

      //予約域090Fh オーバースケール時の応答時間
      if ( Write_data( 2079, 1 ) != 0 ) return true;


      return false;
    }
  }
}
