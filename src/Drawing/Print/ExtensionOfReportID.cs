/*
 * Extension methods that convert ReportID values to and from int, build display text, read member
 * attributes and test for a pattern value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MileNix.Drawing.Print
{
    /// <summary>
    /// ReportIDの拡張メソッド集です
    /// </summary>
    public static class ExtensionOfReportID
    {
        /// <summary>
        /// Zero is looked up in the ReportID resources by its ToString text, and GetString gives
        /// null if that key is absent. Any other value returns its decimal number, e.g. 12 gives
        /// "12".
        /// </summary>
        public static string GetDisplayText(this ReportID source)
        {
            if (source == 0)
                // ユーザー定義パターン番号
                return Properties.ReportID.ResourceManager.GetString(source.ToString());
            else
                // 共通パターン番号
                return ((int)source).ToString();
        }

        /// <summary>
        /// A value with no named member makes Enum.GetName return null, and GetField then throws;
        /// inherited attributes are not read.
        /// </summary>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this ReportID source) where T : Attribute
        {
            return typeof(ReportID).GetField(Enum.GetName(typeof(ReportID), source)).GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        public static int ToInt32(this ReportID source)
        {
            return ((IConvertible)source).ToInt32(null);
        }

        /// <summary>
        /// The cast accepts any int, named or not.
        /// </summary>
        public static ReportID ToReportID(this int source)
        {
            return (ReportID)source;
        }

        public static bool IsPattern(this ReportID source)
        {
            // True for every value except zero, PatternList and NONE, including numbers that have
            // no named member.
            return source != 0 && source != ReportID.PatternList && source != ReportID.NONE;
        }
    }
}
