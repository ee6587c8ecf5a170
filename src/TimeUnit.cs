using MileNix.Attributes;

namespace MileNix
{
    /// <summary>
    /// 時間単位
    /// </summary>
    public enum TimeUnit
    {
        [Disp(true)]
        HourMinute = 0,
        [Disp(true)]
        MinuteSecond = 1,
        /// <summary>
        /// None is 99 and Disp(false): it is stored as null, and 0 is a real unit.
        /// </summary>
        [Disp(false)]
        None = 99,
    }
}
