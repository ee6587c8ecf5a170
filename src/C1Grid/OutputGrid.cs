/*
 * Builds a fixed-layout C1FlexGrid for the output settings of two channels, each with eight
 * numbered columns. Columns 0 and 1 hold category and item captions, columns 2–9 belong to CH1 and
 * columns 10–17 to CH2. Below the two header rows come a manual-limit row, then a step block of
 * limit, scale and variation rows. After those sit a zone-number row and a zone block of SV,
 * limit, scale and variation rows. The constructor sets sizes, widths, merges and the zone-number
 * style, and SetupRowCol then writes captions, editors, per-cell editor styles and decimal
 * formats. ShowCH2 toggles the CH2 columns afterwards.
 */
using System;
using System.Linq;
using System.Drawing;
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;

namespace MileNix.C1Grid
{
    /// <summary>
    /// 自動出力グリッド
    /// </summary>
    public class OutputGrid : C1FlexGrid
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutputGrid() : base()
        {
            // 列数、固定列数、行数、固定行数を定義
            this.AllowSorting = AllowSortingEnum.None;
            this.AllowDragging = AllowDraggingEnum.None;
            this.AutoClipboard = true;
            // Two caption columns plus eight columns per channel, 18 in total; ColIndex.CH2 = 10
            // is where the second block of eight starts.
            this.Cols.Count = 2 + 2 * 8;
            this.Cols.Fixed = 2;
            // Rows 2–16 follow RowIndex, so the count is one past RowIndex.ZoneMVVariationLimitLow
            // (16).
            this.Rows.Count = 17;
            this.Rows.Fixed = 2;

            // 列幅を設定
            this.Cols[0].Width = 60;
            this.Cols[1].Width = 150;
            this.Cols.Enumerate().Where(o => o.Index > 1).ForEach(o => {
                o.Width = 50;
            });

            // セルのマージ処理
            this.AllowMerging = AllowMergingEnum.Custom;
            // The top-left corner spans both fixed rows and both caption columns.
            this.AddCustomMargeWith(0, 0, 1, 1);
            // Row 0 is split into a CH1 block (columns 2–9) and a CH2 block (columns 10–17), so
            // each channel caption spans its eight columns.
            this.AddCustomMargeWith(0, 2, 0, 9);
            this.AddCustomMargeWith(0, 10, 0, this.Cols.Count - 1);
            // The manual-limit row merges its caption across both caption columns and its value
            // across each channel block, giving one cell per channel rather than one per column.
            this.AddCustomMargeWith(2, 0, 2, 1);
            this.AddCustomMargeWith(2, 2, 2, 9);
            this.AddCustomMargeWith(2, 10, 2, this.Cols.Count - 1);
            // The zone-number caption spans both caption columns. Column 0 is merged down the step
            // rows 3–8 and the zone rows 10–16, so each category caption covers its whole block.
            this.AddCustomMargeWith(9, 0, 9, 1);
            this.AddCustomMargeWith(3, 0, 8, 0);
            this.AddCustomMargeWith(10, 0, this.Rows.Count - 1, 0);

            // ゾーンNOのセルスタイル
            this.AddCellStyle("ZoneNumber")
                .SetBackColorWith(Color.FromKnownColor(KnownColor.Control))
                .EditBorderWith(o => {
                    // The style is registered under the same text as StyleName.ZoneNumber, which
                    // SetupRowsWith assigns to row 9.
                    o.Color = Color.FromKnownColor(KnownColor.ControlDark);
                });
        }

        #endregion コンストラクタ

        #region セットアップ処理

