/*
 * Turns a C1FlexGrid into a fixed-size table: row 0 numbers 200 step columns, column 0 labels 55
 * parameter rows, and each parameter row gets a data type, edit permission and, where needed, a
 * cell style. A style can carry an editor, a data map, a format or a background color. The
 * constructor sets sorting, dragging, the clipboard and the 201 × 56 size, and SetupRowCol then
 * fills headers and row settings through a chain of private methods that each return the grid. The
 * RowIndex, ColIndex and StyleName constants tie these together: cells are addressed by index, and
 * styles are registered by name and attached to cells by that same name. SetIntTextCellEditor,
 * SetSingleCellEditor and SetTSNumber only register named styles and attach none to cells
 * themselves.
 */
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using MileNix.C1Grid.DataMap;
using MileNix.C1Grid.Editor;
using MileNix.Linq;
using System;
using System.Drawing;
using System.Linq;

namespace MileNix.C1Grid
{
    /// <summary>
    /// The setup methods index rows and columns directly, with no bounds checks, so the sizes set
    /// in the constructor must cover every RowIndex constant (0–55) and every step column (1–200).
    /// </summary>
    public class PatternGrid : C1FlexGrid
    {
        /// <summary>
        /// Registers eight styles in four pairs: a Valid style with the window background and a
        /// NextValid style with LightCyan. Both styles of a pair share one editor instance, so the
        /// ranges 0–9999, 0–9, 0–8 and 0–255 (step repeat) always match within a pair. Changing a
        /// range here changes both styles.
        /// </summary>
        public void SetIntTextCellEditor()
        {
            var ev0 = new IntCellEditor(0, 9999);
            var ev1 = new IntCellEditor(0, 9);
            var ev2 = new IntCellEditor(0, 8);
            var stepRepeat = new StepRepeatEditor(0, 255);

            var validInt1 = this.AddCellStyle(StyleName.ValidInt1).SetBackColorWith(SystemColors.Window).SetEditorWith(ev0);
            var validInt2 = this.AddCellStyle(StyleName.ValidInt2).SetBackColorWith(SystemColors.Window).SetEditorWith(ev1);
            var validInt3 = this.AddCellStyle(StyleName.ValidInt3).SetBackColorWith(SystemColors.Window).SetEditorWith(ev2);
            var validInt4 = this.AddCellStyle(StyleName.ValidInt4).SetBackColorWith(SystemColors.Window).SetEditorWith(stepRepeat);

            var nextInt1 = this.AddCellStyle(StyleName.NextValidInt1).SetBackColorWith(Color.LightCyan).SetEditorWith(ev0);
            var nextInt2 = this.AddCellStyle(StyleName.NextValidInt2).SetBackColorWith(Color.LightCyan).SetEditorWith(ev1);
            var nextInt3 = this.AddCellStyle(StyleName.NextValidInt3).SetBackColorWith(Color.LightCyan).SetEditorWith(ev2);
            var nextInt4 = this.AddCellStyle(StyleName.NextValidInt4).SetBackColorWith(Color.LightCyan).SetEditorWith(stepRepeat);
        }

