/*
 * Sets a trace listener's name and returns it so calls can be chained.
 */
using System.Diagnostics;

namespace MileNix.Diagnostics
{
	public static class ExtensionOfTraceListener
	{
		public static T SetNameWith<T>( this T source, string value ) where T : TraceListener
		{
			source.Name = value;
			return source;
		}
	}
}
