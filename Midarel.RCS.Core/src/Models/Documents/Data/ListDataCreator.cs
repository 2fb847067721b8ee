/*
 * Builds an IListData for one report request, creating the DisplayDivisionManager it needs from
 * the system type, the server type and the data directory.
 */
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    public class ListDataCreator
    {
        /// <summary>
        /// <see cref="IListData"/> オブジェクトを作成する。
        /// </summary>
        /// <param name="systemSetting">システム設定</param>
        /// <param name="condition">抽出条件</param>
        /// <param name="dataDirectory">データディレクトリ</param>
        /// <returns><see cref="IListData"/> オブジェクト</returns>
        public IListData Create(SystemSetting systemSetting, IOutputCondition condition, string dataDirectory)
        {
            // A new manager is made on each call, so each ListData gets its own.
            var manager = new DisplayDivisionManager(systemSetting.SystemType, systemSetting.ServerType, dataDirectory);

            return new ListData(systemSetting, condition, dataDirectory, manager);
        }
    }
}
