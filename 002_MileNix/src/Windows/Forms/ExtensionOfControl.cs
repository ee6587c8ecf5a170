using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    public static class ExtensionOfControl
    {
        /// <summary>
        /// The Tag as a T, or null when it holds something else.
        /// </summary>
        public static T GetTag<T>(this Control source) where T : class
        {
            return source.Tag as T;
        }

        public static IEnumerable<T> Enumerate<T>(this Control.ControlCollection source)
        {
            return source.OfType<T>();
        }

        public static IEnumerable<TabPage> Enumerate(this TabControl.TabPageCollection source)
        {
            return source.Cast<TabPage>();
        }

        public static DirectoryInfo GetSelectedPath(this FolderBrowserDialog source)
        {
            return new DirectoryInfo(source.SelectedPath);
        }

        public static void Raise<T>(this EventHandler<T> source, object sender, T e)
        {
            source?.Invoke(sender, e);
        }
    }
}
