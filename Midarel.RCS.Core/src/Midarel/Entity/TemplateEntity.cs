using System.Collections.Generic;
using System.Text;

namespace Midarel.Entity
{
    /// <summary>
    /// One named template of a template file: the separator, the comment prefix and the encoding
    /// of the files it describes, and per area its texts (Value elements, by key) and its items
    /// (Format elements, by key).
    /// </summary>
    public class TemplateEntity
    {
        private readonly Dictionary<FormatAreas, Dictionary<string, string>> values = new Dictionary<FormatAreas, Dictionary<string, string>>();
        private readonly Dictionary<FormatAreas, Dictionary<string, FormatEntity>> formats = new Dictionary<FormatAreas, Dictionary<string, FormatEntity>>();

        public TemplateEntity()
        {
            this.Name = "";
            this.Separator = ",";
            this.LineComment = ";";
            this.Encoding = Encoding.UTF8;
        }

        public string Name { get; set; }

        public string Separator { get; set; }

        public string LineComment { get; set; }

        public Encoding Encoding { get; set; }

        /// <summary>
        /// The encoding for reading and writing without a byte order mark: UTF-8 files of the
        /// controller carry none.
        /// </summary>
        public Encoding GetAdjustedEncoding()
        {
            return (this.Encoding is UTF8Encoding) ? new UTF8Encoding(false) : this.Encoding;
        }

        /// <summary>The text of an area under a key ("" is the area's main text), or "" when there is none.</summary>
        public string GetTemplateValue(FormatAreas area, string key = "")
        {
            Dictionary<string, string> texts;
            string value;
            return (this.values.TryGetValue(area, out texts) && texts.TryGetValue(key ?? "", out value)) ? value : "";
        }

        /// <summary>The item of an area under a key, or null when there is none.</summary>
        public FormatEntity GetTemplate(FormatAreas area, string key)
        {
            Dictionary<string, FormatEntity> items;
            FormatEntity format;
            return (this.formats.TryGetValue(area, out items) && items.TryGetValue(key, out format)) ? format : null;
        }

        /// <summary>The item of an area by its number, or null when there is none.</summary>
        public FormatEntity GetTemplate(FormatAreas area, int index)
        {
            return this.GetTemplate(area, index.ToString());
        }

        public void SetTemplateValue(FormatAreas area, string key, string value)
        {
            if (!this.values.ContainsKey(area)) this.values.Add(area, new Dictionary<string, string>());
            this.values[area][key ?? ""] = value;
        }

        public void SetTemplate(FormatAreas area, FormatEntity format)
        {
            if (!this.formats.ContainsKey(area)) this.formats.Add(area, new Dictionary<string, FormatEntity>());
            this.formats[area][format.Key] = format;
        }
    }
}
