namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// サーバ処理の拡張メソッドが含まれる静的クラスです。
	/// </summary>
	public static class ServerOperationExtensions
	{
		/// <summary>
		/// 指定のサーバ処理がなんらかの処理中であるかを示す値を取得します。
		/// </summary>
		/// <param name="operation">サーバ処理</param>
		/// <returns>なんらかの処理中の場合は <c>true</c>。それ以外は <c>false</c>。</returns>
		public static bool IsRunning( this ServerOperation operation )
		{
			// Every value other than None counts as running.
			return operation != ServerOperation.None;
		}

		/// <summary>
		/// 指定のサーバ処理が自動で実行される処理であるかを示す値を取得します。
		/// </summary>
		/// <param name="operation">サーバ処理</param>
		/// <returns>自動化処理の場合は <c>true</c>。それ以外は <c>false</c>。</returns>
		public static bool IsAuto( this ServerOperation operation )
		{
			// Only the two automatic values count as automatic. Any other value, including None,
			// is reported as not automatic.
			return operation == ServerOperation.AutomaticBackup || operation == ServerOperation.AutomaticDownload;
		}
	}
}
