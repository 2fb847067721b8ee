/*
 * Sets and records the font family of an UltraGrid through a style collection keyed by form and
 * grid name. Load always replaces the grid's font. It takes size, style, unit, character set and
 * vertical flag from the grid's current font, and the family from the form unless a stored entry
 * names one. Save records only the grid's current family name, so a Save followed by a Load
 * restores that family.
 */
namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System;
	using System.Drawing;
	using Win = Infragistics.Win.UltraWinGrid;
	using Ctl = System.Windows.Forms;

	internal class StyleManager
	{
		/// <summary>
		/// スタイルファイルを取得または設定します。
		/// </summary>
		private StyleCollection _style = null;
		/// <summary>
		/// スタイルファイルを取得または設定します。
		/// </summary>
		public StyleCollection Style { get { return _style; } set { _style = value; } }

		//====================================================================
		// コンストラクタ
		//====================================================================
		public StyleManager() : this(null)
		{
		}
		//====================================================================
		// コンストラクタ
		//--------------------------------------------------------------------
		// ○引数
		//   style : スタイルを指定します。
		//====================================================================
		public StyleManager(StyleCollection style)
		{
			// A null style makes Load and Save return without doing anything.
			_style = style;
		}

		//====================================================================
		// スタイルのロード
		//--------------------------------------------------------------------
		// ○引数
		//   baseControl : コントロール
		//====================================================================
		public void Load(Ctl.Control baseControl)
		{
			if (Style == null) return;
			Win.UltraGrid grid = (Win.UltraGrid)baseControl;
			// The starting font uses the form's family name, so even without a stored entry the
			// grid ends up with the form's family at the grid's own size.
			Font style = new Font(grid.FindForm().Font.Name , grid.Font.Size , grid.Font.Style , grid.Font.Unit , grid.Font.GdiCharSet , grid.Font.GdiVerticalFont);
			StyleEntity styleEntity1 = Style.GetStyleEntity(new StyleEntity(grid.FindForm().Name , grid.Name));
			if (styleEntity1 != null)
			{
				// A null or empty FontName in the entry keeps the form's family.
				if (!String.IsNullOrEmpty(styleEntity1.FontName)) style = new Font(styleEntity1.FontName , grid.Font.Size , grid.Font.Style , grid.Font.Unit , grid.Font.GdiCharSet , grid.Font.GdiVerticalFont);
			}
			grid.Font = style;
		}

		//====================================================================
		// スタイルのセーブ
		//--------------------------------------------------------------------
		// ○引数
		//   baseControl : コントロール
		//====================================================================
		public void Save(Ctl.Control baseControl)
		{
			if (Style == null) return;
			Win.UltraGrid grid = (Win.UltraGrid)baseControl;
			// データグリッドの場合
			StyleEntity styleEntity1 = new StyleEntity { Window = grid.FindForm().Name , Control = grid.Name , FontName = grid.Font.Name };
			Style.Add(styleEntity1);
		}
	}
}
