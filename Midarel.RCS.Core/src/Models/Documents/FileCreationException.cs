using System;
using System.IO;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// ファイル生成処理で発生したエラーを表す例外クラスです。
    /// </summary>
    public class FileCreationException : Exception {

        /// <summary>
        /// FileCreationException クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="filePath">ファイル生成処理で発生したエラーを引き起こしたファイルパス</param>
        /// <param name="documentType">帳票種別</param>
        public FileCreationException(string filePath, DocumentType documentType) {
            // No base message is set here, so Message holds the default exception text.
            this.FilePath = filePath;
            this.DocumentType = documentType;
        }

        /// <summary>
        /// FileCreationException クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="filePath">ファイル生成処理で発生したエラーを引き起こしたファイルパス</param>
        /// <param name="documentType">帳票種別</param>
        /// <param name="message">エラーの説明</param>
        public FileCreationException(string filePath, DocumentType documentType, string message) : base(message) {
            this.FilePath = filePath;
            this.DocumentType = documentType;
        }

        /// <summary>
        /// FileCreationException クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="filePath">ファイル生成処理で発生したエラーを引き起こしたファイルパス</param>
        /// <param name="documentType">帳票種別</param>
        /// <param name="message">エラーの説明</param>
        /// <param name="innerException">発生原因となった内部例外</param>
        public FileCreationException(string filePath, DocumentType documentType, string message, Exception innerException) : base(message, innerException) {
            this.FilePath = filePath;
            this.DocumentType = documentType;
        }

        /// <summary>
        /// ファイル生成処理で発生したエラーを引き起こしたファイルパスを取得します。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// ファイル生成処理で発生したエラーを引き起こしたファイル名を取得します。
        /// </summary>
        public string FileName {
            // Returns only the name part of FilePath for display; a null FilePath yields null.
            get { return Path.GetFileName(this.FilePath); }
        }

        /// <summary>
        /// 帳票種別を取得します。
        /// </summary>
        public DocumentType DocumentType { get; private set; }
    }
}
