using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Midarel.Entity;

namespace Midarel.Manager
{
    /// <summary>
    /// Reads a template file into <see cref="Templates"/>:
    /// <code>
    /// &lt;Templates&gt;
    ///   &lt;Template Name="..." Separator="," LineComment=";" Encoding="utf-8"&gt;
    ///     &lt;Area Name="Header"&gt;               (a FormatAreas name)
    ///       &lt;Value Key=""&gt;text&lt;/Value&gt;        (Key may be left out)
    ///       &lt;Format Key="0" Value="Property" Type="System.Int32" Behavior="..."&gt;
    ///         &lt;SubValue&gt;...&lt;/SubValue&gt;
    ///       &lt;/Format&gt;
    /// </code>
    /// </summary>
    public abstract class AbstractTemplateManager
    {
        protected AbstractTemplateManager()
        {
            this.Templates = new TemplateCollection();
        }

        public TemplateCollection Templates { get; private set; }

        /// <summary>Loads a template file; text is taken as written, without the layout whitespace between elements.</summary>
        public void Load(string templatePath)
        {
            this.Load(XDocument.Load(templatePath));
        }

        /// <summary>Loads a template file keeping every whitespace of its texts.</summary>
        public void LoadWithWhitespace(string templatePath)
        {
            this.Load(XDocument.Load(templatePath, LoadOptions.PreserveWhitespace));
        }

        /// <summary>
        /// Converts a text to the named type (a type of the loaded assemblies, e.g. System.Int32 or
        /// an enum), culture-invariantly; without a type name the text is returned.
        /// </summary>
        public object ConvertValueInvariant(string value, string typeName)
        {
            if (string.IsNullOrEmpty(typeName)) return value;
            Type type = Type.GetType(typeName) ?? AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(typeName)).FirstOrDefault(t => t != null);
            if (type == null) throw new ArgumentException(String.Format("型が見つかりません。: {0}", typeName), "typeName");
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value.Trim());
        }

        private void Load(XDocument document)
        {
            this.Templates.Clear();
            foreach (XElement element in document.Root.Elements("Template"))
            {
                TemplateEntity template = new TemplateEntity();
                template.Name = (string)element.Attribute("Name") ?? "";
                template.Separator = (string)element.Attribute("Separator") ?? template.Separator;
                template.LineComment = (string)element.Attribute("LineComment") ?? template.LineComment;
                string encoding = (string)element.Attribute("Encoding");
                if (!string.IsNullOrEmpty(encoding)) template.Encoding = Encoding.GetEncoding(encoding);
                foreach (XElement areaElement in element.Elements("Area"))
                {
                    FormatAreas area = (FormatAreas)Enum.Parse(typeof(FormatAreas), (string)areaElement.Attribute("Name"));
                    foreach (XElement valueElement in areaElement.Elements("Value"))
                    {
                        template.SetTemplateValue(area, (string)valueElement.Attribute("Key") ?? "", valueElement.Value);
                    }
                    foreach (XElement formatElement in areaElement.Elements("Format"))
                    {
                        FormatEntity format = new FormatEntity();
                        format.Key = (string)formatElement.Attribute("Key") ?? "";
                        format.Value = (string)formatElement.Attribute("Value") ?? "";
                        format.Type = (string)formatElement.Attribute("Type") ?? "";
                        format.Behavior = (string)formatElement.Attribute("Behavior") ?? "";
                        format.SubValue.AddRange(formatElement.Elements("SubValue").Select(sub => sub.Value));
                        template.SetTemplate(area, format);
                    }
                }
                this.Templates.Add(template);
            }
        }
    }
}
