namespace MileNix
{
    /// <summary>
    /// 列挙型の拡張クラスです。(using static で参照されるだけで、メンバーはありません)
    /// </summary>
    public static class ExtensionOfEnumType
    {
    }
}
