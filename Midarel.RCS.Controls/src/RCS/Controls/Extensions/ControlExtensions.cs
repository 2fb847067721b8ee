using System.Windows.Forms;

namespace Midarel.RCS.Controls.Extensions
{
	/// <summary>
	/// <see cref="Control"/> の拡張メソッドを定義します。
	/// </summary>
	public static class ControlExtensions
	{
		/// <summary>
		/// 子コントロールをまとめて更新する前に、レイアウトを止めます。
		/// </summary>
		public static void BeginUpdate(this Control control)
		{
			control.SuspendLayout();
		}

		/// <summary>
		/// レイアウトを再開し、コントロール全体を再描画します。
		/// </summary>
		public static void EndUpdate(this Control control)
		{
			control.ResumeLayout();
			control.Invalidate(true);
		}
	}
}
