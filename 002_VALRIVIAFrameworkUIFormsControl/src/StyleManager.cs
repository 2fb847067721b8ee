namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;

	/// <summary>
	/// スタイルマネージャクラスです.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class StyleManager
	{
		/// <summary>
		/// <see cref="StyleCollection"/> を取得、設定します。
		/// </summary>
		private StyleCollection _style;
		public StyleCollection Style
		{
			get { return _style; }
			set { _style = value; }
		}

		/// <summary>
		/// デフォルトコンストラクタです.
		/// </summary>
		public StyleManager()
			: this(null)
		{
		}

		/// <summary>
		/// <see cref="StyleCollection"/> を指定してインスタンスを初期化します。
		/// </summary>
		/// <param name="style"></param>
		public StyleManager(StyleCollection style)
		{
			_style = style;
		}

		/// <summary>
		/// フォームの読み込み時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Load(Control baseControl)
		{
			if (Style == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)baseControl;
			// By default the grid keeps its own size, style and unit but takes the form's font
			// family.
			Font font = new Font(control.FindForm().Font.Name, control.Font.Size, control.Font.Style, control.Font.Unit, control.Font.GdiCharSet, control.Font.GdiVerticalFont);

			var entity = Style.GetStyleEntity(new StyleEntity(control.FindForm().Name, control.Name));
			// A stored font name replaces only the family; size and style still come from the
			// grid's current font.
			if (entity != null && string.IsNullOrEmpty(entity.FontName) == false)
			{
				font = new Font(entity.FontName, control.Font.Size, control.Font.Style, control.Font.Unit, control.Font.GdiCharSet, control.Font.GdiVerticalFont);
			}

			// Assigned in every case, so the grid always ends up with a new Font object even with
			// no stored entry.
			control.Font = font;
		}

		/// <summary>
		/// フォームの保存時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Save(Control baseControl)
		{
			if (Style == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)baseControl;

			StyleEntity entity;

			entity = new StyleEntity();
			entity.Window = control.FindForm().Name;
			entity.Control = control.Name;
			entity.FontName = control.Font.Name;

			// As in Load, nothing is stored when no style collection has been set.
			Style.Add(entity);
		}
	}
}
