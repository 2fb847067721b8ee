using System.Drawing;
using System.Windows.Forms;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// コントロールをドロップダウンとして表示するポップアップを表すクラスです。
	/// </summary>
	public class ControlPopup : ToolStripDropDown
	{
		private Control contents;

		/// <summary>
		/// <see cref="ControlPopup"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public ControlPopup()
		{
			AutoSize = false;
			Padding = Padding.Empty;
			Margin = Padding.Empty;
			DropShadowEnabled = false;
			Direction = ContentAlignment.BottomRight;
		}

		/// <summary>
		/// ポップアップに表示するコントロールを取得または設定します。
		/// </summary>
		public Control Contents
		{
			get { return contents; }
			set { contents = value; }
		}

		/// <summary>
		/// 所有コントロールに対してポップアップを開く向きを取得または設定します。
		/// Top/Middle/Bottom は所有コントロールの上・横・下、Left/Center/Right はその方向へ広がることを表します。
		/// </summary>
		public ContentAlignment Direction { get; set; }

		/// <summary>
		/// 所有コントロールの隣にポップアップを表示します。
		/// </summary>
		/// <param name="owner">ポップアップの位置の基準となるコントロール</param>
		public void Show(Control owner)
		{
			if (contents == null)
			{
				return;
			}

			// The contents may have been placed on another parent (the designer also adds it to
			// its owner), so it is hosted again on every show.
			Items.Clear();
			var host = new ToolStripControlHost(contents) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = contents.Size };
			Items.Add(host);
			contents.Location = Point.Empty;
			contents.Visible = true;
			Size = contents.Size;

			Show(owner, GetLocation(owner.Size, contents.Size));
		}

		/// <summary>
		/// <see cref="Direction"/> に従って所有コントロールの座標系での表示位置を求めます。
		/// </summary>
		private Point GetLocation(Size ownerSize, Size popupSize)
		{
			int x;
			int y;
			switch (Direction)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					x = ownerSize.Width - popupSize.Width;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					x = (ownerSize.Width - popupSize.Width) / 2;
					break;
				default:
					x = 0;
					break;
			}

			switch (Direction)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					y = -popupSize.Height;
					break;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					y = 0;
					if (Direction == ContentAlignment.MiddleLeft)
					{
						x = -popupSize.Width;
					}
					else if (Direction == ContentAlignment.MiddleRight)
					{
						x = ownerSize.Width;
					}
					break;
				default:
					y = ownerSize.Height;
					break;
			}
			return new Point(x, y);
		}
	}
}
