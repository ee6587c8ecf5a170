using MileNix.Collections.Generic;

namespace MileNix
{
    /// <summary>
    /// Adds nothing to its base; it exists to name the type. The key is the pattern number.
    /// </summary>
    public class RefTable32Collection : CustomSortedList<int, RefTable32>
    {
    }
}
