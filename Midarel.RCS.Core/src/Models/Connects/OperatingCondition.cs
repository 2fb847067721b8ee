/*
 * Carries the options for one download or report run. The output conditions and the new-download
 * flag are fixed at construction, and two settable flags control creating reports without a
 * selected day and overwriting existing files.
 */
using System.Collections.Generic;
using Midarel.RCS.Models.Documents;

namespace Midarel.RCS.Models.Connects
{
    public class OperatingCondition
    {
        public OperatingCondition(IEnumerable<IOutputCondition> outputConditions, bool isNewDownload)
        {
            OutputConditions = outputConditions;
            IsNewDownload = isNewDownload;
        }

        /// <summary>
        /// The sequence is stored as given, so a lazy sequence is evaluated again each time it is
        /// enumerated.
        /// </summary>
        public IEnumerable<IOutputCondition> OutputConditions { get; private set; }

        public bool IsNewDownload { get; private set; }

        /// <summary>
        /// 事前集計を指定した日が無くても作成するかどうか
        /// </summary>
        /// <remarks>
        /// 日報の連絡時に月次が無くても処理する
        /// </remarks>
        public bool IsCreationAll { get; set; }

        /// <summary>
        /// すでに指定したファイルが存在する場合に上書きするかどうか
        /// </summary>
        /// <remarks>
        /// 通常は上書きしない。
        /// 帳票作成を再実行するレポート恒久対策機能用
        /// </remarks>
        public bool Overwrite { get; set; }
    }
}
