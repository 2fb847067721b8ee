using System;
using System.Collections.Generic;

namespace Midarel.RCS.Extensions
{
    /// <summary>
    /// The forms of Maybe and Iterate that the windows call beside those of the core
    /// (EnumerableExtensions): Maybe without a default, Iterate with the index of each element.
    /// </summary>
    public static class SequenceExtensions
    {
        /// <summary>null でなければ <paramref name="selector"/> の結果を、null なら既定値を返します。</summary>
        public static TResult Maybe<TSource, TResult>(this TSource source, Func<TSource, TResult> selector)
            where TSource : class
        {
            return source == null ? default(TResult) : selector(source);
        }

        /// <summary>各要素とその位置（0 から）に処理を行います。</summary>
        public static void Iterate<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            int index = 0;
            foreach (var item in source)
            {
                action(item, index++);
            }
        }
    }
}
