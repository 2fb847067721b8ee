/*
 * Holds a cell's image: the loaded picture, its file path, size and zoom, plus a check that the
 * file exists on disk. The in-memory picture is left out of XML serialization and out of Equals
 * and GetHashCode, which compare and hash only FilePath, Size and Zoom. Clone relies on the base
 * class's ShallowClone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

using VALRIVIA.Framework;

namespace Midarel.RCS.Models.Media.Excel.Layouts {
	//------------------------------
	/// <summary>
	/// セルの画像設定。
	/// </summary>
	//------------------------------
	public class CellImageEntity:
		AbstractEntity,
		IEquatable<CellImageEntity>
	{
		//------------------------------
		/// <summary>
		/// 画像
		/// </summary>
		//------------------------------
		[XmlIgnore]
		public Image Data {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 画像ファイル名。
		/// </summary>
		//------------------------------
		[DefaultValue( "" )]
		public string FilePath {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 画像のサイズ
		/// </summary>
		//------------------------------
		public Size Size {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 画像のズーム。
		/// 指定値と画像の比率によって、変換されます。
		/// </summary>
		//------------------------------
		[DefaultValue(1.0f)]
		public float Zoom {
			get;
			set;
		}

		//------------------------------
		/// <summary>
		/// 画像ファイルが存在するかどうかを返します。
		/// </summary>
		//------------------------------
		public bool FileExists() {
			// The single & means File.Exists is called even for an empty path. File.Exists returns
			// false for null or empty input, so the result is the same.
			return( !string.IsNullOrEmpty( this.FilePath )
					& File.Exists( this.FilePath ) );
		}

		//------------------------------
		/// <summary>
		/// 新しいインスタンスを生成します。
		/// </summary>
		//------------------------------
		public CellImageEntity() {
			// FilePath starts empty because Equals and GetHashCode call methods on it. Size stays
			// Size.Empty and Data stays null.
			this.FilePath = "";
			this.Zoom = 1.0f;
		}

		//------------------------------
		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス</returns>
		//------------------------------
		public CellImageEntity Clone() {

			return (CellImageEntity)( base.ShallowClone() );

		}

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="obj">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public override bool Equals( object obj) {

			return this.Equals( obj as CellImageEntity );
		}

		//------------------------------
		/// <summary>
		/// インスタンスの比較を行います。
		/// </summary>
		/// <param name="other">比較対象のインスタンス</param>
		/// <returns>インスタンスの値が一致したかどうか</returns>
		//------------------------------
		public bool Equals( CellImageEntity other) {

			// This comparison resolves to the overloaded == below. That operator tests a null
			// first argument through an object cast, and Equals with a null argument returns
			// false, so the calls end rather than recursing.
			if(other == null ) {
				return false;
			}

			return(	( this.FilePath.Equals( other.FilePath ) )
					& ( this.Size.Equals( other.Size ) )
					& ( this.Zoom.Equals( other.Zoom ) ) );
		}


		public override int GetHashCode( ) {
			return(	( this.FilePath.GetHashCode() )
					^( this.Size.GetHashCode() )
					^( this.Zoom.GetHashCode() ) );
		}

		public static bool operator == ( CellImageEntity x, CellImageEntity y ) {

			if( (object)x == null ) {
				return (object)y == null ? true : false;
			}

			return x.Equals ( y );
		}

		public static bool operator != ( CellImageEntity x, CellImageEntity y ) {
			return !( x == y );
		}
	}
}
