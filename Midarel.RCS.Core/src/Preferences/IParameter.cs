/*
 * Top-level preferences: system settings, language, hidden mode, a lookup of one setting by a guid
 * string, and Save.
 */
using System.Collections.ObjectModel;

namespace Midarel.RCS.Preferences
{
    public interface IParameter
    {
        Collection<SystemSetting> SystemSettings { get; }

        LanguageSetting Language { get; }

        bool HiddenMode { get; set; }

        SystemSetting GetSystemSetting(string guid);

        void Save();
    }
}
