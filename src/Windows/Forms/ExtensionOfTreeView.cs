/*
 * Reports whether any node directly in the collection has exactly the given Text; child nodes are
 * not searched, and == compares case-sensitively.
 */
using System;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
	public static class ExtensionOfTreeView
	{
        public static bool IsFindNode(this TreeNodeCollection source, String name)
        {
            foreach (var i in source)
            {
                if(((TreeNode)i).Text == name)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
