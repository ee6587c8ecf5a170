namespace MileNix.C1Grid
{
    /// <summary>
    /// Names of the PatternGrid cell styles that mark a cell valid or invalid. Each member's
    /// ToString() is the style name, as in PatternGrid.StyleName.
    /// </summary>
    public enum ValidityCheckName
    {
        Invalid,
        InvalidStepAmount,
        ValidTSNumber1,
        ValidTSNumber2,
        ResetSV,
    }
}
