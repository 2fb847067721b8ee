/*
 * Exposes the RCS CalendarUtility range and clamping under the RALRIRO namespace, so month
 * selection uses the same limits as the RCS calendar.
 */
using System;

namespace Midarel.RALRIRO.Controls.Utilities {
    /// <summary>
    /// 年月選択の範囲計算を行うクラスです。範囲は RCS のカレンダーと同じです。
    /// </summary>
    public static class CalendarUtility {
        /// <summary>
        /// Reads the RCS field on each call, so both namespaces share the one range from 1753/01/01
        /// to 9998/12/31.
        /// </summary>
        public static DateTime MinimumValue {
            get { return Midarel.RCS.Controls.Utilities.CalendarUtility.MinimumValue; }
        }

        public static DateTime MaximumValue {
            get { return Midarel.RCS.Controls.Utilities.CalendarUtility.MaximumValue; }
        }

        /// <summary>
        /// 値を最小値から最大値の範囲に収めます。
        /// </summary>
        public static int Satulate(int value, int minimum, int maximum) {
            // Calls the generic RCS Satulate with T as int; for example, 13 with 1 and 12 gives
            // 12.
            return Midarel.RCS.Controls.Utilities.CalendarUtility.Satulate(value, minimum, maximum);
        }
    }
}
