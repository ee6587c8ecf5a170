namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.Collections.Generic;

    /// <summary>
    /// Maps each ATStartDirection to its display text for a combo-style cell.
    /// </summary>
    public class ATStartDataMap : DataMapBase<int, string> {

        public ATStartDataMap() {
            this.Add((int)ATStartDirection.Forward, ATStartDirection.Forward.GetDisplayText());
            this.Add((int)ATStartDirection.Backward, ATStartDirection.Backward.GetDisplayText());
        }
    }
}
