/*
 * Builds a fixed-layout C1FlexGrid for editing eight alarm levels. Column 0 holds row captions and
 * columns 1 to 8 hold one alarm each. Setting rows sit above a separator row, and eight alarm
 * value rows sit below it. The constructor sets sizes, widths, merged ranges and the separator
 * style. SetupRowCol must then be called to write caption text and to assign data types, data
 * maps, editors and per-cell styles. The RowIndex and ColIndex constants tie the positions used by
 * both steps together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using MileNix.C1Grid.DataMap;

namespace MileNix.C1Grid
{
    /// <summary>
    /// アラームグリッド
    /// </summary>
    public class AlarmGrid : C1FlexGrid
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlarmGrid() : base()
        {
            // 列数、固定列数、行数、固定行数を定義
            this.AllowSorting = AllowSortingEnum.None;
            this.AllowDragging = AllowDraggingEnum.None;
            this.AutoClipboard = true;
            // One caption column plus one column per alarm level. Columns 1 to 8 are the range
            // every per-level loop below walks, so changing the 8 means changing those loops too.
            this.Cols.Count = 1 + 8;
            this.Cols.Fixed = 1;
            this.Rows.Count = 19;
            // Rows 0 and 1 are the fixed category and level header rows, and rows 2 to 18 follow
            // RowIndex, so the count must stay one past RowIndex.Value8.
            this.Rows.Fixed = 2;

            // 列幅を設定
            this.Cols[0].Width = 120;
            this.Cols.Enumerate().Where(o => o.Index > 0).ForEach(o => {
                o.Width = 100;
            });

            // セルのマージ処理
            this.AllowMerging = AllowMergingEnum.Custom;
            // With custom merging only the ranges added here merge. These are the two-row top-left
            // corner, the separator row 10 across all alarm columns, and row 0 split into columns
            // 1–4 and 5–8, whose first columns equal ColIndex.Basic and ColIndex.Extension.
            this.AddCustomMargeWith(0, 0, 1, 0);
            this.AddCustomMargeWith(10, 1, 10, this.Cols.Count - 1);
            this.AddCustomMargeWith(0, 1, 0, 4);
            this.AddCustomMargeWith(0, 5, 0, this.Cols.Count - 1);

            // セパレータ行のセルスタイル
            this.AddCellStyle("Separator")
                .SetBackColorWith(Color.FromKnownColor(KnownColor.Control))
                .EditBorderWith(o => {
                    // The style is registered as "Separator", the name SetupRowsWith later applies
                    // to RowIndex.Separator.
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
        private AlarmGrid SetupColumnHeaderWith()
        {
            // Captions go into the first cell of each merged row-0 block, so they display across
            // columns 1–4 and 5–8.
            this.Rows[RowIndex.Category]
                .SetCellValueWith(ColIndex.Basic, AlarmGridCol.Basic)
                .SetCellValueWith(ColIndex.Extension, AlarmGridCol.Extension);
            Enumerable.Range(1, 8).ForEach(i => {
                // Each level caption is the AlarmGridCol.Level format filled with the column
                // number, so column 3 is formatted with 3.
                this[RowIndex.Level, i] = String.Format(AlarmGridCol.Level, i);
            });
            return this;
        }

        /// <summary>
        /// 列属性の設定
        /// </summary>
        private AlarmGrid SetupColumnsWith()
        {
            // Does nothing, but it keeps the fluent chain in SetupRowCol in header, columns, row
            // header, rows order.
            return this;
        }

        /// <summary>
        /// 行名の設定
        /// </summary>
        private AlarmGrid SetupRowHeaderWith()
        {
            // Column 0 receives a caption for each setting row; the separator row gets none.
            this.Cols[0]
                .SetCellValueWith(RowIndex.Kind, AlarmGridRow.Kind)
                .SetCellValueWith(RowIndex.Delay, AlarmGridRow.Delay)
                .SetCellValueWith(RowIndex.DeadBand, AlarmGridRow.DeadBand)
                .SetCellValueWith(RowIndex.CH, AlarmGridRow.CH)
                .SetCellValueWith(RowIndex.Wait, AlarmGridRow.Wait)
                .SetCellValueWith(RowIndex.Latch, AlarmGridRow.Latch)
                .SetCellValueWith(RowIndex.ResetAction, AlarmGridRow.ResetAction)
                .SetCellValueWith(RowIndex.JudgmentTime, AlarmGridRow.JudgementTime);
            // Column 0 of the value rows is filled from the AlarmGridRow.Value format, with
            // RowIndex.EnumerateValue supplying the rows 11–18.
            RowIndex.EnumerateValue().ForEach(1, (i, v) => {
                this[i, ColIndex.ItemName] = String.Format(AlarmGridRow.Value, v);
            });
            return this;
        }

        /// <summary>
        /// 行属性の設定
        /// </summary>
        private AlarmGrid SetupRowsWith()
        {
            // アラームの種類
            this.Rows[RowIndex.Kind].SetDataTypeWith(typeof(int?))
                .SetDataMapWith(new AlarmTypeDataMap().BuildWith());

            // 遅延
            this.Rows[RowIndex.Delay].SetIntTextCellEditor(1, 10);

            // 不感帯
            this.Rows[RowIndex.DeadBand].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            // Type and editing flag are set on the whole row first. The editor itself is attached
            // per cell through the named styles SetDeadBandEditor creates.
            this.SetDeadBandEditor();
           
            // 判定CH
            this.Rows[RowIndex.CH].SetDataTypeWith(typeof(int?))
                .SetDataMapWith(new DecideCHDataMap());

            // WAIT
            this.Rows[RowIndex.Wait].SetDataTypeWith(typeof(bool)).SetAllowEditingWith(true);

            // LATCH
            this.Rows[RowIndex.Latch].SetDataTypeWith(typeof(bool)).SetAllowEditingWith(true);

            // リセット動作
            this.Rows[RowIndex.ResetAction].SetDataTypeWith(typeof(int?))
                .SetDataMapWith(new ResetActionDataMap().BuildWith());

            // 判定時間
            this.Rows[RowIndex.JudgmentTime].SetDataTypeWith(typeof(int?))
                .SetAllowEditingWith(true).SetEditorWith(new IntCellEditor(0, 20000));

            // セパレータ
            this.Rows[RowIndex.Separator].SetAllowEditingWith(false).SetStyleWith("Separator");

            // アラーム値
            Enumerable.Range(RowIndex.Value1, RowIndex.Value8 - RowIndex.Value1 + 1).ForEach(o => {
                this.Rows[o].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            });
            // As with the dead band row, editors for the value rows are attached per cell
            // afterwards.
            this.SetValueEditor();

            return this;
        }

        /// <summary>
        /// 不感帯エディタの設定
        /// </summary>
        private void SetDeadBandEditor()
        {
            Enumerable.Range(1, 8).ForEach(o => {
                // The style name depends only on the alarm column, e.g. column 2 gets
                // DeadBand_AL2, which is given its own SingleCellEditor instance.
                var deadBand = String.Format(StyleName.DeadBandFormat, o);
                this.AddCellStyle(deadBand).SetEditorWith(new SingleCellEditor());
                this.SetCellStyleWith(RowIndex.DeadBand, o, deadBand);
            });
        }

        /// <summary>
        /// アラーム値エディタの設定
        /// </summary>
        private void SetValueEditor()
        {
            // Pairs every alarm column 1–8 with every value row 11–18, 64 cells in all.
            Enumerable.Range(1, 8).SelectMany(o => Enumerable.Range(RowIndex.Value1, RowIndex.Value8 - RowIndex.Value1 + 1), (f, s) => {
                return new { ALCol = f, NumRow = s };
            }).ForEach(o => {
                // The name is built from the column alone, so all eight value rows of column 5 are
                // assigned the Value_AL5 style.
                var value = String.Format(StyleName.ValueFormat, o.ALCol);
                this.AddCellStyle(value).SetEditorWith(new SingleCellEditor());
                this.SetCellStyleWith(o.NumRow, o.ALCol, value);
            });
        }

        #endregion セットアップ処理

        #region 行と列を表す定数

        /// <summary>
        /// 行のインデックス
        /// </summary>
        public static class RowIndex
        {
            /// <summary>
            /// Rows 0–1 are fixed headers, 2–9 per-alarm settings, 10 the separator and 11–18 the
            /// alarm values. The constructor's row count and its merge of row 10 depend on these
            /// numbers.
            /// </summary>
            public const int
                Category = 0,
                Level = 1,
                Kind = 2,
                Delay = 3,
                DeadBand = 4,
                CH = 5,
                Wait = 6,
                Latch = 7,
                ResetAction = 8,
                JudgmentTime = 9,
                Separator = 10,
                Value1 = 11,
                Value2 = 12,
                Value3 = 13,
                Value4 = 14,
                Value5 = 15,
                Value6 = 16,
                Value7 = 17,
                Value8 = 18;

            public static IEnumerable<int> EnumerateValue()
            {
                // Yields 11 through 18 inclusive, one index per alarm value row.
                for (int i = Value1; i <= Value8; i++)
                {
                    yield return i;
                }
            }
        }

        /// <summary>
        /// 列のインデックス
        /// </summary>
        public static class ColIndex
        {
            public const int
                ItemName = 0,
                Basic = 1,
                Extension = 5;
        }

        /// <summary>
        /// セルスタイルに使用する名称
        /// </summary>
        public static class StyleName
        {
            /// <summary>
            /// Each format takes the alarm column number as {0}.
            /// </summary>
            public const string
                Separator = "Separator",
                 DelayFormat = "Delay_AL{0}",
                DeadBandFormat = "DeadBand_AL{0}",
                 JudgmentCHFormat = "JudgmentCH_AL{0}",
                 WaitFormat = "Wait_AL{0}",
                 LatchFormat = "Latch_AL{0}",
                 ResetActionFormat = "ResetAction_AL{0}",
                 JudgmentTimeFormat = "JudgmentTime_AL{0}",
                 ValueFormat = "Value_AL{0}";
        }
        #endregion 行と列を表す定数
    }
}
