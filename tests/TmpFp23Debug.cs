using priroza; using Xunit; using Xunit.Abstractions;
public class TmpFp23Debug {
  readonly ITestOutputHelper o; public TmpFp23Debug(ITestOutputHelper o){this.o=o;}
  [Fact] public void Dbg() {
    using (Rig rig = new Rig(1)) {
      rig.Select("FP23", 1);
      foreach (var p in new[]{ new[]{68,0x41}, new[]{95,12}, new[]{2307,4} })
        rig.Form.Com_Write(0, 1, (short)p[0], 0, (short)p[1], 1);
      using (FP23_PROG page = new FP23_PROG(rig.Form)) {
        page.Reading_data();
        o.WriteLine("ret=" + page.com_return + " ver=" + page.version_info + " cnt=" + page.ptn_cnt + " end0=" + page.end_step[0] + " exe=" + page.exe_flg + " op=" + page.m_op_flg);
      }
    }
  }
}
