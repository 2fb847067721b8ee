using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Midarel.Entity;
using Midarel.Manager;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Utilities.VCS
{
    /// <summary>
    /// The separator, comment prefix and encoding of a text file kept with a backup: the template
    /// named by the file kind in the system template file, or "," ";" UTF-8 when it has none.
    /// </summary>
    internal sealed class TextFileTemplate : AbstractTemplateManager
    {
        public static TemplateEntity Load(string templatePath, string name)
        {
            var manager = new TextFileTemplate();
            if (!string.IsNullOrEmpty(templatePath) && System.IO.File.Exists(templatePath))
            {
                manager.Load(templatePath);
            }
            return manager.Templates.GetTemplate(name) ?? new TemplateEntity { Name = name };
        }
    }

    /// <summary>
    /// The backup log (backup.txt): one line per archived file, FileName, Size, LastWriteDate
    /// (yyyy/MM/dd HH:mm:ss), IsSuccess and IsRestore (1/0), in the system template "Log".
    /// </summary>
    public class LogStream : IDisposable
    {
        private const string DateFormat = "yyyy/MM/dd HH:mm:ss";
        private readonly string path;
        private readonly Stream stream;
        private readonly TemplateEntity template;

        public LogStream(string path, string templatePath)
        {
            this.path = path;
            this.template = TextFileTemplate.Load(templatePath, "Log");
        }

        public LogStream(Stream stream, string templatePath)
        {
            this.stream = stream;
            this.template = TextFileTemplate.Load(templatePath, "Log");
        }

        /// <summary>Adds the lines of the log to the collection; a missing log adds none.</summary>
        public void Read(LogCollection logs)
        {
            TextReader reader;
            if (this.stream != null) reader = new StreamReader(this.stream, this.template.GetAdjustedEncoding());
            else if (System.IO.File.Exists(this.path)) reader = new StreamReader(this.path, this.template.GetAdjustedEncoding());
            else return;

            using (reader)
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line) || line.StartsWith(this.template.LineComment)) continue;
                    string[] fields = line.Split(new[] { this.template.Separator }, StringSplitOptions.None);
                    logs.Add(new LogEntity
                    {
                        FileName = fields[0],
                        Size = long.Parse(fields[1], CultureInfo.InvariantCulture),
                        LastWriteDate = DateTime.ParseExact(fields[2], DateFormat, CultureInfo.InvariantCulture),
                        IsSuccess = fields[3] == "1",
                        IsRestore = fields[4] == "1",
                    });
                }
            }
        }

        /// <summary>Writes the whole collection as the log.</summary>
        public void Write(LogCollection logs)
        {
            string separator = this.template.Separator;
            var lines = logs.Select(log => string.Join(separator, new[]
            {
                log.FileName,
                log.Size.ToString(CultureInfo.InvariantCulture),
                log.LastWriteDate.ToString(DateFormat, CultureInfo.InvariantCulture),
                log.IsSuccess ? "1" : "0",
                log.IsRestore ? "1" : "0",
            }));
            System.IO.File.WriteAllLines(this.path, lines, this.template.GetAdjustedEncoding());
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The version file kept with a backup (version.txt): the program's and the controller's
    /// software version, one "name,value" line each, in the system template "Version".
    /// </summary>
    public class VersionStream : IDisposable
    {
        private readonly string path;
        private readonly TemplateEntity template;

        public VersionStream(string path, string templatePath)
        {
            this.path = path;
            this.template = TextFileTemplate.Load(templatePath, "Version");
        }

        public void Write(SystemSetting server)
        {
            string separator = this.template.Separator;
            System.IO.File.WriteAllLines(this.path, new[]
            {
                "Program" + separator + ApplicationUtility.GetVersion(),
                "Software" + separator + server.Software.Version,
            }, this.template.GetAdjustedEncoding());
        }

        public void Dispose()
        {
        }
    }
}
