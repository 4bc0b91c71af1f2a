namespace priroza
{
	/// <summary>
	/// FP23 パターン設定(RAM機種)：タイムシグナルはステップ毎にステップ表で編集する。
	/// EV/DOレベルは FP23_Ptn_Event_Seven で編集する。
	/// </summary>
	public class FP23_Pattern_Seven : FP23_Pattern
	{
		public FP23_Pattern_Seven()
		{
		}

		public FP23_Pattern_Seven(Priroza fm, FP23_PROG pm)
			: base(fm, pm, true)
		{
		}
	}
}
