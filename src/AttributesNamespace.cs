namespace MileNix.Attributes
{
    /// <summary>
    /// 名前空間 MileNix.Attributes を定義するためだけの型です。
    /// 属性そのもの (Disp, DeviceType など) は名前空間 MileNix にあります。
    /// </summary>
    internal static class AttributesNamespace
    {
    }
}