        /// <summary>
        /// Only the step-amount styles (valid, next-valid and invalid) carry a range of 0 to 999.99
        /// and a two-decimal display format. The other styles use editors built with the
        /// parameterless constructor.
        /// </summary>
        public void SetSingleCellEditor()
        {
            // The same count goes to the editor's decimal setting and to the display format, so
            // editing precision and shown precision stay equal.
            int decimalPlaces = 2;

            SingleCellEditor ev0 = new SingleCellEditor();
            SingleCellEditor ev1 = new SingleCellEditor(0F, 999.99F).SetDecimalPlacesWith(decimalPlaces);
            SingleCellEditor ev2 = new SingleCellEditor();

            var validSingle1 = this.AddCellStyle(StyleName.ValidSingle1).SetBackColorWith(SystemColors.Window).SetEditorWith(ev0);
            var validStepAmount = this.AddCellStyle(StyleName.ValidStepAmount).SetBackColorWith(SystemColors.Window)
                .SetFormatWith(RealNumberFormattable.ToDecimalFormat(decimalPlaces)).SetEditorWith(ev1);
            var validSingle3 = this.AddCellStyle(StyleName.ValidSingle3).SetBackColorWith(SystemColors.Window).SetEditorWith(ev2);

            var nextSingle1 = this.AddCellStyle(StyleName.NextValidSingle1).SetBackColorWith(Color.LightCyan).SetEditorWith(ev0);
            var nextStepAmount = this.AddCellStyle(StyleName.NextValidStepAmount).SetBackColorWith(Color.LightCyan)
                .SetFormatWith(RealNumberFormattable.ToDecimalFormat(decimalPlaces)).SetEditorWith(ev1);
            var nextSingle3 = this.AddCellStyle(StyleName.NextValidSingle3).SetBackColorWith(Color.LightCyan).SetEditorWith(ev2);

            // The invalid variant keeps the same editor and format as the valid step amount, so
            // only its background differs. That background comes from SetInvalidBackColorWith
            // rather than from an explicit color.
            var invalidStepAmount = this.AddCellStyle(StyleName.InvalidStepAmount).SetInvalidBackColorWith()
                .SetFormatWith(RealNumberFormattable.ToDecimalFormat(decimalPlaces)).SetEditorWith(ev1);
        }

        /// <summary>
        /// One editor and one data map are built once and shared by all three styles.
        /// ValidTSNumber1 and ValidTSNumber2 differ only in text color (black versus gray), and the
        /// NextValid style uses LightCyan with black text.
        /// </summary>
        public void SetTSNumber()
        {
            var editor = new RichTSNumberEditor();
            var dataMap = new TSNumberDataMap().BuildWith();

            var validTSNumber1 = this.AddCellStyle(StyleName.ValidTSNumber1).SetBackColorWith(SystemColors.Window).SetForeColorWith(Color.Black)
                .SetEditorWith(editor).SetDataMapWith(dataMap);
            var validTSNumber2 = this.AddCellStyle(StyleName.ValidTSNumber2).SetBackColorWith(SystemColors.Window).SetForeColorWith(Color.Gray)
                .SetEditorWith(editor).SetDataMapWith(dataMap);

            var nextTSNumber = this.AddCellStyle(StyleName.NextValidTSNumber).SetBackColorWith(Color.LightCyan).SetForeColorWith(Color.Black)
                .SetEditorWith(editor).SetDataMapWith(dataMap);
        }

        /// <summary>
        /// Sizes the grid before any setup call; SetupRowCol and the style helpers write to rows
        /// 0–55 and columns 0–200, so these counts must not shrink below the RowIndex and ColIndex
        /// ranges.
        /// </summary>
        public PatternGrid()
        {
            AllowSorting = AllowSortingEnum.None;
            AllowDragging = AllowDraggingEnum.None;
            AutoClipboard = true;

            // One fixed label column plus 200 step columns; zero-based step n lives at column n +
            // 1, e.g. step 199 at column 200.
            Cols.Count = 200 + 1;
            Cols.Fixed = 1;
            // One fixed header row plus one row for each RowIndex constant from 1 through 55.
            Rows.Count = 56;
            Rows.Fixed = 1;

            Cols[0].Width = 130;
            // Every non-fixed column, 1 through 200, gets the same width.
            Cols.Enumerate().Where(o => o.Index > 0).ForEach(o =>
            {
                o.Width = 80;
            });
        }

        /// <summary>
        /// Call after construction, because the steps index rows and columns that the constructor
        /// creates. Each step returns the grid, which is what lets them chain.
        /// </summary>
        public void SetupRowCol()
        {
            SetupColumnHeaderWith().SetupColumnsWith().SetupRowHeaderWith().SetupRowsWith();
        }

        private PatternGrid SetupColumnHeaderWith()
        {
            // Writes 0..199 into header row 0 at columns 1..200, so each caption is the zero-based
            // step number; e.g. i = 0 goes to column Step0 = 1.
            Enumerable.Range(0, 200).ForEach(i =>
            {
                this[RowIndex.Step, ColIndex.Step0 + i] = i.ToString();
            });
            return this;
        }

