/*
 * String helpers: a null-or-empty test that also works when called on a null string, and removal
 * of all whitespace.
 */
using System;
using System.Linq;

namespace MileNix
{
    public static class ExtensionOfString
    {
        public static bool IsNullOrEmpty(this string source)
        {
            return string.IsNullOrEmpty(source);
        }

        public static string RemoveWhiteSpace(this string source)
        {
            // Inner whitespace is removed too, so " a b " gives "ab".
            return new string(source.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }
    }
}
