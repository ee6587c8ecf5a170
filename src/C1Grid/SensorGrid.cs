/*
 * Editable grid of sensor correction values for two channels, with rows No1 to No9 below two fixed
 * header rows. Each channel has two columns, and the CH1 and CH1Point indices name the same
 * column, as do CH2 and CH2Point. SetupRowCol writes the channel and item headers and the row
 * numbers, then attaches float editors. The CH2 point column is given per-cell styles, each with
 * its own editor. ShowCH1Point, ShowCH2 and ShowLastRow then hide or show the CH1 point column,
 * both CH2 columns and the No9 row.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using MileNix.Linq;
    using MileNix.Properties;
    using System.Linq;

    public class SensorGrid : C1FlexGrid {

        /// <summary>The columns index.</summary>
        public static class ColIndex {
            /// <summary>項目名</summary>
            public const int ItemName = 0;
            /// <summary>判定チャンネル1</summary>
            public const int CH1 = 1;
            /// <summary>判定チャンネル1設定値</summary>
            public const int CH1Value = 2;
            /// <summary>小数点CH1</summary>
            public const int CH1Point = CH1;
            /// <summary>判定チャンネル2</summary>
            public const int CH2 = 3;
            /// <summary>判定チャンネル2設定値</summary>
            public const int CH2Value = 4;
            /// <summary>小数点CH2</summary>
            public const int CH2Point = CH2;
        }

        /// <summary>The rows index.</summary>
        public static class RowIndex {
            /// <summary>判定チャンネル</summary>
            public const int CH = 0;
            /// <summary>修正項目</summary>
            public const int CorrectionItem = 1;
            /// <summary>No1</summary>
            public const int No1 = 2;
            /// <summary>No2</summary>
            public const int No2 = 3;
            /// <summary>No3</summary>
            public const int No3 = 4;
            /// <summary>No4</summary>
            public const int No4 = 5;
            /// <summary>No5</summary>
            public const int No5 = 6;
            /// <summary>No6</summary>
            public const int No6 = 7;
            /// <summary>No7</summary>
            public const int No7 = 8;
            /// <summary>No8</summary>
            public const int No8 = 9;
            /// <summary>No9</summary>
            public const int No9 = 10;

        }

        public static class StyleName {
            /// <summary>SensorPoint format</summary>
            public const string SensorPointFormat = "SensorPoint{0}{1}";
        }

        /// <summary>Initializes a new instance of the <see cref="SensorGrid"/> class.</summary>
        public SensorGrid() {
            this.AllowSorting = AllowSortingEnum.None;
            this.AllowDragging = AllowDraggingEnum.None;
            this.AutoClipboard = true;
            this.Cols.Count = 5;
            this.Cols.Fixed = 1;
            // 11 rows is two fixed header rows plus No1 to No9 in rows 2 to 10.
            this.Rows.Count = 11;
            this.Rows.Fixed = 2;
            this.Cols[ColIndex.ItemName].Width = 30;
            // Every column after the item-name column gets width 65.
            this.Cols.Enumerate().Where(o => o.Index > ColIndex.ItemName).ForEach(o => o.Width = 65);
            this.AllowMerging = AllowMergingEnum.Custom;
            // The corner cell joins both header rows, and each channel name spans its two columns;
            // Cols.Count - 1 makes the last span reach column 4.
            this.AddCustomMargeWith(0, 0, 1, 0);
            this.AddCustomMargeWith(0, 1, 0, 2);
            this.AddCustomMargeWith(0, 3, 0, this.Cols.Count - 1);
        }

        /// <summary>列を設定します。</summary>
        public void SetupRowCol() {
            // Each step returns the grid so they chain; the column step currently changes nothing.
            this.SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }

        /// <summary>
        /// 列Headerに対する設定
        /// </summary>
        private SensorGrid SetupColumnHeaderWith() {
            // Channel names go into columns 1 and 3 of row 0, the first cells of the two merged
            // spans.
            this.Rows[RowIndex.CH].SetCellValueWith(ColIndex.CH1, SensorGridCol.CH1).SetCellValueWith(ColIndex.CH2, SensorGridCol.CH2);
            // Because CH1Point equals CH1 and CH2Point equals CH2, row 1 shows Point over each
            // channel's first column and Value over its second.
            this.Rows[RowIndex.CorrectionItem].SetCellValueWith(ColIndex.CH1Value, SensorGridCol.Value).SetCellValueWith(ColIndex.CH1Point, SensorGridCol.Point).SetCellValueWith(ColIndex.CH2Value, SensorGridCol.Value).SetCellValueWith(ColIndex.CH2Point, SensorGridCol.Point);
            return this;
        }

        /// <summary>列に対する設定</summary>
        private SensorGrid SetupColumnsWith() {
            return this;
        }

        /// <summary>
        /// 行Headerに対する設定
        /// </summary>
        private SensorGrid SetupRowHeaderWith() {
            // Cols.Fixed is 1, so i from 1 to 9 lands on rows 2 to 10, which label No1 to No9.
            Sequence.ForEach(Enumerable.Range(1, 9), i => this[this.Cols.Fixed + i, ColIndex.ItemName] = i.ToString());
            return this;
        }

        /// <summary>行に対する設定</summary>
        private SensorGrid SetupRowsWith() {
            // Value columns accept floats from -9999.9 to 9999.9 through bounded
            // SingleCellEditors.
            this.Cols[ColIndex.CH1Value].SetSingleCellEditor(-9999.9f, 9999.9f);
            // The CH1 point column gets a SingleCellEditor with no bounds passed.
            this.Cols[ColIndex.CH1Point].SetSingleCellEditor();
            this.Cols[ColIndex.CH2Value].SetSingleCellEditor(-9999.9f, 9999.9f);
            // The CH2 point column gets only a type and the editing flag at column level; its
            // editors come from the cell styles added next.
            this.Cols[ColIndex.CH2Point].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            this.SetSensorPointEditor(ColIndex.CH2Point, 2);
            return this;
        }

        private void SetSensorPointEditor(int col, int ch) {
            // Range(2, 7) yields rows 2 to 8 with Num 3 to 9, so for channel 2 the style names run
            // from SensorPoint23 to SensorPoint29.
            Sequence.ForEach(Enumerable.Range(2, 7).Select(o => new { Num = o + 1, Row = o }), o => {
                string styleName = string.Format(StyleName.SensorPointFormat, ch, o.Num);
                // Each style gets its own new SingleCellEditor, and that cell style then takes
                // precedence over the column in the editor lookup.
                this.AddCellStyle(styleName).SetEditorWith<SingleCellEditor>(new SingleCellEditor());
                this.SetCellStyleWith(o.Row, col, styleName);
            });
        }

        public void ShowCH1Point(bool visible) {
            this.Cols[ColIndex.CH1Point].Visible = visible;
        }

        public void ShowCH2(bool visible) {
            // Range(CH2, 2) covers columns 3 and 4, both columns of channel 2.
            Sequence.ForEach(Enumerable.Range(ColIndex.CH2, 2), i => this.Cols[i].Visible = visible);
        }

        public void ShowLastRow(bool visible) {
            // The last row is row 10, the No9 row.
            this.Rows[this.Rows.Count - 1].Visible = visible;
        }
    }
}
