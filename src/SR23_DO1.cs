/*
 * Five-output variant of SR23_Event that starts at block 3 and is labelled DO, so its columns read
 * DO1 to DO5.
 */
namespace priroza
{
    /// <summary>
    /// DO1-5 設定画面(SR23)。ブロック構成はEVと同じ(アドレス1304から)
    /// </summary>
    public class SR23_DO1 : SR23_Event
    {
        public SR23_DO1()
            : base(null, 3, 5, "DO")
        {
        }

        public SR23_DO1(Priroza fm)
            : base(fm, 3, 5, "DO")
        {
        }
    }
}
