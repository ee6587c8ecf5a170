using System;
using System.Collections.Generic;
using System.IO;
using MileNix.Linq;

namespace MileNix.IO
{
	public static class ExtensionOfDirectoryInfo
	{
		/// <summary>
		/// System.IO.DriveInfo に変換します。
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static DriveInfo ToDriveInfo( this DirectoryInfo source )
		{
			// Root.Name is the drive root, which DriveInfo accepts; network paths will not form a
			// valid drive.
			return new DriveInfo( source.Root.Name );
		}

		/// <summary>
		/// 条件を満たすときフォルダを作成します。
		/// </summary>
		/// <param name="source"></param>
		public static DirectoryInfo CreateIf( this DirectoryInfo source, Predicate<DirectoryInfo> condition )
		{
			// The condition decides; the directory is returned unchanged either way, allowing
			// chaining.
			if ( !condition( source ) )
				return source;

			source.Create();
			return source;
		}

		/// <summary>
		/// そのフォルダ自体を指定した名前に変更する。変更後のDirectoryInfoを返します。
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static DirectoryInfo Rename( this DirectoryInfo source, string name )
		{
			// The new name is placed under the same parent; Parent is null for a drive root.
			var rename = source.Parent.AppendFolderName( name );
			// The returned object is new; source still holds the old path after the move.
			source.MoveTo( rename.FullName );
			return rename;
		}

		/// <summary>
		/// 指定したフォルダ直下の、指定した名前のフォルダを表す DirectoryInfo を返します。
		/// </summary>
		/// <param name="source"></param>
		/// <param name="name">nullは不可</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">指定したパスが無効な場合・nullパスを指定した場合もエラー</exception>
		public static DirectoryInfo AppendFolderName( this DirectoryInfo source, string name )
		{
			// If name is rooted, Path.Combine discards source and returns name alone.
			string path = Path.Combine( source.FullName, name );
			return new DirectoryInfo( path );
		}

		/// <summary>
		/// 指定したフォルダ直下の、指定した名前のファイルを表す FileInfo を返します。
		/// </summary>
		/// <param name="source"></param>
		/// <param name="name">nullは不可</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">指定したパスが無効な場合・nullパスを指定した場合もエラー</exception>
		public static FileInfo AppendFileName( this DirectoryInfo source, string name )
		{
			string path = Path.Combine( source.FullName, name );
			return new FileInfo( path );
		}

		/// <summary>
		/// 指定したフォルダ直下の、書式から作った名前のファイルを表す FileInfo を返します。
		/// </summary>
		/// <param name="source"></param>
		/// <param name="format">String.Format( format, arg )で判定・nullは不可</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">指定したパスが無効な場合・nullパスを指定した場合もエラー</exception>
		public static FileInfo AppendFileName( this DirectoryInfo source, string format, object arg )
		{
			// The formatted string becomes the name, so the same rooted-path rule applies.
			string path = Path.Combine( source.FullName, string.Format( format, arg ) );
			return new FileInfo( path );
		}

		public static IEnumerable<FileInfo> EnumerateFiles( this DirectoryInfo source, string serachPattern, SearchOption searchOption )
		{
			// Directory.EnumerateFiles yields lazily, so FileInfo objects are built only as the
			// caller asks.
			var files = Directory.EnumerateFiles( source.FullName, serachPattern, searchOption );
			foreach ( var item in files )
			{
				yield return new FileInfo( item );
			}
		}
	}
}
