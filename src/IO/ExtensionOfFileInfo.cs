/*
 * Copies a file into a folder under its own name, either refusing or allowing an overwrite, and
 * finds the drive that holds a file.
 */
using System.IO;
using MileNix.Linq;

namespace MileNix.IO
{
	public static class ExtensionOfFileInfo
	{
		/// <summary>
		/// 指定したフォルダへ同じファイル名でコピーします。
		/// </summary>
		/// <param name="source"></param>
		/// <param name="directory"></param>
		/// <returns></returns>
		public static FileInfo CopyTo( this FileInfo source, DirectoryInfo directory )
		{
			var path = Path.Combine( directory.FullName, source.Name );
			// This overload throws IOException if a file with that name already exists in the
			// folder.
			return source.CopyTo( path );
		}

		public static FileInfo CopyTo( this FileInfo source, DirectoryInfo directory, bool overrideExists )
		{
			var path = Path.Combine( directory.FullName, source.Name );
			return source.CopyTo( path, overrideExists );
		}

		public static DriveInfo ToDriveInfo( this FileInfo source )
		{
			// The drive is found through the root of the file's directory.
			return new DriveInfo( source.Directory.Root.Name );
		}
	}
}
