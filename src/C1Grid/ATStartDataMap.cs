/*
 * Maps each start direction's integer value, Up and Down, to its display text for use as a grid
 * column's data map.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.Collections.Generic;

    public class ATStartDataMap : DataMapBase<int, string> {

        public ATStartDataMap() {
            this.Add((int)ATStartDirection.Up, ATStartDirection.Up.GetDisplayText());
            this.Add((int)ATStartDirection.Down, ATStartDirection.Down.GetDisplayText());
        }
    }
}
