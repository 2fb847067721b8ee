/*
 * Holds a cell's background, fill, border, merge, autofit and size settings as plain
 * auto-properties, and gives them value equality. The constructor's starting values match the
 * DefaultValue attributes, so any two freshly built instances compare equal. Clone hands the
 * copying to the base class's ShallowClone and casts the result back. Equals and GetHashCode read
 * the same set of properties, so instances that compare equal always hash alike.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using VALRIVIA.Framework;

namespace Midarel.RCS.Models.Media.Excel.Layouts {
	//------------------------------
	/// <summary>
	/// セルの外見設定。
	/// </summary>
	//------------------------------
	public class CellAppearanceEntity:
		AbstractEntity,
		IEquatable<CellAppearanceEntity>
	{
		//------------------------------
		/// <summary>
		/// 背景色
		/// </summary>
		//------------------------------
		[DefaultValueAttribute("")]
		public string BackColor {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 塗りつぶしパターン
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( -1 )]
		public int FillPettern {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 外枠線書式設定
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( 0 )]
		public int BorderIndex {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 外枠線スタイル。Excelの線のサイズ設定となる。
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( 0 )]
		public int BorderStyle {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 外枠線色。
		/// </summary>
		//------------------------------
		[DefaultValueAttribute("")]
		public string BorderColor {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// セルを結合するかどうか
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( false )]
		public bool Merge {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 列幅を自動変更するかどうか
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( false )]
		public bool ColumnAutofit {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 行幅を調整するかどうか
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( false )]
		public bool RowAutofit {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// テキストボックスなどの調整機能フラグのゲット・セット
		/// </summary>
		//------------------------------
		[DefaultValueAttribute( false )]
		public bool CellAdjustment {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// サイズ
		/// </summary>
		//------------------------------
		public SizeF Size {
			get;
			set;
		}
		
		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		//------------------------------
		public CellAppearanceEntity() {
			// Both strings start empty rather than null because Equals and GetHashCode call
			// methods on BackColor and BorderColor directly. CellAdjustment is not assigned here
			// and Size stays SizeF.Empty, which are their type defaults.
			this.BackColor = "";
			this.FillPettern = -1;
			this.BorderIndex = 0;
			this.BorderStyle = 0;
			this.BorderColor = "";
			this.Merge = false;
			this.ColumnAutofit = false;
			this.RowAutofit = false;
		}

		//------------------------------
		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		//------------------------------
		public CellAppearanceEntity Clone() {

			// The cast throws InvalidCastException unless ShallowClone returns an instance of this
			// type, and the copy is only as deep as that base method makes it.
			return (CellAppearanceEntity)( base.ShallowClone() );
		}

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="obj">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public override bool Equals( object obj) {

			// An argument of any other type becomes null through the as cast, so the typed
			// overload returns false rather than throwing.
			return this.Equals( obj as CellAppearanceEntity );
		}

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public bool Equals( CellAppearanceEntity other) {

			// Casting to object makes this a plain reference test against null.
			if( (object)other == null ) {
				return false;
			}

			// The single & evaluates every comparison, so both sides need non-null BackColor and
			// BorderColor or a NullReferenceException follows. The result is true only when every
			// listed property matches.
			return(	( this.BackColor.Equals( other.BackColor ) )
					&( this.FillPettern.Equals( other.FillPettern ) )
					&( this.BorderIndex.Equals( other.BorderIndex ) )
					&( this.BorderStyle.Equals( other.BorderStyle ) )
					&( this.BorderColor.Equals( other.BorderColor ) )
					&( this.ColumnAutofit.Equals( other.ColumnAutofit ) )
					&( this.RowAutofit.Equals( other.RowAutofit ) )
					&( this.CellAdjustment.Equals( other.CellAdjustment ) )
					&( this.Size.Equals( other.Size ) ) );
		}

		/// <summary>
		/// XORs the hash of each property that Equals compares, so equal instances give equal
		/// hashes. BackColor and BorderColor must be non-null here as well.
		/// </summary>
		public override int GetHashCode( ) {
			return (
				( this.BackColor.GetHashCode() )
				^( this.FillPettern.GetHashCode() )
				^( this.BorderIndex.GetHashCode() )
				^( this.BorderStyle.GetHashCode() )
				^( this.BorderColor.GetHashCode() )
				^( this.ColumnAutofit.GetHashCode() )
				^( this.RowAutofit.GetHashCode() )
				^( this.CellAdjustment.GetHashCode() )
				^( this.Size.GetHashCode() ) );
		}
	}
}
