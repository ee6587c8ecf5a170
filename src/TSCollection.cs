using MileNix.Collections.Generic;

namespace MileNix
{
    /// <summary>
    /// TS番号ごとのTS値を保持するコレクションです。
    /// </summary>
    public class TSCollection : CustomSortedList<int, int?>
    {
    }
}
