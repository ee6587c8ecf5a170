/*
 * Extension methods on Assembly: the folder is derived from the local path, which Uri derives from
 * the CodeBase URI string, and each attribute reader returns the first match's text, or an empty
 * string when no such attribute is applied.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace MileNix.Reflection
{
	public static class ExtensionOfAssembly
	{
		public static string GetCodeBaseLocalPath(this Assembly source)
		{
			var uri = new Uri(source.CodeBase);
			return uri.LocalPath;
		}


		public static string GetCodeBaseFolder(this Assembly source)
		{
			return Path.GetDirectoryName(GetCodeBaseLocalPath(source));
		}


		public static string GetInformationalVersion(this Assembly source)
		{
			var attributes = from x in source.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false)
							 select x as AssemblyInformationalVersionAttribute;

			if (!attributes.Any()) { return string.Empty; }

			return attributes.First().InformationalVersion;
		}


		/// <summary>
		/// Reads AssemblyUpdateTimeAttribute and returns its text as given, without parsing it.
		/// </summary>
		public static string GetUpdateTime(this Assembly source)
		{
			var attributes = from x in source.GetCustomAttributes(typeof(AssemblyUpdateTimeAttribute), false)
							 select x as AssemblyUpdateTimeAttribute;

			if (!attributes.Any()) { return string.Empty; }

			return attributes.First().DateTime;
		}
	}
}
