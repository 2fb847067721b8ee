/*
 * Lets enum members carry a progress-message key in a field attribute, and reads that key back for
 * an enum value.
 */
namespace Midarel.RCS.Attributes
{
    using System;

    public class ProgressMessageAttribute : Attribute
    {
        public ProgressMessageAttribute(string key)
        {
            this.Key = key;
        }

        public string Key { get; private set; }

        public static string GetProgressMessageKey(Enum element)
        {
            var enumType = element.GetType();
            // The value must be a named member: for an undefined value GetName returns null and
            // the field lookup throws. When several names share one value, GetName returns one of
            // them without saying which, so the attribute is read from that name's field.
            var valuesName = Enum.GetName(enumType, element);
            var customAttributes = (ProgressMessageAttribute[])enumType.GetField(valuesName).GetCustomAttributes(typeof(ProgressMessageAttribute), false);
            // Yields null when the member carries no attribute.
            return 0 < customAttributes.Length
                ? customAttributes[0].Key : null;
        }
    }
}