        private PatternGrid SetupColumnsWith()
        {
            return this;
        }

        /// <summary>
        /// Fills column 0 with resource text for each parameter row. The LinkPatternNo row takes
        /// its label from the PatternNo resource entry.
        /// </summary>
        private PatternGrid SetupRowHeaderWith()
        {
            Cols[0]
                .SetCellValueWith(RowIndex.Start, Properties.PatternGridRow.Start)
                .SetCellValueWith(RowIndex.SV, Properties.PatternGridRow.SV)
                .SetCellValueWith(RowIndex.Time, Properties.PatternGridRow.TimeHM)
                .SetCellValueWith(RowIndex.Gradient, Properties.PatternGridRow.GradientM)
                .SetCellValueWith(RowIndex.StepRepeat, Properties.PatternGridRow.StepRepeat)
                .SetCellValueWith(RowIndex.StepAmount, Properties.PatternGridRow.StepAmount)
                .SetCellValueWith(RowIndex.PID1, Properties.PatternGridRow.PID1)
                .SetCellValueWith(RowIndex.AlarmBasic, Properties.PatternGridRow.AlarmBasic)
                .SetCellValueWith(RowIndex.AlarmExtension, Properties.PatternGridRow.AlarmExtension)
                .SetCellValueWith(RowIndex.MVScale1, Properties.PatternGridRow.MVScale1)
                .SetCellValueWith(RowIndex.MVLimit1, Properties.PatternGridRow.MVLimit1)
                .SetCellValueWith(RowIndex.MVVariationLimit1, Properties.PatternGridRow.MVVariationLimit1)
                .SetCellValueWith(RowIndex.SensorCorrection1, Properties.PatternGridRow.SensorCorrection1)
                .SetCellValueWith(RowIndex.TemperatureCompensation, Properties.PatternGridRow.TemperatureCompensation)
                .SetCellValueWith(RowIndex.LatencyAlarm, Properties.PatternGridRow.LatencyAlarm)
                .SetCellValueWith(RowIndex.MassFlowSV, Properties.PatternGridRow.MassFlowSV)
                .SetCellValueWith(RowIndex.PID2, Properties.PatternGridRow.PID2)
                .SetCellValueWith(RowIndex.MVScale2, Properties.PatternGridRow.MVScale2)
                .SetCellValueWith(RowIndex.MVLimit2, Properties.PatternGridRow.MVLimit2)
                .SetCellValueWith(RowIndex.MVVariationLimit2, Properties.PatternGridRow.MVVariationLimit2)
                .SetCellValueWith(RowIndex.SensorCorrection2, Properties.PatternGridRow.SensorCorrection2)
                .SetCellValueWith(RowIndex.TS1,  Properties.PatternGridRow.TS1)
                .SetCellValueWith(RowIndex.TS2,  Properties.PatternGridRow.TS2)
                .SetCellValueWith(RowIndex.TS3,  Properties.PatternGridRow.TS3)
                .SetCellValueWith(RowIndex.TS4,  Properties.PatternGridRow.TS4)
                .SetCellValueWith(RowIndex.TS5,  Properties.PatternGridRow.TS5)
                .SetCellValueWith(RowIndex.TS6,  Properties.PatternGridRow.TS6)
                .SetCellValueWith(RowIndex.TS7,  Properties.PatternGridRow.TS7)
                .SetCellValueWith(RowIndex.TS8,  Properties.PatternGridRow.TS8)
                .SetCellValueWith(RowIndex.TS9,  Properties.PatternGridRow.TS9)
                .SetCellValueWith(RowIndex.TS10, Properties.PatternGridRow.TS10)
                .SetCellValueWith(RowIndex.TS11, Properties.PatternGridRow.TS11)
                .SetCellValueWith(RowIndex.TS12, Properties.PatternGridRow.TS12)
                .SetCellValueWith(RowIndex.TS13, Properties.PatternGridRow.TS13)
                .SetCellValueWith(RowIndex.TS14, Properties.PatternGridRow.TS14)
                .SetCellValueWith(RowIndex.TS15, Properties.PatternGridRow.TS15)
                .SetCellValueWith(RowIndex.TS16, Properties.PatternGridRow.TS16)
                .SetCellValueWith(RowIndex.TS17, Properties.PatternGridRow.TS17)
                .SetCellValueWith(RowIndex.TS18, Properties.PatternGridRow.TS18)
                .SetCellValueWith(RowIndex.TS19, Properties.PatternGridRow.TS19)
                .SetCellValueWith(RowIndex.TS20, Properties.PatternGridRow.TS20)
                .SetCellValueWith(RowIndex.TS21, Properties.PatternGridRow.TS21)
                .SetCellValueWith(RowIndex.TS22, Properties.PatternGridRow.TS22)
                .SetCellValueWith(RowIndex.TS23, Properties.PatternGridRow.TS23)
                .SetCellValueWith(RowIndex.TS24, Properties.PatternGridRow.TS24)
                .SetCellValueWith(RowIndex.TS25, Properties.PatternGridRow.TS25)
                .SetCellValueWith(RowIndex.TS26, Properties.PatternGridRow.TS26)
                .SetCellValueWith(RowIndex.TS27, Properties.PatternGridRow.TS27)
                .SetCellValueWith(RowIndex.TS28, Properties.PatternGridRow.TS28)
                .SetCellValueWith(RowIndex.PatternMethod, Properties.PatternGridRow.PatternMethod)
                .SetCellValueWith(RowIndex.LinkPatternNo, Properties.PatternGridRow.PatternNo)
                .SetCellValueWith(RowIndex.PatternRepeat, Properties.PatternGridRow.PatternRepeat)
                .SetCellValueWith(RowIndex.EndOutput1,Properties.PatternGridRow.EndOutput1)
                .SetCellValueWith(RowIndex.EndOutput2, Properties.PatternGridRow.EndOutput2)
                .SetCellValueWith(RowIndex.ResetSV, Properties.PatternGridRow.ResetSV);

            return this;
        }

