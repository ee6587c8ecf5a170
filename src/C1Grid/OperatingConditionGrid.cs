/*
 * Two-column grid that lists four operating conditions by name, each edited by choosing from a
 * data map of named integer values. The constructor fixes the size from the ColIndex and RowIndex
 * constants: 2 columns and 5 rows, with row 0 and column 0 fixed. SetupRowCol must be called
 * afterwards to fill in header texts and attach the per-row maps. Because item names sit in the
 * fixed column, only column 1 is edited.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid.DataMap;
using MileNix.Properties;
using static MileNix.ExtensionOfEnumType;
using static MileNix.Globalization.ExtensionOfCultureInfo;

namespace MileNix.C1Grid
{
    public class OperatingConditionGrid: C1FlexGrid
    {
        
        public OperatingConditionGrid()
        {
            // Sorting is off so rows stay at the positions the RowIndex constants name; a sort
            // would move values away from the data map set on each row.
            this.AllowSorting = AllowSortingEnum.None;
            this.AutoClipboard = true;
            this.Cols.Count = ColIndex.Value + 1;
            this.Cols.Fixed = 1;
            this.Rows.Count = RowIndex.Recovery + 1;  //RowIndex.Recoveryは、最大の値（項目）を使用している。
            this.Rows.Fixed = 1;
            this.Cols[0].Width = 130;
            this.Cols[1].Width = 130;
        }

        public static class ColIndex {
            public const int ItemName = 0;
            public const int Value = 1;
        }

        public static class RowIndex
        {
            public const int Value = 0;
            public const int DriveSystem = 1;
            public const int SelectMethod = 2;
            public const int Adjustment = 3;
            public const int Recovery = 4;
        }
        public void SetupRowCol()
        {
            // Each step returns the grid so the calls chain; the column setup step changes
            // nothing.
            this.SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }

        private OperatingConditionGrid SetupColumnHeaderWith()
        {
            this.Rows[RowIndex.Value].SetCellValueWith(ColIndex.Value, CHSwitchGridCol.Value);

            return this;
        }

        private OperatingConditionGrid SetupColumnsWith()
        {
            return this;
        }

        private OperatingConditionGrid SetupRowHeaderWith()
        {
            // The literal rows 1 to 4 match RowIndex.DriveSystem through RowIndex.Recovery, so
            // changing RowIndex requires changing these as well.
            this.Cols[ColIndex.ItemName]
                .SetCellValueWith(1, OperatingConditionGridRow.DriveSystem)
                .SetCellValueWith(2, OperatingConditionGridRow.SelectMethod)
                .SetCellValueWith(3, OperatingConditionGridRow.Adjustment)
                .SetCellValueWith(4, OperatingConditionGridRow.Recovery);
            return this;
        }

        private OperatingConditionGrid SetupRowsWith()
        {
            // Settings are applied per row because each row holds a different kind of choice. The
            // int data type stores the map's key, while the map supplies the text shown.
            this.Rows[RowIndex.DriveSystem].SetDataTypeWith(typeof(int)).SetAllowEditingWith(true).SetDataMapWith(new DriveMethodDataMap().BuildWith());
            this.Rows[RowIndex.SelectMethod].SetDataTypeWith(typeof(int)).SetAllowEditingWith(true).SetDataMapWith(new PatternSelectionMethodDataMap().BuildWith());
            this.Rows[RowIndex.Adjustment].SetDataTypeWith(typeof(int)).SetAllowEditingWith(true).SetDataMapWith(new AdjustmentFormDataMap().BuildWith());
            this.Rows[RowIndex.Recovery].SetDataTypeWith(typeof(int)).SetAllowEditingWith(true).SetDataMapWith(new RecoveryOperationDataMap().BuildWith());


            return this;
        }


    }
}
