/*
 * Typed wrapper over MethodInfo.GetCustomAttributes that yields each attribute of type T lazily,
 * so the lookup runs only when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MileNix.Reflection
{
	public static class ExtensionOfMethodInfo
	{
		public static IEnumerable<T> GetCustomAttributes<T>(this MethodInfo sourece, bool inherit = false) where T : Attribute
		{
			foreach (var item in sourece.GetCustomAttributes(typeof(T), inherit))
			{
				yield return item as T;
			}
		}
	}
}
