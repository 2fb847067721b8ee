using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Midarel.RCS.Models.Calculater;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 按分結果の中間ファイルを読み書きします。
    /// 1 行 1 件の UTF-8 の CSV で、室内機は「I,室内機番号,テナント番号,運転時間,電力量,補正係数,暖房補正係数」に続けて
    /// 対象期間内・対象期間外の同じ 4 項目、計器は「M,計器番号,クランク電力量,期間内,期間外」です。
    /// </summary>
    public class DivideResultFile
    {
        /// <summary>
        /// UTF-8 without a byte order mark is used for both writing and reading.
        /// </summary>
        private static readonly Encoding FileEncoding = new UTF8Encoding(false);

        /// <summary>按分結果をファイルに書き込みます。フォルダがなければ作ります。</summary>
        public void Write(string destination, DivideResult result)
        {
            var directory = Path.GetDirectoryName(destination);
            // A destination without a folder part, such as a bare file name, skips folder
            // creation.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            var lines = result.Indoors.Select(r => Join("I", r.AcNo, r.TenantNo, r.OperationTime, r.ElectricEnergy, r.Factor, r.HeaterFactor,
                    r.InTimeOperationTime, r.InTimeElectricEnergy, r.InTimeFactor, r.InTimeHeaterFactor,
                    r.OutTimeOperationTime, r.OutTimeElectricEnergy, r.OutTimeFactor, r.OutTimeHeaterFactor))
                .Concat(result.Meters.Select(m => Join("M", m.No, m.OutCrankEnergy, m.InTimeOutCrankEnergy, m.OutTimeOutCrankEnergy)));
            // WriteAllLines replaces any existing file.
            File.WriteAllLines(destination, lines, FileEncoding);
        }

        /// <summary>
        /// 指定した報告書（拡張子なしの名前）の按分結果を、データディレクトリから読み込みます。
        /// ファイルの場所は <see cref="DivideController"/> が書き込む場所（名前が M_ で始まる月報は月報用の書式）です。
        /// 報告書のない日（欠番）は <see cref="DivideController"/> が按分しないので、結果は空です。
        /// </summary>
        public DivideResult Read(string directory, string fileNameWithoutExtension)
        {
            var path = GetPath(directory, fileNameWithoutExtension);
            // A missing file gives an empty result instead of an error.
            return File.Exists(path) ? this.Read(path) : new DivideResult(new IndoorDivideResult[0], new MeterDivideResult[0]);
        }

        /// <summary>按分結果のファイルを読み込みます。</summary>
        public DivideResult Read(string path)
        {
            var indoors = new List<IndoorDivideResult>();
            var meters = new List<MeterDivideResult>();
            foreach (var fields in File.ReadAllLines(path, FileEncoding).Where(line => line.Length != 0).Select(line => line.Split(',')))
            {
                if (fields[0] == "I")
                {
                    // An indoor line needs at least 15 fields, in the order Write uses. Fewer
                    // fields, or a value that is not numeric, makes the parse throw.
                    var builder = new IndoorDivideResult.Builder
                    {
                        AcNo = int.Parse(fields[1], CultureInfo.InvariantCulture),
                        TenantNo = int.Parse(fields[2], CultureInfo.InvariantCulture),
                        OperationTime = ParseFloat(fields[3]),
                        ElectricEnergy = ParseFloat(fields[4]),
                        Factor = ParseFloat(fields[5]),
                        HeaterFactor = ParseFloat(fields[6]),
                        InTimeOperationTime = ParseFloat(fields[7]),
                        InTimeElectricEnergy = ParseFloat(fields[8]),
                        InTimeFactor = ParseFloat(fields[9]),
                        InTimeHeaterFactor = ParseFloat(fields[10]),
                        OutTimeOperationTime = ParseFloat(fields[11]),
                        OutTimeElectricEnergy = ParseFloat(fields[12]),
                        OutTimeFactor = ParseFloat(fields[13]),
                        OutTimeHeaterFactor = ParseFloat(fields[14]),
                    };
                    indoors.Add(builder.Build());
                }
                else if (fields[0] == "M")
                {
                    // A meter line needs at least 5 fields.
                    var builder = new MeterDivideResult.Builder
                    {
                        No = int.Parse(fields[1], CultureInfo.InvariantCulture),
                        OutCrankEnergy = ParseFloat(fields[2]),
                        InTimeOutCrankEnergy = ParseFloat(fields[3]),
                        OutTimeOutCrankEnergy = ParseFloat(fields[4]),
                    };
                    meters.Add(builder.Build());
                }
                else
                {
                    // Any other kind stops the whole read, so no partial result is returned.
                    throw new InvalidDataException(string.Format("按分結果ファイル {0} の行の種別 {1} が不正です。", path, fields[0]));
                }
            }
            return new DivideResult(indoors, meters);
        }

        /// <summary>報告書（拡張子なしの名前）の按分結果ファイルのパスを返します。</summary>
        internal static string GetPath(string directory, string fileNameWithoutExtension)
        {
            // 先頭の「1 文字 + _」は除く（D_0401 は 0401）。
            var name = Regex.IsMatch(fileNameWithoutExtension, @"^\w_.*?")
                           ? fileNameWithoutExtension.Substring(2)
                           : fileNameWithoutExtension;
            // Only the M_ prefix selects the monthly format. For example, M_2404 becomes 2404 with
            // the monthly format, D_0401 becomes 0401 with the daily format, and 0401 is used as
            // it is.
            var format = fileNameWithoutExtension.StartsWith("M_")
                             ? DomainContext.DefaultSetting.GetPathFormat("DivideResultMonthlyPathFormat")
                             : DomainContext.DefaultSetting.GetPathFormat("DivideResultPathFormat");
            // The format's {0} receives the name without its prefix.
            return Path.Combine(directory, string.Format(format, name));
        }

        private static string Join(string kind, params object[] values)
        {
            // Floats use R so they parse back to the same value. Other values use invariant
            // conversion, so decimals never get a culture's comma, which would split into extra
            // fields in Read.
            return kind + "," + string.Join(",", values.Select(v => v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        private static float ParseFloat(string text)
        {
            // NumberStyles.Float accepts exponent notation, which R can produce for very large or
            // very small values.
            return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
