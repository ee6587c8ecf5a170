namespace MileNix
{
    /// <summary>
    /// 列挙型の拡張クラスです。(OperatingConditionGrid が using static で参照するだけで、メンバーはありません)
    /// </summary>
    public static class ExtensionOfEnumType
    {
    }
}
