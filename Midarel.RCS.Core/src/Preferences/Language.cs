/*
 * Holds a process-wide language code and a substitute code in static state, and keeps a
 * CultureInfo in step with the code. Setting Code runs UpdateCulture, which maps each of fifteen
 * two-letter codes to one regional culture name; setting Substitute stores the value without
 * touching Culture. Culture stays null until Code is first set, because the static field
 * initializers leave code empty without calling UpdateCulture.
 */
using System;
using System.Globalization;

namespace Midarel.RCS.Preferences
{
    public static class Language
    {
        public static CultureInfo Culture { get; private set; }
 
        public static string Code
        {
            get { return code; }
            // Null throws, but an empty or unknown code is accepted and still runs UpdateCulture.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                else
                {
                    code = value;
                    UpdateCulture();
                }
            }
        }
        public static string Substitute
        {
            get { return substitute; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                substitute = value;
            }
        }
        private static string code = "";
        private static string substitute = "";

        private static void UpdateCulture()
        {
            // Codes are matched exactly and case-sensitively. Any unlisted code, such as "EN" or
            // "", leaves cultureName empty, and GetCultureInfo("") returns the invariant culture,
            // so Culture becomes invariant and nothing is thrown.
            string cultureName = "";
            switch (code)
            {
                case "cs":
                    cultureName = "cs-CZ";
                    break;

                case "de":
                    cultureName = "de-DE";
                    break;

                case "el":
                    cultureName = "el-GR";
                    break;

                case "en":
                    cultureName = "en-US";
                    break;

                case "es":
                    cultureName = "es-ES";
                    break;

                case "fr":
                    cultureName = "fr-FR";
                    break;

                case "hr":
                    cultureName = "hr-HR";
                    break;

                case "it":
                    cultureName = "it-IT";
                    break;

                case "ja":
                    cultureName = "ja-JP";
                    break;

                case "nl":
                    cultureName = "nl-NL";
                    break;

                case "pl":
                    cultureName = "pl-PL";
                    break;

                case "pt":
                    cultureName = "pt-PT";
                    break;

                case "ru":
                    cultureName = "ru-RU";
                    break;

                case "tr":
                    cultureName = "tr-TR";
                    break;

                case "zh":
                    cultureName = "zh-CN";
                    break;
            }
            Culture = CultureInfo.GetCultureInfo(cultureName);
        }
    }
}
