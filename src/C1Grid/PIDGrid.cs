/*
 * Sets up two ready-made C1FlexGrid tables and a drop-down map. One table edits PID parameters for
 * two channels of eight columns each; the other edits AT settings for four groups. Each
 * constructor fixes the grid size, the frozen header rows and columns, the column widths and the
 * merged ranges. The owner must then call SetupRowCol, which chains header text, row labels, and
 * per-row types, editors and formats; each step returns the grid so the chain continues. All
 * positions come from the nested constant classes, so merges, loops and editors stay correct only
 * while those numbers agree with Rows.Count and Cols.Count.
 */
using C1.Win.C1FlexGrid;
using MileNix;
using MileNix.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// Layout: column 0 holds the category and column 1 the item name. Columns 2-9 are channel 1
    /// and columns 10-17 are channel 2. Rows 2-8 are step parameters, row 9 is a zone-number
    /// header, and rows 10-17 are zone parameters.
    /// </summary>
    public class PIDGrid : C1FlexGrid
    {
        public PIDGrid()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            // 18 columns = 2 label columns + 8 for CH1 + 8 for CH2. 18 rows = 2 header rows + 7
            // step rows + 1 zone-number row + 8 zone rows.
            Cols.Count = 18;
            Cols.Fixed = 2;
            Rows.Count = 18;
            Rows.Fixed = 2;

            Cols[ColIndex.Category].Width = 60;
            // Only the data columns (index 2 and up) are set to 50, so column 1 keeps its default
            // width.
            ExtensionOfColumnCollection.Enumerate(Cols)
                .Where(o => o.Index > 1)
                .ForEach(o =>
                {
                    o.Width = 50;
                });

            AllowMerging = AllowMergingEnum.Cells;
            // Merges the 2x2 top-left corner. The next two calls stretch row 0 over columns 2-9
            // and 10-17, so each channel title written at the block's first column spans its eight
            // columns.
            this.AddCustomMargeWith(0, 0, 1, 1);
            this.AddCustomMargeWith(0, 2, 0, 9);
            this.AddCustomMargeWith(0, 10, 0, Cols.Count - 1);
            // Row 9 columns 0-1 form one cell. Column 0 is merged over rows 2-8 and over rows
            // 10-17, so one Step label and one Zone label cover each block.
            this.AddCustomMargeWith(RowIndex.ZoneNumber, 0, RowIndex.ZoneNumber, 1);
            this.AddCustomMargeWith(RowIndex.Step, 0, RowIndex.StepPreset, 0);
            this.AddCustomMargeWith(RowIndex.Zone, 0, Rows.Count - 1, 0);

            // Gray named style that SetupRowsWith attaches to the read-only zone-number row.
            this.AddCellStyle(StyleName.ZoneNumber).SetBackColorWith(Color.FromKnownColor(KnownColor.Control)).EditBorderWith(o => o.Color = Color.FromKnownColor(KnownColor.ControlDark));

        }

        //全てのRowColをセットする
        public void SetupRowCol()
        {
            // Order matters only in that SetupRowsWith ends with SetDecimalFormat, which assigns
            // styles after all row types and editors exist.
            SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }

        //列ヘッダーを作成する
        private PIDGrid SetupColumnHeaderWith()
        {
            // Titles go only into columns 2 and 10; the merges from the constructor widen them
            // across each channel.
            Rows[0].SetCellValueWith(ColIndex.CH1, Properties.PIDGridCol.CH1).SetCellValueWith(ColIndex.CH2, Properties.PIDGridCol.CH2);
            // Row 1 gets "1".."8" in both channel blocks. Row 9 gets "9-1".."9-8" in both blocks;
            // for example, i=3 in the last loop writes "9-3" to column 12.
            Enumerable.Range(1, 8).ForEach(i => this[1, 1 + i] = i.ToString());
            Enumerable.Range(1, 8).ForEach(i => this[1, 9 + i] = i.ToString());
            Enumerable.Range(1, 8).ForEach(i => this[9, 1 + i] = string.Format("9-{0}",i));
            Enumerable.Range(1, 8).ForEach(i => this[9, 9 + i] = string.Format("9-{0}", i));

            return this;
        }

        //列を設定する
        private PIDGrid SetupColumnsWith()
        {
            return this;
        }

        //RowHeaderを作成する
        private PIDGrid SetupRowHeaderWith()
        {
            // Puts the Step and Zone labels on the row spans that the constructor merged in column
            // 0.
            Cols[ColIndex.Category].SetCellValueWith(RowIndex.Step, RowIndex.StepPreset, Properties.PIDGridRow.Step).SetCellValueWith(RowIndex.Zone, RowIndex.ZonePreset, Properties.PIDGridRow.Zone);
            // The step and zone blocks share the same labels for P through Preset; only the zone
            // block has an extra SV row at its top.
            Cols[ColIndex.ItemName]
                .SetCellValueWith(RowIndex.StepP, Properties.PIDGridRow.P)
                .SetCellValueWith(RowIndex.StepI, Properties.PIDGridRow.I)
                .SetCellValueWith(RowIndex.StepD, Properties.PIDGridRow.D)
                .SetCellValueWith(RowIndex.StepARWH, Properties.PIDGridRow.ARWH)
                .SetCellValueWith(RowIndex.StepARWL, Properties.PIDGridRow.ARWL)
                .SetCellValueWith(RowIndex.StepDeadBand, Properties.PIDGridRow.DeadBand)
                .SetCellValueWith(RowIndex.StepPreset, Properties.PIDGridRow.Preset)
                .SetCellValueWith(RowIndex.ZoneSV, Properties.PIDGridRow.ZoneSV)
                .SetCellValueWith(RowIndex.ZoneP, Properties.PIDGridRow.P)
                .SetCellValueWith(RowIndex.ZoneI, Properties.PIDGridRow.I)
                .SetCellValueWith(RowIndex.ZoneD, Properties.PIDGridRow.D)
                .SetCellValueWith(RowIndex.ZoneARWH, Properties.PIDGridRow.ARWH)
                .SetCellValueWith(RowIndex.ZoneARWL, Properties.PIDGridRow.ARWL)
                .SetCellValueWith(RowIndex.ZoneDeadBand, Properties.PIDGridRow.DeadBand)
                .SetCellValueWith(RowIndex.ZonePreset, Properties.PIDGridRow.Preset)
            ;




            return this;

        }

        //行の内容を設定する
        private PIDGrid SetupRowsWith()
        {
            //ステップ移行の値幅設定
            Rows[RowIndex.StepP].SetSingleCellEditor(0.0f, 999.9f, 1);

            Rows[RowIndex.StepI].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true).SetEditorWith(new IntCellEditor(min: 0f, max: 9999f));

            Rows[RowIndex.StepD].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true).SetEditorWith(new IntCellEditor(min: 0f, max: 9999f));

            Rows[RowIndex.StepARWH].SetSingleCellEditor(0f, 100f, 1);

            Rows[RowIndex.StepARWL].SetSingleCellEditor(-100f, 0f, 1);

            Rows[RowIndex.StepDeadBand].SetSingleCellEditor(0.0f, 9.9f, 1);

            Rows[RowIndex.StepPreset].SetSingleCellEditor(-100f, 100f, 1);


            //ゾーン移行の値幅設定


            Rows[RowIndex.ZoneNumber]
                .SetAllowEditingWith(false)
                .SetStyleWith(StyleName.ZoneNumber);

            // The SV row gets a type and edit permission but no row-wide editor; each of its 16
            // cells gets its own style in SetZoneSVEditor.
            Rows[RowIndex.ZoneSV].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);

            SetZoneSVEditor();

            Rows[RowIndex.ZoneP].SetSingleCellEditor(0.0f, 999.9f, 1);

            Rows[RowIndex.ZoneI].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true).SetEditorWith(new IntCellEditor(min: 0f, max: 9999f));

            Rows[RowIndex.ZoneD].SetDataTypeWith(typeof(int?)).SetAllowEditingWith(true).SetEditorWith(new IntCellEditor(min: 0f, max: 9999f));

            Rows[RowIndex.ZoneARWH].SetSingleCellEditor(0f, 100f, 1);

            Rows[RowIndex.ZoneARWL].SetSingleCellEditor(-100f, 0f, 1);

            Rows[RowIndex.ZoneDeadBand].SetSingleCellEditor(0.0f, 9.9f, 1);

            Rows[RowIndex.ZonePreset].SetSingleCellEditor(-100f, 100f, 1);

            SetDecimalFormat();

            return this;
        }

        //ゾーンSVのエディタをセットする。
        private void SetZoneSVEditor()
        {
            // Pairs every channel (1-2) with every number (1-8), giving 16 cells.
            Enumerable.Range(1, 2)
                .SelectMany(o => { return Enumerable.Range(1, 8); }, (f, s) => new { CH = f, Num = s })
                .ForEach(o =>
                {
                    // Column is the channel's first column plus Num-1. For example, CH 2 and Num 3
                    // gives 10 + 2 = 12.
                    int col = (o.CH == 1 ? ColIndex.CH1 : ColIndex.CH2) + o.Num - 1;
                    // The name is unique per cell, for example "ZoneSVEditor23", so each cell
                    // carries a separate SingleCellEditor instance.
                    string styleName = string.Format(StyleName.ZoneSVEditorFormat, o.CH, o.Num);
                    this.AddCellStyle(styleName).SetEditorWith(new SingleCellEditor());
                    // Only the eighth cell of each channel (columns 9 and 17) gets the extra
                    // back-color call.
                    if (o.Num == 8)
                    {
                        Styles[styleName].SetInvalidBackColorWith();
                    }
                    this.SetCellStyleWith(RowIndex.ZoneSV, col, styleName);
                });

        }

        /// <summary>
        /// 小数点用のフォーマットをセットする。
        /// </summary>
        private void SetDecimalFormat()
        {
            // One shared style holds the one-decimal format and is then reused on every cell it is
            // assigned to.
            this.AddCellStyle(StyleName.DecimalFormat).SetFormatWith(1.ToDecimalFormat());

            Enumerable.Range(2, 16)
                .SelectMany(o => { return Enumerable.Range(0, 7); }, (f, s) => new { Col = f, Offset = s })
                .Where(o => o.Offset != 1 && o.Offset != 2)
                .ForEach(o =>
                {
                    this.SetCellStyleWith(RowIndex.StepP + o.Offset, o.Col, StyleName.DecimalFormat);
                    this.SetCellStyleWith(RowIndex.ZoneP + o.Offset, o.Col, StyleName.DecimalFormat);
                });
        }

        //CH2を表示するかどうかの設定
        public void ShowCH2(bool visible)
        {
            // Toggles the eight CH2 columns (10-17); the CH1 columns stay visible.
            Enumerable.Range(ColIndex.CH2, 8).ForEach(i => { Cols[i].Visible = visible;});
        }


        /// <summary>
        /// CH1 and CH2 are the first data column of each eight-column block.
        /// </summary>
        public static class ColIndex
        {
            public const int Category = 0;
            public const int ItemName = 1;
            public const int CH1 = 2;
            public const int CH2 = 10;
        }
        /// <summary>
        /// Step equals StepP and Zone equals ZoneSV, so each group name is an alias for the first
        /// row of its block. Moving any row means updating Rows.Count and the constructor merges
        /// too.
        /// </summary>
        public static class RowIndex
        {
            public const int CH = 0;
            public const int Number = 1;
            public const int Step = 2, StepP = 2, StepI = 3, StepD = 4, StepARWH = 5, StepARWL = 6, StepDeadBand = 7, StepPreset = 8;
            public const int ZoneNumber = 9;
            public const int Zone = 10, ZoneSV = 10, ZoneP = 11, ZoneI = 12, ZoneD = 13, ZoneARWH = 14, ZoneARWL = 15, ZoneDeadBand = 16, ZonePreset = 17;
        }
        public static class StyleName
        {
            public const string ZoneNumber = "ZoneNumber";
            public const string ZoneSV = "ZoneSV";
            public const string DecimalFormat = "DecimalFormat";
            public const string ZoneSVEditor = "ZoneSVEditor";
            /// <summary>
            /// Filled with channel then number to build the per-cell style names used by
            /// SetZoneSVEditor.
            /// </summary>
            public const string ZoneSVEditorFormat = ZoneSVEditor + "{0}{1}";
        }
    }



    /// <summary>
    /// Layout: one header row, two label columns and eight numbered data columns. Each AT group
    /// occupies three consecutive rows: start, point and present SV.
    /// </summary>
    public class ATGrid : C1FlexGrid
    {
        public ATGrid()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            // 10 columns = 2 label columns + 8 data columns. 13 rows = 1 header row + 4 groups of
            // 3 rows.
            Cols.Count = 10;
            Cols.Fixed = 2;
            Rows.Count = 13;
            Rows.Fixed = 1;

            Cols[ColIndex.Category].Width = 60;
            Cols[ColIndex.ItemName].Width = 85;
            ExtensionOfColumnCollection.Enumerate(Cols)
                .Where(o => o.Index > 1)
                .ForEach(o =>
                {
                    o.Width = 50;
                });

            AllowMerging = AllowMergingEnum.Cells;
            this.AddCustomMargeWith(0, 0, 0, 1);
            // Merges column 0 over each group's three rows so one category label covers the whole
            // group.
            this.AddCustomMargeWith(RowIndex.AT2, 0, RowIndex.AT2PresentSV, 0);
            this.AddCustomMargeWith(RowIndex.AT3, 0, RowIndex.AT3PresentSV, 0);
            this.AddCustomMargeWith(RowIndex.AT5, 0, RowIndex.AT5PresentSV, 0);
            this.AddCustomMargeWith(RowIndex.AT6, 0, RowIndex.AT6PresentSV, 0);

            // Each group's start row is merged over columns 2-9, so the start setting is shown as
            // one span per group.
            this.AddCustomMargeWith(RowIndex.AT2, 2, RowIndex.AT2, Cols.Count - 1);
            this.AddCustomMargeWith(RowIndex.AT3, 2, RowIndex.AT3, Cols.Count - 1);
            this.AddCustomMargeWith(RowIndex.AT5, 2, RowIndex.AT5, Cols.Count - 1);
            this.AddCustomMargeWith(RowIndex.AT6, 2, RowIndex.AT6, Cols.Count - 1);


        }

        //全てのRowColをセットする
        public void SetupRowCol()
        {
            SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }

        //列ヘッダーを作成する
        private ATGrid SetupColumnHeaderWith()
        {
            //AT値
            //数字
            Enumerable.Range(1, 8).ForEach(i => this[0, 1 + i] = i.ToString());

            return this;
        }

        //列を設定する
        private ATGrid SetupColumnsWith()
        {
            return this;
        }

        //RowHeaderを作成する
        private ATGrid SetupRowHeaderWith()
        {
            Cols[ColIndex.Category]
                .SetCellValueWith(RowIndex.AT2, RowIndex.AT2PresentSV, Properties.ATGridRow.AT2)
                .SetCellValueWith(RowIndex.AT3, RowIndex.AT3PresentSV, Properties.ATGridRow.AT3)
                .SetCellValueWith(RowIndex.AT5, RowIndex.AT5PresentSV, Properties.ATGridRow.AT5)
                .SetCellValueWith(RowIndex.AT6, RowIndex.AT6PresentSV, Properties.ATGridRow.AT6)
                ;

            // This overload takes the label first and then the rows. Each label lands on the same
            // role row in all four groups.
            Cols[ColIndex.ItemName]
                .SetCellValueWith(Properties.ATGridRow.ATStart, RowIndex.AT2Start, RowIndex.AT3Start, RowIndex.AT5Start, RowIndex.AT6Start)
                .SetCellValueWith(Properties.ATGridRow.ATPoint, RowIndex.AT2Point, RowIndex.AT3Point, RowIndex.AT5Point, RowIndex.AT6Point)
                .SetCellValueWith(Properties.ATGridRow.PresentSV, RowIndex.AT2PresentSV, RowIndex.AT3PresentSV, RowIndex.AT5PresentSV, RowIndex.AT6PresentSV)
                ;

            return this;
        }

        //行を設定する
        private ATGrid SetupRowsWith()
        {
            // Start and point rows hold nullable ints that are picked from drop-downs. The map
            // keys are the stored values, and the map text is what the cell shows.
            Rows[RowIndex.AT2Start].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATStartDataMap());
            Rows[RowIndex.AT2Point].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATPointDataMap());

            Rows[RowIndex.AT3Start].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATStartDataMap());
            Rows[RowIndex.AT3Point].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATPointDataMap());

            Rows[RowIndex.AT5Start].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATStartDataMap());
            Rows[RowIndex.AT5Point].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATPointDataMap());

            Rows[RowIndex.AT6Start].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATStartDataMap());
            Rows[RowIndex.AT6Point].SetDataTypeWith(typeof(Int32?)).SetAllowEditingWith(true).SetTextAlignWith(TextAlignEnum.CenterCenter).SetDataMapWith(new ATPointDataMap());

            // The AT2 and AT5 SV rows share one row-wide editor with default arguments. AT3 and
            // AT6 get per-cell styles keyed by channel 1 and 2.
            Rows[RowIndex.AT2PresentSV].SetSingleCellEditor();
            Rows[RowIndex.AT5PresentSV].SetSingleCellEditor();

            Rows[RowIndex.AT3PresentSV].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            SetPresentSVEditor(RowIndex.AT3PresentSV, 1);

            Rows[RowIndex.AT6PresentSV].SetDataTypeWith(typeof(float?)).SetAllowEditingWith(true);
            SetPresentSVEditor(RowIndex.AT6PresentSV, 2);



            return this;
        }



        /// <summary>
        /// Col is Num+1, so Num 1 maps to column 2 and Num 8 to column 9. For example, ch 2 with
        /// Num 4 names the style "PresentSVEditor24".
        /// </summary>
        private void SetPresentSVEditor(int row, int ch)
        {
            Enumerable.Range(1, 8)
                .Select(o => new { Col = o + 1, Num = o })
                .ForEach(o =>
                {
                    string styleName = string.Format(StyleName.PresentSVEditorFormat, ch, o.Num);

                    this.AddCellStyle(styleName).SetEditorWith(new SingleCellEditor());
                    this.SetCellStyleWith(row, o.Col, styleName);
                });
        }

        //AT5を表示するかどうかの設定
        public void ShowAT5(bool visible)
        {
            // Hides or shows rows 7-9 together. ShowAT6 does the same for rows 10-12; both depend
            // on each group being exactly three rows.
            Enumerable.Range(RowIndex.AT5, 3).ForEach(i => { Rows[i].Visible = visible; });
        }
        public void ShowAT6(bool visible)
        {
            Enumerable.Range(RowIndex.AT6, 3).ForEach(i => { Rows[i].Visible = visible; });
        }



        public static class ColIndex
        {
            public const int Category = 0;
            public const int ItemName = 1;
        }
        /// <summary>
        /// ATn equals ATnStart, and each group is three consecutive rows. The merges and the Show
        /// methods rely on this spacing.
        /// </summary>
        public static class RowIndex
        {
            public const int Number = 0;
            public const int AT2 = 1, AT2Start = 1, AT2Point = 2, AT2PresentSV = 3;
            public const int AT3 = 4, AT3Start = 4, AT3Point = 5, AT3PresentSV = 6;
            public const int AT5 = 7, AT5Start = 7, AT5Point = 8, AT5PresentSV = 9;
            public const int AT6 = 10, AT6Start = 10, AT6Point = 11, AT6PresentSV = 12;
        }

        public static class StyleName
        {

            public const string PresentSVEditorFormat = "PresentSVEditor{0}{1}";
        }

    }

    /// <summary>
    /// AT値点設定のDropDownList用。
    /// </summary>
    public class ATPointDataMap : DataMapBase<int,string>
    {
        /// <summary>
        /// AT値設定のDisplayTextを登録する。
        /// </summary>
        public ATPointDataMap()
        {
            // Keys are 1 and 0 to match the Int32? type of the point rows, so a cell stores 1 or 0
            // while showing the On or Off text.
            this.Add(1, MileNix.ExtensionOfATPoint.GetDisplayText(ATPoint.On));
            this.Add(0, MileNix.ExtensionOfATPoint.GetDisplayText(ATPoint.Off));
        }
    }
}
