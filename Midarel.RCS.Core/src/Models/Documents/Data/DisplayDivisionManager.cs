/*
 * Loads the AC map and the unit, floor, tenant and area name files once, in the constructor, into
 * dictionaries keyed by the number in the first column of each line. Name and classification
 * queries are answered from those dictionaries. Floor and area lookups first read the unit's AC
 * map row to find its floor or area number, then look that number up in the matching name
 * dictionary. ListHeader uses the helpers GetDefDirectory and ReadFirstRecord to find and read its
 * own definition file.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// データディレクトリの定義ファイル (DEF) から、室内機・階・テナント・エリアの表示名と集計区分を引きます。
    /// 定義ファイルは UTF-8 の CSV で、; で始まる行はコメントです
    /// （AC_MAP.DEF: 1 列目 室内機番号, 4 列目 ライン番号, 7 列目 階番号, 9 列目 エリア番号。
    /// AC_NAME/FLOOR_NAME/TENANT_NAME/AREA_NAME.DEF: 番号,名称）。ない定義ファイルは空として扱います。
    /// </summary>
    public class DisplayDivisionManager : IDisplayDivisionManager
    {
        private readonly SystemTypes systemType;
        private readonly ServerTypes serverType;
        /// <summary>
        /// Each AC map row is kept whole as split fields; the column indexes used below are
        /// zero-based.
        /// </summary>
        private readonly IDictionary<int, string[]> acMap;
        private readonly IDictionary<int, string> unitNames;
        private readonly IDictionary<int, string> floorNames;
        private readonly IDictionary<int, string> tenantNames;
        private readonly IDictionary<int, string> areaNames;

        /// <summary>初期化し、定義ファイルを読み込みます。</summary>
        public DisplayDivisionManager(SystemTypes systemType, ServerTypes serverType, string dataDirectory)
        {
            this.systemType = systemType;
            this.serverType = serverType;
            var defDirectory = GetDefDirectory(dataDirectory);
            this.acMap = ReadRecords(Path.Combine(defDirectory, "AC_MAP.DEF"));
            this.unitNames = ReadNames(Path.Combine(defDirectory, "AC_NAME.DEF"));
            // AG サーバでは階・エリアの名称は BLOCK_NAME.DEF / EREA_NAME.DEF にある（DataFileManager と同じ）
            this.floorNames = ReadNames(Path.Combine(defDirectory, serverType == ServerTypes.AG ? "BLOCK_NAME.DEF" : "FLOOR_NAME.DEF"));
            this.tenantNames = ReadNames(Path.Combine(defDirectory, "TENANT_NAME.DEF"));
            this.areaNames = ReadNames(Path.Combine(defDirectory, serverType == ServerTypes.AG ? "EREA_NAME.DEF" : "AREA_NAME.DEF"));
        }

        /// <inheritdoc/>
        public NameDef GetLineNameDef(int acNo)
        {
            var line = this.GetMapValue(acNo, 3);
            return line.HasValue ? new NameDef(line, line.Value.ToString(CultureInfo.InvariantCulture)) : NameDef.Empty;
        }

        /// <inheritdoc/>
        public NameDef GetFloorNameDef(int acNo)
        {
            // Column 6 of the unit's map row gives the floor number. A unit missing from the map,
            // or a non-numeric column, gives NameDef.Empty.
            return CreateNameDef(this.GetMapValue(acNo, 6), this.floorNames);
        }

        /// <inheritdoc/>
        public NameDef GetTenantNameDef(int tenantNo)
        {
            // The tenant number is always kept; a number without a definition gets an empty name.
            return CreateNameDef(tenantNo, this.tenantNames);
        }

        /// <inheritdoc/>
        public NameDef GetAreaNameDef(int acNo, int tenantNo)
        {
            return CreateNameDef(this.GetMapValue(acNo, 8), this.areaNames);
        }

        /// <inheritdoc/>
        public NameDef GetUnitNameDef(int acNo)
        {
            return CreateNameDef(acNo, this.unitNames);
        }

        /// <inheritdoc/>
        public SummaryClassification GetClassification(int tenantNo)
        {
            // テナントに属さない (0) 室内機は集計表に載せない。
            if (tenantNo < 0)
                return SummaryClassification.Excluded;
            // Negative numbers give Excluded, 0 gives NotApplicable and any positive number gives
            // Tenant.
            return tenantNo == 0 ? SummaryClassification.NotApplicable : SummaryClassification.Tenant;
        }

        /// <inheritdoc/>
        public bool IsExcludedUnit(int no)
        {
            // 室内機マップがあるのに載っていない室内機は対象外。
            return this.acMap.Count != 0 && !this.acMap.ContainsKey(no);
        }

        /// <inheritdoc/>
        public bool IsAnonymityUnit(int no, int tenantNo)
        {
            // 名称定義のないテナントの室内機は名前を出さない。
            return this.tenantNames.Count != 0 && !this.tenantNames.ContainsKey(tenantNo);
        }

        /// <summary>データディレクトリの定義ファイルのフォルダを返します。</summary>
        internal static string GetDefDirectory(string dataDirectory)
        {
            // The folder name comes from the DefDirectory application setting, or DEF when the
            // setting returns null.
            return Path.Combine(dataDirectory, ApplicationUtility.GetApplicationSetting("DefDirectory") ?? "DEF");
        }

        /// <summary>定義ファイルのコメントでない最初の行の各列を返します。ファイルがなければ空。</summary>
        internal static string[] ReadFirstRecord(string path)
        {
            // Only the first line that is neither empty nor a comment counts, and its fields are
            // not trimmed.
            return ReadLines(path).Select(line => line.Split(',')).FirstOrDefault() ?? new string[0];
        }

        private int? GetMapValue(int acNo, int column)
        {
            string[] fields;
            int value;
            // Returns null when the unit is missing from the map, the row is too short, or the
            // field is not an integer.
            if (this.acMap.TryGetValue(acNo, out fields) && column < fields.Length
                && int.TryParse(fields[column], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            return null;
        }

        private static NameDef CreateNameDef(int? no, IDictionary<int, string> names)
        {
            string name;
            if (!no.HasValue)
                return NameDef.Empty;
            // A number without a definition still keeps its number and gets an empty name.
            return new NameDef(no, names.TryGetValue(no.Value, out name) ? name : "");
        }

        private static IEnumerable<string> ReadLines(string path)
        {
            // A missing file reads as no lines, so every dictionary built from it is empty.
            if (!File.Exists(path))
                return Enumerable.Empty<string>();
            // Whitespace-only lines are kept, since only empty lines and lines starting with ';'
            // are dropped.
            return File.ReadAllLines(path, new UTF8Encoding(false))
                .Where(line => !string.IsNullOrEmpty(line) && !line.StartsWith(";"));
        }

        private static IDictionary<int, string[]> ReadRecords(string path)
        {
            var result = new Dictionary<int, string[]>();
            foreach (var fields in ReadLines(path).Select(line => line.Split(',')))
            {
                int no;
                // Lines whose first field is not an integer are skipped. When a number repeats,
                // the later line wins.
                if (int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out no))
                    result[no] = fields;
            }
            return result;
        }

        private static IDictionary<int, string> ReadNames(string path)
        {
            // The second column is the name; a line with only a number gets an empty name.
            return ReadRecords(path).ToDictionary(pair => pair.Key, pair => pair.Value.Length > 1 ? pair.Value[1] : "");
        }
    }
}
