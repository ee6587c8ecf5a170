namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.Collections.Generic;

    public class DecideCHDataMap : DataMapBase<int, string> {

        /// <summary>
        /// Maps each DecideCH channel to its display text for a combo-style cell.
        /// </summary>
        public DecideCHDataMap() {
            this.Add(DecideCH.CH1.ToInt32(), DecideCH.CH1.GetDisplayText());
            this.Add(DecideCH.CH2.ToInt32(), DecideCH.CH2.GetDisplayText());
        }

    }
}
