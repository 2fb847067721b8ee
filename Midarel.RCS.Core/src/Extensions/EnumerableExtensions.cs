/*
 * Provides independent helpers in several static classes. They cover null-guarded projection,
 * iteration with or without an index, splitting and searching sequences, TimeSpan totals, pausing
 * BindingList notifications, enum to int conversion, month bounds and date clamping, splitting a
 * request string into parameters, stack trace lines, and conditional removal from a List. Only
 * EndUpdate depends on an earlier call, BeginUpdate on the same list.
 */
namespace Midarel.RCS.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// シーケンスとオブジェクトに対する拡張メソッドを提供します。
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>null でなければ <paramref name="selector"/> の結果を、null なら <paramref name="defaultValue"/>（省略時は既定値）を返します。</summary>
        public static TResult Maybe<TSource, TResult>(this TSource source, Func<TSource, TResult> selector, TResult defaultValue = default(TResult))
            where TSource : class
        {
            // Only the source is checked, so the selector's own result may still be null; a null
            // string with s => s.Length and defaultValue 0 gives 0.
            return source == null ? defaultValue : selector(source);
        }

        /// <summary>各要素に処理を行います。</summary>
        public static void Iterate<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>各要素とその位置（0 から）に処理を行います。</summary>
        public static void Iterate<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            int index = 0;
            foreach (var item in source)
            {
                // index++ passes the current position and then advances it, so the first item gets
                // 0.
                action(item, index++);
            }
        }

        /// <summary>各要素に処理を行い、元のシーケンスを返します（遅延評価）。</summary>
        public static IEnumerable<T> Do<T>(this IEnumerable<T> source, Action<T> action)
        {
            // As an iterator, nothing runs until the result is enumerated, and the action runs
            // again on every enumeration.
            foreach (var item in source)
            {
                action(item);
                yield return item;
            }
        }

        /// <summary>条件を満たす要素 (Item1) と満たさない要素 (Item2) に分けます。</summary>
        public static Tuple<List<T>, List<T>> Partition<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            // Both lists keep the source order, and the predicate is called once per item.
            var satisfied = new List<T>();
            var others = new List<T>();
            foreach (var item in source)
            {
                (predicate(item) ? satisfied : others).Add(item);
            }
            return Tuple.Create(satisfied, others);
        }

        /// <summary>条件を満たす最初の要素の位置を返します。見つからなければ -1。</summary>
        public static int IndexBy<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int index = 0;
            foreach (var item in source)
            {
                // Stops at the first match, so later items are never read or tested.
                if (predicate(item))
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>時間の合計を返します。</summary>
        public static TimeSpan Sum(this IEnumerable<TimeSpan> source)
        {
            // An empty sequence gives TimeSpan.Zero, and a total beyond TimeSpan.MaxValue throws
            // OverflowException.
            return source.Aggregate(TimeSpan.Zero, (total, value) => total + value);
        }

        /// <summary>時間の合計を返します。</summary>
        public static TimeSpan Sum<T>(this IEnumerable<T> source, Func<T, TimeSpan> selector)
        {
            return source.Select(selector).Sum();
        }

        /// <summary>変更通知を止めます。</summary>
        public static void BeginUpdate<T>(this BindingList<T> source)
        {
            // While this is off, changes raise no ListChanged, so bound controls keep showing the
            // old contents until EndUpdate.
            source.RaiseListChangedEvents = false;
        }

        /// <summary>変更通知を再開し、一覧の再表示を通知します。</summary>
        public static void EndUpdate<T>(this BindingList<T> source)
        {
            source.RaiseListChangedEvents = true;
            // ResetBindings sends one Reset so that controls reload everything changed while
            // notifications were off.
            source.ResetBindings();
        }
    }

    /// <summary>列挙型の拡張メソッドを提供します。</summary>
    public static class EnumExtensions
    {
        /// <summary>列挙値を整数値に変換します。</summary>
        public static int ToInt(this Enum value)
        {
            // Convert.ToInt32 throws OverflowException when the enum's underlying value does not
            // fit in int, such as a large ulong.
            return Convert.ToInt32(value);
        }
    }

    /// <summary>日付の拡張メソッドを提供します。</summary>
    public static class DateTimeExtensions
    {
        /// <summary>月の初日を返します。</summary>
        public static DateTime FirstDayInMonth(this DateTime self)
        {
            return new DateTime(self.Year, self.Month, 1);
        }

        /// <summary>月の末日を返します。</summary>
        public static DateTime LastDayInMonth(this DateTime self)
        {
            return new DateTime(self.Year, self.Month, DateTime.DaysInMonth(self.Year, self.Month));
        }

        /// <summary>範囲内に収めた日付を返します。</summary>
        public static DateTime Satulate(this DateTime self, DateTime minimum, DateTime maximum)
        {
            // Clamping 2024/05/20 to 2024/06/01 through 2024/06/30 gives 2024/06/01, and a date
            // inside the range comes back unchanged.
            return self < minimum ? minimum : (self > maximum ? maximum : self);
        }
    }

    /// <summary>文字列と例外の拡張メソッドを提供します。</summary>
    public static class StringExtensions
    {
        /// <summary>アクションの要求文字列を、空白区切り（引用符で囲んだ部分は一つ）のパラメータに分けます。</summary>
        public static string[] SplitData(this string self)
        {
            // Null, empty or whitespace-only input gives an empty array.
            if (string.IsNullOrWhiteSpace(self))
                return new string[0];
            var result = new List<string>();
            var current = new System.Text.StringBuilder();
            bool quoted = false;
            foreach (var c in self)
            {
                if (c == '"')
                {
                    // Quote characters switch quoting on and off and are dropped, so a "b c" d
                    // gives a, b c and d. An unclosed quote keeps the rest as one parameter, and a
                    // quoted empty string gives no parameter.
                    quoted = !quoted;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    // A parameter is added only when it holds characters, so runs of whitespace
                    // produce no empty entries.
                    if (current.Length > 0)
                    {
                        result.Add(current.ToString());
                        current.Clear();
                    }
                }
                else
                {
                    current.Append(c);
                }
            }
            if (current.Length > 0)
                result.Add(current.ToString());
            return result.ToArray();
        }

        /// <summary>例外のスタックトレースを行ごとに返します。</summary>
        public static IEnumerable<string> StackTraceLines(this Exception self)
        {
            // An exception whose StackTrace is null gives no lines, and blank lines are dropped.
            return (self.StackTrace ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

namespace Midarel.RCS.Extensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>リストの拡張メソッドを提供します。</summary>
    public static class ListExtensions
    {
        /// <summary>条件を満たす要素を取り除きます。</summary>
        public static int RemoveIf<T>(this List<T> source, Func<T, bool> predicate)
        {
            // Returns the number of items removed; the lambda adapts the Func to the Predicate
            // that RemoveAll takes.
            return source.RemoveAll(item => predicate(item));
        }
    }
}
