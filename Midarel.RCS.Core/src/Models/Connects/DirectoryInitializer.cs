using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Midarel.RCS.Extensions;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// 接続用機能に必要なフォルダを事前生成する機能を提供します。
	/// </summary>
	public abstract class DirectoryInitializer
	{
		/// <summary>
		/// オーバーライドされたとき、識別子のみの配列を返します。
		/// </summary>
		/// <remarks>
		/// 派生クラスではこのメソッドをオーバーライドして結果を表す配列を返してください。
		/// </remarks>
		/// <param name="onlyResultDirectory">結果を含むフォルダのみを対象とする場合は <c>true</c>。それ以外は <c>false</c>。</param>
		/// <returns>文字列が格納された <see cref="IEnumerable{T}" />。</returns>
		protected abstract IEnumerable<string> GetDirectoryKeys( bool onlyResultDirectory );

		/// <summary>
		/// すべてのフォルダを指定のフォルダ直下に生成します。
		/// </summary>
		/// <param name="baseDirectory">生成対象のフォルダへの絶対パス</param>
		/// <exception cref="ArgumentNullException"><paramref name="baseDirectory" /> が <c>null</c> でした。</exception>
		/// <exception cref="ArgumentException"><paramref name="baseDirectory" /> が空文字列でした。</exception>
		/// <exception cref="ArgumentException"><paramref name="baseDirectory" /> がパスに関する無効な文字を含んでいました。</exception>
		/// <exception cref="ArgumentException"><paramref name="baseDirectory" /> がパスに関する無効なフォーマットでした。</exception>
		/// <exception cref="IOException">ネットワークドライブではないドライブが指定されているか、<paramref name="baseDirectory" /> 内に存在しないディレクトリが含まれていました。</exception>
		/// <exception cref="System.Security.SecurityException">呼び出し元に、必要なアクセス許可がありませんでした。</exception>
		/// <exception cref="UnauthorizedAccessException">アクセスが許可されていませんでした。</exception>
		public void Initialize( string baseDirectory )
		{
			// Passing the same path twice means the delete step and the folder creation both work
			// on a single base directory.
			this.Initialize( baseDirectory, baseDirectory );
		}

		/// <summary>
		/// 必要に応じて通常用または確定用フォルダを生成します。
		/// </summary>
		/// <param name="dataDirectory">通常用のフォルダへの絶対パス</param>
		/// <param name="reportDirectory">確定用のフォルダへの絶対パス</param>
		/// <exception cref="ArgumentNullException"><paramref name="dataDirectory" /> または <paramref name="reportDirectory" /> が <c>null</c> でした。</exception>
		/// <exception cref="ArgumentException"><paramref name="dataDirectory" /> または <paramref name="reportDirectory" /> が空文字列でした。</exception>
		/// <exception cref="ArgumentException"><paramref name="dataDirectory" /> または <paramref name="reportDirectory" /> がパスに関する無効な文字を含んでいました。</exception>
		/// <exception cref="ArgumentException"><paramref name="dataDirectory" /> または <paramref name="reportDirectory" /> がパスに関する無効なフォーマットでした。</exception>
		/// <exception cref="IOException">ネットワークドライブではないドライブが指定されているか、<paramref name="dataDirectory" /> や <paramref name="reportDirectory" /> 内に存在しないディレクトリが含まれていました。</exception>
		/// <exception cref="System.Security.SecurityException">呼び出し元に、必要なアクセス許可がありませんでした。</exception>
		/// <exception cref="UnauthorizedAccessException">アクセスが許可されていませんでした。</exception>
		public void Initialize( string dataDirectory, string reportDirectory )
		{
			// 一時フォルダ内にデータ／レポートフォルダが指定された場合は既存のフォルダを削除する
			if ( dataDirectory.Contains( Path.GetTempPath() ) && Directory.Exists( dataDirectory ) )
			{
				// This is a substring test, so any path containing the temp path is deleted
				// recursively together with its contents. Directory.Delete throws if the folder
				// does not exist.
				Directory.Delete( dataDirectory, true );
			}

			// The inequality check stops the same folder from being deleted a second time, which
			// would throw because the first delete has already removed it.
			if ( ( dataDirectory != reportDirectory ) && reportDirectory.Contains( Path.GetTempPath() ) && Directory.Exists( reportDirectory ) )
			{
				Directory.Delete( reportDirectory, true );
			}

			// Data folders use the keys for false and report folders use the keys for true, so a
			// derived class decides which folders exist in each place.
			var dataDirectoryPaths = this.GetDirectoryKeys( false ).Select( key => this.CreateDirectoryPath( dataDirectory, key ) );
			var reportDirectoryPaths = this.GetDirectoryKeys( true ).Select( key => this.CreateDirectoryPath( reportDirectory, key ) );
			// Existing folders are skipped. If data and report resolve to the same path, the
			// second occurrence is skipped because the first has already created it.
			dataDirectoryPaths.Concat( reportDirectoryPaths ).Where( p => !Directory.Exists( p ) ).Iterate( p => Directory.CreateDirectory( p ) );
		}

		/// <summary>
		/// パスを作成します。
		/// </summary>
		/// <remarks>
		/// 識別子に対応するアプリケーション設定の値を使用します。
		/// </remarks>
		/// <param name="parent">親</param>
		/// <param name="key">作成するパスの識別子</param>
		/// <returns>作成した文字列</returns>
		private string CreateDirectoryPath( string parent, string key )
		{
			// Each key names an application setting, and that setting's value is combined with the
			// parent path as a relative folder name.
			return Path.Combine( parent, ApplicationUtility.GetApplicationSetting( key ) );
		}
	}
}
