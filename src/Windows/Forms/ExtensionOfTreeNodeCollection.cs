/*
 * Extension helpers for TreeNodeCollection: a typed enumeration, a predicate search that returns
 * the first match's index, and an insert that appends when the index is out of range.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MileNix.Windows.Forms
{
    public static class ExtensionOfTreeNodeCollection
    {
        public static System.Collections.Generic.IEnumerable<TreeNode> Enumerate(this TreeNodeCollection source)
        {
            return source.Cast<TreeNode>();
        }

        public static int FindIndex(this TreeNodeCollection source, Func<TreeNode, bool> condition)
		{
            for (var i = 0; i < source.Count; i++)
			{
				if (condition(source[i]))
				{
					return i;
				}
			}
			// Returns -1 when no node matches, including for an empty collection.
			return -1;
        }

        public static TreeNodeCollection InsertOrAdd(this TreeNodeCollection source, int index, TreeNode node)
		{
            // A negative index such as FindIndex's -1, or one at or past Count, appends the node
            // instead of throwing.
            if (index < 0 || index >= source.Count)
            {
                source.Add(node);
            }
            else
            {
                source.Insert(index, node);
            }
            return source;
        }
	}
}
