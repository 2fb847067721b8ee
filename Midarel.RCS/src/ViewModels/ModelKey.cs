using System;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// ビューモデルを仕分けるためのキーを表します。
	/// </summary>
	public struct ModelKey : IEquatable<ModelKey>
	{
		#region Fields

		/// <summary>
		/// No を表す整数値。
		/// </summary>
		public readonly int No;

		/// <summary>
		/// システム種別を表す <see cref="SystemTypes"/> 列挙型の値。
		/// </summary>
		public readonly SystemTypes SystemType;

		/// <summary>
		/// サーバー種別を表す <see cref="ServerTypes"/> 列挙型の値。
		/// </summary>
		public readonly ServerTypes ServerType;

		/// <summary>
		/// 接続方法を表す <see cref="ConnectionMethodType"/> 列挙型の値（キーの比較には含みません）。
		/// </summary>
		public readonly ConnectionMethodType ConnectionType;

		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="ModelKey"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="no">No を表す整数値。</param>
		/// <param name="systemType">システム種別を表す <see cref="SystemTypes"/> 列挙型の値。</param>
		/// <param name="serverType">サーバー種別を表す <see cref="ServerTypes"/> 列挙型の値。</param>
		public ModelKey( int no, SystemTypes systemType, ServerTypes serverType, ConnectionMethodType connectionType = ConnectionMethodType.None )
		{
			this.No = no;
			this.SystemType = systemType;
			this.ServerType = serverType;
			this.ConnectionType = connectionType;
		}

		#endregion

		#region Methods

		/// <summary>
		/// このインスタンスの値を表す文字列を取得します。
		/// </summary>
		/// <returns>このインスタンスの値を表す文字列。</returns>
		public override string ToString()
		{
			return string.Format( "No:{0} SystemType:{1} ServerType:{2}", this.No, this.SystemType, this.ServerType );
		}

		/// <summary>
		/// 指定したオブジェクトとこのインスタンスが等しいかどうかを判断します。
		/// </summary>
		/// <param name="obj">このインスタンスと比較するオブジェクト。</param>
		/// <returns>
		/// <paramref name="obj"/> が <see cref="ModelKey"/> 型のインスタンスであり、
		/// なおかつ、 <see cref="Equals( ModelKey )"/> の結果と等しい場合は <c>true</c>。
		/// それ以外の場合は <c>false</c>。
		/// </returns>
		public override bool Equals( object obj )
		{
			// The is check turns away null and every other type before the unboxing cast.
			if ( !(obj is ModelKey) )
			{
				return false;
			}

			return this.Equals( (ModelKey)obj );
		}

		/// <summary>
		/// 指定した <see cref="ModelKey"/> とこのインスタンスが等価かどうかを判断します。
		/// </summary>
		/// <param name="other">このインスタンスと比較する <see cref="ModelKey"/>。</param>
		/// <returns>
		/// <see cref="No"/>、
		/// <see cref="SystemType"/>、および
		/// <see cref="ServerType"/>
		/// がことごとく等しい場合は <c>true</c>。
		/// それ以外の場合は <c>false</c>。
		/// </returns>
		public bool Equals( ModelKey other )
		{
			// All three fields must match. Keys with the same No but a different SystemType or
			// ServerType are different keys.
			return this.No == other.No
				&& this.SystemType == other.SystemType
				&& this.ServerType == other.ServerType;
		}

		/// <summary>
		/// このインスタンスのハッシュ コードを取得します。
		/// </summary>
		/// <returns>
		/// このインスタンスのハッシュ コード。
		/// </returns>
		public override int GetHashCode()
		{
			// This hashes the same three fields that Equals compares, so equal keys always hash
			// equally. Changing one requires changing the other. For example, No 5 with both enums
			// at 0 gives 31 ^ 5 = 26.
			const int Prime = 31;

			var hashCode = Prime;
			hashCode ^= this.No.GetHashCode();
			hashCode ^= this.SystemType.GetHashCode();
			hashCode ^= this.ServerType.GetHashCode();
			return hashCode;
		}

		/// <summary>
		/// 指定した <see cref="ModelKey"/> が等しいかどうかを判断します。
		/// </summary>
		/// <param name="lhs">比較する左辺の値。</param>
		/// <param name="rhs">比較する右辺の値。</param>
		/// <returns>
		/// <see cref="ModelKey.Equals( ModelKey )"/>
		/// の戻り値を表す値。
		/// </returns>
		public static bool operator ==( ModelKey lhs, ModelKey rhs )
		{
			// The operators delegate to Equals, so ==, != and Equals always agree.
			return lhs.Equals( rhs );
		}

		/// <summary>
		/// 指定した <see cref="ModelKey"/> が等しくないかどうかを判断します。
		/// </summary>
		/// <param name="lhs">比較する左辺の値。</param>
		/// <param name="rhs">比較する右辺の値。</param>
		/// <returns>
		/// <see cref="ModelKey.Equals( ModelKey )"/>
		/// の戻り値を表す値の否定。
		/// </returns>
		public static bool operator !=( ModelKey lhs, ModelKey rhs )
		{
			return !( lhs == rhs );
		}

		#endregion
	}
}
