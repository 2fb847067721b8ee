using VALRIVIA.Framework.Collections;

namespace Midarel.Entity
{
    /// <summary>
    /// The templates of a template file.
    /// </summary>
    public class TemplateCollection : GenericCollection<TemplateEntity>
    {
        /// <summary>The template with this name, or null when there is none.</summary>
        public TemplateEntity GetTemplate(string name)
        {
            return this.Find(template => template.Name == name);
        }
    }
}
