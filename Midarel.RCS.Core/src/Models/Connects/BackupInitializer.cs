using System.Collections.Generic;

namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// システムバックアップのためにフォルダを事前生成する機能を提供します。
	/// </summary>
	public class BackupInitializer : DirectoryInitializer
	{
		/// <summary>
		/// 識別子のみの配列を返します。
		/// </summary>
		/// <param name="onlyResultDirectory">結果を含むフォルダのみを対象とする場合は <c>true</c>。それ以外は <c>false</c>。</param>
		/// <returns>文字列が格納された <see cref="IEnumerable{T}" />。</returns>
		protected override IEnumerable<string> GetDirectoryKeys( bool onlyResultDirectory )
		{
			// Backup uses a single folder key whether or not onlyResultDirectory is set, so the
			// same folder is listed for both the data directory and the report directory.
			yield return "BackupDirectory";
		}
	}
}
