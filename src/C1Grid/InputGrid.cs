/*
 * Builds the input-unit C1FlexGrid sheet. It has CH1 and CH2 value columns and four sections:
 * input range, linear conversion range, scale value (including the decimal-point row), and other
 * settings. The constructor fixes the size and merges and also registers eight per-cell styles.
 * SetupRowsWith later looks these styles up by name to attach editors, so the constructor must run
 * first, as it always does. SetupRowCol writes the header texts and configures each row with data
 * types, data maps, bounded editors and a shared one-decimal format for the filter row. ShowCH2
 * toggles the CH2 column.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid.DataMap;
using MileNix.Properties;

namespace MileNix.C1Grid
{
    /// <summary>
    /// 入力ユニットのシートを構成するクラスです。
    /// </summary>
    public class InputGrid : C1FlexGrid
    {
        /// <summary>
        /// 列インデックスを定数で定義したクラスです。
        /// </summary>
        public static class ColIndex
        {
            /// <summary>
            /// Unlike the other sheets, setup here addresses columns through these constants, so
            /// renumbering takes effect throughout this class.
            /// </summary>
            public const int Category = 0;  // カテゴリー
            public const int ItemName = 1;  // 項目名
            public const int CH1 = 2;       // 設定値 CH1
            public const int CH2 = 3;       // 設定値 CH2
        }

        /// <summary>
        /// 行インデックスを定数で定義したクラスです。
        /// </summary>
        public static class RowIndex
        {
            /// <summary>
            /// A section constant equals the index of the section's first item row. The pairs
            /// RangeNum and InputRange, LinearSpan and LinearRange, ScaleMax and Scale, and PVPoint
            /// and Other are each equal. Point (8) has no separate section and falls inside the
            /// Scale section.
            /// </summary>
            public const int CH = 0;

            // 入力レンジ
            public const int InputRange = 1;
            public const int RangeNum = 1;      // レンジ
            public const int RJ = 2;            // 冷接点補償有無
            public const int Unit = 3;          // 単位

            // リニア変換レンジ
            public const int LinearRange = 4;
            public const int LinearSpan = 4;    // リニア変換スパン
            public const int LinearZero = 5;    // リニア変換ゼロ

            // スケール値
            public const int Scale = 6;
            public const int ScaleMax = 6;      // スケール値上限
            public const int ScaleMin = 7;      // スケール値下限

            // 小数点
            public const int Point = 8;

            // その他
            public const int Other = 9;
            public const int PVPoint = 9;       // PV小数点
            public const int Filter = 10;       // フィルタ
            public const int Burnout = 11;      // 断線出力
            public const int Calculation = 12;  // 入力計測移動平均
        }

        /// <summary>
        /// コントロールのスタイル名を定数で定義したクラスです。
        /// </summary>
        public static class StyleName
        {
            /// <summary>
            /// リニアスパンCH1に割り当てたスタイル名です。
            /// </summary>
            public const string SpanCH1 = "SpanCH1";

            /// <summary>
            /// リニアスパンCH2に割り当てたスタイル名です。
            /// </summary>
            public const string SpanCH2 = "SpanCH2";

            /// <summary>
            /// リニアゼロCH1に割り当てたスタイル名です。
            /// </summary>
            public const string ZeroCH1 = "ZeroCH1";

            /// <summary>
            /// リニアゼロCH2に割り当てたスタイル名です。
            /// </summary>
            public const string ZeroCH2 = "ZeroCH2";

            /// <summary>
            /// スケール値上限CH1に割り当てたスタイル名です。
            /// </summary>
            public const string ScaleMaxCH1 = "ScaleMaxCH1";

            /// <summary>
            /// スケール値上限CH2に割り当てたスタイル名です。
            /// </summary>
            public const string ScaleMaxCH2 = "ScaleMaxCH2";

            /// <summary>
            /// スケール値下限CH1に割り当てたスタイル名です。
            /// </summary>
            public const string ScaleMinCH1 = "ScaleMinCH1";

            /// <summary>
            /// スケール値下限CH2に割り当てたスタイル名です。
            /// </summary>
            public const string ScaleMinCH2 = "ScaleMinCH2";
        }

        /// <summary>
        /// InputGridオブジェクトを初期化します。
        /// </summary>
        public InputGrid()
        {
            this.AllowSorting = AllowSortingEnum.None;    // ソート不可
            this.AllowDragging = AllowDraggingEnum.None;  // ドラック不可
            this.AutoClipboard = true;

            this.Cols.Count = 4;
            this.Cols.Fixed = 2;

            // Row 0 is the header and rows 1 to 12 are the items. Rows.Count - 1 is 12, the
            // Calculation row and the end of the "Other" merge.
            this.Rows.Count = 13;
            this.Rows.Fixed = 1;

            this.Cols[0].Width = 75;
            // Wide enough for the item names and range texts of both languages.
            this.Cols[1].Width = 100;
            this.Cols[2].Width = 120;
            this.Cols[3].Width = 120;

            this.AllowMerging = AllowMergingEnum.Custom;
            // The header is merged over columns 0 and 1, and column 0 over rows 1–3, 4–5, 6–8 and
            // 9–12. These spans must match the label ranges passed in SetupRowHeaderWith.
            this.AddCustomMargeWith(0, 0, 0, 1);
            this.AddCustomMargeWith(1, 0, 3, 0);    // 入力レンジ
            this.AddCustomMargeWith(4, 0, 5, 0);    // リニア変換レンジ
            this.AddCustomMargeWith(6, 0, 8, 0);    // スケール値
            this.AddCustomMargeWith(9, 0, this.Rows.Count - 1, 0); // その他

            // Each linear span, linear zero, scale max and scale min cell, per channel, gets its
            // own named style. A later change to one of these styles therefore affects a single
            // cell only. SetupRowsWith and SetCellEdtitor fetch them through Styles[name], so the
            // names must be registered here first.
            this.AddCellStyle(StyleName.SpanCH1);
            this.AddCellStyle(StyleName.SpanCH2);
            this.AddCellStyle(StyleName.ZeroCH1);
            this.AddCellStyle(StyleName.ZeroCH2);
            this.AddCellStyle(StyleName.ScaleMaxCH1);
            this.AddCellStyle(StyleName.ScaleMaxCH2);
            this.AddCellStyle(StyleName.ScaleMinCH1);
            this.AddCellStyle(StyleName.ScaleMinCH2);
        }

        /// <summary>
        /// C1FlexGridの列・行の構成とプロパティを設定します。
        /// </summary>
        public void SetupRowCol()
        {
            // Labels come first and rows last. Each private step returns this for chaining, and
            // all of them rely on the 13-by-4 layout set in the constructor.
            this.SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        /// <summary>
        /// 列ヘッダーの設定を行います。
        /// </summary>
        /// <returns>入力ユニットを表すInputGridオブジェクト</returns>
        private InputGrid SetupColumnHeaderWith()
        {
            this.Rows[0].SetCellValueWith(ColIndex.CH1, InputGridCol.CH1)
                        .SetCellValueWith(ColIndex.CH2, InputGridCol.CH2);
            return this;
        }

        /// <summary>
        /// 列の設定を行います。
        /// </summary>
        /// <returns>入力ユニットを表すInputGridオブジェクト</returns>
        private InputGrid SetupColumnsWith()
        {

            return this;
        }

        /// <summary>
        /// 行ヘッダーの設定を行います。
        /// </summary>
        /// <returns>入力ユニットを表すInputGridオブジェクト</returns>
        private InputGrid SetupRowHeaderWith()
        {
            // Each section label spans from its first to its last item row. For example, Scale
            // runs from ScaleMax (6) to Point (8), matching the 6–8 merge.
            this.Cols[0].SetCellValueWith(RowIndex.InputRange, RowIndex.Unit, InputGridRow.InputRange)
                        .SetCellValueWith(RowIndex.LinearRange, RowIndex.LinearZero, InputGridRow.LinearRange)
                        .SetCellValueWith(RowIndex.Scale, RowIndex.Point, InputGridRow.Scale)
                        .SetCellValueWith(RowIndex.Other, RowIndex.Calculation, InputGridRow.Other);

            var o = this.Cols[1];
            o.SetCellValueWith(RowIndex.RangeNum, InputGridRow.RangeNum)
             .SetCellValueWith(RowIndex.RJ, InputGridRow.RPCompensation)
             .SetCellValueWith(RowIndex.Unit, InputGridRow.Unit)
             .SetCellValueWith(RowIndex.LinearSpan, InputGridRow.LinearSpan)
             .SetCellValueWith(RowIndex.LinearZero, InputGridRow.LinearZero)
             .SetCellValueWith(RowIndex.ScaleMax, InputGridRow.ScaleMax)
             .SetCellValueWith(RowIndex.ScaleMin, InputGridRow.ScaleMin)
             .SetCellValueWith(RowIndex.Point, InputGridRow.Point)
             .SetCellValueWith(RowIndex.PVPoint, InputGridRow.PVPoint)
             .SetCellValueWith(RowIndex.Filter, InputGridRow.Filter)
             .SetCellValueWith(RowIndex.Burnout, InputGridRow.Burnout)
             .SetCellValueWith(RowIndex.Calculation, InputGridRow.Operation);
            return this;
        }

        /// <summary>
        /// 行の設定を行います。
        /// </summary>
        /// <returns>入力ユニットを表すInputGridオブジェクト</returns>
        private InputGrid SetupRowsWith()
        {
            // 入力レンジ
            this.Rows[RowIndex.RangeNum].SetDataTypeWith(typeof(int?));
            // Only RJ gets a data map among the input-range rows. RangeNum and Unit receive just a
            // nullable integer type here.
            this.Rows[RowIndex.RJ].SetDataTypeWith(typeof(int?))
                                  .SetDataMapWith(new RJDataMap().BuildWith());
            this.Rows[RowIndex.Unit].SetDataTypeWith(typeof(int?));

            // リニア変換レンジ
            this.Rows[RowIndex.LinearSpan].SetDataTypeWith(typeof(float?))
                                          .SetAllowEditingWith(true);
            this.Rows[RowIndex.LinearZero].SetDataTypeWith(typeof(float?))
                                          .SetAllowEditingWith(true);
            // The linear rows get their editors through their per-cell styles rather than at row
            // level. The editors therefore apply only to the two channel cells and not to the
            // label columns.
            this.Styles[StyleName.SpanCH1].SetEditorWith(new SingleCellEditor());
            this.Styles[StyleName.SpanCH2].SetEditorWith(new SingleCellEditor());
            this.Styles[StyleName.ZeroCH1].SetEditorWith(new SingleCellEditor());
            this.Styles[StyleName.ZeroCH2].SetEditorWith(new SingleCellEditor());
            // Each of the four styles is assigned to exactly one cell: the span or zero row
            // crossed with CH1 or CH2.
            this.SetCellStyleWith(row: RowIndex.LinearSpan, col: ColIndex.CH1, styleName: StyleName.SpanCH1);
            this.SetCellStyleWith(row: RowIndex.LinearSpan, col: ColIndex.CH2, styleName: StyleName.SpanCH2);
            this.SetCellStyleWith(row: RowIndex.LinearZero, col: ColIndex.CH1, styleName: StyleName.ZeroCH1);
            this.SetCellStyleWith(row: RowIndex.LinearZero, col: ColIndex.CH2, styleName: StyleName.ZeroCH2);

            // スケール値
            this.Rows[RowIndex.ScaleMax].SetDataTypeWith(typeof(float?))
                                        .SetAllowEditingWith(true);
            this.Rows[RowIndex.ScaleMin].SetDataTypeWith(typeof(float?))
                                        .SetAllowEditingWith(true);
            // Like the linear rows, the scale rows get one editor per channel cell through their
            // own named style.
            this.Styles[StyleName.ScaleMaxCH1].SetEditorWith(new SingleCellEditor());
            this.Styles[StyleName.ScaleMaxCH2].SetEditorWith(new SingleCellEditor());
            this.Styles[StyleName.ScaleMinCH1].SetEditorWith(new SingleCellEditor());
            this.Styles[StyleName.ScaleMinCH2].SetEditorWith(new SingleCellEditor());
            this.SetCellStyleWith(row: RowIndex.ScaleMax, col: ColIndex.CH1, styleName: StyleName.ScaleMaxCH1);
            this.SetCellStyleWith(row: RowIndex.ScaleMax, col: ColIndex.CH2, styleName: StyleName.ScaleMaxCH2);
            this.SetCellStyleWith(row: RowIndex.ScaleMin, col: ColIndex.CH1, styleName: StyleName.ScaleMinCH1);
            this.SetCellStyleWith(row: RowIndex.ScaleMin, col: ColIndex.CH2, styleName: StyleName.ScaleMinCH2);

            // 小数点
            this.Rows[RowIndex.Point]
                .SetIntTextCellEditor(0, 4);

            // その他
            this.Rows[RowIndex.PVPoint]
                .SetIntTextCellEditor(0, 4);

            // Burnout is chosen from a data map and holds a nullable integer value.
            this.Rows[RowIndex.Burnout].SetDataTypeWith(typeof(int?))
                                       .SetDataMapWith(new BurnoutOperationDataMap().BuildWith());

            // The same decimalPoint drives both the filter editor and its display format. Changing
            // it keeps entry and display in step, for example 1 gives an editor limit of 99.9 and
            // a one-decimal format.
            const int decimalPoint = 1;
            const string styleNameFilter = "DecimalFormat";

            // The filter takes values from 0 to 99.9 with one decimal place.
            this.Rows[RowIndex.Filter]
                .SetSingleCellEditor(0f, 99.9f, decimalPoint);
            this.AddCellStyle(styleNameFilter).SetFormatWith(decimalPoint.ToDecimalFormat());
            // A single "DecimalFormat" style is shared by both channel cells of the filter row, so
            // a change to it affects both.
            this.SetCellStyleWith(row: RowIndex.Filter, col: ColIndex.CH1, styleName: styleNameFilter);
            this.SetCellStyleWith(row: RowIndex.Filter, col: ColIndex.CH2, styleName: styleNameFilter);

            // The moving-average setting is chosen from a data map and holds a nullable integer
            // value.
            this.Rows[RowIndex.Calculation].SetDataTypeWith(typeof(int?))
                                           .SetDataMapWith(new InputCalculationDataMap().BuildWith());

            return this;
        }

        /// <summary>
        /// Expects styleName to be registered already, since Styles[styleName] looks it up. It
        /// attaches a new SingleCellEditor to that style and assigns the style to the given cell.
        /// This is the same two-step pattern used inline for the linear and scale cells.
        /// </summary>
        private void SetCellEdtitor(string styleName, int row, int col)
        {
            this.Styles[styleName]
                .SetEditorWith(new SingleCellEditor());
            this.SetCellStyleWith(row, col, styleName);
        }

        /// <summary>
        /// 入力ユニットCH2の表示・非表示を行います。
        /// </summary>
        /// <param name="visible">表示状態。表示：true 非表示：false</param>
        public void ShowCH2(bool visible)
        {
            // Only the visibility of the CH2 column changes. Its values, styles and editors remain
            // and reappear when visible is true.
            this.Cols[ColIndex.CH2].Visible = visible;
        }
    }
}
