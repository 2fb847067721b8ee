using System.Windows.Forms;

using VALRIVIA.Framework.UI.Forms;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// コントロールの位置設定を管理するクラスです。
    /// </summary>
    internal class PositionManager
    {
        /// <summary>
        /// コントロールの設定を行います。
        /// </summary>
        public void Load(System.Windows.Forms.Control baseControl)
        {
        }

        /// <summary>
        /// コントロールの設定を行います。
        /// </summary>
        public void Save(System.Windows.Forms.Control baseControl)
        {
        }
    }
}
