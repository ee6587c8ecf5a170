/*
 * Builds a three-column FlexGrid whose thirty numbered rows each hold an On value and an Off value
 * as strings. SetupRowCol writes the two column names, labels rows 1 to 30 in the fixed column and
 * sets both value columns to string.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System;
using System.Linq;

namespace MileNix.C1Grid
{
    public class TimeSignalGrid : C1FlexGrid
    {
        public TimeSignalGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            Cols.Count = 3;
            Cols.Fixed = 1;
            // One header row plus thirty data rows, so the label loop's last row, 30, is the
            // grid's last index.
            Rows.Count = 31;
            Rows.Fixed = 1;

            Cols[ColIndex.ItemName].Width = 30;
            // Every column after the label column, that is On and Off, gets width 60.
            Sequence.ForEach(Cols.Enumerate().Where(o => o.Index > ColIndex.ItemName), o => o.Width = 60);
        }

        #region セットアップ

        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private TimeSignalGrid SetupColumnHeaderWith()
        {
            Rows[RowIndex.ItemName].SetCellValueWith(ColIndex.On, TimeSignalGridCol.On);
            Rows[RowIndex.ItemName].SetCellValueWith(ColIndex.Off, TimeSignalGridCol.Off);

            return this;
        }

        private TimeSignalGrid SetupColumnsWith()
        {
            return this;
        }

        /// <summary>
        /// Row 0 holds the column names, so labels start at row 1, and row i is labelled with i.
        /// </summary>
        private TimeSignalGrid SetupRowHeaderWith()
        {
            //　▼Row0はカラム名なのでスキップ
            Sequence.ForEach(Enumerable.Range(1, 30), i => this[i, ColIndex.ItemName] = i.ToString());

            return this;
        }

        /// <summary>
        /// Both value columns are typed as string, so their cells take text rather than numbers.
        /// </summary>
        private TimeSignalGrid SetupRowsWith()
        {
            Cols[ColIndex.On].SetDataTypeWith(typeof(string));
            Cols[ColIndex.Off].SetDataTypeWith(typeof(string));
            //　▲Row0はカラム名なのでスキップ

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
            public const int On = 1;
            public const int Off = 2;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            public const int ItemName = 0;
        }
    }
    //　▲定数
}
