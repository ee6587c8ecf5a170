/*
 * Read-only grid that lists 200 patterns, one per row, with step count, link and setting name
 * columns. The constructor fixes the layout. SetupRowCol, SetupExport and SetupPrint each run the
 * same four setup steps in the same order, adjusting borders and fixed areas first for export or
 * print. SetPatternListData fills the data columns from a ParameterStore, and Print prints the
 * grid with the grid name and page numbering in the page header.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.IO;
    using MileNix.Linq;
    using MileNix.Properties;
    using System;
    using System.Drawing;
    using System.Linq;

    public class PatternListGrid : C1FlexGrid {

        /// <summary>The columns index.</summary>
        public static class ColIndex {
            /// <summary>Pattern番号</summary>
            public const int PatternNum = 0;
            /// <summary>STEP数</summary>
            public const int StepCount = 1;
            /// <summary>リンク</summary>
            public const int Link = 2;
            /// <summary>パターン設定名称</summary>
            public const int SettingName = 3;
        }

        /// <summary>The rows index.</summary>
        public static class RowIndex {
            public const int ItemName = 0;
        }

        /// <summary>Initializes a new instance of the <see cref="PatternListGrid"/> class.</summary>
        public PatternListGrid() {
            this.AllowSorting = AllowSortingEnum.None;
            this.AllowDragging = AllowDraggingEnum.None;
            this.AllowEditing = false;
            this.Cols.Count = 4;
            this.Cols.Fixed = 1;
            // 201 rows is one fixed header row plus data rows 1 to 200, so each row number equals
            // its pattern number.
            this.Rows.Count = 201;
            this.Rows.Fixed = 1;
            this.Cols[0].Width = 80;
            this.Cols[1].Width = 80;
            this.Cols[2].Width = 100;
            // Column 3 gets no width of its own; ExtendLastCol stretches it over the remaining
            // width.
            this.ExtendLastCol = true;
        }

        /// <summary>列を設定します。</summary>
        public void SetupRowCol() {
            // Each step returns the grid so they chain; the column step currently changes nothing.
            this.SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }

        /// <summary>
        /// 列Headerに対する設定
        /// </summary>
        private PatternListGrid SetupColumnHeaderWith() {
            // The header texts come from resources and go into row 0, one per column.
            this.Rows[RowIndex.ItemName].SetCellValueWith(ColIndex.PatternNum, PatternListGridCol.PatternNum)
                .SetCellValueWith(ColIndex.StepCount, PatternListGridCol.StepCount)
                .SetCellValueWith(ColIndex.Link, PatternListGridCol.Link)
                .SetCellValueWith(ColIndex.SettingName, PatternListGridCol.SettingName)
                ;
            return this;
        }

        /// <summary>列に対する設定</summary>
        private PatternListGrid SetupColumnsWith() {
            return this;
        }

        /// <summary>
        /// 行Headerに対する設定
        /// </summary>
        private PatternListGrid SetupRowHeaderWith() {
            // Writes the strings "1" to "200" into column 0 of rows 1 to 200, so row i shows
            // pattern number i.
            Sequence.ForEach(Enumerable.Range(1, 200), i => this[i, ColIndex.PatternNum] = i.ToString());
            return this;
        }

        /// <summary>行に対する設定</summary>
        private PatternListGrid SetupRowsWith() {
            // The data columns get their types here so that the numbers written by
            // SetPatternListData are stored as int? and the names as string.
            this.Cols[ColIndex.StepCount].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(false);
            this.Cols[ColIndex.Link].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(false);
            this.Cols[ColIndex.SettingName].SetDataTypeWith(typeof(string)).SetAllowEditingWith(false);
            return this;
        }

        public PatternListGrid SetPatternListData(ParameterStore param) {
            // Pattern o is written to row o, and its setting name is taken from PatternFileInfos
            // at the same index.
            Sequence.ForEach(Enumerable.Range(1, 200), o => {
                //K11仕様により、未設定の時は0をセット
                int? step = param.GetUsedSteps(o) ?? 0;
                // With null replaced by 0, step and link are never null, so the .Value reads below
                // cannot throw.
                int? link = param.GetPatternLink(o).ToInt32OrNull() ?? 0;
                this.SetDataWith(o, ColIndex.StepCount, step.Value)
                    .SetDataWith(o, ColIndex.Link, link.Value)
                    .SetDataWith(o, ColIndex.SettingName, param.PatternFileInfos[o].PCSideInfo.SettingName)
                    ;
            });
            return this;
        }

        public PatternListGrid SetupExport() {
            this.Styles.Normal.Border.Color = SystemColors.ControlDark;
            this.Styles.Fixed.Border.Color = SystemColors.ControlDark;
            // With no fixed rows or columns, the header row and number column become ordinary
            // cells drawn with the Normal style.
            this.Cols.Fixed = 0;
            this.Rows.Fixed = 0;
            // The setup steps run again here, so export does not depend on an earlier SetupRowCol
            // call.
            this.SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
            return this;
        }

        public PatternListGrid SetupPrint() {
            this.Styles.Normal.Border.Color = SystemColors.ControlDark;
            this.Styles.Fixed.Border.Color = SystemColors.ControlDark;
            // Fixed cells print on white instead of the usual fixed-cell back color.
            this.Styles.Fixed.BackColor = Color.White;
            this.SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
            return this;
        }

        public void Print() {
            PrintGridFlags flags = (PrintGridFlags)64;
            // In the page header, tabs split the text into sections, and {0} and {1} receive the
            // page number and page count; the footer is empty.
            this.PrintGrid(MileNix.Properties.PatternListGrid.DocName, flags, "\t" + MileNix.Properties.PatternListGrid.Name + "\tPage {0} of {1}", string.Empty);
        }
        
    }
}
