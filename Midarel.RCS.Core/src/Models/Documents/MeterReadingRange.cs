using System;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 抄表区段。
    /// </summary>
    public struct MeterReadingRange : IComparable, IComparable<MeterReadingRange>, IEquatable<MeterReadingRange>
    {
        /// <summary>
        /// 表示空抄表区段。
        /// </summary>
        public static readonly MeterReadingRange Empty = new MeterReadingRange(0, 0);

        /// <summary>
        /// 抄表区段附加信息单一号的格式化字符串。
        /// </summary>
        private const string SingleReadingRangeFormat = "  [{0:D2}]";

        /// <summary>
        /// 抄表区段附加信息多一号的格式化字符串。
        /// </summary>
        private const string MultiReadingRangeFormat = "  [{0:D2}-{1:D2}]";

        /// <summary>
        /// 起始序号。
        /// </summary>
        public readonly int FirstNo;

        /// <summary>
        /// 结束序号。
        /// </summary>
        public readonly int LastNo;

        /// <summary>
        /// 新建MeterReadingRange实例。
        /// </summary>
        /// <param name="no">序号。</param>
        public MeterReadingRange(int no)
            : this(no, no)
        {
        }

        /// <summary>
        /// 新建MeterReadingRange实例。
        /// </summary>
        /// <param name="firstNo">起始序号。</param>
        /// <param name="lastNo">结束序号。</param>
        public MeterReadingRange(int firstNo, int lastNo)
        {
            // No order between the two numbers is enforced, so firstNo may exceed lastNo. new
            // MeterReadingRange(0) and default(MeterReadingRange) both equal Empty.
            this.FirstNo = firstNo;
            this.LastNo = lastNo;
        }

        /// <summary>
        /// 判断当前区段是否为空。
        /// </summary>
        /// <returns>如果是空，则返回true，否则返回false。</returns>
        public bool IsEmpty()
        {
            // Both numbers must be 0; (0, 5) is not empty.
            return this == Empty;
        }

        /// <summary>
        /// 返回一个字符串表示当前对象。
        /// </summary>
        /// <returns>表示当前对象的字符串。</returns>
        public override string ToString()
        {
            // D2 pads to at least two digits and never truncates: (3, 12) gives "03-12", (7, 123)
            // gives "07-123".
            return String.Format("{0:D2}-{1:D2}", this.FirstNo, this.LastNo);
        }

        /// <summary>
        /// 返回附加信息的字符串。
        /// </summary>
        /// <param name="allowSingleFormat">允许出现单区格式，当区段只有一个序号时，显示一个序号而不是一个区段。</param>
        /// <returns>附加信息的字符串。</returns>
        public string ToAdditionalRangeString(bool allowSingleFormat)
        {
            // An empty range yields an empty string whatever allowSingleFormat says.
            if (this.IsEmpty())
            {
                return String.Empty;
            }
            else if (!allowSingleFormat || this.FirstNo != this.LastNo)
            {
                // Reached when the numbers differ or single format is not allowed: (5, 5) with
                // false gives "  [05-05]", (3, 12) gives "  [03-12]".
                return String.Format(MultiReadingRangeFormat, this.FirstNo, this.LastNo);
            }
            else
            {
                // (5, 5) with allowSingleFormat true gives "  [05]"; the two leading spaces come
                // from the format constant.
                return String.Format(SingleReadingRangeFormat, this.FirstNo);
            }
        }

        /// <summary>
        /// 将当前抄表区段与同一类型的另一个对象比较，并返回一个整数，该整数指示当前对象在排序顺序中的位置是在另一个对象之前、之后还是与之相同。
        /// </summary>
        /// <param name="obj">一个对象。</param>
        /// <returns>一个有符号整数，指示此实例与 obj 的相对顺序。</returns>
        /// <exception cref="System.ArgumentNullException">　obj　为null 。</exception>
        /// <exception cref="System.InvalidCastException">　obj　不是当前类型的实例。</exception>
        public int CompareTo(object obj)
        {
            // Null throws rather than sorting before every instance.
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            // Exact type test; any other object, a boxed int included, is rejected before the
            // unboxing cast.
            if (this.GetType() != obj.GetType())
            {
                throw new InvalidCastException();
            }

            return this.CompareTo((MeterReadingRange)obj);
        }

        /// <summary>
        /// 将当前抄表区段与同一类型的另一个对象比较，并返回一个整数，该整数指示当前对象在排序顺序中的位置是在另一个对象之前、之后还是与之相同。
        /// </summary>
        /// <param name="other">另一个对象。</param>
        /// <returns>一个有符号整数，指示此实例与 other 的相对顺序。</returns>
        public int CompareTo(MeterReadingRange other)
        {
            int result;
            // Orders by FirstNo, then LastNo: (3, 9) precedes (4, 5), and (3, 5) precedes (3, 9).
            // Empty sorts before any range starting above 0.
            result = this.FirstNo.CompareTo(other.FirstNo);
            if (result == 0)
            {
                result = this.LastNo.CompareTo(other.LastNo);
            }

            return result;
        }

        /// <summary>
        ///指示此实例是否与指定的对象相等。
        /// </summary>
        /// <param name="obj">一个对象。</param>
        /// <returns>如果相等，则为 true；否则为 false。</returns>
        public override bool Equals(object obj)
        {
            // The type test keeps the unboxing cast from throwing, so a null or foreign object
            // just gives false.
            return
                obj != null
                && this.GetType() == obj.GetType()
                && this.Equals((MeterReadingRange)obj);
        }

        /// <summary>
        /// 指示此实例是否与指定的对象相等。
        /// </summary>
        /// <param name="other">一个对象。</param>
        /// <returns>如果相等，则为 true；否则为 false。</returns>
        public bool Equals(MeterReadingRange other)
        {
            return
                this.FirstNo.Equals(other.FirstNo)
                && this.LastNo.Equals(other.LastNo);
        }

        /// <summary>
        /// 返回当前实例的哈希值。
        /// </summary>
        /// <returns>32 位有符号整数。</returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal ranges hash alike; (1, 2) gives 0x1F ^
            // 1 ^ 2 = 28.
            return 0x1F ^ this.FirstNo.GetHashCode() ^ this.LastNo.GetHashCode();
        }

        /// <summary>
        ///指示两个实例是否相等。
        /// </summary>
        /// <param name="x">实例一。</param>
        /// <param name="y">实例二。</param>
        /// <returns>true 相等，否则为 false。</returns>
        public static bool operator ==(MeterReadingRange x, MeterReadingRange y)
        {
            // As a struct neither side can be null, so this goes straight to the field comparison.
            return x.Equals(y);
        }

        /// <summary>
        ///指示两个实例是否不相等。
        /// </summary>
        /// <param name="x">实例一。</param>
        /// <param name="y">实例二。</param>
        /// <returns>true 不相等，否则为 false。</returns>
        public static bool operator !=(MeterReadingRange x, MeterReadingRange y)
        {
            return !(x == y);
        }
    }
}
