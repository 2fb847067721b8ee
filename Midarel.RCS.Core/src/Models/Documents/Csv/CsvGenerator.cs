/*
 * Writes a list's data to a CSV file through a template chosen by result type, in a fixed order
 * into one writer: a header, one line per item, a footer, and an "OutCrank" footer when the data
 * allows it. Templates are loaded once in the constructor, and each area's column formats are
 * looked up by index from 0 until one is missing. Values are read from the list data by property
 * name through ReflectionUtils. Columns whose "List{key}Hidden" flag is set are skipped, and
 * values that carry a format key are formatted and quoted when they contain the separator.
 */
using VALRIVIA.Framework.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.Entity;
using Midarel.Manager;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents.Csv
{
    /// <summary>
    /// CSVの生成を提供します。
    /// </summary>
    public class CsvGenerator : AbstractTemplateManager, IGenerator
    {
        #region コンストラクタ

        public CsvGenerator()
        {
            // Templates are loaded once per instance from the localized CsvTemplate path;
            // GetTemplate reads them back from this.Templates on every Generate call.
            this.LoadWithWhitespace(GetDefaultPath());
        }

        #endregion

        #region Generatorメソッド

        /// <summary>
        /// Overwrites any existing file (append is false), writing with the encoding the chosen
        /// template specifies.
        /// </summary>
        public void Generate(string destination, SubjectType subjectType, IListData listData, SystemSetting systemSetting)
        {
            // The folder must exist before StreamWriter opens the file, or opening it would throw
            // DirectoryNotFoundException.
            if (!Directory.Exists(Path.GetDirectoryName(destination))) Directory.CreateDirectory(Path.GetDirectoryName(destination));

            // 出力区分に応じたテンプレートを取得する。
            TemplateEntity template = GetTemplate(listData.ResultType);

            // CSVファイルを作る。
            using (StreamWriter writer = new StreamWriter(destination, false, template.Encoding))
            {
                // ヘッダ行
                WriteHeader(listData, systemSetting, writer, template);

                // フィールド行
                WriteFields(listData, systemSetting, writer, template);

                // フッタ行
                WriteFooter(listData, systemSetting, writer, template);
            }
        }

        /// <summary>
        /// ヘッダ行を出力します。
        /// </summary>
        /// <param name="listData">一覧表データ。</param>
        /// <param name="systemSetting">システム設定。</param>
        /// <param name="writer"><see cref="StreamWriter"/>オブジェクト。</param>
        /// <param name="template">テンプレート。</param>
        private void WriteHeader(IListData listData, SystemSetting systemSetting, StreamWriter writer, TemplateEntity template)
        {
            // The header template is a composite format string: header column format i supplies
            // argument {i}, so the template decides where each value lands.
            string template_value = template.GetTemplateValue(FormatAreas.Header);
            object[] values = GetFormatInArea(template, FormatAreas.Header).Select(
                format => CreateHeaderValue(listData, systemSetting, template, format)).ToArray();
            writer.Write(String.Format(template_value, values));
        }

        /// <summary>
        /// フィールド行を出力します。
        /// </summary>
        /// <param name="listData">一覧表データ。</param>
        /// <param name="systemSetting">システム設定。</param>
        /// <param name="writer"><see cref="StreamWriter"/>オブジェクト。</param>
        /// <param name="template">テンプレート。</param>
        private void WriteFields(IListData listData, SystemSetting systemSetting, StreamWriter writer, TemplateEntity template)
        {
            // Each row is written as the Items template applied to one argument, all field values
            // already joined by the separator; an empty Items list writes nothing.
            string template_value = template.GetTemplateValue(FormatAreas.Items);
            // The value formats come from the ItemValue area, not Items. They are materialized
            // once so the lazy lookup is not repeated for each item.
            List<FormatEntity> itemFormats = GetFormatInArea(template, FormatAreas.ItemValue).ToList();
            foreach (IListItemData item in listData.Items)
            {
                IEnumerable<object> values = CreateFieldValues(item, systemSetting, itemFormats, template.Separator);
                writer.Write(String.Format(template_value, String.Join(template.Separator, values)));
            }
        }

        /// <summary>
        /// フッタ行を出力します。
        /// </summary>
        /// <param name="listData">一覧表データ。</param>
        /// <param name="systemSetting">システム設定。</param>
        /// <param name="writer"><see cref="StreamWriter"/>オブジェクト。</param>
        /// <param name="template">テンプレート。</param>
        private void WriteFooter(IListData listData, SystemSetting systemSetting, StreamWriter writer, TemplateEntity template)
        {
            // In the footer values, index 0 is always the joined "Total" columns and the other
            // columns follow it, so the Footer template must use {0} for them.
            IEnumerable<object> values = CreateFooterValue(listData, systemSetting, template);
            string template_value = template.GetTemplateValue(FormatAreas.Footer);
            writer.Write(String.Format(template_value, values.ToArray()));

            // The second footer uses the Footer template stored under "OutCrank" and the formats
            // keyed OutCrank0, OutCrank1 and so on.
            if (listData.AvailableOutCrank)
            {
                IEnumerable<object> outCrankValues = CreateOutCrankValue(listData, systemSetting, template);
                string outCrankTemplateValue = template.GetTemplateValue(FormatAreas.Footer, "OutCrank");
                writer.Write(String.Format(outCrankTemplateValue, outCrankValues.ToArray()));
            }
        }

        /// <summary>
        /// Lazy iterator that queries keys prefix+"0", prefix+"1", ... and stops at the first
        /// missing one. With formats 0, 1 and 3 only 0 and 1 are returned, and with no format 0
        /// nothing is.
        /// </summary>
        private IEnumerable<FormatEntity> GetFormatInArea(TemplateEntity template, FormatAreas area, string columnPrefix = "")
        {
            int column = 0;
            FormatEntity format;
            while ((format = template.GetTemplate(area, columnPrefix + column)) != null)
            {
                yield return format;
                column++;
            }
        }

        /// <summary>
        /// Without SubValue entries, Value names a listData property and that value is returned
        /// raw, with no visibility check. With SubValue entries, every non-empty result starts with
        /// the separator so it can follow the previous column in the template.
        /// </summary>
        private object CreateHeaderValue(IListData listData, SystemSetting systemSetting, TemplateEntity template, FormatEntity format)
        {
            if (format.SubValue.Count == 0)
            {
                return ReflectionUtils.GetPropertyValue(format.Value, listData);
            }

            // A hidden column yields an empty string, so its placeholder adds neither text nor a
            // separator.
            if (IsVisibleColumn(format.Value, systemSetting) == false) return "";

            if (format.Behavior == "GroupName")
            {
                return (template.Separator + ReflectionUtils.GetPropertyValue(format.Value, listData.Header));
            }

            // Only the first SubValue is used as the column caption. OperationTime and Currency
            // captions get their unit through GetTextWithUnit with a "{0}[{1}]" pattern.
            string value = template.Separator + format.SubValue.First();
            if (format.Behavior == "OperationTime")
            {
                return (value.GetTextWithUnit(DomainContext.DefaultSetting.GetOperationTimeUnit(systemSetting.OperationTime.Format), "{0}[{1}]"));
            }
            if (format.Behavior == "Currency")
            {
                return (value.GetTextWithUnit(listData.Currency, "{0}[{1}]"));
            }
            return (value);
        }

        /// <summary>
        /// Value is a comma list: keys[0] is the property read from the item, and any second key
        /// marks the value for formatting. Example: 1234.5 in a ChargeAmount column with
        /// AuxiliaryCurrencyUnit 2 becomes "{0:n2}" output such as 1,234.50, and with a ","
        /// separator it is wrapped in double quotes.
        /// </summary>
        private IEnumerable<object> CreateFieldValues(IListItemData item, SystemSetting systemSetting, IEnumerable<FormatEntity> fieldFormats, string separator)
        {
            foreach (FormatEntity fieldItem in fieldFormats)
            {
                string[] keys = fieldItem.Value.Split(',');

                // 表示列でない場合は飛ばす。
                if ((fieldItem.Behavior == "Visible") && (IsVisibleColumn(keys[0], systemSetting) == false)) continue;

                // A property that yields null is replaced by
                // DomainContext.DefaultSetting.ExcludedUnit.
                object value = (ReflectionUtils.GetPropertyValue(keys[0], item)) ?? (DomainContext.DefaultSetting.ExcludedUnit);

                if (keys.Length > 1)
                {
                    if (IsCurrencyColumn(keys[0]))
                    {
                        value = String.Format(GetCurrencyFormat(systemSetting), value);
                    }
                    else
                    {
                        // Non-currency values use SubValue[0] as their format string, so a format
                        // with two keys needs at least one SubValue entry.
                        value = String.Format(fieldItem.SubValue[0], value);
                    }
                    // Only formatted values are checked for the separator; a single-key value is
                    // written unquoted even if it contains one.
                    if (value.ToString().Contains(separator))
                        value = "\"" + value + "\"";
                }
                yield return value;
            }
        }

        /// <summary>
        /// Resolves each Footer column against a source object chosen by prefix. "Total" columns
        /// are read from listData.Total, "Meter" columns from listData.Meter, and others from
        /// listData itself. Total columns without "OutCrank" are gathered apart and joined into one
        /// string at index 0. Example: TotalA, MeterB, TotalC with separator "," gives ["A,C", B].
        /// </summary>
        private IEnumerable<object> CreateFooterValue(IListData listData, SystemSetting systemSetting, TemplateEntity template)
        {
            List<FormatEntity> formats = GetFormatInArea(template, FormatAreas.Footer).ToList();

            // 通常
            List<object> values = new List<object>();

            // 集計表値("目盛り無し-"で始まる場合のみ)
            List<object> markings = new List<object>();

            // 値を取得し、整形する。最後は1つの文字列で表現される。
            foreach (FormatEntity f in formats)
            {
                string[] keys = f.Value.Split(',');

                object target;
                string outCrankStr = keys[0];

                List<object> targetValueList;

                // The prefix test ignores case, and Substring drops the first five characters
                // whatever their case. "TotalChargeAmount" reads ChargeAmount from listData.Total.
                if (keys[0].StartsWith("Total", StringComparison.InvariantCultureIgnoreCase))
                {
                    target = listData.Total;
                    outCrankStr = outCrankStr.Substring("Total".Length);
                    // This Contains check is case-sensitive and runs on the name after the prefix
                    // is stripped.
                    if (outCrankStr.Contains("OutCrank"))
                    {
                        targetValueList = values;
                    }
                    else
                    {
                        targetValueList = markings;
                    }
                }
                else if (keys[0].StartsWith("Meter", StringComparison.InvariantCultureIgnoreCase))
                {
                    target = listData.Meter;
                    outCrankStr = outCrankStr.Substring("Meter".Length);
                    targetValueList = values;
                }
                else
                {
                    target = listData;
                    targetValueList = values;
                }


                // 表示列でない場合は飛ばす。
                if ((f.Behavior == "Visible") && (IsVisibleColumn(outCrankStr, systemSetting) == false)) continue;

                // The visibility check and the property read both use the stripped name, while
                // IsCurrencyColumn is given the full keys[0].
                object value = ReflectionUtils.GetPropertyValue(outCrankStr, target);

                if (keys.Length > 1)
                {
                    if (IsCurrencyColumn(keys[0]))
                    {
                        value = String.Format(GetCurrencyFormat(systemSetting), value);
                    }
                    else
                    {
                        value = String.Format(f.SubValue[0], value);
                    }
                    if (value.ToString().Contains(template.Separator))
                        value = "\"" + value + "\"";
                }
                // Columns keep their template order within each of the two lists.
                targetValueList.Add(value);

            }

            // 目盛り無し情報は1つの文字列(markings)にして、valuesの有効情報の先頭に挿入。
            string markingsStr = string.Join(template.Separator, markings);
            // The insert happens even when no Total columns exist, so index 0 is always present,
            // holding an empty join in that case.
            values.Insert(0, markingsStr);

            return values;
        }

        /// <summary>
        /// Same prefix routing and formatting as CreateFooterValue, but over the OutCrank-prefixed
        /// formats and with no split into two lists; values are yielded lazily in column order.
        /// </summary>
        private IEnumerable<object> CreateOutCrankValue(IListData listData, SystemSetting systemSetting, TemplateEntity template)
        {
            List<FormatEntity> formats = GetFormatInArea(template, FormatAreas.Footer, "OutCrank").ToList();
            foreach (FormatEntity f in formats)
            {
                string[] keys = f.Value.Split(',');

                object target;
                string outCrankStr = keys[0];

                if (keys[0].StartsWith("Total", StringComparison.InvariantCultureIgnoreCase))
                {
                    target = listData.Total;
                    outCrankStr = outCrankStr.Substring("Total".Length);
                }
                else if (keys[0].StartsWith("Meter", StringComparison.InvariantCultureIgnoreCase))
                {
                    target = listData.Meter;
                    outCrankStr = outCrankStr.Substring("Meter".Length);
                }
                else
                {
                    target = listData;
                }

                // 表示列でない場合は飛ばす。
                if ((f.Behavior == "Visible") && (IsVisibleColumn(outCrankStr, systemSetting) == false)) continue;

                object value = ReflectionUtils.GetPropertyValue(outCrankStr, target);

                if (keys.Length > 1)
                {
                    if (IsCurrencyColumn(keys[0]))
                    {
                        value = String.Format(GetCurrencyFormat(systemSetting), value);
                    }
                    else
                    {
                        value = String.Format(f.SubValue[0], value);
                    }
                    if (value.ToString().Contains(template.Separator))
                        value = "\"" + value + "\"";
                }
                yield return value;
            }
        }

        /// <summary>
        /// Builds a property name such as "ListChargeAmountHidden" for key "ChargeAmount" and reads
        /// it from a new ReportColumnVisibility built from the settings. A null result makes the
        /// bool cast throw NullReferenceException, and a non-bool one makes it throw
        /// InvalidCastException.
        /// </summary>
        private bool IsVisibleColumn(string key, SystemSetting systemSetting)
        {
            string propertyName = String.Format("List{0}Hidden", key);
            ReportColumnVisibility target = new ReportColumnVisibility(systemSetting);
            object value = ReflectionUtils.GetPropertyValue(propertyName, target);
            return ((bool)value) == false;
        }

        /// <summary>
        /// A substring match, so prefixed names such as "TotalIncludingTax" also count as currency
        /// columns.
        /// </summary>
        private bool IsCurrencyColumn(string key)
        {
            return (key.Contains("ChargeAmount") || key.Contains("IncludingTax"));
        }

        private string GetCurrencyFormat(SystemSetting systemSetting)
        {
            // With AuxiliaryCurrencyUnit 2 this returns "{0:n2}", a group-separated number with
            // two decimals in the current culture.
            return (String.Concat("{0:n", systemSetting.Currncy.AuxiliaryCurrencyUnit, "}"));
        }

        /// <summary>
        /// Energy results use "EnergyCsv"; every other result type falls back to "RateCsv".
        /// </summary>
        private TemplateEntity GetTemplate(DivideResult resultType)
        {
            //比較1/4は集計1/8とテンプレートを共有する。
            string key = (DivideResult.Energy == resultType) ? "EnergyCsv" : "RateCsv";
            return this.Templates.GetTemplate(key);
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// Static so the constructor can call it before any instance state is set.
        /// </summary>
        private static string GetDefaultPath()
        {
            return (LocalizeUtility.GetLocalizedPath("CsvTemplate", false));
        }

        #endregion
    }
}
