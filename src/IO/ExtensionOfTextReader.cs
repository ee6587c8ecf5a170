/*
 * Reads a TextReader lazily one line at a time. The caller still owns the reader and must dispose
 * it.
 */
using System.Collections.Generic;
using System.IO;
using MileNix.Linq;

namespace MileNix.IO
{
	public static class ExtensionOfTextReader
	{
		/// <summary>
		/// 行ごとに分割して列挙を行います。
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static IEnumerable<string> EnumerateLine( this TextReader source )
		{
			while ( true )
			{
				string reader = source.ReadLine();
				// ReadLine gives null only at end of input. A blank line comes back as an empty
				// string and is still yielded.
				if ( reader == null )
				{
					yield break;
				}
				yield return reader;
			}
		}
	}
}
