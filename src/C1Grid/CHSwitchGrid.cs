/*
 * Sets up a FlexGrid as a two-column sheet for channel switching settings, with a fixed caption
 * column and one value column. The constructor fixes the grid's size and column widths.
 * SetupRowCol is then called to write the header caption and the row captions and to set each
 * row's editor. The private setup steps each return the grid, so they run in a chain in a fixed
 * order. Every step addresses cells through the ColIndex and RowIndex constants, so those must
 * stay in step with the row and column counts.
 */
using C1.Win.C1FlexGrid;
using MileNix.Properties;
using System.Drawing;

namespace MileNix.C1Grid
{
    /// <summary>
    /// Two-column settings grid for channel switching, one setting per row below the header.
    /// </summary>
    public class CHSwitchGrid : C1FlexGrid
    {
        public CHSwitchGrid()
            : base()
        {
            // Sorting and dragging are turned off so rows and columns stay at the positions the
            // RowIndex and ColIndex constants name.
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            // Column 0 is fixed and holds the captions, which leaves column 1 as the only
            // scrollable value column.
            Cols.Count = 2;
            Cols.Fixed = 1;
            // One header row plus eight setting rows; RowIndex runs from 1 to 8 to match.
            Rows.Count = 9;
            // Row 0 is fixed and serves as the header row.
            Rows.Fixed = 1;

            Cols[ColIndex.ItemName].Width = 130;
            Cols[ColIndex.Value].Width = 130;
        }

        #region セットアップ

        /// <summary>
        /// Call this after the constructor, because each step writes to rows and columns whose
        /// counts the constructor sets.
        /// </summary>
        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private CHSwitchGrid SetupColumnHeaderWith()
        {
            // RowIndex.Value is 0, the header row, so this puts the caption above the value
            // column.
            Rows[RowIndex.Value].SetCellValueWith(ColIndex.Value, CHSwitchGridCol.Value);

            return this;
        }

        private CHSwitchGrid SetupColumnsWith()
        {
            return this;
        }

        private CHSwitchGrid SetupRowHeaderWith()
        {
            // Row captions go in the fixed name column, one per RowIndex entry.
            Cols[ColIndex.ItemName]
                .SetCellValueWith(RowIndex.Point, CHSwitchGridRow.Point)
                .SetCellValueWith(RowIndex.DeadBand, CHSwitchGridRow.DeadBand)
                .SetCellValueWith(RowIndex.Method, CHSwitchGridRow.Method)
                .SetCellValueWith(RowIndex.PVStart, CHSwitchGridRow.PVStart)
                .SetCellValueWith(RowIndex.CorrectionMethod, CHSwitchGridRow.CorrectionMethod)
                .SetCellValueWith(RowIndex.VariationLimit, CHSwitchGridRow.VariationLimit)
                .SetCellValueWith(RowIndex.ErrOperation, CHSwitchGridRow.ErrOperation)
                .SetCellValueWith(RowIndex.ErrRange, CHSwitchGridRow.ErrRange);

            return this;
        }

        private CHSwitchGrid SetupRowsWith()
        {
            Rows[RowIndex.Point].SetSingleCellEditor();
            Rows[RowIndex.DeadBand].SetSingleCellEditor();
            // Choice rows store an int code and show the text from the data map in its place.
            Rows[RowIndex.Method]
                .SetDataTypeWith(typeof(int))
                .SetAllowEditingWith(true)
                .SetDataMapWith(new DataMap.InputSwitchingMethodDataMap().BuildWith());
            Rows[RowIndex.PVStart]
                .SetDataTypeWith(typeof(int))
                .SetAllowEditingWith(true)
                .SetDataMapWith(new DataMap.ProgramPVStartDataMap());
            Rows[RowIndex.CorrectionMethod]
                .SetDataTypeWith(typeof(int))
                .SetAllowEditingWith(true)
                .SetDataMapWith(new DataMap.BmplessDataMap().BuildWith());
            Rows[RowIndex.VariationLimit].SetSingleCellEditor();
            Rows[RowIndex.ErrOperation]
                .SetDataTypeWith(typeof(int))
                .SetAllowEditingWith(true)
                .SetDataMapWith(new DataMap.AbnormalOperationDataMap().BuildWith());
            Rows[RowIndex.ErrRange].SetSingleCellEditor();

            return this;
        }

        #endregion

        //　▼定数

        /// <summary>
        /// 列IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class ColIndex
        {
            /// <summary>
            /// Column 0 is the fixed caption column, so ItemName cells hold labels rather than
            /// data.
            /// </summary>
            public const int ItemName = 0;
            public const int Value = 1;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            /// <summary>
            /// Index 0 is the header row, not a setting, so the eight settings start at 1 and end
            /// at 8, the last valid index when Rows.Count is 9.
            /// </summary>
            public const int Value = 0;
            public const int Point = 1;
            public const int DeadBand = 2;
            public const int Method = 3;
            public const int PVStart = 4;
            public const int CorrectionMethod = 5;
            public const int VariationLimit = 6;
            public const int ErrOperation = 7;
            public const int ErrRange = 8;
        }
        //　▲定数
    }
}
