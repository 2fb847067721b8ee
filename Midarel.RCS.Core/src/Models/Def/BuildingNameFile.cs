/*
 * Reads a building name from a UTF-8 text file, taking the first line that does not start with a
 * semicolon.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace Midarel.RCS.Models.Def
{
    /// <summary>
    /// 建物名称定義ファイルを扱います。
    /// </summary>
    public class BuildingNameFile
    {
        private readonly SystemTypes systemType;
        private readonly ServerTypes serverType;

        /// <summary>初期化処理。</summary>
        /// <param name="systemType">システム区分。</param>
        /// <param name="serverType">サーバー区分。</param>
        public BuildingNameFile(SystemTypes systemType, ServerTypes serverType)
        {
            this.systemType = systemType;
            this.serverType = serverType;
        }

        /// <summary>
        /// 建物名称を読み込みます。コメント（; で始まる行）でない最初の行が名称です。
        /// ファイルがなければ空文字列を返します。
        /// </summary>
        /// <param name="filePath">ファイルパス。</param>
        public string Read(string filePath)
        {
            if (!File.Exists(filePath))
                return "";
            // An empty line does not start with ';', so it is returned as an empty name. A file
            // with only comment lines also gives an empty string.
            return File.ReadAllLines(filePath, new UTF8Encoding(false))
                .FirstOrDefault(line => !line.StartsWith(";")) ?? "";
        }
    }
}
