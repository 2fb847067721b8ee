using System.IO;
using System.Text;
using Midarel.Entity;

namespace Midarel.Manager
{
    /// <summary>
    /// Converts a controller's report file for keeping: the text is read in the encoding of the
    /// system template named after the report type (template "Report" when there is none) and
    /// written in UTF-8 to the work folder under the converted name, the name with the last
    /// character of its extension replaced by '_' (M_202401.RPT → M_202401.RP_).
    /// </summary>
    public class ReportFileManager : AbstractTemplateManager
    {
        public string WorkDirectory { get; set; }

        public void Output(string fullName, Midarel.ReportType reportType)
        {
            using (var stream = System.IO.File.OpenRead(fullName))
            {
                this.Output(fullName, reportType, stream);
            }
        }

        public void Output(string fullName, Midarel.ReportType reportType, Stream stream)
        {
            TemplateEntity template = this.Templates.GetTemplate(reportType.ToString()) ?? this.Templates.GetTemplate("Report");
            Encoding encoding = template != null ? template.GetAdjustedEncoding() : new UTF8Encoding(false);
            if (stream.CanSeek) stream.Position = 0;
            string text = new StreamReader(stream, encoding).ReadToEnd();

            string name = Path.GetFileName(fullName.Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar));
            string converted = name.Length > 0 ? name.Substring(0, name.Length - 1) + "_" : name;
            Directory.CreateDirectory(this.WorkDirectory);
            System.IO.File.WriteAllText(Path.Combine(this.WorkDirectory, converted), text, new UTF8Encoding(false));
            if (stream.CanSeek) stream.Position = 0;
        }
    }
}
