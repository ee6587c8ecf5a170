/*
 * Builds a FlexGrid of twenty numbered points, each with a voltage column and an instruction
 * column for each of two channels, under a two-row header. The constructor sizes the grid and
 * merges the header cells. SetupRowCol writes the channel and item names, numbers the rows and
 * sets each value column's editor. ShowCH2 hides or shows both channel-2 columns together.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System;
using System.Linq;

namespace MileNix.C1Grid
{
    public class LinearizeGrid : C1FlexGrid
    {
        public LinearizeGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            Cols.Count = 5;
            Cols.Fixed = 1;
            // Two fixed header rows, channel names and then item names, plus twenty numbered data
            // rows give 22.
            Rows.Count = 22;
            Rows.Fixed = 2;

            Cols[ColIndex.ItemName].Width = 30;
            Sequence.ForEach(Cols.Enumerate().Where(o => o.Index > ColIndex.ItemName), o => o.Width = 50);

            AllowMerging = AllowMergingEnum.Custom;
            // Spans rows 0 to 1 of column 0, forming the top-left corner cell.
            this.AddCustomMargeWith(0, 0, 1, 0);
            // CH2 - 1 is 2, so row 0 spans columns 1 and 2 under the CH1 heading.
            this.AddCustomMargeWith(0, ColIndex.CH1, 0, ColIndex.CH2 - 1);
            // Cols.Count - 1 is 4, so row 0 spans columns 3 and 4 under the CH2 heading. The span
            // follows Cols.Count if columns are added.
            this.AddCustomMargeWith(0, ColIndex.CH2Voltage, 0, Cols.Count - 1);
        }

        #region セットアップ

        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private LinearizeGrid SetupColumnHeaderWith()
        {
            Rows[RowIndex.CH].SetCellValueWith(ColIndex.CH1, LinearizeGridCol.CH1);
            Rows[RowIndex.CH].SetCellValueWith(ColIndex.CH2, LinearizeGridCol.CH2);

            Rows[RowIndex.ItemName]
                .SetCellValueWith(ColIndex.CH1Voltage, LinearizeGridCol.Voltage)
                .SetCellValueWith(ColIndex.CH1Instruction, LinearizeGridCol.Instruction)
                .SetCellValueWith(ColIndex.CH2Voltage, LinearizeGridCol.Voltage)
                .SetCellValueWith(ColIndex.CH2Instruction, LinearizeGridCol.Instruction);

            return this;
        }

        private LinearizeGrid SetupColumnsWith()
        {
            return this;
        }

        /// <summary>
        /// Both header rows are fixed, so point i goes to row 1 + i. Point 1 lands in row 2 and
        /// point 20 in row 21, the last row.
        /// </summary>
        private LinearizeGrid SetupRowHeaderWith()
        {
            //　▼Row0、1はカラム名なのでスキップ
            Sequence.ForEach(Enumerable.Range(1, 20), i => this[1 + i, ColIndex.ItemName] = i.ToString());

            return this;
        }

        private LinearizeGrid SetupRowsWith()
        {
            Cols[ColIndex.CH1Voltage].SetSingleCellEditor();
            Cols[ColIndex.CH1Instruction].SetSingleCellEditor();
            Cols[ColIndex.CH2Voltage].SetSingleCellEditor();
            Cols[ColIndex.CH2Instruction].SetSingleCellEditor();
            //　▲Row0、1はカラム名なのでスキップ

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
            /// <summary>
            /// CH1 shares index 1 with CH1Voltage, so the channel heading in row 0 sits above the
            /// voltage item in row 1. CH2 and CH2Voltage share index 3 the same way.
            /// </summary>
            public const int CH1 = 1;
            public const int CH1Voltage = 1;
            public const int CH1Instruction = 2;
            public const int CH2 = 3;
            public const int CH2Voltage = 3;
            public const int CH2Instruction = 4;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            public const int CH = 0;
            public const int ItemName = 1;
        }

        //　▲定数

        public void ShowCH2(bool visible)
        {
            // Range(3, 2) yields columns 3 and 4, the CH2 voltage and instruction columns, so both
            // change together.
            Sequence.ForEach(Enumerable.Range(ColIndex.CH2Voltage, 2), i => Cols[i].Visible = visible);
        }
    }
}
