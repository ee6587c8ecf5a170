/*
 * Builds a small FlexGrid laid out by row, with Kind, Max and Min rows under CH1 and CH2 column
 * headings. Row names go into the fixed column 0, and types are set per row: Kind holds nullable
 * integers, while Max and Min hold editable nullable floats. Each Max and Min cell gets its own
 * style, with an editor built from -9999.9 and 9999.9 with one decimal place and a one-decimal
 * format. ShowCH2 toggles the channel-2 column.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System.Linq;

namespace MileNix.C1Grid
{
    public class TransmissionGrid : C1FlexGrid
    {
        public TransmissionGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            Cols.Count = 3;
            Cols.Fixed = 1;
            // One header row plus the Kind, Max and Min rows.
            Rows.Count = 4;
            Rows.Fixed = 1;

            // Column 0 holds row names rather than short numbers, so it is as wide as the value
            // columns.
            Cols[ColIndex.ItemName].Width = 100;
            Sequence.ForEach(Cols.Enumerate().Where(o => o.Index > ColIndex.ItemName), o => o.Width = 100);
        }

        #region セットアップ

        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private TransmissionGrid SetupColumnHeaderWith()
        {
            Rows[RowIndex.CH]
                .SetCellValueWith(ColIndex.CH1, TransferGridCol.CH1)
                .SetCellValueWith(ColIndex.CH2, TransferGridCol.CH2);

            return this;
        }

        private TransmissionGrid SetupColumnsWith()
        {
            return this;
        }

        private TransmissionGrid SetupRowHeaderWith()
        {
            // Row names are written down column 0, one per RowIndex constant, rather than by a
            // numbering loop.
            Cols[ColIndex.ItemName]
                .SetCellValueWith(RowIndex.Kind, TransferGridRow.Kind)
                .SetCellValueWith(RowIndex.Max, TransferGridRow.Max)
                .SetCellValueWith(RowIndex.Min, TransferGridRow.Min);

            return this;
        }

        private TransmissionGrid SetupRowsWith()
        {
            // Types are set on rows, not columns, because each row holds one kind of value across
            // both channels. Kind is given no editing setting here.
            Rows[RowIndex.Kind].SetDataTypeWith(typeof(int?));
            Rows[RowIndex.Max].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            Rows[RowIndex.Min].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);

            // The four cells get four distinct style names, one per row and channel pair, so each
            // cell carries its own editor and format.
            SetTransmissionScaleStyle(RowIndex.Max, ColIndex.CH1, StyleName.MaxCh1);
            SetTransmissionScaleStyle(RowIndex.Max, ColIndex.CH2, StyleName.MaxCh2);
            SetTransmissionScaleStyle(RowIndex.Min, ColIndex.CH1, StyleName.MinCh1);
            SetTransmissionScaleStyle(RowIndex.Min, ColIndex.CH2, StyleName.MinCh2);

            return this;
        }

        /// <summary>
        /// Creates the named style with its editor and format first, then binds it to the single
        /// cell at (row, col).
        /// </summary>
        private void SetTransmissionScaleStyle(int row, int col, string styleName)
        {
            this.AddCellStyle(styleName)
                .SetEditorWith(new SingleCellEditor(-9999.9F, 9999.9F).SetDecimalPlacesWith(1))
                .SetFormatWith(RealNumberFormattable.ToDecimalFormat(1));
            this.SetCellStyleWith(row, col, styleName);
        }

        #endregion

        public void ShowCH2(bool visible)
        {
            // Only column 2 is toggled, and the channel-1 column stays as it is.
            Cols[ColIndex.CH2].Visible = visible;
        }

        //　▼定数

        /// <summary>
        /// 列IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class ColIndex
        {
            public const int ItemName = 0;
            public const int CH1 = 1;
            public const int CH2 = 2;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            public const int CH = 0;
            public const int Kind = 1;
            public const int Max = 2;
            public const int Min = 3;
        }
        //　▼StyleName
        public static class StyleName
        {
            public const string KindCh1 = "KindCh1";
            public const string KindCh2 = "KindCh2";
            public const string MinCh1 = "MinCh1";
            public const string MinCh2 = "MinCh2";
            public const string MaxCh1 = "MaxCh1";
            public const string MaxCh2 = "MaxCh2";
        }
        //　▲StyleName
        //　▲定数
    }
}
