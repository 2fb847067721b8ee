using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALRIVIA.Framework.Util;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Media.Excel.Layouts;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents.Excel
{
    /// <summary>
    /// Builds the sheet layouts of a report from the Excel layout file (app setting
    /// "ExcelLayout", localized) and the report's data. The file holds one sheet per part, its ID
    /// "List", "Summary1" or "Summary2"; the cells of a sheet are grouped:
    /// "" (fixed cells), "Column" (column titles, ID = the column's key in
    /// <see cref="ReportColumnVisibility"/>: a hidden column's title cell is made invisible, which
    /// hides or removes the whole column), "Item" (one row, repeated for every item),
    /// "Total" and "OutCrank" (rows below the items; OutCrank only when the data has
    /// out-crank values). A cell whose ManufactureSetting.Key is set takes the value of that
    /// property of the data, the item or the total (a dotted path such as "Header.FloorName");
    /// a null value is written as the excluded-unit text.
    /// </summary>
    public class ReportLayoutBuilder : ILayoutBuilder
    {
        private readonly SubjectType subjectType;
        private readonly IListData listData;
        private readonly SystemSetting systemSetting;
        private readonly bool formatText;

        /// <param name="subjectType">List, Summary1, Summary2, or All for the three.</param>
        /// <param name="formatText">
        /// true writes numbers as text formatted with the cell's FormatString (PDF); false
        /// writes them as numbers and leaves the format to the sheet (Excel).
        /// </param>
        public ReportLayoutBuilder(SubjectType subjectType, IListData listData, SystemSetting systemSetting, bool formatText)
        {
            this.subjectType = subjectType;
            this.listData = listData;
            this.systemSetting = systemSetting;
            this.formatText = formatText;
        }

        public IEnumerable<SheetLayoutEntity> GetLayout()
        {
            SheetLayoutCollection layouts = new ExcelLayoutManager().Read(LocalizeUtility.GetLocalizedPath("ExcelLayout"));
            if (layouts == null)
            {
                throw new InvalidOperationException("Excelレイアウトファイルを読み込めません。");
            }
            if (this.subjectType == SubjectType.List || this.subjectType == SubjectType.All)
            {
                yield return Build(layouts, "List", this.listData, this.listData.Items);
            }
            for (int no = 1; no <= 2; no++)
            {
                string id = "Summary" + no;
                if (this.subjectType.ToString() == id || this.subjectType == SubjectType.All)
                {
                    ISummaryData summary = new SummaryDataCreator().Create(this.listData, this.systemSetting, no);
                    yield return Build(layouts, id, summary, summary.Items);
                }
            }
        }

        private SheetLayoutEntity Build(SheetLayoutCollection layouts, string id, object data, IEnumerable items)
        {
            SheetLayoutEntity source = layouts.FirstOrDefault(layout => layout.ID == id);
            if (source == null)
            {
                throw new InvalidOperationException(String.Format("Excelレイアウトにシート {0} がありません。", id));
            }
            SheetLayoutEntity sheet = new SheetLayoutEntity(source.Name) { ID = source.ID, Visible = source.Visible };
            sheet.PrintOptions = source.PrintOptions.Clone();
            ReportColumnVisibility visibility = new ReportColumnVisibility(this.systemSetting);

            List<object> rows = items.Cast<object>().ToList();
            foreach (CellFormatEntity template in source.Items)
            {
                switch (template.Group)
                {
                    case "Item":
                        for (int i = 0; i < rows.Count; i++)
                        {
                            sheet.Items.Add(Fill(template, 0, i, rows[i]));
                        }
                        break;
                    case "Total":
                        sheet.Items.Add(Fill(template, 0, rows.Count - 1, data));
                        break;
                    case "OutCrank":
                        if (this.listData.AvailableOutCrank)
                        {
                            sheet.Items.Add(Fill(template, 0, rows.Count - 1, data));
                        }
                        break;
                    case "Column":
                        CellFormatEntity column = Fill(template, 0, 0, data);
                        object hidden = ReflectionUtils.GetPropertyValue(id + template.ID + "Hidden", visibility);
                        column.Visible = !(hidden is bool && (bool)hidden);
                        sheet.Items.Add(column);
                        break;
                    default:
                        sheet.Items.Add(Fill(template, 0, 0, data));
                        break;
                }
            }
            return sheet;
        }

        /// <summary>
        /// A copy of the template cell moved down by <paramref name="row"/> rows, holding the value
        /// its key names in <paramref name="target"/>.
        /// </summary>
        private CellFormatEntity Fill(CellFormatEntity template, int column, int row, object target)
        {
            CellFormatEntity cell = template.Clone();
            if (row != 0)
            {
                cell.Offset(column, row);
            }
            string key = cell.Text.ManufactureSetting.Key;
            if (String.IsNullOrEmpty(key))
            {
                return cell;
            }
            object value = GetValue(key, target);
            if (value == null)
            {
                cell.Text.Value = DomainContext.DefaultSetting.ExcludedUnit;
                cell.Text.ManufactureSetting.Type = "";
            }
            else if (this.formatText && !String.IsNullOrEmpty(cell.Text.FormatString) && value is IFormattable)
            {
                cell.Text.Value = ((IFormattable)value).ToString(cell.Text.FormatString, CultureInfo.CurrentCulture);
                cell.Text.FormatString = "";
                cell.Text.ManufactureSetting.Type = "";
            }
            else
            {
                cell.Text.Value = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            return cell;
        }

        /// <summary>
        /// The value of a property path ("Total.ElectricEnergy"), or null when a part is missing.
        /// </summary>
        private static object GetValue(string path, object target)
        {
            object value = target;
            foreach (string name in path.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }
                value = ReflectionUtils.GetPropertyValue(name, value);
            }
            return value;
        }
    }
}
