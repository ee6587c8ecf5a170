/*
 * Keeps three editing grids in step with ParameterStore: the PID step/zone grid, the alarm grid
 * and the AT grid. Each per-cell setter follows one pattern. If the grid's IsWithinRange accepts
 * the cell, its value is written to the store; otherwise the stored value is written back into the
 * cell, so a rejected entry is undone. Zone SV editors take their limits from the neighbouring
 * zones' SVs and the total scale min/max, so zone SVs stay ordered. Changing an alarm's kind
 * recomputes that level's editable rows, dead band range and value ranges.
 */
using System;
using System.Drawing;
using System.Linq;
using C1.Win.C1FlexGrid;
using MileNix.Linq;
using MileNix.C1Grid;
using MileNix.Properties;


namespace MileNix.Windows.Forms
{
  public partial class MainForm
  {
    #region PARAMETER STEP

    void SetStepPValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetStepP(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepP(ch, num));
    }

    /// <summary>
    /// Same accept-or-restore pattern as P, but the value is read as int?.
    /// </summary>
    void SetStepIValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetStepI(ch, num, PidGrid.GetCellValue<int?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepI(ch, num));
    }

    void SetStepDValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetStepD(ch, num, PidGrid.GetCellValue<int?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepD(ch, num));
    }

    void SetStepARWHValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetStepARWH(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepARWH(ch, num));
    }

    void SetStepARWLValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetStepARWL(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepARWL(ch, num));
    }

    void SetStepDeadBandValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetStepPIDDeadBand(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepPIDDeadBand(ch, num));
    }

    void SetStepPresetValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
      {
        this.ParameterStore.SetStepPIDOutputPreset(ch, num, PidGrid.GetCellValue<float?>(e));
      }
      else
      {
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetStepPIDOutputPreset(ch, num));
      }
    }

    #endregion

    #region PARAMETER ZONE

    /// <summary>
    /// Zone SV cells are also constrained by SetPIDZoneSVRange, which builds their editor limits
    /// from the store values written here.
    /// </summary>
    void SetPIDZoneSVValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetPIDZoneSv(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetPIDZoneSv(ch, num));
    }

    void SetZonePValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZoneP(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZoneP(ch, num));
    }

    void SetZoneIValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZoneI(ch, num, PidGrid.GetCellValue<int?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZoneI(ch, num));
    }

    void SetZoneDValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZoneD(ch, num, PidGrid.GetCellValue<int?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZoneD(ch, num));
    }

    void SetZoneARWHValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZoneARWH(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZoneARWH(ch, num));
    }

    void SetZoneARWLValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZoneARWL(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZoneARWL(ch, num));
    }

    void SetZoneDeadBandValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZonePIDDeadBand(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZonePIDDeadBand(ch, num));
    }

    void SetZonePresetValue(RowColEventArgs e, int ch, int num)
    {
      if (PidGrid.IsWithinRange(e))
        this.ParameterStore.SetZonePIDOutputPreset(ch, num, PidGrid.GetCellValue<float?>(e));
      else
        PidGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetZonePIDOutputPreset(ch, num));
    }

    /// <summary>
    /// Covers 2 channels × 8 zones, 16 passes in all, each on row 10. CH1 uses columns 2 to 9 and
    /// CH2 uses columns 10 to 17; for example CH 2, zone 3 gives 10 + 3 - 1 = 12.
    /// </summary>
    void SetPIDZoneSVRange()
    {
      (from o in Enumerable.Range(1, 2)
       from i in Enumerable.Range(1, 8)
       select new { CH = o, Num = i })
      .ForEach(o =>
      {
        int col = (o.CH == 1 ? 2 : 10) + o.Num - 1;
        int? decimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
        // This return leaves only the current lambda call. The decimal point does not depend on
        // the item, so every pass exits the same way when it is unset.
        if (!decimalPoint.HasValue) return;

        var editor = PidGrid.GetCellStyle(10, col).Editor as SingleCellEditor;
        editor.SetDecimalPlacesWith(decimalPoint.Value);
        // The lower limit is the SV of zone Num-1 and the upper limit the SV of zone Num+1, so a
        // zone cannot pass its neighbours. Zone 1 asks for zone 0 and gets the scale min; zone 7
        // or 8 asks for zone 8 or 9 and gets the scale max.
        editor.SetLimitWith(
          GetMinPIDZoenSV(o.Num - 1, o.CH),
          GetMaxPIDZoenSV(o.Num + 1, o.CH));

        // Each channel and zone has its own named style, for example ZoneSVEditor23, so changing
        // one cell's format leaves the others alone.
        var styleName = String.Format("ZoneSVEditor{0}{1}", o.CH, o.Num);
        PidGrid.Styles[styleName].SetFormatWith(decimalPoint.Value.ToDecimalFormat());
        PidGrid.SetCellStyleWith(10, col, styleName);
      });
    }

    /// <summary>
    /// Returns -99999 when the total scale min is unknown. For num below 1 it returns the scale
    /// min; otherwise it returns zone num's SV, falling back to the scale min when that SV is
    /// unset.
    /// </summary>
    float GetMinPIDZoenSV(int num, int ch)
    {
      var totalScaleMin = this.ParameterStore.GetTotalScaleMin(this.SelectedDeviceType);
      if (!totalScaleMin.HasValue) return -99999f;
      if (num < 1) return totalScaleMin.Value;

      var zoneSV = this.ParameterStore.GetPIDZoneSv(ch, num);
      if (!zoneSV.HasValue) return totalScaleMin.Value;
      return zoneSV.Value;
    }

    /// <summary>
    /// Mirrors GetMinPIDZoenSV. It returns 99999 without a scale max, and returns the scale max for
    /// num above 7 or when zone num's SV is unset.
    /// </summary>
    float GetMaxPIDZoenSV(int num, int ch)
    {
      var totalScaleMax = this.ParameterStore.GetTotalScaleMax(this.SelectedDeviceType);
      if (!totalScaleMax.HasValue) return 99999f;
      if (num > 7) return totalScaleMax.Value;

      var zoneSV = this.ParameterStore.GetPIDZoneSv(ch, num);
      if (!zoneSV.HasValue) return totalScaleMax.Value;
      return zoneSV.Value;
    }

    // 等分に変化させる
    void InitializePIDZoneSV(int ch)
    {
      // Without a decimal point nothing is written and the existing zone SVs stay as they are.
      int? decimalPoint = this.ParameterStore.GetLinearScaleDecimalPoint();
      if (!decimalPoint.HasValue) return;

      float? min, max;
      GetScaleMinMax(decimalPoint.Value, out min, out max);

      // The span is cut into 8 equal zones, which needs 7 boundaries for zones 1 to 7. With min 0
      // and max 100 the offset is 12.5, giving 12.5, 25, … 87.5 before RoundDown.
      double offset = (max.Value - min.Value) / 8f;
      double incValue = min.Value;

      Enumerable.Range(1, 7).ForEach(o =>
        {
          // incValue carries the unrounded sum, so the rounding of one boundary does not shift the
          // ones after it.
          double temp = incValue + offset;
          this.ParameterStore.SetPIDZoneSv(ch, o, temp.RoundDown(decimalPoint.Value).ToSingleOrNull());
          incValue = temp;
        }
      );
    }

    #endregion

    #region PARAMETER ALARM AND ATTRIBUTE ALARM

    /// <summary>
    /// Rows 0 and 1, row 10 and column 0 are left alone; AfterEdit has no branch for rows 0, 1 or
    /// 10.
    /// </summary>
    private void AlarmGrid_StartEdit(object sender, RowColEventArgs e)
    {
      if (e.Row <= 1)      return;
      if (e.Row == 10)     return;
      if (e.Col <= 0)      return;

      (sender as AlarmGrid).InvalidateCellsOperation(e);
    }

    private void AlarmGrid_AfterEdit(object sender, RowColEventArgs e)
    {
      // Each column is one alarm level, so column 1 is level 1.
      int level = e.Col;

      // ※状態はプロパティを参照して出し分ける

      if (2 == e.Row)      // 種類
      {
        // The kind is stored first because every following call reads it back from the store. The
        // dead band range must be set before SetAlarmDeadBandData, which clamps against that
        // editor's new limits. Likewise the value range is set before the values are shown.
        SetAlarmKindValue(e, level);
        SetAlarmEditable(level);
        SetAlarmDeadBandRange(level);
        SetAlarmDeadBandData(level);
        AlarmGrid.SetDataWith(4, e.Col, this.ParameterStore.GetAlarmDeadBand(level));
        DispAlarmJudgmentTime(level);
        SetAlarmValueRange(level);
        DispAlarmValueData(level);
      }
      else if (3 == e.Row)      // 遅延時間
      {
        SetAlarmDelayValue(e, level);
      }
      else if (4 == e.Row)    // デットバンド
      {
        SetAlarmDeadBandValue(e, level);
      }
      else if (5 == e.Row)     // CH
      {
        SetAlarmCHValue(e, level);
      }
      else if (6 == e.Row)     // 待ち
      {
        SetAlarmWaitValue(e, level);
      }
      else if (7 == e.Row)     // ラッチ
      {
        SetAlarmLatchValue(e, level);
      }
      else if (8 == e.Row)     // リセット動作
      {
        SetAlarmResetActionValue(e, level);
      }
      else if (9 == e.Row)     // 判定時間
      {
        SetAlarmJudgmentTimeValue(e, level);
      }
      else if (11 == e.Row)     // 値
      {
        // Rows 11 to 18 map to value numbers 1 to 8, that is, row minus 10.
        SetAlarmValue(e, level, 1);
      }
      else if (12 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 2);
      }
      else if (13 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 3);
      }
      else if (14 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 4);
      }
      else if (15 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 5);
      }
      else if (16 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 6);
      }
      else if (17 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 7);
      }
      else if (18 == e.Row)     // 値
      {
        SetAlarmValue(e, level, 8);
      }
    }

    void SetAlarmKindValue(RowColEventArgs e, int level)
    {
      if (AlarmGrid.IsWithinRange(e))
      {
        this.ParameterStore.SetAlarmKind(level, AlarmGrid.GetCellValue<int?>(e));
      }
      else
      {
        AlarmGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetAlarmKind(level));
      }
    }

    void SetAlarmDelayValue(RowColEventArgs e, int level)
    {
      if (AlarmGrid.IsWithinRange(e))
        this.ParameterStore.SetAlarmDelay(level, AlarmGrid.GetCellValue<int?>(e));
      else
        AlarmGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetAlarmDelay(level));

    }

    void SetAlarmDeadBandValue(RowColEventArgs e, int level)
    {
      if (AlarmGrid.IsWithinRange(e))
        this.ParameterStore.SetAlarmDeadBand(level, AlarmGrid.GetCellValue<float?>(e));
      else
        AlarmGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetAlarmDeadBand(level));

    }

    void SetAlarmCHValue(RowColEventArgs e, int level)
    {
      if (AlarmGrid.IsWithinRange(e))
        this.ParameterStore.SetAlarmCH(level, AlarmGrid.GetCellValue<int?>(e));
      else
        AlarmGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetAlarmCH(level));
    }

    /// <summary>
    /// Unlike the other setters there is no range check: the checkbox's bool? is stored as it is,
    /// including null.
    /// </summary>
    void SetAlarmWaitValue(RowColEventArgs e, int level)
    {
      this.ParameterStore.SetAlarmWait(level, AlarmGrid.GetCellValue<bool?>(e));
    }

    void SetAlarmLatchValue(RowColEventArgs e, int level)
    {
      this.ParameterStore.SetAlarmLatch(level, AlarmGrid.GetCellValue<bool?>(e));
    }

    /// <summary>
    /// A cell value of 0 becomes false and any other number becomes true. An empty cell leaves
    /// state null, which is stored as null.
    /// </summary>
    void SetAlarmResetActionValue(RowColEventArgs e, int level)
    {
      bool? state = null;
      var value = AlarmGrid.GetCellValue<int?>(e);
      if (value.HasValue) state = value == 0 ? false : true;

      this.ParameterStore.SetAlarmResetAction(level, state);
    }

    void SetAlarmJudgmentTimeValue(RowColEventArgs e, int level)
    {
      if (AlarmGrid.IsWithinRange(e))
        this.ParameterStore.SetAlarmJudgmentTime(level, AlarmGrid.GetCellValue<int?>(e));
      else
        AlarmGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetAlarmJudgmentTime(level));
    }

    void SetAlarmValue(RowColEventArgs e, int level, int num)
    {
      if (AlarmGrid.IsWithinRange(e))
        this.ParameterStore.SetSettingAlarmValue(level, num, AlarmGrid.GetCellValue<float?>(e));
      else
        AlarmGrid.SetDataWith(e.Row, e.Col, this.ParameterStore.GetSettingAlarmValue(level, num));
    }

    /// <summary>
    /// Without a stored kind no row style is touched. Rows 3 to 9 each get a per-level style, so
    /// enabling a row for one level does not affect other levels.
    /// </summary>
    void SetAlarmEditable(int level)
    {
      // 警報種類切替時の設定項目の編集可能／不可をセットする
      var kind = this.ParameterStore.GetAlarmKind(level);
      if (!kind.HasValue) return;

      var ctx = kind.Value.ToAlarmType().GetContext();

      // 遅延
      SetAlarmEditable(ctx.DelayEditable, level,
        3, String.Format("Delay_AL{0}", level));

      // デットバンド
      SetAlarmEditable(ctx.DeadBandEditable, level,
        4, String.Format("DeadBand_AL{0}", level));

      // CH
      SetAlarmEditable(ctx.JudgmentCHEditable, level,
        5, String.Format("JudgmentCH_AL{0}", level));

      // 待ち
      SetAlarmEditable(ctx.WaitEditable, level,
        6, String.Format("Wait_AL{0}", level));

      // ラッチ
      SetAlarmEditable(ctx.LatchEditable, level,
        7, String.Format("Latch_AL{0}", level));

      // リセット動作
      SetAlarmEditable(ctx.ResetActionEditable, level,
        8, String.Format("ResetAction_AL{0}", level));

      // 判定時間
      SetAlarmEditable(ctx.JudgmentTimeEditable, level,
        9, String.Format("JudgmentTime_AL{0}", level));
    }

    /// <summary>
    /// The back colour is reset to Window first, so a row disabled under the previous kind becomes
    /// editable-looking again. Only then is the invalid colour laid over it.
    /// </summary>
    void SetAlarmEditable(bool editable, int level, int row, string styleName)
    {
      // 現在の状態をセットし
      AlarmGrid.Styles[styleName].SetBackColorWith(SystemColors.Window);

      // 無効状態の場合は無効状態の色をセット
      if (!editable)
      {
        AlarmGrid.Styles[styleName].SetInvalidBackColorWith();
      }

      // スタイルを更新する
      int col = level;
      AlarmGrid.SetCellStyleWith(row, col, styleName);
    }

    void SetAlarmDeadBandRange(int level)
    {
      int col = level;
      var styleName = String.Format("DeadBand_AL{0}", level);

      // 名称と文字列書式を変更する
      int decimalPlace = this.ParameterStore.ToDecimalContxt(this.SelectedDeviceType).GetAlarmDeadBand(level);
      // diff is 10 to the power of minus decimalPlace. With 1 decimal place diff is 0.1, so the
      // limits run from 0 to 9999.9.
      float diff = 1 / (float)Math.Pow(10.0f, decimalPlace);

      var editor = AlarmGrid.GetCellStyle(4, col).Editor as SingleCellEditor;
      editor.SetDecimalPlacesWith(decimalPlace);
      editor.SetLimitWith(0 * diff, 99999 * diff);

      AlarmGrid.Styles[styleName].SetFormatWith(decimalPlace.ToDecimalFormat());
      AlarmGrid.SetCellStyleWith(4, col, styleName);
    }

    void SetAlarmDeadBandData(int level)
    {
      int col = level;
      // 補正
      var editor = AlarmGrid.GetCellStyle(4, col).Editor as SingleCellEditor;
      var dead = this.ParameterStore.GetAlarmDeadBand(level);
      // A null dead band stays null, since lifted comparisons with null are false; only real
      // values are clamped into the editor's range.
      if (dead < (float)editor.Minimum) dead = (float)editor.Minimum;
      if (dead > (float)editor.Maximum) dead = (float)editor.Maximum;

      this.ParameterStore.SetAlarmDeadBand(level, dead);

      // 表示を更新する
      AlarmGrid.SetDataWith(4, col, dead);
    }

    void SetAlarmValueRange(int level)
    {
      // Rows 11 to 18 hold the 8 alarm values. They share one style per level, so each pass sets
      // the same format on it.
      Enumerable.Range(11, 8).ForEach(i =>
        {
          int col = level;
          string styleName = String.Format("Value_AL{0}", level);

          int decimalPlace = this.ParameterStore.ToDecimalContxt(this.SelectedDeviceType).GetSettingAlarmValue(level);
          float diff = 1 / (float)Math.Pow(10.0f, decimalPlace);

          var kind = this.ParameterStore.GetAlarmKind(level);
          // With no stored kind this row's editor is left unchanged and the loop moves to the next
          // row.
          if (!kind.HasValue) return;
          var ctx = kind.Value.ToAlarmType().GetContext();

          var editor = AlarmGrid.GetCellStyle(i, col).Editor as SingleCellEditor;
          editor.SetDecimalPlacesWith(decimalPlace);
          // The kind's Min and Max are scaled by diff. For example, Max 9999 with 2 decimal places
          // gives an upper limit of 99.99.
          editor.SetLimitWith(ctx.Min * diff, ctx.Max * diff);

          AlarmGrid.Styles[styleName].SetFormatWith(decimalPlace.ToDecimalFormat());
          AlarmGrid.SetCellStyleWith(i, col, styleName);
        }
      );
    }

    #endregion

    /// <summary>
    /// Fixed header rows and columns are skipped. Only rows 6 and 12 show a tooltip, for channel 1
    /// and channel 2 respectively.
    /// </summary>
    private void ATGrid_StartEdit(object sender, RowColEventArgs e)
    {
      var grid = sender as ATGrid;
      if (e.Col < grid.Cols.Fixed) return;
      if (e.Row < grid.Rows.Fixed) return;

      if (e.Row == 6 || e.Row == 12)
      {
        // col is e.Col minus 1. The tooltip's minimum comes from zone col-1 and its maximum from
        // zone col; for example, e.Col 3 gives col 2, so the range runs from zone 1's SV to zone
        // 2's SV, each falling back to the scale limits.
        int col = e.Col - 1;
        int ch = e.Row == 6 ? 1 : 2;
        var min = GetMinPIDZoenSV(col - 1, ch);
        var max = GetMaxPIDZoenSV(col, ch);

        ShowDescriptionToolTip(grid, e, String.Format(ATToolTip.ZoneSVRange, min, max));
      }
    }
  }
}
