/*
 * Saves each grid column's width and visibility, keyed by column index, and writes them back onto
 * a grid later. BuildWith rebuilds the saved state from a grid, and ApplyTo restores it. Both
 * return their target, so calls can be chained.
 */
using C1.Win.C1FlexGrid;
using MileNix.Collections.Generic;
using MileNix.Linq;
using System;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// 列の状態を保持するメメントのコレクション
    /// </summary>
    public class FlexGridColumnMementoCollection : CustomSortedList<int, FlexGridColumnMemento>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FlexGridColumnMementoCollection() : base() { }

        /// <summary>
        /// 指定したグリッドにコレクションの状態を反映する。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public C1FlexGrid ApplyTo(C1FlexGrid grid)
        {
            // Columns with no saved entry keep their current width and visibility. Saved entries
            // for indexes the grid no longer has are ignored.
            grid.Cols.Enumerate().Where(o => ContainsKey(o.Index)).ForEach(o =>
            {
                o.Width = this[o.Index].Width;
                o.Visible = this[o.Index].Visible;
            });

            return grid;
        }

        /// <summary>
        /// 指定したグリッドの情報でコレクションを再構築する。
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public FlexGridColumnMementoCollection BuildWith(C1FlexGrid grid)
        {
            // Clearing first keeps entries for columns beyond the grid's current column count from
            // surviving a rebuild.
            Clear();

            grid.Cols.Enumerate().ForEach(o =>
            {
                this[o.Index] = new FlexGridColumnMemento().SetWidthWith(o.Width).SetVisibleWith(o.Visible);
            });

            return this;
        }
    }
}
