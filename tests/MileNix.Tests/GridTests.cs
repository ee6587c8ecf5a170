using System.Collections;
using System.Linq;
using C1.Win.C1FlexGrid;
using MileNix.C1Grid;
using Xunit;

namespace MileNix.Tests
{
    /// <summary>
    /// The parameter and pattern grids as their edit handlers use them: a value is kept when
    /// IsWithinRange says so and put back otherwise. Grids are controls: needs an X display
    /// (Xvfb) under Mono.
    /// </summary>
    public class GridTests
    {
        private static PIDGrid NewPIDGrid()
        {
            var grid = new PIDGrid();
            grid.SetupRowCol();
            return grid;
        }

        /// <summary>The pattern grid with the styles that MainForm.SetStyle adds.</summary>
        private static PatternGrid NewPatternGrid()
        {
            var grid = new PatternGrid();
            grid.SetupRowCol();
            grid.SetSingleCellEditor();
            grid.SetIntTextCellEditor();
            grid.SetTSNumber();
            return grid;
        }

        private static bool IsWithinRange(C1FlexGrid grid, int row, int col, object value)
        {
            grid.SetData(row, col, value);
            return grid.IsWithinRange(new RowColEventArgs(row, col));
        }

        [Fact]
        public void APIDValueInRangeIsKeptInACellWhoseStyleSetsOnlyItsFormat()
        {
            var grid = NewPIDGrid();

            Assert.NotNull(grid.GetCellStyle(PIDGrid.RowIndex.StepP, PIDGrid.ColIndex.CH1));
            Assert.True(IsWithinRange(grid, PIDGrid.RowIndex.StepP, PIDGrid.ColIndex.CH1, 999.9f));
            Assert.True(IsWithinRange(grid, PIDGrid.RowIndex.ZoneI, PIDGrid.ColIndex.CH2, 9999));
        }

        [Fact]
        public void APIDValueOutOfRangeIsRefused()
        {
            var grid = NewPIDGrid();

            Assert.False(IsWithinRange(grid, PIDGrid.RowIndex.StepP, PIDGrid.ColIndex.CH1, 1000f));
            Assert.False(IsWithinRange(grid, PIDGrid.RowIndex.ZoneI, PIDGrid.ColIndex.CH2, 10000));
            Assert.False(IsWithinRange(grid, PIDGrid.RowIndex.StepARWL, PIDGrid.ColIndex.CH1, null));
        }

        [Fact]
        public void APatternStepCellWithAColourAndEditorStyleKeepsTheRowsTypeAndRange()
        {
            var grid = NewPatternGrid();
            grid.SetCellStyle(PatternGrid.RowIndex.PID1, 2, PatternGrid.StyleName.ValidInt2);

            Assert.Equal(typeof(int?), grid.GetType(new RowColEventArgs(PatternGrid.RowIndex.PID1, 2)));
            Assert.True(IsWithinRange(grid, PatternGrid.RowIndex.PID1, 2, 9));
            Assert.False(IsWithinRange(grid, PatternGrid.RowIndex.PID1, 2, 10));
        }

        [Fact]
        public void ADataMapCellShowsTheTextOfItsValue()
        {
            var grid = new AlarmGrid();
            grid.SetupRowCol();
            var map = grid.Rows[AlarmGrid.RowIndex.Kind].DataMap;
            var key = map.Keys.Cast<int>().Last();

            grid[AlarmGrid.RowIndex.Kind, 1] = key;

            Assert.Equal(map[key], grid.GetDataDisplay(AlarmGrid.RowIndex.Kind, 1));
            Assert.True(grid.IsWithinRange(new RowColEventArgs(AlarmGrid.RowIndex.Kind, 1)));
        }

        [Fact]
        public void ATimeSignalCellShowsTheTextOfItsMapThroughItsStyle()
        {
            var grid = NewPatternGrid();
            grid.SetCellStyle(PatternGrid.RowIndex.TS1, 2, PatternGrid.StyleName.ValidTSNumber1);
            IDictionary map = grid.Styles[PatternGrid.StyleName.ValidTSNumber1].DataMap;

            grid[PatternGrid.RowIndex.TS1, 2] = 31;

            Assert.Equal(map[31], grid.GetDataDisplay(PatternGrid.RowIndex.TS1, 2));
        }

        [Fact]
        public void GetCellValueReturnsTheValueInTheCellsType()
        {
            var grid = NewPIDGrid();
            grid.SetData(PIDGrid.RowIndex.StepP, PIDGrid.ColIndex.CH1, 12);
            grid.SetData(PIDGrid.RowIndex.StepI, PIDGrid.ColIndex.CH1, (byte)7);

            Assert.Equal(12f, grid.GetCellValue<float?>(PIDGrid.RowIndex.StepP, PIDGrid.ColIndex.CH1));
            Assert.Equal(7, grid.GetCellValue<int?>(PIDGrid.RowIndex.StepI, PIDGrid.ColIndex.CH1));
        }
    }
}
