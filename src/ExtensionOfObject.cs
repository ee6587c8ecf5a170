/*
 * Small extension helpers on any value: null tests for reference types, wrapping a value as a
 * sequence, checking its compile-time type and reading a member name from a lambda.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MileNix
{
    public static class ExtensionOfObject
    {
        public static bool IsNull<T>(this T source) where T : class
        {
            return (source == null);
        }

        public static bool NotNull<T>(this T source) where T : class
        {
            return (source != null);
        }

        public static IEnumerable<TSource> ToEnumerable<TSource>(this TSource source)
        {
            if (source == null)
            {
                yield break;
            }
            yield return source;
        }

        public static bool IsAnyType<T>(this T source, params Type[] types)
        {
            if (types == null)
            {
                return false;
            }

            // Compares the static type T, not the runtime type, so a string held in an object
            // variable matches typeof(object) but not typeof(string).
            return types.Any(o => (typeof(T) == o));
        }

        public static string GetPropertySymbol<TSource, TProperty>(this TSource source, Expression<Func<TSource, TProperty>> expression)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }

            if (expression == null)
            {
                throw new ArgumentNullException();
            }

            // The body must be a plain member access: o => o.Name gives "Name", and any other body
            // makes the cast throw.
            return ((MemberExpression)expression.Body).Member.Name;
        }
    }
}
