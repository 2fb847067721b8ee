/*
 * Stores how a received value becomes cell text: a key, a type name that CellFormatEntity.Value
 * passes to Type.GetType, and an ordered list of parameter strings that Value uses as an index
 * lookup table. Parameter has no setter, so the list created in the constructor is the only one an
 * instance ever has, and XmlSerializer fills it through the getter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Midarel.RCS.Models.Media.Excel.Layouts {
	public class ManufactureSetting :
		ICloneable,
		IEquatable<ManufactureSetting>
	{
		private string _key;
		private string _type;
		private List<string> _parameter;

		/// <summary>
		/// 通知機から送信される値のキー
		/// </summary>
		[DefaultValue( "" )]
		public string Key {
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// 通知機から送信される値を文字列に変換する場合の方法
		/// </summary>
		[DefaultValue( "" )]
		public string Type {
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// 通知機から送信される値の変換用文字列リスト
		/// </summary>
		[XmlArrayItem( typeof( string ) )]
		public List<string> Parameter {
			get { return _parameter; }
		}

		public ManufactureSetting() {
			this._key = string.Empty;
			this._type = string.Empty;
			this._parameter = new List<string>();
		}

		public ManufactureSetting Clone() {

			ManufactureSetting setting = new ManufactureSetting();
			setting.Key = this._key;
			setting.Type = this._type;
			// Copies the strings into the new instance's own list, so later changes to either list
			// leave the other untouched.
			setting.Parameter.AddRange( this._parameter );
			return setting;
		}

		/// <summary>
		/// インスタンスの複製を生成します。
		/// </summary>
		/// <returns>複製されたインスタンス。</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#region IEquatable<ManufactureSetting> メンバ

		public override bool Equals( object obj) {
			return this.Equals( obj as ManufactureSetting );
		}

		public bool Equals(ManufactureSetting other)
		{
			if( null == other ) {
				return false;
			}

			// Parameters are compared in order, so the same strings in a different order are
			// unequal. Key and Type must be non-null.
			if( this.Parameter.Count != other.Parameter.Count ) {
				return false;
			}

			for( int i = 0; i < this.Parameter.Count; i++ ) {
				if( this.Parameter[i] != other.Parameter[i] ) {
					return false;
				}
			}

			return this.Key.Equals( other.Key )
					& this.Type.Equals( other.Type );
		}
		#endregion

		public override int GetHashCode( ) {
			// XOR ignores order, so reordered lists share a hash even though Equals tells them
			// apart; equal instances still always hash alike.
			int para = 0;
			foreach( string s in this.Parameter ) {
				para ^= s.GetHashCode();
			}
			return this.Key.GetHashCode()
					^ this.Type.GetHashCode()
					^ para;
		}
	}
}
