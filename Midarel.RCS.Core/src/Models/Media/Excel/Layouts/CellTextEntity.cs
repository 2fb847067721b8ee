/*
 * Holds the font, alignment, wrapping and value settings for a cell's text, together with a
 * ManufactureSetting. CellFormatEntity.Value reads that ManufactureSetting to turn the text into a
 * typed or looked-up value. The constructor gives every string an empty value and every alignment
 * and underline style -1, matching the DefaultValue attributes, and it creates the
 * ManufactureSetting. Clone copies each property and clones the ManufactureSetting, so the copy
 * gets its own parameter list. Equals and GetHashCode cover the same members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace Midarel.RCS.Models.Media.Excel.Layouts {
	//------------------------------
	/// <summary>
	/// セルの文字列設定。
	/// </summary>
	//------------------------------
	public class CellTextEntity :
		ICloneable,
		IEquatable<CellTextEntity>
	{
		//------------------------------
		/// <summary>
		/// 横方向フォーマットを返します。
		/// </summary>
		//------------------------------
		[DefaultValue( -1 )]
		public int HorizontalAlignment {
			get;
			set;
		}


		//------------------------------
		/// <summary>
		/// 垂直方向フォーマットを返します。
		/// </summary>
		//------------------------------
		[DefaultValue( -1 )]
		public int VerticalAlignment {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// ボールド状態を返します。
		/// </summary>
		//------------------------------
		[DefaultValue(false)]
		public bool Bold {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 文字色を返します。
		/// </summary>
		//------------------------------
		[DefaultValue( "" )]
		public string Color {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// フォントファミリーを返します。
		/// </summary>
		//------------------------------
		[DefaultValue( "" )]
		public string Family {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// フォントサイズを返します。
		/// </summary>
		//------------------------------
		public float Size {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 下線状態を返します。
		/// </summary>
		//------------------------------
		[DefaultValue( -1 )]
		public int UnderLineStyle {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 文字列を返します。
		/// </summary>
		//------------------------------
		[DefaultValue( "" )]
		public string Value {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 表示形式を返します。
		/// </summary>
		//------------------------------
		[DefaultValue( "" )]
		public string FormatString {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 文字が折り返されて表示されるかどうかを返します。
		/// </summary>
		//------------------------------
		[DefaultValue( false )]
		public bool WrapText {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 縮小機能を返します。
		/// </summary>
		//------------------------------
		[DefaultValue(false)]
		public bool ShrinkToFit {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 生成用情報を返します。
		/// </summary>
		//------------------------------
		public ManufactureSetting ManufactureSetting {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		//------------------------------
		public CellTextEntity() {
			// Strings start empty rather than null because Equals and GetHashCode call methods on
			// them directly. Size is not assigned and stays 0.
			this.HorizontalAlignment = -1;
			this.VerticalAlignment = -1;
			this.Bold = false;
			this.Color = "";
			this.Family = "";
			this.UnderLineStyle = -1;
			this.Value = "";
			this.FormatString = "";
			this.WrapText = false;
			this.ShrinkToFit = false;
			this.ManufactureSetting = new ManufactureSetting();
		}

		/// <summary>
		/// A null Value and an empty Value both count as empty.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrEmpty( this.Value );
		}

		//------------------------------
		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		//------------------------------
		public CellTextEntity Clone( ) {

			// ManufactureSetting is the only member that needs cloning. Strings are immutable, so
			// sharing them does not tie the two copies together.
			return new CellTextEntity(){
				HorizontalAlignment = this.HorizontalAlignment,
				VerticalAlignment = this.VerticalAlignment,
				Bold = this.Bold,
				Color = this.Color,
				Family = this.Family,
				Size = this.Size,
				UnderLineStyle = this.UnderLineStyle,
				Value = this.Value,
				FormatString = this.FormatString,
				WrapText = this.WrapText,
				ShrinkToFit = this.ShrinkToFit,
				ManufactureSetting = this.ManufactureSetting.Clone()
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

		#region IEquatable<CellTextEntity>
		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="obj">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public override bool Equals( object obj) {

			// An argument that is not a CellTextEntity becomes null, and the typed overload then
			// returns false.
			return this.Equals( obj as CellTextEntity );
		}


		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public bool Equals( CellTextEntity other) {

			// The string properties and ManufactureSetting must be non-null on both sides, because
			// the single & evaluates every comparison, including ManufactureSetting's own
			// element-by-element check.
			if( other == null ) {
				return false;
			}

			return(	( this.HorizontalAlignment.Equals( other.HorizontalAlignment ) )
					&( this.VerticalAlignment.Equals( other.VerticalAlignment ) )
					&( this.Bold.Equals( other.Bold ) )
					&( this.Color.Equals( other.Color ) )
					&( this.Family.Equals( other.Family ) )
					&( this.Size.Equals( other.Size ) )
					&( this.UnderLineStyle.Equals( other.UnderLineStyle ) )
					&( this.Value.Equals( other.Value ) )
					&( this.FormatString.Equals( other.FormatString ) )
					&( this.WrapText.Equals( other.WrapText ) )
					&( this.ShrinkToFit.Equals( other.ShrinkToFit ) )
					&( this.ManufactureSetting.Equals( other.ManufactureSetting ) ) );
		}
		#endregion

		/// <summary>
		/// Combines with XOR the hashes of the members Equals compares, so equal instances hash
		/// alike. This includes ManufactureSetting's hash over its key, type and parameters.
		/// </summary>
		public override int GetHashCode( ) {
			return (
				( this.HorizontalAlignment.GetHashCode() )
				^( this.VerticalAlignment.GetHashCode() )
				^( this.Bold.GetHashCode() )
				^( this.Color.GetHashCode() )
				^( this.Family.GetHashCode() )
				^( this.Size.GetHashCode() )
				^( this.UnderLineStyle.GetHashCode() )
				^( this.Value.GetHashCode() )
				^( this.FormatString.GetHashCode() )
				^( this.WrapText.GetHashCode() )
				^( this.ShrinkToFit.GetHashCode() )
				^( this.ManufactureSetting.GetHashCode() ) );
		}
	}
}
