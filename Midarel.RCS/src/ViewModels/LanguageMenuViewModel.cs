/*
 * Drives check marks on a language menu. Each property is true when the application's current
 * language code equals its fixed two-letter code, and it is computed on every read. The properties
 * hold no state, so after the language changes the caller must call Update to make bindings read
 * them again.
 */
namespace Midarel.RCS.ViewModels
{
    public class LanguageMenuViewModel : ViewModelBase
    {
        public bool Chinese
        {
            get { return IsSelectedLanguage("zh"); }
        }

        public bool Czech
        {
            get { return IsSelectedLanguage("cs"); }
        }

        public bool German
        {
            get { return IsSelectedLanguage("de"); }
        }

        public bool English
        {
            get { return IsSelectedLanguage("en"); }
        }

        public bool Spanish
        {
            get { return IsSelectedLanguage("es"); }
        }

        public bool French
        {
            get { return IsSelectedLanguage("fr"); }
        }

        public bool Greek
        {
            get { return IsSelectedLanguage("el"); }
        }

        public bool Croatian
        {
            get { return IsSelectedLanguage("hr"); }
        }

        public bool Italian
        {
            get { return IsSelectedLanguage("it"); }
        }

        public bool Japanese
        {
            get { return IsSelectedLanguage("ja"); }
        }

        public bool Dutch
        {
            get { return IsSelectedLanguage("nl"); }
        }

        public bool Polish
        {
            get { return IsSelectedLanguage("pl"); }
        }

        public bool Portuguese
        {
            get { return IsSelectedLanguage("pt"); }
        }

        public bool Russian
        {
            get { return IsSelectedLanguage("ru"); }
        }

        public bool Turkish
        {
            get { return IsSelectedLanguage("tr"); }
        }

        /// <summary>
        /// This is an exact string comparison, so a current value of "zh-CN" would not match "zh".
        /// Because all codes differ, at most one property is true at a time.
        /// </summary>
        private bool IsSelectedLanguage(string code)
        {
            return (DomainContext.Parameter.Language.Current == code);
        }

        public void Update()
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so every language flag is refreshed at once.
            OnPropertyChanged("");
        }
    }
}
