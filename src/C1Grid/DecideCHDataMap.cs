/*
 * Maps each judging channel's integer value, Ch1 and Ch2, to its display text for use as a grid
 * column's data map.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.Collections.Generic;

    public class DecideCHDataMap : DataMapBase<int, string> {

        public DecideCHDataMap() {
            this.Add(DecideCH.Ch1.ToInt32(), DecideCH.Ch1.GetDisplayText());
            this.Add(DecideCH.Ch2.ToInt32(), DecideCH.Ch2.GetDisplayText());
        }

    }
}
