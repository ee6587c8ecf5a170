/*
 * Declares the MainForm name and number constants for controls, chart series, AT values and grid
 * styles, and fills a pattern grid from a ParameterStore. PutValuesOfPattern2 reads one pattern's
 * step count, time unit and setting type, then writes each step's values into one grid column, one
 * row per setting, from row 2 down to row 49.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using MileNix.Linq;
using MileNix.C1Grid;
using System.Windows.Forms.DataVisualization.Charting;
using SpreadsheetGear;
using MileNix.Common.C1;

namespace MileNix.Windows.Forms
{
    public partial class MainForm : Form
    {
        #region 定数群

        // コントロール名
        public static class ControlName
        {
            public const string StepCountBox = "StepCountBox";
            public const string PatternGrid = "PatternGrid";
        }

        // 系列名
        public static class SeriesName
        {
            public const string Sv = "SV";

            /// <summary>
            /// Composite format string: string.Format(SeriesName.Ts, 3) yields "TS3", so callers
            /// must supply the number for {0}.
            /// </summary>
            public const string Ts = "TS{0}";
        }

        // AT名
        public static class ATNumber
        {
            /// <summary>
            /// The leading plus sign and zeros do not change the values: AT2 is 2 and AT6 is 6, and
            /// no constant holds 1 or 4.
            /// </summary>
            public const Int32 AT2 = +002;

            public const Int32 AT3 = +003;

            public const Int32 AT5 = +005;

            public const Int32 AT6 = +006;
        }

        // スタイル名
        public static class StyleName
        {
            public const string ATCH1 = "ATCH1";

            public const string ATCH2 = "ATCH2";

            public const string InputRangeCH1 = "InputRangeCH1";

            public const string InputRangeCH2 = "InputRangeCH2";

            public const string Valid = "Valid";

            public const string Invalid = "Invalid";

            /// <summary>
            /// The constant name and its text differ: UnitCH1 holds "UnitDataMapCH1", and the text
            /// is what any lookup compares.
            /// </summary>
            public const string UnitCH1 = "UnitDataMapCH1";

            public const string UnitCH2 = "UnitDataMapCH2";

            public const string SettingOutputUnit = "SettingOutputUnit";
        }

        #endregion

        /// <summary>
        /// パターングリッドへ値を展開する。
        /// </summary>
        private void PutValuesOfPattern2(PatternGrid grid, ParameterStore param, int patternNum)
        {
            // Step count, time unit and setting type are read once per pattern and shared by every
            // column written below; word.SetCount2 receives the grid's columns and the step count
            // before any cell is set.
            var stepCount = param.GetStepCount(patternNum);
            word.SetCount2(grid.Cols, stepCount);
            var timeUnit = param.GetTimeUnit(patternNum);
            var type = param.GetPatternSettingType(patternNum);
            // Sequence.Generate is given 1 and stepCount + 1; each element it yields supplies the
            // Step to read from param and the Col to write into.
            Sequence.Generate(1, stepCount + 1).ForEach(o =>
            {
                // Rows 2 and 3 are exclusive: by default row 2 gets the plot SV and row 3 is
                // cleared, and a StepTimeRate pattern swaps this so row 2 is cleared and row 3
                // holds the step rate.
                grid.SetData(2, o.Col, param.GetPlotSv(patternNum, o.Step));
                grid.SetData(3, o.Col, null);

                if (type == PatternSettingType.StepTimeRate)
                {
                    grid.SetData(2, o.Col, null);
                    grid.SetData(3, o.Col, param.GetStepRate(patternNum, o.Step));
                }

                // The step time is turned into text with the pattern's time unit before storing;
                // rows 5 to 21 then take the raw per-step values in a fixed order, so changing a
                // row number here shifts which setting the grid shows there.
                grid.SetDataWith(4, o.Col, StepParser.ConvertToString(param.GetStepTime(patternNum, o.Step), timeUnit))
                    .SetDataWith(5, o.Col, param.GetStepRepeat(patternNum, o.Step))
                    .SetDataWith(6, o.Col, param.GetCircleStepValue(patternNum, o.Step))
                    .SetDataWith(7, o.Col, param.GetPIDNo1(patternNum, o.Step))
                    .SetDataWith(8, o.Col, param.GetEventNoBasics(patternNum, o.Step))
                    .SetDataWith(9, o.Col, param.GetEventNoEnhanced(patternNum, o.Step))
                    .SetDataWith(10, o.Col, param.GetOutputScaleNo1(patternNum, o.Step))
                    .SetDataWith(11, o.Col, param.GetOutputLimitNo1(patternNum, o.Step))
                    .SetDataWith(12, o.Col, param.GetOutputVariationLimitNo1(patternNum, o.Step))
                    .SetDataWith(13, o.Col, param.GetSensorBiasNo1(patternNum, o.Step))
                    .SetDataWith(14, o.Col, param.GetGuaranteeSoakNo(patternNum, o.Step))
                    .SetDataWith(15, o.Col, param.GetWaitingTimeAlarmNo(patternNum, o.Step))
                    .SetDataWith(16, o.Col, param.GetMassFlowSvNo(patternNum, o.Step))
                    .SetDataWith(17, o.Col, param.GetPIDNo2(patternNum, o.Step))
                    .SetDataWith(18, o.Col, param.GetOutputScaleNo2(patternNum, o.Step))
                    .SetDataWith(19, o.Col, param.GetOutputLimitNo2(patternNum, o.Step))
                    .SetDataWith(20, o.Col, param.GetOutputVariationLimitNo2(patternNum, o.Step))
                    .SetDataWith(21, o.Col, param.GetSensorBiasNo2(patternNum, o.Step));

                // TS numbers 1 to 28 map to rows 21 + TSNum, so TS 1 lands in row 22, just below
                // row 21, and TS 28 in row 49.
                Enumerable.Range(1, 28)
                    .Select(TSNum => new { Row = 21 + TSNum, Num = TSNum })
                    .ForEach(TS => grid.SetDataWith(TS.Row, o.Col, param.GetTSNo(patternNum, o.Step, TS.Num)));
            });
        }
    }
}
