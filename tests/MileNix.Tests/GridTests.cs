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
        public void APatternStepCellWithAColourAndEditorStyleKeepsTheRowsTypeAndRange()
        {
            var grid = NewPatternGrid();
            grid.SetCellStyle(PatternGrid.RowIndex.PID1, 2, PatternGrid.StyleName.ValidInt2);

            Assert.Equal(typeof(int?), grid.GetType(new RowColEventArgs(PatternGrid.RowIndex.PID1, 2)));
            Assert.True(IsWithinRange(grid, PatternGrid.RowIndex.PID1, 2, 9));
            Assert.False(IsWithinRange(grid, PatternGrid.RowIndex.PID1, 2, 10));
        }
    }
}
