/*
 * Reads and writes one object type as XML with DataContractSerializer. Reads turn any
 * deserialization failure into default(T), and writes go through a temporary file that then
 * replaces the target under a lock shared by every T.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// 汎化データ契約シリアライザの静的部分。
    /// </summary>
    public static class GenericDataContractSerializer
    {
        // ReSharper disable InconsistentNaming
        public static readonly Object SyncObject = new Object();
        // ReSharper restore InconsistentNaming
    }

    /// <summary>
    /// 汎化データ契約シリアライザ。
    /// </summary>
    /// <typeparam name="T">シリアライズ対象の型</typeparam>
    public class GenericDataContractSerializer<T>
    {
        /// <summary>
        /// 書き込んだオブジェクトを読み込みます。
        /// </summary>
        /// <param name="path">読み込み対象ファイルのパス</param>
        /// <returns>読み込んだオブジェクト</returns>
        public T ReadObject(String path)
        {
            var serializer = new DataContractSerializer(typeof(T));
            var work = (Object)null;

            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // Only deserialization errors are swallowed; failing to open the file still
                    // throws.
                    try
                    {
                        work = serializer.ReadObject(stream);
                    }
                    catch (Exception)
                    {
                        // 読み込みに失敗してもnull扱いで戻しておき、utils側の例外に来させない。
                    }
                }
            }

            // A missing file, a failed read or an object of another type all give default(T), null
            // for classes, so callers cannot tell them apart.
            return (work is T) ? (T)work : default(T);
        }

        /// <summary>
        /// オブジェクトを書き込みます。
        /// </summary>
        /// <param name="path">書き込み対象ファイルのパス</param>
        /// <param name="graph">書き込むオブジェクト</param>
        public void WriteObject(String path, T graph)
        {
            var serializer = new DataContractSerializer(typeof(T));

            using (var memory = new MemoryStream())
            {
                // Serializing to memory first means a serialization error throws before any file
                // is touched.
                serializer.WriteObject(memory, graph);

                memory.Seek(0, SeekOrigin.Begin);

                var document = XDocument.Load(memory);

                // The lock is static and shared across all T, so it orders writes only within this
                // process.
                lock (GenericDataContractSerializer.SyncObject)
                {
                    var temporaryFilePath = (path + ".tmp");
                    // The temporary file sits next to the target with ".tmp" appended and is
                    // overwritten if one is left over.
                    document.Save(temporaryFilePath);

                    if (File.Exists(path))
                    {
                        // Replace swaps the new content in and removes the temporary file, keeping
                        // no backup.
                        File.Replace(temporaryFilePath, path, null);
                    }
                    else
                    {
                        File.Move(temporaryFilePath, path);
                    }
                }
            }
        }
    }
}