        /// <summary>
        /// 行列をセットアップします。
        /// </summary>
        public void SetupRowCol()
        {
            // ヘッダを設定する
            this.SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        /// <summary>
        /// 列名の設定
        /// </summary>
        private OutputGrid SetupColumnHeaderWith()
        {
            // Captions land in the first column of each merged row-0 block, so they display across
            // that channel's eight columns.
            this.Rows[RowIndex.CH]
                .SetCellValueWith(ColIndex.CH1, PIDGridCol.CH1)
                .SetCellValueWith(ColIndex.CH2, PIDGridCol.CH2);
            Enumerable.Range(1, 8).ForEach(i => {
                // ItemName + i gives columns 2–9 for CH1 numbers 1–8.
                this[RowIndex.Number, ColIndex.ItemName + i] = i.ToString();
            });
            Enumerable.Range(1, 8).ForEach(i => {
                // CH2 - 1 + i gives columns 10–17, so the CH2 block is numbered 1–8 again.
                this[RowIndex.Number, ColIndex.CH2 - 1 + i] = i.ToString();
            });
            Enumerable.Range(1, 8).ForEach(i => {
                // The zone-number row shows the texts 9-1 to 9-8 in each channel block.
                this[RowIndex.ZoneNumber, ColIndex.ItemName + i] = string.Format("9-{0}", i);
            });
            Enumerable.Range(1, 8).ForEach(i => {
                this[RowIndex.ZoneNumber, ColIndex.CH2 - 1 + i] = string.Format("9-{0}", i);
            });
            return this;
        }

        /// <summary>
        /// 列属性の設定
        /// </summary>
        private OutputGrid SetupColumnsWith()
        {
            return this;
        }

        /// <summary>
        /// 行名の設定
        /// </summary>
        private OutputGrid SetupRowHeaderWith()
        {
            // The three-argument calls pass the row spans 3 to 8 and 10 to 16, the same spans
            // merged down column 0 in the constructor.
            this.Cols[ColIndex.Category]
                .SetCellValueWith(RowIndex.Step, 8, PIDGridRow.Step)
                .SetCellValueWith(RowIndex.Zone, RowIndex.ZoneMVVariationLimitLow, PIDGridRow.Zone)
                .SetCellValueWith(RowIndex.ManualLimit, OutputGridRow.ManualLimit);
            // Step and zone blocks reuse the same OutputGridRow captions, so the two blocks are
            // told apart only by the category in column 0.
            this.Cols[ColIndex.ItemName]
                .SetCellValueWith(RowIndex.StepMVVariationLimitHigh, OutputGridRow.MVVariationLimitHigh)
                .SetCellValueWith(RowIndex.StepMVVariationLimitLow, OutputGridRow.MVVariationLimitLow)
                .SetCellValueWith(RowIndex.StepMVLimitHigh, OutputGridRow.MVLimitHigh)
                .SetCellValueWith(RowIndex.StepMVLimitLow, OutputGridRow.MVLimitLow)
                .SetCellValueWith(RowIndex.StepMVScaleMax, OutputGridRow.MVScaleMax)
                .SetCellValueWith(RowIndex.StepMVScaleMin, OutputGridRow.MVScaleMin)
                .SetCellValueWith(RowIndex.ZoneMVVariationLimitHigh, OutputGridRow.MVVariationLimitHigh)
                .SetCellValueWith(RowIndex.ZoneMVVariationLimitLow, OutputGridRow.MVVariationLimitLow)
                .SetCellValueWith(RowIndex.ZoneSV, OutputGridRow.ZoneSV)
                .SetCellValueWith(RowIndex.ZoneMVLimitHigh, OutputGridRow.MVLimitHigh)
                .SetCellValueWith(RowIndex.ZoneMVLimitLow, OutputGridRow.MVLimitLow)
                .SetCellValueWith(RowIndex.ZoneMVScaleMax, OutputGridRow.MVScaleMax)
                .SetCellValueWith(RowIndex.ZoneMVScaleMin, OutputGridRow.MVScaleMin);
            return this;
        }

        /// <summary>
        /// 行属性の設定
        /// </summary>
        private OutputGrid SetupRowsWith()
        {
            // Typed bool, which C1FlexGrid shows as a check box in each merged channel cell.
            this.Rows[RowIndex.ManualLimit].SetDataTypeWith(typeof(bool));
            // High and max rows get 0 to 105 and low and min rows -5 to 100. Variation rows get
            // 0.01 to 100 and -100 to -0.01. The third argument equals the decimal places
            // SetDecimalFormat gives the same rows.
            this.Rows[RowIndex.StepMVScaleMax].SetSingleCellEditor(0, 105, 1);
            this.Rows[RowIndex.StepMVScaleMin].SetSingleCellEditor(-5, 100, 1);
            this.Rows[RowIndex.StepMVLimitHigh].SetSingleCellEditor(0, 105, 1);
            this.Rows[RowIndex.StepMVLimitLow].SetSingleCellEditor(-5, 100, 1);
            this.Rows[RowIndex.StepMVVariationLimitHigh].SetSingleCellEditor(0.01F, 100, 2);
            this.Rows[RowIndex.StepMVVariationLimitLow].SetSingleCellEditor(-100, -0.01F, 2);
            this.Rows[RowIndex.ZoneNumber].SetAllowEditingWith(false).SetStyleWith(StyleName.ZoneNumber);
            this.Rows[RowIndex.ZoneSV].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            // ZoneSV gets its type on the whole row but its editors per cell, one style per
            // channel and zone.
            this.SetZoneSVEditor();
            // Zone rows use the same arguments as the matching step rows.
            this.Rows[RowIndex.ZoneMVScaleMax].SetSingleCellEditor(0, 105, 1);
            this.Rows[RowIndex.ZoneMVScaleMin].SetSingleCellEditor(-5, 100, 1);
            this.Rows[RowIndex.ZoneMVLimitHigh].SetSingleCellEditor(0, 105, 1);
            this.Rows[RowIndex.ZoneMVLimitLow].SetSingleCellEditor(-5, 100, 1);
            this.Rows[RowIndex.ZoneMVVariationLimitHigh].SetSingleCellEditor(0.01F, 100, 2);
            this.Rows[RowIndex.ZoneMVVariationLimitLow].SetSingleCellEditor(-100, -0.01F, 2);
            this.SetDecimalFormat();
            return this;
        }

        /// <summary>
        /// ゾーンSVエディタの設定
        /// </summary>
        private void SetZoneSVEditor()
        {
            // Pairs channel 1–2 with zone number 1–8, 16 cells in all.
            Enumerable.Range(1, 2).SelectMany(o => Enumerable.Range(1, 8), (f, s) => {
                return new { CH = f, Num = s };
            }).ForEach(o => {
                // E.g. CH 2, Num 3 gives column 10 + 3 - 1 = 12 and the style name ZoneSVEditor23.
                var col = (o.CH == 1 ? ColIndex.CH1 : ColIndex.CH2) + o.Num - 1;
                var zoneSV = String.Format(StyleName.ZoneSVEditorFormat, o.CH, o.Num);
                this.AddCellStyle(zoneSV).SetEditorWith(new SingleCellEditor());
                // The zone-8 cell of each channel (columns 9 and 17) also gets the invalid
                // background colour on its style.
                if(o.Num == 8)
                {
                    this.Styles[zoneSV].SetInvalidBackColorWith();
                }
                this.SetCellStyleWith(RowIndex.ZoneSV, col, zoneSV);
            });
        }

        /// <summary>
        /// デフォルト表示の設定
        /// </summary>
        private void SetDecimalFormat()
        {
            // Limits and scales show one decimal place, variation two.
            this.AddCellStyle(StyleName.Limit).SetFormatWith(RealNumberFormattable.ToDecimalFormat(1));
            this.AddCellStyle(StyleName.Scale).SetFormatWith(RealNumberFormattable.ToDecimalFormat(1));
            this.AddCellStyle(StyleName.Variation).SetFormatWith(RealNumberFormattable.ToDecimalFormat(2));
            // Pairs each of the 16 channel columns 2–17 with an offset of 0 or 1. Adding the
            // offset to a high or max row reaches its low or min partner, which relies on each low
            // or min row sitting directly below its partner in RowIndex.
            Enumerable.Range(ColIndex.CH1, 16).SelectMany(o => Enumerable.Range(0, 2), (f, s) => {
                return new { Col = f, Offset = s };
            }).ForEach(o => {
                // Row 10 (ZoneSV) is not among the rows styled here, so its per-cell editor styles
                // from SetZoneSVEditor are left in place.
                this.SetCellStyleWith(RowIndex.StepMVLimitHigh + o.Offset, o.Col, StyleName.Limit);
                this.SetCellStyleWith(RowIndex.StepMVScaleMax + o.Offset, o.Col, StyleName.Scale);
                this.SetCellStyleWith(RowIndex.StepMVVariationLimitHigh + o.Offset, o.Col, StyleName.Variation);
                this.SetCellStyleWith(RowIndex.ZoneMVLimitHigh + o.Offset, o.Col, StyleName.Limit);
                this.SetCellStyleWith(RowIndex.ZoneMVScaleMax + o.Offset, o.Col, StyleName.Scale);
                this.SetCellStyleWith(RowIndex.ZoneMVVariationLimitHigh + o.Offset, o.Col, StyleName.Variation);
            });
        }

        /// <summary>
        /// Shows or hides the eight CH2 columns 10–17 together and leaves the CH1 columns as they
        /// are.
        /// </summary>
        public void ShowCH2(bool visible)
        {
            Enumerable.Range(ColIndex.CH2, 8).ForEach(i => {
                this.Cols[i].Visible = visible;
            });
        }
        #endregion セットアップ処理

        #region 行と列を表す定数

        /// <summary>
        /// 列のインデックス
        /// </summary>
        public static class ColIndex
        {
            public const int
                Category = 0,
                ItemName = 1,
                CH1 = 2,
                CH2 = 10;
        }

        /// <summary>
        /// 行のインデックス
        /// </summary>
        public static class RowIndex
        {
            /// <summary>
            /// Step equals StepMVLimitHigh and Zone equals ZoneSV, so each category name aliases
            /// the first row of its block.
            /// </summary>
            public const int
                CH = 0,
                Number = 1,
                ManualLimit = 2,
                Step = 3,
                StepMVLimitHigh = 3,
                StepMVLimitLow = 4,
                StepMVScaleMax = 5,
                StepMVScaleMin = 6,
                StepMVVariationLimitHigh = 7,
                StepMVVariationLimitLow = 8,
                ZoneNumber = 9,
                Zone = 10,
                ZoneSV = 10,
                ZoneMVLimitHigh = 11,
                ZoneMVLimitLow = 12,
                ZoneMVScaleMax = 13,
                ZoneMVScaleMin = 14,
                ZoneMVVariationLimitHigh = 15,
                ZoneMVVariationLimitLow = 16;
        }

        /// <summary>
        /// セルスタイルに使用する名称
        /// </summary>
        public static class StyleName
        {
            /// <summary>
            /// ZoneSVEditorFormat takes the channel as {0} and the zone number as {1}.
            /// </summary>
            public const string
                ZoneNumber = "ZoneNumber",
                ZoneSV = "ZoneSV",
                DecimalFormat = "DecimalFormat",
                ZoneSVEditor = "ZoneSVEditor",
                ZoneSVEditorFormat = "ZoneSVEditor{0}{1}",
                Limit = "Limit",
                Scale = "Scale",
                Variation = "Variation";
        }
        #endregion 行と列を表す定数
    }
}
