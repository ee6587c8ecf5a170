using System;

namespace MileNix
{
    /// <summary>
    /// オーダ2桁仕様機種に対して表示する/しないを指定する
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DispAttribute : Attribute
    {
        /// <summary>
        /// 表示する/しない
        /// </summary>
        public bool IsDisp
        {
            get;
            private set;
        }

        /// <summary>
        /// 表示する/しない
        /// </summary>
        /// <param name="isDisp">true:表示 false:非表示</param>
        public DispAttribute(bool isDisp)
        {
            // true shows the member and false hides it for the models this applies to.
            this.IsDisp = isDisp;
        }
    }
}
