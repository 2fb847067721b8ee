/*
 * Describes one worksheet layout: its ID, name, visibility, collection of cell formats and print
 * options. The constructor turns a null name into an empty one and creates the print options. The
 * item collection is created with the instance and has no setter. Sheets sort by Name alone, while
 * Equals also compares ID, visibility, items and print options. Clone builds a new sheet and fills
 * it from copies of the items and print options.
 */
using System;
using System.ComponentModel;

using System.Xml.Serialization;

namespace Midarel.RCS.Models.Media.Excel.Layouts {

	//------------------------------
	/// <summary>
	/// シートの書式設定
	/// </summary>
	//------------------------------
	public class SheetLayoutEntity :
		ICloneable,
		IComparable,
		IComparable<SheetLayoutEntity>,
		IEquatable<SheetLayoutEntity>
	{

		//------------------------------
		/// <summary>
		/// シートID
		/// </summary>
		//------------------------------
		[DefaultValue("")]
		public string ID {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// シート名
		/// </summary>
		//------------------------------
		[DefaultValue("")]
		public string Name{
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// シートの表示状態
		/// </summary>
		//------------------------------
		[DefaultValue( true )]
		public bool Visible{
			get;
			set;
		}

		/// <summary>
		/// Created once per instance and exposed without a setter, so XmlSerializer and callers add
		/// to this collection rather than replace it.
		/// </summary>
		private CellFormatCollection _items = new CellFormatCollection();
		//------------------------------
		/// <summary>
		/// セルの書式設定情報
		/// </summary>
		//------------------------------
		[XmlArrayItem(typeof(CellFormatEntity))]
		public CellFormatCollection Items {
			get { return this._items; }
		}

		//------------------------------
		/// <summary>
		/// シートの印刷設定情報
		/// </summary>
		//------------------------------
		public SheetPrintOptionsEntity PrintOptions {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		//------------------------------
		public SheetLayoutEntity( )
			: this( string.Empty ) {
		}

		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		/// <param name="name">シート名</param>
		//------------------------------
		public SheetLayoutEntity( string name ) {
			this.ID = string.Empty;
			// Name is never null after construction, which CompareTo, Equals and GetHashCode
			// depend on because they call methods on it.
			this.Name = name ?? string.Empty;
			this.Visible = true;
			this.PrintOptions = new SheetPrintOptionsEntity();
		}

		//------------------------------
		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		//------------------------------
		public SheetLayoutEntity Clone( ) {

			// The copy's Items starts empty, so AddRange of the cloned collection gives it the
			// same entries without sharing the source sheet's collection object.
			SheetLayoutEntity sheet = new SheetLayoutEntity(){
				ID = this.ID,
				Name =this.Name,
				Visible = this.Visible
			};
			sheet.Items.AddRange( this.Items.Clone() );
			sheet.PrintOptions = this.PrintOptions.Clone();
			return sheet;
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

			// Any argument that is not a SheetLayoutEntity, null included, raises
			// ArgumentException instead of being ordered.
			if( !( obj is SheetLayoutEntity ) ) {
				throw new ArgumentException( "obj" );
			}

			return this.CompareTo( (SheetLayoutEntity) obj );
		}
		#endregion

		#region IComparable<SheetLayoutEntity>

		//------------------------------
		/// <summary>
		/// インスタンスの大小比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの大小</returns>
		//------------------------------
		public int CompareTo( SheetLayoutEntity other) {

			if( other == null ) {
				throw new ArgumentNullException( "other" );
			}

			// Only Name decides the order, using string.CompareTo's culture-sensitive comparison.
			// Sheets with the same name compare as zero even if everything else differs.
			return( this.Name.CompareTo( other.Name )
				);
		}
		#endregion

		#region IEquatable<SheetLayoutEntity>

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="obj">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public override bool Equals( object obj) {

			if( !( obj is SheetLayoutEntity ) ) {
				return false;
			}

			return this.Equals( (SheetLayoutEntity) obj );
		}

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public bool Equals( SheetLayoutEntity other) {

			if( other == null ) {
				return false;
			}

			// ID and Name are dereferenced directly, so both must be non-null. The single &
			// evaluates every comparison, including those passed to Items.Equals and
			// PrintOptions.Equals.
			return(	( this.ID.Equals( other.ID ) )
					&( this.Name.Equals( other.Name ) )
					&( this.Visible.Equals( other.Visible ) )
					&( this.Items.Equals( other.Items ) )
					&( this.PrintOptions.Equals( other.PrintOptions ) )
				);
		}
		#endregion

		public override int GetHashCode( ) {
			// ID is left out of the hash. Since Equals also requires matching IDs, equal sheets
			// still hash alike.
			return(	( this.Name.GetHashCode() )
					^( this.Visible.GetHashCode() )
					^( this.Items.GetHashCode() )
					^( this.PrintOptions.GetHashCode() ) );
		}

		public static bool operator == ( SheetLayoutEntity x, SheetLayoutEntity y ) {

			// The object casts keep the null test from calling this operator again. Two nulls are
			// equal.
			if( (object)x == null ) {
				return (object)y == null ? true : false;
			}

			return x.Equals ( y );
		}

		public static bool operator != ( SheetLayoutEntity x, SheetLayoutEntity y ) {
			return !( x == y );
		}
	}
}
