/*
 * Signals that a search found no data for a given equipment number and type. Both values are
 * formatted into a resource message as arguments {0} and {1} and kept on the exception for callers
 * to read.
 */
using System;
using Midarel.RCS.Properties;

namespace Midarel.RCS
{
    /// <summary>
    /// 検索で対象データなしの場合の例外クラス
    /// </summary>
    public class NullSettingException : Exception
    {
        int _no;
        string _type;

        /// <summary>
        /// 機器番号
        /// </summary>
        public int No
        {
            get { return _no; }
        }

        /// <summary>
        /// 機器タイプ
        /// </summary>
        public string Type
        {
            get { return _type; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">機器番号</param>
        /// <param name="type">機器タイプ</param>
        public NullSettingException(int no, string type)
            : base(String.Format(
                    ReportsResources.ReportsResources_RecordNotFound,
                    no, type))
        {
            // Assigned only here, so No and Type never change after construction.
            _no = no;
            _type = type;
        }
    }
}
