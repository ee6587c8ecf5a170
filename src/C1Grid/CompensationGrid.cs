/*
 * Sets up a FlexGrid with a fixed label column and two data columns, compensation and alarm, over
 * eight numbered rows. The constructor sizes the grid, and SetupRowCol then writes the header
 * captions, numbers the rows and configures the two data columns. Each step returns the grid so
 * the steps chain in order.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// Grid of eight compensation entries, each with a value and an alarm column.
    /// </summary>
    public class CompensationGrid : C1FlexGrid
    {
        public CompensationGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            Cols.Count = 3;
            Cols.Fixed = 1;
            // One header row plus eight entry rows, matching the labels 1 to 8.
            Rows.Count = 9;
            Rows.Fixed = 1;

            Cols[ColIndex.ItemName].Width = 30;
            // Every column after the label column gets a width of 110, and with Cols.Count at 3
            // that means the Compensation and Alarm columns.
            Sequence.ForEach(Cols.Enumerate().Where(o => o.Index > ColIndex.ItemName), o => o.Width = 110);
        }

        #region セットアップ

        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private CompensationGrid SetupColumnHeaderWith()
        {
            // Header captions go in row 0, and the cell at column 0 of that row is not written
            // here.
            Rows[RowIndex.ItemName]
                .SetCellValueWith(ColIndex.Compensation, CompensationGridCol.Compensation)
                .SetCellValueWith(ColIndex.Alarm, CompensationGridCol.AlarmHM);

            return this;
        }

        private CompensationGrid SetupColumnsWith()
        {
            return this;
        }

        /// <summary>
        /// Enumerable.Range(1, 8) yields 1 through 8, so each non-header row is labelled with its
        /// own number; a different entry count needs both this range and Rows.Count changed.
        /// </summary>
        private CompensationGrid SetupRowHeaderWith()
        {
            //　▼Row0はカラム名なのでスキップ
            Sequence.ForEach(Enumerable.Range(1, 8), i => this[i, ColIndex.ItemName] = i.ToString());

            return this;
        }

        private CompensationGrid SetupRowsWith()
        {
            //　▲Row0はカラム名なのでスキップ
            Cols[ColIndex.Compensation].SetSingleCellEditor();
            // Alarm cells are typed as string, so entries are kept as text.
            Cols[ColIndex.Alarm].SetDataTypeWith(typeof(string));

            return this;
        }

        #endregion

        //　▼定数

        /// <summary>
        /// 列IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class ColIndex
        {
            public const int ItemName = 0;
            public const int Compensation = 1;
            public const int Alarm = 2;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            /// <summary>
            /// Only the header row has a name, and entry rows are addressed directly by their
            /// numbers 1 to 8.
            /// </summary>
            public const int ItemName = 0;
        }
        //　▲定数
    }
}
