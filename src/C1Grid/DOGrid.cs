/*
 * Builds a two-column FlexGrid with one header row and twenty-eight data rows, one per DO terminal
 * label, whose value column holds editable nullable integers. The constructor sets the sizes and
 * widths. SetupRowCol then writes the column name, places each label in the fixed column and sets
 * the value column's type. Unlike the DI grid, no per-row styles are set, so every data row shares
 * the same column settings.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System.Collections.Generic;
using System.Linq;

namespace MileNix.C1Grid
{
    public class DOGrid : C1FlexGrid
    {
        public DOGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            // Column 0 is fixed and holds the terminal labels, and column 1 is the only value
            // column.
            Cols.Count = 2;
            Cols.Fixed = 1;
            // Twenty-nine rows are the header row plus the twenty-eight labels TerminalNums
            // yields. The last label, "4J", lands on row 28, matching RowIndex.DO4J.
            Rows.Count = 29;
            Rows.Fixed = 1;

            Cols[ColIndex.ItemName].Width = 30;
            Cols[ColIndex.DO].Width = 100;
        }

        #region セットアップ

        public void SetupRowCol()
        {
            // Each step returns this so the four calls chain in order: column name, an unchanged
            // column step, labels, then the value column's type.
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private DOGrid SetupColumnHeaderWith()
        {
            Rows[RowIndex.DO].SetCellValueWith(ColIndex.DO, DOGridCol.DO);

            return this;
        }

        private DOGrid SetupColumnsWith()
        {
            return this;
        }

        private DOGrid SetupRowHeaderWith()
        {
            //　▼Row0はカラム名なのでスキップ
            foreach (var item in TerminalNums().Select((s, i) => new { i, s }))
            {
                // Shifts the zero-based label index past header row 0. "1B" at index 0 goes to row
                // 1, and "2B" at index 9 goes to row 10, matching RowIndex.DO2B.
                this[1 + item.i, ColIndex.ItemName] = item.s;
            }

            return this;
        }

        /// <summary>
        /// Groups 1, 2 and 3 each run from B to J, nine labels each, then a single "4J" closes the
        /// list. Reordering these moves terminals between rows and puts them out of step with the
        /// RowIndex constants.
        /// </summary>
        private IEnumerable<string> TerminalNums()
        {
            yield return "1B"; //DO1B
            yield return "1C"; //DO1C
            yield return "1D"; //DO1D
            yield return "1E"; //DO1E
            yield return "1F"; //DO1F
            yield return "1G"; //DO1G
            yield return "1H"; //DO1H
            yield return "1I"; //DO1I
            yield return "1J"; //DO1J
            yield return "2B"; //DO2B
            yield return "2C"; //DO2C
            yield return "2D"; //DO2D
            yield return "2E"; //DO2E
            yield return "2F"; //DO2F
            yield return "2G"; //DO2G
            yield return "2H"; //DO2H
            yield return "2I"; //DO2I
            yield return "2J"; //DO2J
            yield return "3B"; //DO3B
            yield return "3C"; //DO3C
            yield return "3D"; //DO3D
            yield return "3E"; //DO3E
            yield return "3F"; //DO3F
            yield return "3G"; //DO3G
            yield return "3H"; //DO3H
            yield return "3I"; //DO3I
            yield return "3J"; //DO3J
            yield return "4J"; //DO4J
        }

        /// <summary>
        /// Applies the type and the editing setting to the whole DO column at once, so all
        /// twenty-eight data rows accept nullable integers.
        /// </summary>
        private DOGrid SetupRowsWith()
        {
            //　▲Row0はカラム名なのでスキップ
            Cols[ColIndex.DO].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true);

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
            public const int DO = 1;
        }

        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            public const int DO = 0;
            public const int DO1B = 1;
            public const int DO1C = 2;
            public const int DO1D = 3;
            public const int DO1E = 4;
            public const int DO1F = 5;
            public const int DO1G = 6;
            public const int DO1H = 7;
            public const int DO1I = 8;
            public const int DO1J = 9;
            public const int DO2B = 10;
            public const int DO2C = 11;
            public const int DO2D = 12;
            public const int DO2E = 13;
            public const int DO2F = 14;
            public const int DO2G = 15;
            public const int DO2H = 16;
            public const int DO2I = 17;
            public const int DO2J = 18;
            public const int DO3B = 19;
            public const int DO3C = 20;
            public const int DO3D = 21;
            public const int DO3E = 22;
            public const int DO3F = 23;
            public const int DO3G = 24;
            public const int DO3H = 25;
            public const int DO3I = 26;
            public const int DO3J = 27;
            public const int DO4J = 28;
        }
        //　▲定数
    }
}
