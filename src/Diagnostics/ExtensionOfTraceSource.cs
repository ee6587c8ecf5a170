/*
 * Writes text or objects, with or without a category, to the listeners of a TraceSource, in the
 * order they sit in its collection. These calls skip the source's Switch, so its level setting
 * does not filter what reaches the listeners.
 */
using System.Diagnostics;

namespace MileNix.Diagnostics
{
	public static class ExtensionOfTraceSource
	{
		/// <summary>
		/// Write adds no line terminator, so successive calls continue on the same line. The
		/// WriteLine overloads end each entry with a line terminator.
		/// </summary>
		public static void Write<T>( this T source, string message ) where T : TraceSource
		{
			// The loop walks the listener collection by index. With an empty collection nothing is
			// written and no error is raised.
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].Write( message );
			}
		}

		public static void Write<T>( this T source, object o ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].Write( o );
			}
		}

		public static void Write<T>( this T source, string message, string category ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].Write( message, category );
			}
		}

		public static void Write<T>( this T source, object o, string category ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].Write( o, category );
			}
		}

		public static void WriteLine<T>( this T source, string message ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].WriteLine( message );
			}
		}

		public static void WriteLine<T>( this T source, object o ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].WriteLine( o );
			}
		}

		public static void WriteLine<T>( this T source, string message, string category ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].WriteLine( message, category );
			}
		}

		public static void WriteLine<T>( this T source, object o, string category ) where T : TraceSource
		{
			for ( int i = 0; i < source.Listeners.Count; i++ )
			{
				source.Listeners[ i ].WriteLine( o, category );
			}
		}
	}
}
