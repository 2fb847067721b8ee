/*
 * Builds the rows for the list report. The indoor entries of all DivideResult records are
 * flattened and turned into data sources, and each one is wrapped in a ListItemData.
 */
namespace Midarel.RCS.Models.Documents.Data
{
	using System.Collections.Generic;
	using System.Linq;
	using Midarel.RCS.Models.Calculater;
	using Midarel.RCS.Models.Def;
	using Midarel.RCS.Preferences;
	using Midarel.RCS.Extensions;

	/// <summary>
	/// 一覧表で使用するデータを作成する機能を提供します。
	/// </summary>
	public class ListItemDataCreator
	{
		/// <summary>
		/// 表示用のデータを作成します。
		/// </summary>
		/// <param name="wholeRecords">全データのリスト</param>
		/// <param name="systemSetting">システム設定情報</param>
		/// <param name="dataDirectory">データディレクトリ</param>
		/// <param name="divisionManager">表示部門の管理クラス</param>
		/// <returns>表示用のデータリスト</returns>
		public IEnumerable<IListItemData> Create(IEnumerable<Midarel.RCS.Models.Calculater.DivideResult> wholeRecords, SystemSetting systemSetting, string dataDirectory, IDisplayDivisionManager divisionManager)
		{
			var creator = new ListDataSourceCreator();
			// Rows are sorted by unit number, then non-anonymous before anonymous (false sorts
			// before true). ToList runs the whole pipeline at once.
			return creator.Create(systemSetting, dataDirectory, wholeRecords.SelectMany(r => r.Indoors), divisionManager)
				.Select(dataSource => new ListItemData(systemSetting, divisionManager, dataSource)).OrderBy(r => r.No).ThenBy(r => r.IsAnonymity).ToList();
		}
	}
}
