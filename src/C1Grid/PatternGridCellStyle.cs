namespace MileNix.C1Grid
{
    /// <summary>
    /// Names of cell styles that PatternGrid registers and the pattern page changes later. Each
    /// member's ToString() is the style name, as in PatternGrid.StyleName (including the
    /// "VlidStepTime" spelling).
    /// </summary>
    public enum PatternGridCellStyle
    {
        PatternMethod,
        OutputValue1,
        OutputValue2,
        VlidStepTime,
        NextValidStepTime,
        ValidSingle3,
    }
}
