/*
 * Lazily lists the directories or files under a drive's root, wrapping each path in a
 * DirectoryInfo or FileInfo. It also turns the drive's name into its bare letter form.
 */
using System.Collections.Generic;
using System.IO;
using MileNix.Linq;

namespace MileNix.IO
{
	public static class ExtensionOfDriveInfo
	{
		public static IEnumerable<DirectoryInfo> EnumerateDirectories( this DriveInfo source, string serachPattern, SearchOption searchOption )
		{
			// The search runs only while the result is enumerated, so access errors in subfolders
			// surface part way through the loop.
			var directories = Directory.EnumerateDirectories( source.Name, serachPattern, searchOption );
			foreach ( var item in directories )
			{
				yield return new DirectoryInfo( item );
			}
		}

		public static IEnumerable<FileInfo> EnumerateFiles( this DriveInfo source, string serachPattern, SearchOption searchOption )
		{
			var files = Directory.EnumerateFiles( source.Name, serachPattern, searchOption );
			foreach ( var item in files )
			{
				yield return new FileInfo( item );
			}
		}

		public static string ToDriveLetter( this DriveInfo source )
		{
			// Removing the backslash turns a name such as C:\ into C:.
			return source.Name.Replace( @"\", string.Empty );
		}
	}
}
