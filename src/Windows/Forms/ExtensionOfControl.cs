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

        /// <summary>
        /// The controls of the collection that are a T.
        /// </summary>
        public static IEnumerable<T> Enumerate<T>(this Control.ControlCollection source)
        {
            return source.OfType<T>();
        }

        /// <summary>
        /// The tab pages of the collection, in order.
        /// </summary>
        public static IEnumerable<TabPage> Enumerate(this TabControl.TabPageCollection source)
        {
            return source.Cast<TabPage>();
        }

        /// <summary>
        /// The selected folder as a DirectoryInfo.
        /// </summary>
        public static DirectoryInfo GetSelectedPath(this FolderBrowserDialog source)
        {
            return new DirectoryInfo(source.SelectedPath);
        }

        /// <summary>
        /// Raises the event; nothing happens when it has no handler.
        /// </summary>
        public static void Raise<T>(this EventHandler<T> source, object sender, T e)
        {
            if (source.NotNull())
            {
                source.Invoke(sender, e);
            }
        }
    }
}
