/*
 * Wraps the parsed rows of a definition file as a CommonCollection.
 */
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 定義ファイル エンティティクラス
	/// 基本となるエンティティクラス
	/// </summary>
	public class DefFileEntity
	{
		#region インスタンス変数

		/// <summary>
		/// Starts empty, so LineData stays non-null until a caller assigns null.
		/// </summary>
		private CommonCollection _lineData = new CommonCollection();


		#endregion

		#region プロパティ

		/// <summary>行データを取得または設定します。</summary>
		public CommonCollection LineData
		{
			get { return _lineData; }
			set { _lineData = value; }
		}

		#endregion
	}
}
