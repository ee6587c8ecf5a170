/*
 * Builds a two-column FlexGrid with one header row and sixteen data rows, one per DI terminal
 * label "4B" to "5I", whose value column holds editable nullable integers. The constructor fixes
 * the grid's size and widths. SetupRowCol then writes the column name, places each label in the
 * fixed column and gives every value cell its own style. Rows 1 to 5 get the invalid back colour
 * and a data map from DIFunctionDataMap, while rows 6 to 16 get the window colour.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace MileNix.C1Grid
{
    public class DIGrid : C1FlexGrid
    {
        public DIGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            // Column 0 is fixed and holds the terminal labels, and column 1 is the only value
            // column, matching ColIndex.
            Cols.Count = 2;
            Cols.Fixed = 1;
            // Seventeen rows are the header row plus the sixteen labels TerminalNums yields, so
            // RowIndex.DI5I = 16 is the last row.
            Rows.Count = 17;
            Rows.Fixed = 1;

            Cols[ColIndex.ItemName].Width = 30;
            Cols[ColIndex.DI].Width = 100;
        }

        #region セットアップ

        /// <summary>
        /// Each step returns this so the four calls run as one chain. The header row is written
        /// first, then the labels, then the value column's type and styles.
        /// </summary>
        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private DIGrid SetupColumnHeaderWith()
        {
            Rows[RowIndex.DI].SetCellValueWith(ColIndex.DI, DIGridCol.DI);

            return this;
        }

        private DIGrid SetupColumnsWith()
        {
            return this;
        }

        private DIGrid SetupRowHeaderWith()
        {
            //　▼Row0はカラム名なのでスキップ
            foreach (var item in TerminalNums().Select((s, i) => new { i, s }))
            {
                // Row 0 holds the column name, so the zero-based label index is shifted by one.
                // "4B" at index 0 lands in row 1 and "5I" at index 15 lands in row 16, matching
                // RowIndex.
                this[1 + item.i, ColIndex.ItemName] = item.s;
            }

            return this;
        }

        /// <summary>
        /// The order of these labels fixes which row each terminal occupies, so it must match the
        /// RowIndex constants. Adding a label also needs Rows.Count raised to make room for it.
        /// </summary>
        private IEnumerable<string> TerminalNums()
        {
            yield return "4B"; //DI4B
            yield return "4C"; //DI4C
            yield return "4D"; //DI4D
            yield return "4E"; //DI4E
            yield return "4F"; //DI4F
            yield return "4G"; //DI4G
            yield return "4H"; //DI4H
            yield return "4I"; //DI4I
            yield return "5B"; //DI5B
            yield return "5C"; //DI5C
            yield return "5D"; //DI5D
            yield return "5E"; //DI5E
            yield return "5F"; //DI5F
            yield return "5G"; //DI5G
            yield return "5H"; //DI5H
            yield return "5I"; //DI5I
        }

        private DIGrid SetupRowsWith()
        {
            //　▲Row0はカラム名なのでスキップ
            Cols[ColIndex.DI].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true);
            // Enumerable.Range takes a start and a count, so this yields rows 1 to 5, each given
            // its own style named "R1" to "R5" through RFormat.
            Sequence.ForEach(Enumerable.Range(1, 5), o => SetCellStyleForInvalid(o, string.Format(StyleName.RFormat, o)));
            // Range(6, 11) yields rows 6 through 16, so the two calls together cover every data
            // row exactly once, with styles "R6" to "R16".
            Sequence.ForEach(Enumerable.Range(6, 11), o => SetCellStyleForValid(o, string.Format(StyleName.RFormat, o)));

            return this;
        }

        /// <summary>
        /// Builds the style for one row's value cell and binds it to the cell at (row,
        /// ColIndex.DI). Each row passes its own name, so no two rows share a style.
        /// </summary>
        private void SetCellStyleForInvalid(int row, string styleName)
        {
            this.AddCellStyle(styleName)
                .SetInvalidBackColorWith()
                .SetDataMapWith(new DataMap.DIFunctionDataMap().BuildWith());
            this.SetCellStyleWith(row, ColIndex.DI, styleName);
        }

        private void SetCellStyleForValid(int row, string styleName)
        {
            this.AddCellStyle(styleName).SetBackColorWith(SystemColors.Window);
            this.SetCellStyleWith(row, ColIndex.DI, styleName);
        }

        #endregion

        //　▼定数

        /// <summary>
        /// 列IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class ColIndex
        {
            public const int ItemName = 0;
            public const int DI = 1;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            public const int DI = 0;
            public const int DI4B = 1;
            public const int DI4C = 2;
            public const int DI4D = 3;
            public const int DI4E = 4;
            public const int DI4F = 5;
            public const int DI4G = 6;
            public const int DI4H = 7;
            public const int DI4I = 8;
            public const int DI5B = 9;
            public const int DI5C = 10;
            public const int DI5D = 11;
            public const int DI5E = 12;
            public const int DI5F = 13;
            public const int DI5G = 14;
            public const int DI5H = 15;
            public const int DI5I = 16;
        }
        //　▼StyleName
        public static class StyleName
        {
            public const string NotEditable = "NotEditable";
            public const string Editable = "Editable";
            public const string RFormat = "R{0}";
        }
        //　▲StyleName
        //　▲定数
    }
}
