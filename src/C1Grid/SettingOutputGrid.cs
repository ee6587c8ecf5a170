/*
 * Small editable grid of output settings, with labels in column 0 and values in column 1 for scale
 * max, scale min, decimal point and unit, below one fixed header row. The constructor creates two
 * named styles. SetupRowsWith later gives each style its own SingleCellEditor and applies it to
 * the matching value cell. Because cell styles come first in the editor lookup, those two cells
 * take their editor from the style rather than the row. The point row instead carries a bounded
 * integer editor at row level.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.Linq;
    using MileNix.Properties;
    public class SettingOutputGrid : C1FlexGrid {

        /// <summary>The columns index.</summary>
        public static class ColIndex {
            /// <summary>項目名</summary>
            public const int ItemName = 0;
            /// <summary>設定値</summary>
            public const int Value = 1;
        }

        /// <summary>The rows index.</summary>
        public static class RowIndex {
            /// <summary>名前</summary>
            public const int Name = 0;
            /// <summary>スケール最大値</summary>
            public const int ScaleMax = 1;
            /// <summary>スケール最小値</summary>
            public const int ScaleMin = 2;
            /// <summary>小数点</summary>
            public const int Point = 3;
            /// <summary>単位</summary>
            public const int Unit = 4;            
        }

        /// <summary>The style name.</summary>
        public static class StyleName {
            /// <summary>スケール最大値</summary>
            public const string ScaleMax = "ScaleMax";
            /// <summary>スケール最小値</summary>
            public const string ScaleMin = "ScaleMin";
        }

        /// <summary>Initializes a new instance of the <see cref="SettingOutputGrid"/> class.</summary>
        public SettingOutputGrid() {
            this.AllowSorting = AllowSortingEnum.None;
            this.AllowDragging = AllowDraggingEnum.None;
            this.AutoClipboard = true;
            this.Cols.Count = 2;
            this.Cols.Fixed = 1;
            // 5 rows is header row 0 plus ScaleMax, ScaleMin, Point and Unit in rows 1 to 4.
            this.Rows.Count = 5;
            this.Rows.Fixed = 1;
            this.Cols[0].Width = 60;
            this.AllowMerging = AllowMergingEnum.Custom;
            // The styles are created here because SetupRowsWith looks them up by name through
            // Styles[...].
            this.AddCellStyle(StyleName.ScaleMax);
            this.AddCellStyle(StyleName.ScaleMin);
        }

        /// <summary>列を設定します。</summary>
        public void SetupRowCol() {
            this.SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }
        
        /// <summary>
        /// 列Headerに対する設定
        /// </summary>
        private SettingOutputGrid SetupColumnHeaderWith() {
            // Only the value column gets a header text; the corner cell stays empty.
            this.Rows[RowIndex.Name].SetCellValueWith(ColIndex.Value, SettingOutputGridCol.Value);
            return this;
        }
 
        /// <summary>列に対する設定</summary>
        private SettingOutputGrid SetupColumnsWith() {
            return this;
        }

        /// <summary>
        /// 行Headerに対する設定
        /// </summary>
        private SettingOutputGrid SetupRowHeaderWith() {
            // Labels go into column 0 of rows 1 to 4.
            this.Cols[ColIndex.ItemName]
                .SetCellValueWith(RowIndex.ScaleMax, SettingOutputGridRow.ScaleMax)
                .SetCellValueWith(RowIndex.ScaleMin, SettingOutputGridRow.ScaleMin)
                .SetCellValueWith(RowIndex.Point, SettingOutputGridRow.Point)
                .SetCellValueWith(RowIndex.Unit, SettingOutputGridRow.Unit)
                ;
            return this;
        }
        
        /// <summary>行に対する設定</summary>
        private SettingOutputGrid SetupRowsWith() {
            // Both scale rows are typed float? and made editable; their editors are attached
            // through the cell styles below.
            this.Rows[RowIndex.ScaleMax].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            this.Rows[RowIndex.ScaleMin].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            this.Styles[StyleName.ScaleMax].SetEditorWith<SingleCellEditor>(new SingleCellEditor());
            this.Styles[StyleName.ScaleMin].SetEditorWith<SingleCellEditor>(new SingleCellEditor());
            // Only the value cell of each scale row gets the style, so the label cells keep the
            // row's settings.
            this.SetCellStyleWith(RowIndex.ScaleMax, ColIndex.Value, StyleName.ScaleMax);
            this.SetCellStyleWith(RowIndex.ScaleMin, ColIndex.Value, StyleName.ScaleMin);
            // The point row takes integers with bounds 0 and 4; IsWithinRange reaches this editor
            // through the row, so for example 5 is rejected by IsWithinRangeForInt32.
            this.Rows[RowIndex.Point].SetIntTextCellEditor(0, 4);
            // No editor is attached, so IsWithinRange's integer branch finds no editor for this
            // row and goes on to the data-map check.
            this.Rows[RowIndex.Unit].SetDataTypeWith(typeof(int?));
            return this;
        }
        
    }
}
