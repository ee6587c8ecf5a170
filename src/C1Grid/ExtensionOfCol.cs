/*
 * Extension methods that turn a grid column into an editable numeric column in one call. Each
 * overload sets a nullable data type, enables editing and attaches a new editor instance. Float
 * overloads use SingleCellEditor and int overloads use IntTextCellEditor. Optional arguments go to
 * the editor as limits and, for floats, a decimal-place count.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid.DataMap;
using MileNix.C1Grid.Editor;
using System.Windows.Forms;

namespace MileNix.C1Grid
{
    public static class ExtensionOfCol
    {
        /// <summary>
        /// Every call creates its own editor, so columns configured separately never share one
        /// editor's limits or decimal places.
        /// </summary>
        public static void SetSingleCellEditor(this Column source)
        {
            source
                .SetDataTypeWith(typeof(float?))
                .SetAllowEditingWith(true)
                .SetEditorWith(new SingleCellEditor());
        }

        public static void SetSingleCellEditor(this Column source,float min,float max)     
        {
            source
                .SetDataTypeWith(typeof(float?))
                .SetAllowEditingWith(true)
                .SetEditorWith(new SingleCellEditor(min,max));
        }

        public static void SetSingleCellEditor(this Column source, float min, float max,int places)
        {
            source
                .SetDataTypeWith(typeof(float?))
                .SetAllowEditingWith(true)
                .SetEditorWith(new SingleCellEditor(min, max).SetDecimalPlacesWith(places));
        }

        public static void SetIntTextCellEditor(this Column source)
        {
            source
                .SetDataTypeWith(typeof(int?))
                .SetAllowEditingWith(true)
                .SetEditorWith(new IntTextCellEditor());
        }
        public static void SetIntTextCellEditor(this Column source,int min,int max)
        {
            source
                .SetDataTypeWith(typeof(int?))
                .SetAllowEditingWith(true)
                .SetEditorWith(new IntTextCellEditor(min,max));
        }

    }
}
