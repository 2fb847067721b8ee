using System.Collections.Generic;

namespace Midarel.Entity
{
    /// <summary>
    /// One numbered item of a template area (a Format element): the property it reads or sets,
    /// its type, its behaviour and its sub-values (column title or number format).
    /// </summary>
    public class FormatEntity
    {
        public FormatEntity()
        {
            this.Key = "";
            this.Value = "";
            this.Type = "";
            this.Behavior = "";
            this.SubValue = new List<string>();
        }

        public string Key { get; set; }

        public string Value { get; set; }

        /// <summary>Type name that a read value is converted to (AbstractTemplateManager.ConvertValueInvariant).</summary>
        public string Type { get; set; }

        public string Behavior { get; set; }

        public List<string> SubValue { get; private set; }
    }
}
