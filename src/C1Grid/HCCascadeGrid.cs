/*
 * Builds a one-value-column C1FlexGrid sheet with two sections: H/C settings in rows 1 to 6 and
 * cascade settings in rows 7 to 10. The constructor fixes the size, the header row and label
 * columns, and the merged section cells. SetupRowCol must be called afterwards to write the labels
 * and to give each row its data type, data map or bounded decimal editor. Each numeric row also
 * gets its own named format style through the private SetDecimalFormat helper. The decimal places
 * in that style match the ones passed to the row's editor.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid.DataMap;
using MileNix.Properties;

namespace MileNix.C1Grid
{
    /// <summary>
    /// H/Cカスケードシートのシートを構成するクラスです。
    /// </summary>
    public class HCCascadeGrid : C1FlexGrid
    {
        /// <summary>
        /// 列インデックスを定数で定義したクラスです。
        /// </summary>
        public static class ColIndex
        {
            public const int Category = 0;  // カテゴリー
            public const int ItemName = 1;  // 項目名
            public const int Value = 2;     // 設定値
        }

        /// <summary>
        /// 行インデックスを定数で定義したクラスです。
        /// </summary>
        public static class RowIndex
        {
            /// <summary>
            /// Row 0 is the fixed header. HC and HCSelect share 1, and Cascade and Output share 7,
            /// because each section label occupies column 0 of its first item's row.
            /// </summary>
            public const int Value = 0;

            // H/C
            public const int HC = 1;
            public const int HCSelect = 1;  // H/C選択
            public const int Direct = 2;    // スプリットレンジ（順方向）
            public const int Reverse = 3;   // スプリットレンジ（逆方向）
            public const int Coe = 4;       // クーリング比例係数
            public const int Gap = 5;       // H/C不感帯
            public const int DeadBand = 6;  // H/C接近不感帯

            // カスケード
            public const int Cascade = 7;
            public const int Output = 7;    // カスケード出力先
            public const int ConstA = 8;    // カスケードA
            public const int ConstB = 9;    // カスケードB
            public const int ConstC = 10;   // カスケードC
        }

        /// <summary>
        /// コントロールのスタイル名を定数で定義したクラスです。
        /// </summary>
        public static class StyleName
        {
            /// <summary>
            /// スプリット方向CH1・順方向に割り当てたスタイル名です。
            /// </summary>
            public const string SplitDirect = "SplitDirect";

            /// <summary>
            /// スプリット方向CH1・逆方向に割り当てたスタイル名です。
            /// </summary>
            public const string SplitReverse = "SplitReverse";

            /// <summary>
            /// クーリングに割り当てたスタイル名です。
            /// </summary>
            public const string CoolPCoe = "CoolPCoe";

            /// <summary>
            /// H/C不感帯に割り当てたスタイル名です。
            /// </summary>
            public const string HCGap = "HCGap";

            /// <summary>
            /// H/C接近不感帯に割り当てたスタイル名です。
            /// </summary>
            public const string HCDeadBand = "HCDeadBand";

            /// <summary>
            /// カスケードAに割り当てたスタイル名です。
            /// </summary>
            public const string ConstA = "ConstA";

            /// <summary>
            /// カスケードBに割り当てたスタイル名です。
            /// </summary>
            public const string ConstB = "ConstB";

            /// <summary>
            /// カスケードCに割り当てたスタイル名です。
            /// </summary>
            public const string ConstC = "ConstC";
        }

        /// <summary>
        /// HCCascadeGridオブジェクトを初期化します。
        /// </summary>
        public HCCascadeGrid()
        {
            this.AllowSorting = AllowSortingEnum.None;    // ソート不可
            this.AllowDragging = AllowDraggingEnum.None;  // ドラック不可
            this.AutoClipboard = true;

            // Three columns: section label, item label (both fixed) and the single setting column
            // 2. Eleven rows: row 0 plus items 1 to 10.
            this.Cols.Count = 3;
            this.Cols.Fixed = 2;

            this.Rows.Count = 11;
            this.Rows.Fixed = 1;

            this.Cols[0].Width = 120;
            this.Cols[1].Width = 120;

            this.AllowMerging = AllowMergingEnum.Custom;
            // Custom merging joins the header across columns 0 and 1, then column 0 over rows 1–6
            // and over rows 7–10. Rows.Count - 1 evaluates to 10.
            this.AddCustomMargeWith(0, 0, 0, 1);
            this.AddCustomMargeWith(1, 0, 6, 0); // 行1〜6
            this.AddCustomMargeWith(7, 0, this.Rows.Count - 1, 0); // 行7〜10
        }

        /// <summary>
        /// C1FlexGridの列・行の構成とプロパティを設定します。
        /// </summary>
        public void SetupRowCol()
        {
            // Labels are written before rows are configured. Each step returns this for chaining.
            // The direct row indexes 0 to 10 assume the counts set in the constructor.
            this.SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        /// <summary>
        /// 列ヘッダーの設定を行います。
        /// </summary>
        /// <returns>H/Cカスケードシートを表すHCCascadeGridオブジェクト</returns>
        private HCCascadeGrid SetupColumnHeaderWith()
        {
            this.Rows[0].SetCellValueWith(2, HCCascadeGridCol.Value);
            return this;
        }

        /// <summary>
        /// 列の設定を行います。
        /// </summary>
        /// <returns>H/Cカスケードシートを表すHCCascadeGridオブジェクト</returns>
        private HCCascadeGrid SetupColumnsWith()
        {

            return this;
        }

        /// <summary>
        /// 行ヘッダーの設定を行います。
        /// </summary>
        /// <returns>H/Cカスケードシートを表すHCCascadeGridオブジェクト</returns>
        private HCCascadeGrid SetupRowHeaderWith()
        {
            // The two section labels cover the same row spans as the constructor's merges, 1–6 and
            // 7–10.
            this.Cols[0].SetCellValueWith(1, 6, HCCascadeGridRow.HC)
                        .SetCellValueWith(7, 10, HCCascadeGridRow.Cascade);

            var o = this.Cols[1];
            o.SetCellValueWith(1, HCCascadeGridRow.HCSelect)
             .SetCellValueWith(2, HCCascadeGridRow.Direct)
             .SetCellValueWith(3, HCCascadeGridRow.Reverse)
             .SetCellValueWith(4, HCCascadeGridRow.Coe)
             .SetCellValueWith(5, HCCascadeGridRow.Gap)
             .SetCellValueWith(6, HCCascadeGridRow.DeadBand)
             .SetCellValueWith(7, HCCascadeGridRow.Output)
             .SetCellValueWith(8, HCCascadeGridRow.ConstA)
             .SetCellValueWith(9, HCCascadeGridRow.ConstB)
             .SetCellValueWith(10, HCCascadeGridRow.ConstC);

            return this;
        }

        /// <summary>
        /// 行の設定を行います。
        /// </summary>
        /// <returns>H/Cカスケードシートを表すHCCascadeGridオブジェクト</returns>
        private HCCascadeGrid SetupRowsWith()
        {
            // H/C
            this.Rows[1].SetDataTypeWith(typeof(int))
                        .SetDataMapWith(new HCSelectionDataMap().BuildWith());
            // Rows 2 to 6 each get their own editor bounds and decimal places, for example 40 to
            // 100 with one decimal for row 3 and 0 to 10 with two decimals for row 4. Rows 1 and 7
            // instead pick a value from a data map.
            this.Rows[2].SetSingleCellEditor(0, 60, 1);
            this.Rows[3].SetSingleCellEditor(40, 100, 1);
            this.Rows[4].SetSingleCellEditor(0, 10, 2);
            this.Rows[5].SetSingleCellEditor(-100, 100, 1);
            this.Rows[6].SetSingleCellEditor(0f, 9.9f, 1);

            // カスケード
            this.Rows[7].SetDataTypeWith(typeof(int))
                        .SetDataMapWith(new CascadeOutputDestDataMap().BuildWith());
            // Rows 8 and 10 take values from 0 to 1 with two decimals, and row 9 from -100 to 100
            // with one decimal. The format calls below repeat these decimal counts.
            this.Rows[8].SetSingleCellEditor(0, 1, 2);
            this.Rows[9].SetSingleCellEditor(-100, 100, 1);
            this.Rows[10].SetSingleCellEditor(0, 1, 2);

            // 数値書式設定
            SetDecimalFormat(row: 2, decimalPoint: 1, styleName: StyleName.SplitDirect);
            SetDecimalFormat(row: 3, decimalPoint: 1, styleName: StyleName.SplitReverse);
            SetDecimalFormat(row: 4, decimalPoint: 2, styleName: StyleName.CoolPCoe);
            SetDecimalFormat(row: 5, decimalPoint: 1, styleName: StyleName.HCGap);
            SetDecimalFormat(row: 6, decimalPoint: 1, styleName: StyleName.HCDeadBand);
            SetDecimalFormat(row: 8, decimalPoint: 2, styleName: StyleName.ConstA);
            SetDecimalFormat(row: 9, decimalPoint: 1, styleName: StyleName.ConstB);
            SetDecimalFormat(row: 10, decimalPoint: 2, styleName: StyleName.ConstC);

            return this;
        }

        /// <summary>
        /// Registers a style under the given name with a format for decimalPoint places and assigns
        /// it to column 2 of the given row. Each numeric row passes a distinct name, so each row
        /// has its own style. A row's format can therefore change without touching the others. The
        /// decimalPoint passed here should equal the decimal count given to that row's
        /// SetSingleCellEditor.
        /// </summary>
        private void SetDecimalFormat(int row, int decimalPoint, string styleName)
        {
            this.AddCellStyle(styleName)
                .SetFormatWith(decimalPoint.ToDecimalFormat());
            // Only the setting column is styled. The label columns 0 and 1 keep their default
            // style.
            this.SetCellStyleWith(row, col: 2, styleName: styleName);
        }
    }
}
