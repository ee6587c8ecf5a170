using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// 出力設定方式
    /// </summary>
    public enum OutputSettingMethod
    {
        [Disp(true)]
        Scale = 0,
        [Disp(true)]
        LimitSetting = 1,
        /// <summary>
        /// None is 99 and Disp(false): it is stored as null.
        /// </summary>
        [Disp(false)]
        None = 99,
    }
}
