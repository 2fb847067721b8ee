/*
 * Writes the whole report as one workbook. The destination folder is created if missing, then
 * ExcelManagerCreator builds every part and the result is saved to the destination.
 */
using System.IO;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Excel
{
    /// <summary>
    /// Excel(.xlsx)の生成を提供します。A workbook holds every part of the report, whatever the
    /// subject.
    /// </summary>
    public class ExcelGenerator : IGenerator
    {
        public void Generate(string destination, SubjectType subjectType, IListData listData, SystemSetting systemSetting)
        {
            // The folder must exist before Save writes the file into it.
            if (!Directory.Exists(Path.GetDirectoryName(destination))) Directory.CreateDirectory(Path.GetDirectoryName(destination));

            ExcelManagerCreator creator = new ExcelManagerCreator();
            creator.Create(listData, systemSetting).Save(destination);
        }
    }
}
