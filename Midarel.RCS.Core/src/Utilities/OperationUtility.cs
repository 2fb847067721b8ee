/*
 * Swaps two variables through a temporary; with a=1 and b=2, Swap(ref a, ref b) leaves a=2 and
 * b=1.
 */
namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// 値の操作に関する機能を提供します。
    /// </summary>
    public static class OperationUtility
    {
        /// <summary>二つの値を入れ替えます。</summary>
        public static void Swap<T>(ref T x, ref T y)
        {
            T temp = x;
            x = y;
            y = temp;
        }
    }
}
