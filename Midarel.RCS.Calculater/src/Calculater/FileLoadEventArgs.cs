using System;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// ファイルロード時のイベント引数
    /// </summary>
    public class FileLoadEventArgs : EventArgs
    {
        /// <summary>
        /// ファイルネームを設定するだけ…
        /// </summary>
        /// <param name="fileName">ファイルネーム</param>
        public FileLoadEventArgs(String fileName)
        {
            this.FileName = fileName;
        }

        /// <summary>
        /// ファイルネーム
        /// </summary>
        public String FileName
        {
            // Set only by the constructor, so it never changes after the event is raised.
            get;
            private set;
        }

    }
}
