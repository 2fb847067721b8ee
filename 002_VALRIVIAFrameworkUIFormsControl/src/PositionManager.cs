namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// サイズ、位置マネージャクラスです.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class PositionManager
	{
		/// <summary>
		/// フォームの読み込み時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Load(Control baseControl)
		{
		}

		/// <summary>
		/// フォームの保存時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Save(Control baseControl)
		{
		}
	}
}
