using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using VALRIVIA.Framework.Collections;

namespace Midarel.Entity
{
    /// <summary>What may be done with a file of the controller.</summary>
    [Flags]
    public enum FileOperation
    {
        None = 0,
        /// <summary>Put into the backup archive.</summary>
        EnableUpload = 1,
        /// <summary>Written back when an archive is restored.</summary>
        EnableDownload = 2,
        /// <summary>Converted by the report file converter.</summary>
        EnableConvert = 4,
        /// <summary>Created (moved or copied) into the local data folder.</summary>
        EnableCreateFile = 8,
        /// <summary>Name holds the local file name as well as its folder.</summary>
        KeepFileName = 16,
    }

    /// <summary>
    /// One file of the controller: the files whose path matches Pattern (wildcards * and ?,
    /// matched against the end of the path, '/' or '\' between folders), where they go locally
    /// (Name, relative to the data folder) and what may be done with them.
    /// </summary>
    public class FileMappingEntity
    {
        public FileMappingEntity()
        {
            this.Pattern = "";
            this.Name = "";
        }

        [XmlAttribute]
        public string Pattern { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public FileOperation FileOperation { get; set; }

        /// <summary>The report type that the converter writes the file as.</summary>
        [XmlAttribute]
        public Midarel.ReportType ReportType { get; set; }

        public bool IsMatch(string path)
        {
            string normalized = path.Replace('\\', '/');
            string pattern = "(^|/)" + Regex.Escape(this.Pattern.Replace('\\', '/').TrimStart('/')).Replace(@"\*", "[^/]*").Replace(@"\?", "[^/]") + "$";
            return Regex.IsMatch(normalized, pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
    }

    /// <summary>The file mappings of one system (identifier), first match wins.</summary>
    public class FileMappingCollection : GenericCollection<FileMappingEntity>
    {
        [XmlAttribute]
        public string Identifier { get; set; }

        /// <summary>The mapping of the file, or null when the file is not mapped.</summary>
        public FileMappingEntity GetFileMapping(string fileName)
        {
            return this.Find(mapping => mapping.IsMatch(fileName));
        }
    }
}
