/*
 * Appends bytes to a file, creating it if it is missing, and reads a file back lazily as
 * fixed-size chunks.
 */
using System.Collections.Generic;
using System.IO;
using MileNix.Linq;

namespace MileNix.IO
{
	public static class BinaryFile
	{
		public static void Append( string path, byte[] buffer )
		{
			using ( var fs = new FileStream( path, FileMode.Append ) )
			using ( var bw = new BinaryWriter( fs ) )
			{
				bw.Write( buffer );
			}
		}

		public static IEnumerable<byte[]> EnumerateBytes( string path, int count )
		{
			byte[] buffer;
			using ( var fs = new FileStream( path, FileMode.Open ) )
			using ( var br = new BinaryReader( fs ) )
			{
				// ReadBytes gives a short array only at end of file, so the last chunk may be
				// smaller. An empty array ends the loop. Each chunk is a new array.
				while ( ( buffer = br.ReadBytes( count ) ).Length != 0 )
				{
					yield return buffer;
				}
			}
		}
	}
}
