/*
 * Extension methods that make a grid row an editable nullable-number row. Each overload sets the
 * row's data type to float? or int?, turns editing on and attaches a new SingleCellEditor or
 * IntTextCellEditor, with optional bounds and decimal places. Every call creates a fresh editor
 * instance.
 */
namespace MileNix.C1Grid {
    using C1.Win.C1FlexGrid;
    using System;

    public static class ExtensionOfRow {

        /// <summary>
        /// SingleCellEditorを設定します
        /// </summary>
        public static void SetSingleCellEditor(this Row source) {
            source.SetDataTypeWith(typeof(Single?)).SetAllowEditingWith(true).SetEditorWith(new SingleCellEditor());
        }
        /// <summary>
        /// SingleCellEditorを設定します
        /// </summary>
        public static void SetSingleCellEditor(this Row source, float min, float max) {
            // The min and max bounds are passed to the editor, which IsWithinRangeForSingle later
            // reads as Minimum and Maximum.
            source.SetDataTypeWith(typeof(Single?)).SetAllowEditingWith(true).SetEditorWith(new SingleCellEditor(min, max));
        }
        /// <summary>
        /// SingleCellEditorを設定します
        /// </summary>
        public static void SetSingleCellEditor(this Row source, float min, float max, int places) {
            // Decimal places are set on the new editor before it is attached to the row.
            source.SetDataTypeWith(typeof(Single?)).SetAllowEditingWith(true).SetEditorWith(new SingleCellEditor(min, max).SetDecimalPlacesWith(places));
        }

        /// <summary>
        /// IntTextCellEditorを設定します
        /// </summary>
        public static void SetIntTextCellEditor(this Row source) {
            source.SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true).SetEditorWith(new IntTextCellEditor());
        }

        /// <summary>
        /// IntTextCellEditorを設定します
        /// </summary>
        public static void SetIntTextCellEditor(this Row source, int min, int max) {
            // The min and max bounds are passed to the editor, whose Min and Max
            // IsWithinRangeForInt32 later compares against.
            source.SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true).SetEditorWith(new IntTextCellEditor(min, max));
        }
    }
}
