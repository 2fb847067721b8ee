/*
 * Holds a number-and-name pair from the name definitions, with a shared Empty value for a missing
 * number, plus the enum for the first day of the week.
 */
namespace Midarel.RCS.Models.Def
{
    /// <summary>
    /// 名称定義（番号と名称）の 1 件を表します。
    /// </summary>
    public class NameDef
    {
        /// <summary>番号と名称で初期化します。</summary>
        public NameDef(int? no, string name)
        {
            this.No = no;
            this.Name = name;
        }

        /// <summary>定義がないことを表す名称定義。</summary>
        public static readonly NameDef Empty = new NameDef(null, "");

        /// <summary>番号。定義がなければ null 。</summary>
        public int? No { get; private set; }

        /// <summary>名称。</summary>
        public string Name { get; private set; }
    }

    /// <summary>週の始まりの曜日。</summary>
    public enum FirstDayOfWeeks
    {
        /// <summary>
        /// Values 0 and 1 match the DayOfWeek values for Sunday and Monday.
        /// </summary>
        Sunday = 0,
        Monday = 1,
    }
}
