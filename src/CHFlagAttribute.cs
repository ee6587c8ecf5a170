/*
 * Field-only attribute that stores a single CHFlag value, set once by its constructor and
 * read-only afterwards.
 */
using System;

namespace MileNix
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CHFlagAttribute : Attribute
    {
        public CHFlag Flag
        {
            get;
            private set;
        }

        public CHFlagAttribute(CHFlag flag)
        {
            this.Flag = flag;
        }
    }
}
