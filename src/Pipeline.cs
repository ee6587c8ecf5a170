using System;

namespace MileNix
{
    /// <summary>
    /// Passes a value on to a function or an action, so that calls can be written as a chain.
    /// </summary>
    public static class Pipeline
    {
        public static TResult Pipe<TSource, TResult>(this TSource source, Func<TSource, TResult> func)
        {
            return func(source);
        }

        public static TSource Do<TSource>(this TSource source, Action<TSource> action)
        {
            action(source);
            return source;
        }

        public static TSource DoIf<TSource>(this TSource source, Func<TSource, bool> predicate, Action<TSource> action)
        {
            if (predicate(source))
            {
                action(source);
            }
            return source;
        }
    }
}
