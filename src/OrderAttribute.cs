using System;

namespace MileNix
{
    /// <summary>
    /// 表示順番
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class OrderAttribute : Attribute
    {
        /// <summary>
        /// 表示順
        /// </summary>
        public int Order
        {
            get;
            private set;
        }

        /// <summary>
        /// 表示順を指定する
        /// </summary>
        /// <param name="order">表示順</param>
        public OrderAttribute(int order)
        {
            // This attribute holds no rule on uniqueness, so two members may share the same order.
            this.Order = order;
        }
    }
}
