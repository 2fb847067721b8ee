/*
 * Finds the folders to copy from under a base folder. The search depth comes from the system and
 * server types. There is no search when the system type does not use a removable drive; the search
 * goes one level down for TccScsL3Server and TccScsL4Server; for other server types only the base
 * folder itself is checked. At the target depth a folder is kept only if
 * CopyableDirectorySpecification accepts it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Specifications;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// コピー元となるフォルダを探すクラス
    /// </summary>
    public class CopyableDirectorySearcher
    {
        #region private field

        private readonly SystemTypes systemType;

        private readonly ServerTypes serverType;

        #endregion
        #region .ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyableDirectorySearcher(SystemTypes systemType, ServerTypes serverType)
        {
            this.systemType = systemType;
            this.serverType = serverType;
        }
        #endregion

        /// <summary>
        /// 探索を実行する
        /// </summary>
        public IEnumerable<string> Search(string baseDirectory)
        {
            var level = this.GetSearchLevel();
            // A negative level means the system type does not use a removable drive, so the search
            // returns nothing and never lists a folder.
            if (level < 0)
                return Enumerable.Empty<string>();
            return this.Search(baseDirectory, level, 0);
        }

        #region private method

        private IEnumerable<string> Search(string baseDirectory, int targetLevel, int currentLevel)
        {
            // Example: at level 1 the base folder's subfolders are listed and each one is checked;
            // at level 0 only baseDirectory itself is checked.
            if (targetLevel == currentLevel)
            {
                // フォルダの一番下まで見る時は、条件チェック
                if (CopyableDirectorySpecification.IsSatisfied(baseDirectory))
                    return new[] { baseDirectory };
                return Enumerable.Empty<string>();
            }
            else
            {
                // GetDirectories runs right away for this level. SelectMany defers the deeper
                // levels and the specification checks until the result is enumerated.
                return Directory.GetDirectories(baseDirectory)
                    .SelectMany(d => this.Search(d, targetLevel, currentLevel + 1));
            }
        }

        /// <summary>
        /// 探索レベル（どこまで再帰してコピー元となるフォルダを探すか）を取り出す
        /// </summary>
        /// <returns></returns>
        private int GetSearchLevel()
        {
            if (!this.systemType.UseRemovableDrive())
                return -1;	// ダメ。
            switch (this.serverType)
            {
                case ServerTypes.TccScsL3Server:
                case ServerTypes.TccScsL4Server:
                    return 1;
                default:
                    return 0;
            }
            #endregion

        }
    }
}
