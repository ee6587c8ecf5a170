/*
 * Builds a two-column FlexGrid with a header row and eight numbered rows holding mass-flow values.
 * SetupRowCol names the value column and numbers rows 1 to 8. It also sets the column's editor
 * with -5, 105 and 1 and gives every value cell one shared style with a one-decimal format.
 */
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.Properties;
using System;
using System.Linq;

namespace MileNix.C1Grid
{
    public class MassFlowGrid : C1FlexGrid
    {
        public MassFlowGrid()
            : base()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            Cols.Count = 2;
            Cols.Fixed = 1;
            // One header row plus eight data rows.
            Rows.Count = 9;
            Rows.Fixed = 1;

            Cols[ColIndex.ItemName].Width = 30;
            // Every column after the label column, here only MassFlow, gets width 100.
            Sequence.ForEach(Cols.Enumerate().Where(o => o.Index > ColIndex.ItemName), o => o.Width = 100);
        }

        #region セットアップ

        public void SetupRowCol()
        {
            SetupColumnHeaderWith()
                .SetupColumnsWith()
                .SetupRowHeaderWith()
                .SetupRowsWith();
        }

        private MassFlowGrid SetupColumnHeaderWith()
        {
            Rows[RowIndex.ItemName].SetCellValueWith(ColIndex.MassFlow, MassFlowGridCol.MassFlow);

            return this;
        }

        private MassFlowGrid SetupColumnsWith()
        {
            return this;
        }

        /// <summary>
        /// With a single fixed row, row i is labelled with i itself, from 1 to 8.
        /// </summary>
        private MassFlowGrid SetupRowHeaderWith()
        {
            //　▼Row0はカラム名なのでスキップ
            Sequence.ForEach(Enumerable.Range(1, 8), i => this[i, ColIndex.ItemName] = i.ToString());

            return this;
        }

        private MassFlowGrid SetupRowsWith()
        {
            Cols[ColIndex.MassFlow].SetSingleCellEditor(-5F, 105F, 1);
            var styleName = "MassFlow";
            this.AddCellStyle(styleName).SetFormatWith(RealNumberFormattable.ToDecimalFormat(1));
            // All eight value cells share the single "MassFlow" style, so changing its format
            // changes every row.
            Sequence.ForEach(Enumerable.Range(1, 8), o => this.SetCellStyleWith(o, ColIndex.MassFlow, styleName));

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
            public const int MassFlow = 1;
        }
        /// <summary>
        /// 行IndexをEnum的に利用するためのstaticクラス
        /// </summary>
        public static class RowIndex
        {
            public const int ItemName = 0;
        }
        //　▲定数
    }
}
