/*
 * Reads the XML file-mapping file into a dictionary of mapping collections, one per system
 * identifier, keyed without regard to case. Load must run before GetFileMapping finds anything,
 * and each load replaces what an earlier one read. An unknown identifier gets an empty collection,
 * so callers find no mapping rather than null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Midarel.Entity;
using Midarel.RCS.Utilities;

namespace Midarel.Manager
{
    /// <summary>
    /// Reads the file-mapping file (app setting Template, beside the program):
    /// <code>
    /// &lt;FileMappings&gt;
    ///   &lt;FileMapping Identifier="Normal"&gt;
    ///     &lt;File Pattern="KIOKU/M_*.RPT" Name="KIOKU" FileOperation="EnableUpload, EnableCreateFile" ReportType="Monthly" /&gt;
    /// </code>
    /// </summary>
    public class FileMappingManager
    {
        private readonly Dictionary<string, FileMappingCollection> mappings = new Dictionary<string, FileMappingCollection>(StringComparer.OrdinalIgnoreCase);

        public void Load()
        {
            // Path.Combine keeps an absolute setting value as it is, and otherwise resolves it
            // against the program folder.
            this.Load(Path.Combine(ApplicationUtility.GetApplicationPath(), ApplicationUtility.GetApplicationSetting("Template")));
        }

        public void Load(string path)
        {
            this.mappings.Clear();
            foreach (XElement element in XDocument.Load(path).Root.Elements("FileMapping"))
            {
                var collection = new FileMappingCollection { Identifier = (string)element.Attribute("Identifier") ?? "" };
                foreach (XElement file in element.Elements("File"))
                {
                    // Name's separators become the platform's own. The enums are parsed by name:
                    // "EnableUpload, EnableCreateFile" gives 1|8 = 9, a missing attribute gives
                    // None, and an unknown name throws.
                    collection.Add(new FileMappingEntity
                    {
                        Pattern = (string)file.Attribute("Pattern") ?? "",
                        Name = ((string)file.Attribute("Name") ?? "").Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar),
                        FileOperation = (FileOperation)Enum.Parse(typeof(FileOperation), (string)file.Attribute("FileOperation") ?? "None"),
                        ReportType = (Midarel.ReportType)Enum.Parse(typeof(Midarel.ReportType), (string)file.Attribute("ReportType") ?? "None"),
                    });
                }
                // A repeated Identifier replaces the collection read before it.
                this.mappings[collection.Identifier] = collection;
            }
        }

        /// <summary>The mappings of the identifier; empty when the file has none for it.</summary>
        public FileMappingCollection GetFileMapping(string identifier)
        {
            FileMappingCollection collection;
            // A null identifier is looked up as "". The empty collection returned on a miss is new
            // on each call and is not stored.
            return this.mappings.TryGetValue(identifier ?? "", out collection) ? collection : new FileMappingCollection { Identifier = identifier };
        }
    }
}
