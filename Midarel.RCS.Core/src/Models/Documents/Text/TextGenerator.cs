using System.IO;
using System.Text;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Text
{
    /// <summary>
    /// 通行データ（テキスト）の生成を提供します。Written only for a system that can output pass
    /// data (<see cref="SystemSetting.CanOutputPassData"/>); otherwise nothing is written.
    /// </summary>
    public class TextGenerator : IGenerator
    {
        public void Generate(string destination, SubjectType subjectType, IListData listData, SystemSetting systemSetting)
        {
            if (!systemSetting.CanOutputPassData) return;

            IPassData passData = new PassData(listData, systemSetting);
            // The whole file is checked before anything is written, so a bad record leaves no
            // partial file.
            passData.ThrowIfInvalidFormatRange();

            if (!Directory.Exists(Path.GetDirectoryName(destination))) Directory.CreateDirectory(Path.GetDirectoryName(destination));
            using (StreamWriter writer = new StreamWriter(destination, false, Encoding.ASCII))
            {
                foreach (IPassItemData item in passData.Items)
                {
                    writer.Write(item.ToString() + "\r\n");
                }
            }
        }
    }
}
