/*
 * Method-only attribute holding a Target string that is set once by the constructor and has no
 * public setter.
 */
using System;

namespace MileNix.Drawing.Print
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ReportReplacementAttribute : Attribute
    {
        public ReportReplacementAttribute(string target)
        {
            this.Target = target;
        }

        public string Target { private set; get; }
    }
}
