/*
 * Builds a fixed-layout C1FlexGrid sheet with three sections, Control, Deviation Ratio and Pulse,
 * each with a CH1 and a CH2 value column. The constructor sets the grid size, the fixed header row
 * and columns, and the merged category cells. SetupRowCol must be called afterwards; it fills the
 * header texts and then sets up each row's data type, editor, data map and cell styles. Setup uses
 * literal row and column numbers that match the RowIndex and ColIndex constants, so a layout
 * change must update both. ShowCH2 shows or hides the CH2 column at run time.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid.DataMap;
using MileNix.Linq;
using MileNix.Properties;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// 制御¥偏差比・パルスシートのC1FlexGridを構成するクラスです。
    /// </summary>
    public class CtrlErrPulseGrid : C1FlexGrid
    {
        /// <summary>
        /// 列インデックスを定数で定義したクラスです。
        /// </summary>
        public static class ColIndex
        {
            /// <summary>
            /// These values match the literal column numbers used in the setup methods below (2 and
            /// 3 for CH1 and CH2), so moving a column means changing both.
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
            /// A section constant shares its value with the first item of that section (Control and
            /// ControlDirection are both 1). The section label sits in column 0, merged over the
            /// item rows, and the item label sits in column 1 of the same row. Row 0 is the fixed
            /// header row.
            /// </summary>
            public const int CH = 0;

            // 制御
            public const int Control = 1;
            public const int ControlDirection = 1;      // 制御方向
            public const int Algorithm = 2;             // アルゴリズム
            public const int ControlCycle = 3;         // 制御周期

            // 偏差比
            public const int Err = 4;                   // 偏差比
            public const int PVErrorHigh = 4;           // PV上限偏差比
            public const int PVErrorLow = 5;            // PV下限偏差比
            public const int CPUError = 6;              // CPU故障時出力

            // パルス
            public const int Pulse = 7;                 // パルス
            public const int PulseCycle = 7;            // パルス周期
            public const int UpdateType = 8;            // 出力更新方式
        }

        public static class StyleName
        {
            /// <summary>
            /// Each name is registered once through AddCellStyle in SetupRowsWith or
            /// SetDecimalFormat. Every cell set to that name then shares the same style object.
            /// </summary>
            public const string ControlCycle_Ch2 = "ControlCycle_Ch2";
            public const string PulseCycle = "PulseCycle";
            public const string UpdateType = "UpdateType";
            public const string DecimalFormat = "DecimalFormat";
        }


        /// <summary>
        /// CtrlErrPulseGridオブジェクトを初期化します。
        /// </summary>
        public CtrlErrPulseGrid()
        {
            this.AllowSorting = AllowSortingEnum.None;    // ソート不可
            this.AllowDragging = AllowDraggingEnum.None;  // ドラック不可
            this.AutoClipboard = true;

            // Columns 0 and 1 are fixed and hold the section and item labels. Only columns 2 and 3
            // (CH1, CH2) hold settings.
            this.Cols.Count = 4;
            this.Cols.Fixed = 2;

            // Row 0 is the fixed header and rows 1 to 8 are the items. Rows.Count - 1 therefore
            // gives 8, the last Pulse row, in the merge below.
            this.Rows.Count = 9;
            this.Rows.Fixed = 1;

            this.Cols[0].Width = 90;
            this.Cols[1].Width = 95;

            this.AllowMerging = AllowMergingEnum.Custom;
            // With AllowMerging set to Custom, only the listed ranges merge. This first range
            // joins cells 0 and 1 of the header row, and the next three join column 0 over rows
            // 1–3, 4–6 and 7–8. These spans must match the section ranges written in
            // SetupRowHeaderWith.
            this.AddCustomMargeWith(0, 0, 0, 1);
            this.AddCustomMargeWith(1, 0, 3, 0); // 制御，制御方向 ～ 制御周期
            this.AddCustomMargeWith(4, 0, 6, 0); // 偏差比，PV上限偏差比 ～ CPU故障時出力
            this.AddCustomMargeWith(7, 0, this.Rows.Count - 1, 0);  // パルス，パルス周期 ～ 出力更新方式
        }

        /// <summary>
        /// C1FlexGridの列・行の構成とプロパティを設定します。
        /// </summary>
        public void SetupRowCol()
        {
            // Each step returns this so the calls chain. Rows are configured last, after the
            // labels have been written. The method relies on the row and column counts set in the
            // constructor, because it indexes rows 0 to 8 and columns 0 to 3 directly.
            this.SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        /// <summary>
        /// 列ヘッダーの設定を行います。
        /// </summary>
        /// <returns>制御¥偏差比・パルスを表すCtrlErrPulseGridオブジェクト</returns>
        private CtrlErrPulseGrid SetupColumnHeaderWith()
        {
            this.Rows[0].SetCellValueWith(2, CtrlErrPulseGridCol.CH1)
                        .SetCellValueWith(3, CtrlErrPulseGridCol.CH2);
            return this;
        }

        /// <summary>
        /// 列の設定を行います。
        /// </summary>
        /// <returns>制御¥偏差比・パルスを表すCtrlErrPulseGridオブジェクト</returns>
        private CtrlErrPulseGrid SetupColumnsWith()
        {

            return this;
        }

        /// <summary>
        /// 行ヘッダーの設定を行います。
        /// </summary>
        /// <returns>制御¥偏差比・パルスを表すCtrlErrPulseGridオブジェクト</returns>
        private CtrlErrPulseGrid SetupRowHeaderWith()
        {
            // Each section label is written over the same row span that the constructor merged in
            // column 0, so it shows once per section.
            this.Cols[0].SetCellValueWith(1, 3, CtrlErrPulseGridRow.Control)
                        .SetCellValueWith(4, 6, CtrlErrPulseGridRow.Err)
                        .SetCellValueWith(7, 8, CtrlErrPulseGridRow.Pulse);

            var o = this.Cols[1];
            o.SetCellValueWith(1, CtrlErrPulseGridRow.ControlDirection)
             .SetCellValueWith(2, CtrlErrPulseGridRow.Algorithm)
             .SetCellValueWith(3, CtrlErrPulseGridRow.ControlCycle)
             .SetCellValueWith(4, CtrlErrPulseGridRow.PVErrorHigh)
             .SetCellValueWith(5, CtrlErrPulseGridRow.PVErrorLow)
             .SetCellValueWith(6, CtrlErrPulseGridRow.CPUError)
             .SetCellValueWith(7, CtrlErrPulseGridRow.PulseCycle)
             .SetCellValueWith(8, CtrlErrPulseGridRow.UpdateType);
            return this;
        }

        /// <summary>
        /// 行の設定を行います。
        /// </summary>
        /// <returns>制御¥偏差比・パルスを表すCtrlErrPulseGridオブジェクト</returns>
        private CtrlErrPulseGrid SetupRowsWith()
        {
            // 制御
            this.Rows[1].SetDataTypeWith(typeof(int?))
                        .SetAllowEditingWith(true)
                        .SetDataMapWith(new ControlDirectionDataMap());
            this.Rows[2].SetDataTypeWith(typeof(int?))
                        .SetAllowEditingWith(true)
                        .SetDataMapWith(new AlgorithmDataMap().BuildWith());
            this.Rows[3].SetDataTypeWith(typeof(int?))
                        .SetAllowEditingWith(true)
                        .SetDataMapWith(new ControlCycleDataMap().BuildWith());

            // 偏差比
            this.Rows[4].SetSingleCellEditor(-5, 105, 1);
            // Rows 4 to 6 share the same editor bounds, -5 to 105, and one decimal place. That
            // matches the one-decimal DecimalFormat style that SetDecimalFormat applies to the
            // same rows, so entry and display agree.
            this.Rows[5].SetSingleCellEditor(-5, 105, 1);
            this.Rows[6].SetSingleCellEditor(-5, 105, 1);

            // パルス
            this.Rows[7].SetDataTypeWith(typeof(int?))
                        .SetAllowEditingWith(true);
            this.Rows[8].SetDataTypeWith(typeof(int?))
                        .SetAllowEditingWith(true);
            // The pulse-cycle editor (integers 1 to 180) and the update-type data map are put on
            // named styles rather than on rows. This way they reach only the CH1 and CH2 cells
            // they are assigned to, not the label columns.
            this.AddCellStyle(StyleName.PulseCycle).SetEditorWith(new IntTextCellEditor(1, 180));
            this.AddCellStyle(StyleName.UpdateType).SetDataMapWith(new UpdateTypeDataMap().BuildWith());

            // パルス周期，出力更新方式
            Enumerable.Range(1, 2)
                .Zip(new[] { 2, 3 }, (f, s) => new { Index = f, Column = s })
                .ForEach(o =>
                {
                    // Range(1, 2) zipped with {2, 3} gives the pairs (1, 2) and (2, 3). Only
                    // Column is read, so rows 7 and 8 get their styles in columns 2 and 3.
                    this.SetCellStyleWith(row: 7, col: o.Column, styleName: StyleName.PulseCycle);
                    this.SetCellStyleWith(row: 8, col: o.Column, styleName: StyleName.UpdateType);
                });

            // 制御周期
            this.AddCellStyle(StyleName.ControlCycle_Ch2)
                .SetInvalidBackColorWith();
            // Only the CH2 control-cycle cell (row 3, column 3) gets the invalid background color.
            // CH1 keeps the row's normal appearance.
            this.SetCellStyleWith(row: 3, col: 3, styleName: StyleName.ControlCycle_Ch2);

            // 数値形式
            this.SetDecimalFormat();

            return this;
        }

        /// <summary>
        /// Creates one shared one-decimal format style and assigns it to rows 4 to 6 in both value
        /// columns. This keeps the deviation-ratio display in step with the one decimal place of
        /// their editors.
        /// </summary>
        private void SetDecimalFormat()
        {
            // 偏差比
            this.AddCellStyle(StyleName.DecimalFormat)
                .SetFormatWith(1.ToDecimalFormat());
            // Range(2, 2) yields columns 2 and 3, so six cells (three rows times two channels) get
            // the format.
            Enumerable.Range(2, 2).ForEach(i =>
            {
                this.SetCellStyleWith(row: 4, col: i, styleName: StyleName.DecimalFormat);
                this.SetCellStyleWith(row: 5, col: i, styleName: StyleName.DecimalFormat);
                this.SetCellStyleWith(row: 6, col: i, styleName: StyleName.DecimalFormat);
            });


        }

        /// <summary>
        /// 入力ユニットCH2の表示・非表示を行います。
        /// </summary>
        /// <param name="visible">表示状態。表示：true 非表示：false</param>
        public void ShowCH2(bool visible)
        {
            // Only the visibility of column 3 changes. Its values, styles and editors stay in
            // place and show again when visible is true.
            this.Cols[3].Visible = visible;
        }
    }
}
