/*
 * Provides the grid coordinates and the inclusive range test used by the PDF grid code. Position
 * instances are shared through a static dictionary, so equal coordinates always return the same
 * object, and that object can serve as a dictionary key by reference.
 */
using System;
using System.Collections.Generic;

namespace Midarel.RCS.Models.Media.Pdf
{
    /// <summary>
    /// キャッシュによる処理速度の向上
    /// 処理速度は文書生成のパフォーマンスを向上させるので、キャッシュの変更のたびに新規計測を忘れずに
    /// </summary>
    public class Position
    {
        /// <summary>
        /// Static: every distinct coordinate requested stays cached and is shared by all managers.
        /// </summary>
        private static Dictionary<string, Position> cache = new Dictionary<string, Position>();
        public readonly int Column;
        public readonly int Row;

        private Position(int column, int row)
        {
            this.Column = column;
            this.Row = row;
        }

        public static Position GetOrCreate(int column, int row)
        {
            // Column 3, row 12 gives "3_12"; the separator keeps (1,23) and (12,3) apart.
            string key = column.ToString() + "_" + row.ToString();
            Position position;
            if (!cache.TryGetValue(key, out position))
            {
                position = new Position(column, row);
                cache.Add(key, position);
            }
            return position;
        }
    }

    public struct Range
    {
        public readonly double Minimum;
        public readonly double Maximum;

        public Range(double minimum, double maximum)
        {
            this.Minimum = minimum;
            this.Maximum = maximum;
        }

        public bool Within(double target)
        {
            return Range.Within(target, this.Minimum, this.Maximum);
        }

        /// <summary>
        /// Both ends are inclusive: Within(5, 2, 5) is true and Within(6, 2, 5) is false.
        /// </summary>
        public static bool Within(double target, double minimum, double maximum)
        {
            return minimum <= target && target <= maximum;
        }
    }
}
