/*
 * Describes one formatted range of cells: its A1-style range text, the appearance, text and image
 * settings applied to it, visibility flags and a page break value. Assigning Range parses the text
 * into zero-based first and last column and row indices. The Offset methods use those indices to
 * rebuild the text, and CompareTo uses them to order entries. Value turns the cell text into a
 * typed or looked-up object, using the type name and parameter list of the text's
 * ManufactureSetting. Clone, Equals and GetHashCode cover the same members and rely on the nested
 * entities' own Clone and Equals.
 */
using System;
using System.ComponentModel;
using System.Text;
using VALRIVIA.Framework.Util;

namespace Midarel.RCS.Models.Media.Excel.Layouts {
	//------------------------------
	/// <summary>
	/// セルの書式設定。
	/// </summary>
	//------------------------------
	public class CellFormatEntity :
		ICloneable,
		IComparable,
		IComparable<CellFormatEntity>,
		IEquatable<CellFormatEntity>
	{
		/// <summary>
		/// These hold the cached parse results of range. All four are -1 while the range is null or
		/// empty; otherwise they are zero-based.
		/// </summary>
		private string range;
		int firstColumn = -1;
		int firstRow = -1;
		int lastColumn = -1;
		int lastRow = -1;

		//------------------------------
		/// <summary>
		/// グループキー
		/// </summary>
		//------------------------------
		[DefaultValue("")]
		public string Group {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// セル書式設定のIDキー
		/// </summary>
		//------------------------------
		[DefaultValue("")]
		public string ID {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// セル範囲。A1フォーマットで記載。
		/// </summary>
		//------------------------------
		[DefaultValue("")]
		public string Range
		{
			get { return this.range; }
			set
			{
				// Skipping an unchanged value avoids reparsing. The constructor's first assignment
				// still parses, because the field starts null and the empty string differs from
				// it.
				if (this.range == value)
				{
					return;
				}
				this.range = value;
				if (string.IsNullOrEmpty(this.range))
				{
					this.firstColumn = -1;
					this.lastColumn = -1;
					this.firstRow = -1;
					this.lastRow = -1;
					return;
				}
				// A non-empty range needs two parts separated by a colon, and each part needs
				// digits; otherwise array[1] or int.Parse throws. Example: B2:D5 gives first
				// column 1 (B is 2, minus 1), last column 3, first row 1 and last row 4, all
				// zero-based.
				string[] array = range.Split(new char[]
				{
					':'
				});
				this.firstColumn = this.FromAlphabet(this.DeleteNumericChar(array[0])) - 1;
				this.lastColumn = this.FromAlphabet(this.DeleteNumericChar(array[1])) - 1;
				this.firstRow = CellFormatEntity.ExtractNumber(array[0]);
				this.lastRow = CellFormatEntity.ExtractNumber(array[1]);
			}
		}
		public int FirstColumn
		{
			get
			{
				return this.firstColumn;
			}
		}
		public int FirstRow
		{
			get
			{
				return this.firstRow;
			}
		}
		public int LastColumn
		{
			get
			{
				return this.lastColumn;
			}
		}
		public int LastRow
		{
			get
			{
				return this.lastRow;
			}
		}

		public CellAppearanceEntity Appearance {
			get;
			set;
		}

		public CellTextEntity Text {
			get;
			set;
		}

		public CellImageEntity Image {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// セルの表示状態を返す。
		/// </summary>
		//------------------------------
		[DefaultValue( true )]
		public bool Visible {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 行の表示状態を返す。
		/// </summary>
		//------------------------------
		[DefaultValue( true )]
		public bool RowVisible{
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// ページ番号
		/// </summary>
		//------------------------------
		public int PageBreak
		{
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 値
		/// </summary>
		//------------------------------
		public object Value
		{
			get
			{
				object result = null;
				try
				{
					// Type.GetType resolves the type name in ManufactureSetting.Type. If it
					// resolves, the text is converted with Convert.ChangeType; if not, the raw
					// string is kept. Any exception from either step also falls back to the raw
					// string.
					Type type = Type.GetType(this.Text.ManufactureSetting.Type);
					result = ((type != null) ? Convert.ChangeType(this.Text.Value, type) : this.Text.Value);
				}
				catch
				{
					result = this.Text.Value;
				}
				// A non-empty Parameter list acts as a lookup table: when the value reads as an
				// integer within the list's bounds, the entry at that position is returned
				// instead. Example: type System.Int32, text 2 and parameters off, on, error give
				// error, while text 5 or -1 leaves the converted number as the result.
				if (result != null && this.Text.ManufactureSetting.Parameter.Count != 0)
				{
					int num = -1;
					if (int.TryParse(result.ToString(), out num) && num >= 0 && this.Text.ManufactureSetting.Parameter.Count > num)
					{
						return this.Text.ManufactureSetting.Parameter[num];
					}
				}
				return result;
			}
		}

		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		//------------------------------
		public CellFormatEntity( )
			: this( string.Empty ) {
		}

		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		/// <param name="id">ID。指定しない場合はnullを指定してください。</param>
		//------------------------------
		public CellFormatEntity( string id ) {
			// ID may stay null, which Equals and GetHashCode allow for. Assigning the empty string
			// to Range sets all four indices to -1, and the three nested entities are created so
			// they are never null unless reassigned.
			this.ID = id;
			this.Group = "";
			this.Range = "";

			this.Appearance = new CellAppearanceEntity();
			this.Text = new CellTextEntity();
			this.Image = new CellImageEntity();
			
			this.Visible = true;
			this.RowVisible = true;
		}

		#region method

		public void Offset(int column, int row)
		{
			// Each half rewrites only its own end of Range, and the setter reparses between the
			// two calls. OffsetLast therefore reads indices that already reflect the first move,
			// while its own end is still unchanged.
			this.OffsetFirst(column, row);
			this.OffsetLast(column, row);
		}

		public void OffsetFirst(int column, int row)
		{
			// Adds the offsets to the zero-based indices, then adds one back because the text is
			// one-based; the end after the colon is copied unchanged. Example: for B2:D5,
			// OffsetFirst(1, 2) gives column index 2, passed to ToAlphabet as 3, and row 1 + 1 + 2
			// = 4.
			int num = this.FirstColumn + column;
			int num2 = this.FirstRow + 1 + row;
			this.Range = string.Format("{0}{1}:{2}", new object[]
			{
				this.ToAlphabet(num + 1),
				num2,
				this.Range.Split(new char[]
				{
					':'
				})[1]
			});
		}

		public void OffsetLast(int column, int row)
		{
			int num = this.LastColumn + column;
			int num2 = this.LastRow + 1 + row;
			this.Range = string.Format("{0}:{1}{2}", new object[]
			{
				this.Range.Split(new char[]
				{
					':'
				})[0],
				this.ToAlphabet(num + 1),
				num2
			});
		}

		private string DeleteNumericChar(string source)
		{
			// Keeps every character that does not parse as a single digit, so B12 becomes B.
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i <= source.Length - 1; i++)
			{
				int num = 0;
				if (!int.TryParse(source[i].ToString(), out num))
				{
					stringBuilder.Append(source[i]);
				}
			}
			return stringBuilder.ToString();
		}
		private int FromAlphabet(string alphabet)
		{
			string text = alphabet.ToUpperInvariant();
			int num = 0;
			for (int i = 0; i <= text.Length - 1; i++)
			{
				// Reads the letters from the right and weights each by a power of 26, with A
				// counted as 1. Example: AB gives 2 * 1 + 1 * 26 = 28.
				int num2 = text.Length - 1 - i;
				num += (Convert.ToInt32(char.ConvertToUtf32(text, num2) - char.ConvertToUtf32("A", 0)) + 1) * Convert.ToInt32(Math.Pow(26.0, (double)i));
			}
			return num;
		}
		private string ToAlphabet(int value)
		{
			return StringUtils.ToAlphabet(value).ToUpperInvariant();
		}

		private static int ExtractNumber(string field)
		{
			// Concatenates every digit in the field and subtracts one to make the row zero-based,
			// so B12 gives 11. A field without digits makes int.Parse throw a FormatException.
			string text = string.Empty;
			for (int i = 0; i <= field.Length - 1; i++)
			{
				int num;
				if (int.TryParse(field[i].ToString(), out num))
				{
					text += field[i].ToString();
				}
			}
			return int.Parse(text) - 1;
		}
		#endregion

		//------------------------------
		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		//------------------------------
		public CellFormatEntity Clone( ) {

			// The object initializer runs after the parameterless constructor, so the fresh nested
			// entities it created are replaced by clones of this instance's. Range goes through
			// the setter again, so the copy ends up with the same parsed indices.
			return new CellFormatEntity(){
				Group		= this.Group,
				ID			= this.ID,
				Range		= this.Range,

				Appearance	= this.Appearance.Clone(),
				Text		= this.Text.Clone(),
				Image		= this.Image.Clone(),

				Visible		= this.Visible,
				RowVisible	= this.RowVisible,
				PageBreak = this.PageBreak
			};
		}

		#region ICloneable

		//------------------------------
		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		//------------------------------
		object ICloneable.Clone( ) {
			return this.Clone();
		}
		#endregion

		#region IComparable

		//------------------------------
		/// <summary>
		/// インスタンスの大小比較を行います。
		/// </summary>
		/// <param name="obj">比較対象のインスタンス</param>
		/// <returns>インスタンスの大小</returns>
		//------------------------------
		public int CompareTo( object obj ) {
			// An argument of another type becomes null, and the typed overload then throws
			// ArgumentNullException.
			return this.CompareTo( obj as CellFormatEntity );
		}
		#endregion

		#region IComparable<CellFormatEntity>

		//------------------------------
		/// <summary>
		/// インスタンスの大小比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの大小</returns>
		//------------------------------
		public int CompareTo( CellFormatEntity other) {

			if( other == null ) {
				throw new ArgumentNullException( "other" );
			}
			
			int r = 0;

			// A cell with a page break sorts before a cell without one that starts on a later row.
			// The reverse case sorts after; everything else falls through to the later keys.
			if( ( this.PageBreak > 0 )
				&( 0 == other.PageBreak )
				&( this.FirstRow < other.FirstRow ) ) {

				r = -1;
			} else if( ( other.PageBreak > 0 )
				&( 0 == this.PageBreak )
				&( other.FirstRow < this.FirstRow ) ) {

				r = 1;
			}

			// Merged cells sort before unmerged ones. The size keys run only when this cell is
			// unmerged and r is still zero, which means both cells are unmerged. A smaller height
			// sorts first, then a smaller width. Example: unmerged A1:A1 against A1:A3 gives 0 - 2
			// = -2.
			if( 0 == r ) {
				if( ( this.Appearance.Merge == true )
					&( other.Appearance.Merge == false ) ) {
					r = -1;
				} else if( ( this.Appearance.Merge == false )
					&( other.Appearance.Merge == true ) ) {
					r = 1;
				}
				if( false == this.Appearance.Merge ) {

					// セル大きさ（縦幅）
					if( 0 == r ) {
						r = ( this.LastRow - this.FirstRow )
							-( other.LastRow - other.FirstRow );
					}

					// セル大きさ（横幅）
					if( 0 == r ) {
						r = ( this.LastColumn - this.FirstColumn )
							-( other.LastColumn - other.FirstColumn );
					}
				}
			}

			// Remaining ties are broken by position: first row, then first column, last row and
			// last column. A result of zero therefore requires identical indices.
			if( 0 == r ) {
				r = this.FirstRow - other.FirstRow;
			}

			if( 0 == r ) {
				r = this.FirstColumn - other.FirstColumn;
			}

			if( 0 == r ) {
				r = this.LastRow - other.LastRow;
			}

			if( 0 == r ) {
				r = this.LastColumn - other.LastColumn;
			}

			return r;
		}
		#endregion

		#region IEquatable<CellFormatEntity>

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="obj">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public override bool Equals( object obj) {

			return this.Equals( obj as CellFormatEntity );
		}

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public bool Equals( CellFormatEntity other) {

			// Group, Range and the nested entities are dereferenced directly, so they must be
			// non-null. ID goes through the static string.Equals, which accepts null on either
			// side. The single & evaluates every comparison.
			if( other == null ) {
				return false;
			}

			return(	( this.Group.Equals( other.Group ) )
					&( string.Equals( this.ID, other.ID ) )
					&( this.Range.Equals( other.Range ) )
					&( this.Appearance.Equals( other.Appearance ) )
					&( this.Text.Equals( other.Text ) )
					&( this.Image.Equals( other.Image ) )
					&( this.Visible.Equals( other.Visible ) )
					&( this.RowVisible.Equals( other.RowVisible ) )
					&( this.PageBreak.Equals( other.PageBreak ) ) );
		}
		#endregion

		/// <summary>
		/// Hashes the same members Equals compares, and uses 0 for a null ID to match the
		/// null-tolerant ID comparison.
		/// </summary>
		public override int GetHashCode( ) {
			return (
				( this.Group.GetHashCode() )
				^( ( this.ID == null ) ? 0 : this.ID.GetHashCode() )
				^( this.Range.GetHashCode() )
				^( this.Appearance.GetHashCode() )
				^( this.Text.GetHashCode() )
				^( this.Image.GetHashCode() )
				^( this.Visible.GetHashCode() )
				^( this.RowVisible.GetHashCode() )
				^( this.PageBreak.GetHashCode() ) );
		}

		public static bool operator == ( CellFormatEntity x, CellFormatEntity y ) {

			// The object casts keep this test from calling the operator again. Two nulls are
			// equal; a null and a non-null are not.
			if( (object)x == null ) {
				return (object)y == null ? true : false;
			}

			return x.Equals ( y );
		}

		public static bool operator != ( CellFormatEntity x, CellFormatEntity y ) {
			return !( x == y );
		}
	}
}
