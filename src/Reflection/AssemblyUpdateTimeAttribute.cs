/*
 * Assembly-level attribute that stores the text passed to its constructor and exposes it through a
 * read-only property.
 */
using System;

namespace MileNix.Reflection
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AssemblyUpdateTimeAttribute : Attribute
	{
		public AssemblyUpdateTimeAttribute(string text)
		{
			this.DateTime = text;
		}

		public string DateTime { get; private set; }
	}
}