        /// <summary>
        /// Data type and edit permission are set on whole rows, so they hold for every step column.
        /// The named styles created here are attached to single cells, mostly column Step0. The
        /// closing SetInvalidBackColor call lays the Invalid style over further cells.
        /// </summary>
        private PatternGrid SetupRowsWith()
        {
            Rows[RowIndex.Start].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            // The StartType style and its data map reach only column Step0; from column 2 on, this
            // row is given the Invalid style at the end of setup.
            var valid1 = this.AddCellStyle(StyleName.StartType).SetDataMapWith(new StartTypeDataMap().BuildWith());
            this.SetCellStyleWith(RowIndex.Start, ColIndex.Step0, StyleName.StartType);

            Rows[RowIndex.SV].SetDataTypeWith(typeof(float?)).SetAllowEditingWith();
            // Time is held as text, unlike the neighboring SV and Gradient rows, which hold float?
            // values.
            Rows[RowIndex.Time].SetDataTypeWith(typeof(string)).SetAllowEditingWith();
            Rows[RowIndex.Gradient].SetDataTypeWith(typeof(float?)).SetAllowEditingWith();

            // Unlike the other numeric rows, step repeat also gets a row-wide int-to-string data
            // map, so every step column shows the mapped text for its value.
            Rows[RowIndex.StepRepeat].SetDataTypeWith(typeof(int?))
                .SetAllowEditingWith()
                .SetDataMapWith<int, string>(new StepRepeatDataMap().BuildWith());
            Rows[RowIndex.StepAmount].SetDataTypeWith(typeof(float?)).SetAllowEditingWith();
            Rows[RowIndex.PID1].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.AlarmBasic].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.AlarmExtension].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MVScale1].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MVLimit1].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MVVariationLimit1].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.SensorCorrection1].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.TemperatureCompensation].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.LatencyAlarm].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MassFlowSV].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.PID2].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MVScale2].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MVLimit2].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.MVVariationLimit2].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();
            Rows[RowIndex.SensorCorrection2].SetDataTypeWith(typeof(int?)).SetAllowEditingWith();

            // Covers the 28 TS rows: o = 0..27 gives rows 22..49, i.e. RowIndex.TS1 through
            // RowIndex.TS28. The literal 22 must follow RowIndex.TS1 if row numbers change.
            Enumerable.Range(0, 28).Select(o => new { Row = o + 22, }).ForEach(o =>
            {
                Rows[o.Row].SetDataTypeWith(typeof(int?)).SetAllowEditingWith().SetTextAlignWith(TextAlignEnum.LeftCenter);
            });

            // From here on, pattern-level settings sit in column Step0 (output values in Step0 +
            // 1) with LightYellow styles. This row's data type is set on the row, but its data map
            // comes only through the style.
            Rows[RowIndex.PatternMethod].SetDataTypeWith(typeof(int?));
            var patternMethod = this.AddCellStyle(StyleName.PatternMethod).SetBackColorWith(Color.LightYellow)
                .SetDataMapWith(new PatternSettingTypeDataMap().BuildWith());
            this.SetCellStyleWith(RowIndex.PatternMethod, ColIndex.Step0, StyleName.PatternMethod);

            // Link pattern number accepts 0–200 and pattern repeat 0–9999.
            SetIntCellStyle(StyleName.LinkPatternNo, RowIndex.LinkPatternNo, 0, 200);
            SetIntCellStyle(StyleName.PatternRepeat, RowIndex.PatternRepeat, 0, 9999);
            
            // Each end-output row holds two kinds of cell: column Step0 is an end mode chosen from
            // a data map, and column Step0 + 1 is an output value from -5.0 to 105.0. Because the
            // row mixes types, their data types are set on the styles instead of on the row.
            SetEndModeCellStyle(StyleName.EndMode1, RowIndex.EndOutput1);
            SetEndModeCellStyle(StyleName.EndMode2, RowIndex.EndOutput2);
            SetOutputValueCellStyle(StyleName.OutputValue1, RowIndex.EndOutput1);
            SetOutputValueCellStyle(StyleName.OutputValue2, RowIndex.EndOutput2);

            // The ResetSV editor is built with the parameterless constructor and reaches only
            // column Step0, through the style.
            Rows[RowIndex.ResetSV].SetDataTypeWith(typeof(float?));
            var resetSV = this.AddCellStyle(StyleName.ResetSV).SetBackColorWith(Color.LightYellow)
                .SetEditorWith(new SingleCellEditor());
            this.SetCellStyleWith(RowIndex.ResetSV, ColIndex.Step0, StyleName.ResetSV);

            // A cell holds one style, so any SetCellStyleWith call placed after this one on the
            // same cells would replace Invalid.
            SetInvalidBackColor();


            return this;
        }

        /// <summary>
        /// Data type, edit permission and a range-checked IntCellEditor apply to the whole row, but
        /// the yellow style reaches only column Step0. For both rows this is used with,
        /// SetInvalidBackColor later styles columns 2 and up as Invalid.
        /// </summary>
        private void SetIntCellStyle(string styleName, int row, int min, int max)
        {
            Rows[row].SetDataTypeWith(typeof(int?)).SetAllowEditingWith()
                .SetEditorWith(new IntCellEditor(min, max));
            var style = this.AddCellStyle(styleName).SetBackColorWith(Color.LightYellow);
            this.SetCellStyleWith(row, ColIndex.Step0, styleName);
        }

        /// <summary>
        /// The int? data type and the data map go on the style, not the row, because column Step0 +
        /// 1 of the same row holds a float value styled by SetOutputValueCellStyle.
        /// </summary>
        private void SetEndModeCellStyle(string styleName, int row)
        {
            var style = this.AddCellStyle(styleName).SetBackColorWith(Color.LightYellow)
                .SetDataMapWith(new EndModeDataMap().BuildWith());
            style.DataType = typeof(int?);
            this.SetCellStyleWith(row, ColIndex.Step0, styleName);
        }

        /// <summary>
        /// Targets column Step0 + 1 (column 2). The range is -5.0 to 105.0, and editor and format
        /// share a count of one decimal place.
        /// </summary>
        private void SetOutputValueCellStyle(string styleName, int row)
        {
            int decimalPlaces = 1;
            var editor = new SingleCellEditor(-5.0F, 105.0F).SetDecimalPlacesWith(decimalPlaces);
            var style = this.AddCellStyle(styleName).SetBackColorWith(Color.LightYellow)
                .SetEditorWith(editor).SetFormatWith(RealNumberFormattable.ToDecimalFormat(decimalPlaces));
            style.DataType = typeof(float?);
            this.SetCellStyleWith(row, ColIndex.Step0 + 1, styleName);
        }

        /// <summary>
        /// Registers Invalid and assigns it to three groups. First, column Step0 of rows Gradient
        /// (3) through TS28 (49). Second, columns 2–200 of the Start, PatternMethod, LinkPatternNo,
        /// PatternRepeat and ResetSV rows. Third, columns 3–200 of both end-output rows, which
        /// leaves column 2 to the output value style.
        /// </summary>
        private void SetInvalidBackColor()
        {
            this.AddCellStyle(StyleName.Invalid).SetInvalidBackColorWith();
            // Inclusive count: 49 - 3 + 1 = 47 rows. Because RowIndex is numbered out of
            // declaration order, this covers Time, StepRepeat and every row up to TS28, while SV
            // at row 2 stays outside.
            Enumerable.Range(RowIndex.Gradient, RowIndex.TS28 - RowIndex.Gradient + 1).ForEach(i =>
            {
                this.SetCellStyleWith(i, ColIndex.Step0, StyleName.Invalid);
            });
            // Range(2, Cols.Count - 2) with 201 columns yields 199 indexes, columns 2 through 200.
            int revalidCol = 2;
            Enumerable.Range(revalidCol, Cols.Count - revalidCol).ForEach(i =>
            {
                this.SetCellStyleWith(RowIndex.Start, i, StyleName.Invalid);
                this.SetCellStyleWith(RowIndex.PatternMethod, i, StyleName.Invalid);
                this.SetCellStyleWith(RowIndex.LinkPatternNo, i, StyleName.Invalid);
                this.SetCellStyleWith(RowIndex.PatternRepeat, i, StyleName.Invalid);
                this.SetCellStyleWith(RowIndex.ResetSV, i, StyleName.Invalid);
                // The return only ends this lambda call, acting like continue. At column 2 the
                // end-output rows are skipped; from column 3 on they fall through and become
                // Invalid.
                if (i<3)
                {
                    return;
                }
                this.SetCellStyleWith(RowIndex.EndOutput1, i, StyleName.Invalid);
                this.SetCellStyleWith(RowIndex.EndOutput2, i, StyleName.Invalid);
            });
        }

        /// <summary>
        /// Column 0 holds row labels and column 1 the first step, so step n sits at Step0 + n.
        /// </summary>
        public static class ColIndex
        {
            public const int ItemName = 0;
            public const int Step0 = 1;
        }

        /// <summary>
        /// Grid row numbers, which must stay within the 56 rows set in the constructor. Gradient is
        /// 3 and Time is 4, out of declaration order. The Gradient..TS28 range and the hard-coded
        /// TS offset in SetupRowsWith depend on these exact values.
        /// </summary>
        public static class RowIndex
        {
            public const int Step = 0;
            public const int Start = 1;
            public const int SV = 2;
            public const int Time = 4;
            public const int Gradient = 3;
            public const int StepRepeat = 5;
            public const int StepAmount = 6;
            public const int PID1 = 7;
            public const int AlarmBasic = 8;
            public const int AlarmExtension = 9;
            public const int MVScale1 = 10;
            public const int MVLimit1 = 11;
            public const int MVVariationLimit1 = 12;
            public const int SensorCorrection1 = 13;
            public const int TemperatureCompensation = 14;
            public const int LatencyAlarm = 15;
            public const int MassFlowSV = 16;
            public const int PID2 = 17;
            public const int MVScale2 = 18;
            public const int MVLimit2 = 19;
            public const int MVVariationLimit2 = 20;
            public const int SensorCorrection2 = 21;
            /// <summary>
            /// TS1..TS28 must stay contiguous at 22..49, since SetupRowsWith builds them as 22 plus
            /// 0..27.
            /// </summary>
            public const int TS1 = 22;
            public const int TS2 = 23;
            public const int TS3 = 24;
            public const int TS4 = 25;
            public const int TS5 = 26;
            public const int TS6 = 27;
            public const int TS7 = 28;
            public const int TS8 = 29;
            public const int TS9 = 30;
            public const int TS10 = 31;
            public const int TS11 = 32;
            public const int TS12 = 33;
            public const int TS13 = 34;
            public const int TS14 = 35;
            public const int TS15 = 36;
            public const int TS16 = 37;
            public const int TS17 = 38;
            public const int TS18 = 39;
            public const int TS19 = 40;
            public const int TS20 = 41;
            public const int TS21 = 42;
            public const int TS22 = 43;
            public const int TS23 = 44;
            public const int TS24 = 45;
            public const int TS25 = 46;
            public const int TS26 = 47;
            public const int TS27 = 48;
            public const int TS28 = 49;
            public const int PatternMethod = 50;
            public const int LinkPatternNo = 51;
            public const int PatternRepeat = 52;
            public const int EndOutput1 = 53;
            public const int EndOutput2 = 54;
            public const int ResetSV = 55;
        }

        /// <summary>
        /// Keys used both when registering a style with AddCellStyle and when attaching it with
        /// SetCellStyleWith; a cell gets the registered style only when both calls use the same
        /// constant.
        /// </summary>
        public static class StyleName
        {
            public const string InitialConfig = "InitialConfig";
            public const string ValidSingle1 = "ValidSingle1";
            public const string ValidStepAmount = "ValidStepAmount";
            public const string ValidSingle3 = "ValidSingle3";
            public const string ValidInt1 = "ValidInt1";
            public const string ValidInt2 = "ValidInt2";
            public const string ValidInt3 = "ValidInt3";
            public const string ValidInt4 = "ValidInt4";
            public const string ValidStepTime = "VlidStepTime";
            public const string ValidTSNumber1 = "ValidTSNumber1";
            public const string ValidTSNumber2 = "ValidTSNumber2";

            public const string NextValidSingle1 = "NextValidSingle1";
            public const string NextValidStepAmount = "NextValidStepAmount";
            public const string NextValidSingle3 = "NextValidSingle3";
            public const string NextValidInt1 = "NextValidInt1";
            public const string NextValidInt2 = "NextValidInt2";
            public const string NextValidInt3 = "NextValidInt3";
            public const string NextValidInt4 = "NextValidInt4";
            public const string NextValidStepTime = "NextValidStepTime";
            public const string NextValidTSNumber = "NextValidTSNumber";

            public const string Invalid = "Invalid";
            public const string InvalidStepAmount = "InvalidStepAmount";

            public const string TSOff = "TSOff";
            public const string TSOther = "TSOther";

            public const string StartType = "StartType";
            public const string PatternMethod = "PatternMethod";
            public const string LinkPatternNo = "LinkPatternNo";
            public const string PatternRepeat = "PatternRepeat";
            public const string EndMode1 = "EndMode1";
            public const string EndMode2 = "EndMode2";
            public const string OutputValue1 = "OutputValue1";
            public const string OutputValue2 = "OutputValue2";
            public const string ResetSV = "ResetSV";

            /// <summary>
            /// Composite format with the row first and the column second; e.g.
            /// string.Format(StepStyleFormat, 3, 5) gives "R3C5".
            /// </summary>
            public const string StepStyleFormat = "R{0}C{1}";

        }
    }
}
