/*
 * Handles stored program patterns on the main form. It converts every stored step time to a new
 * time unit, clears patterns 1 to 200 for the selected device type, checks stored common pattern
 * values against initial data, and works out scale limits. All values are read and written through
 * ParameterStore. When step times are converted, the store is updated for every pattern, but the
 * grid is updated only for the pattern on display; after that, SetStepTimeEditorAndDataMap runs
 * once.
 */
using System;
using System.Linq;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
    partial class MainForm
    {
        /// <summary>
        /// 単位が変更されたパターンのステップ時間を変換して設定する
        /// </summary>
        /// <param name="timeUnit"></param>
        private void SetChangedPatternTimeData(TimeUnit timeUnit)
        {
            // The grid belongs to the pattern tab and shows only the pattern that is currently
            // selected, so only that pattern's cells are rewritten below.
            var pattern = this.ProgramPatternTabControl.Pattern;
            var grid = pattern.PatternFlexGrid;

            (from pat in Enumerable.Range(1, 200)
             select new
             {
                 // Patterns whose used-step count is null are skipped entirely, so they are never
                 // converted.
                 Pattern = pat,
                 Steps = this.ParameterStore.GetUsedSteps(pat)
             }
            into step
             where step.Steps != null
             from st in Enumerable.Range(1, step.Steps.Value)
             select new
             {
                 // The grid column is the step number plus one; for example, step 3 is written to
                 // column 4.
                 Pattern = step.Pattern,
                 Step = st,
                 Col = st + 1
             }
            into col
             where col.Step > 0
             select col)
             .ForEach(arg =>
             {
                 var time = this.ParameterStore.GetStepTime(arg.Pattern, arg.Step);
                 // A step with no stored time keeps no value, and its grid cell is left unchanged.
                 if (!time.HasValue)
                 {
                     return;
                 }
                 // The stored value is always converted and written back, whether or not its
                 // pattern is on display.
                 var nextTime = timeUnit.GetChangedStepTimeValue(time.Value);
                 this.ParameterStore.SetStepTime(arg.Pattern, arg.Step, nextTime);

                 // A pattern number of 0 means no pattern is displayed, so nothing is redrawn.
                 var patNo = this.ProgramPatternTabControl.PatternNum;
                 if (patNo == 0) return;
                 if (patNo != arg.Pattern) return;
                 
                 // Row 4 of the grid holds the step time text, formatted in the new unit.
                 grid.SetData(4, arg.Col, this.StepParser.ConvertToString(nextTime, timeUnit));
             });

            // Runs once, after every step has been converted.
            this.SetStepTimeEditorAndDataMap();
        }

        /// <summary>
        /// 動作パターンをクリアします
        /// </summary>
        private void ClearAllPattern()
        {
            Enumerable.Range(1, 200).ForEach(pat =>
            {
                // Each of patterns 1 to 200 is cleared for the currently selected device type.
                this.ParameterStore.ClearPattern(this.SelectedDeviceType, pat);
            });
        }

        /// <summary>
        /// 表示中の動作パターン共通パラメータと比較し、
        /// 何らかの違いがあった場合にfalseを返す
        /// </summary>
        /// <param name="patternCommonData"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        private bool ComparePatternCommonData(PatternCommonInitialData patternCommonData, int pattern)
        {
            // Returns at the first difference, so true means all ten values matched. Nullable
            // comparisons treat two nulls as equal and a null and a value as different.
            if (this.ParameterStore.GetUsedSteps(pattern) != patternCommonData.StepNum)
            {
                return false;
            }
            // Both sides are compared as int?, so the stored byte and the converted initial value
            // (or null) can be compared directly.
            if ((int?)this.ParameterStore.GetStartTypeSelection(pattern) != (int?)patternCommonData.StartType.ToByteOrNull())
            {
                return false;
            }
            if (this.ParameterStore.GetStartSv(pattern) != patternCommonData.StartSV)
            {
                return false;
            }
            if ((int?)this.ParameterStore.GetPatternSettingType(pattern) != (int?)patternCommonData.PatternSettingType.ToByteOrNull())
            {
                return false;
            }
            if ((int?)this.ParameterStore.GetPatternLink(pattern) != (int?)patternCommonData.PatternLink.ToByteOrNull())
            {
                return false;
            }
            if ((int?)this.ParameterStore.GetEndMode1(pattern) != (int?)patternCommonData.EndMode1.ToByteOrNull())
            {
                return false;
            }
            if (this.ParameterStore.GetOutputValue1(pattern) != patternCommonData.OutputValue1)
            {
                return false;
            }
            if ((int?)this.ParameterStore.GetEndMode2(pattern) != (int?)patternCommonData.EndMode2.ToByteOrNull())
            {
                return false;
            }
            if (this.ParameterStore.GetOutputValue2(pattern) != patternCommonData.OutputValue2)
            {
                return false;
            }
            if (this.ParameterStore.GetResetSv(pattern) != patternCommonData.ResetSv)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設備パラメータで指定された表示単位系のスケールMAX・MINを取得する
        /// </summary>
        /// <param name="point"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void GetScaleMinMax(int point, out float? min, out float? max)
        {
            // Here point is used as a count of decimal places; for example, point 2 gives a
            // multiplier of 0.01, so the default limits become -999.99 and 999.99.
            var multiplier = 1F / (float)Math.Pow(10, point);

            min = this.ParameterStore.GetTotalScaleMin(this.SelectedDeviceType);
            // The default is used only when the store returns null for the selected device type.
            if (min == null) min = -99999F * multiplier;
            max = this.ParameterStore.GetTotalScaleMax(this.SelectedDeviceType);
            if (max == null) max = 99999F * multiplier;
        }

        #region 表計算ボタンクリック
        /// <summary>
        /// 表計算ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputGrid_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}
