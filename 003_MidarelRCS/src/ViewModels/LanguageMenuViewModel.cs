/*
 * Exposes one flag per menu language. A flag is true when that language is the pending candidate
 * or, if no candidate is set, the current language. Update() raises a change notification with an
 * empty property name. By the INotifyPropertyChanged convention this tells bindings that every
 * property may have changed, so all the flags are read again.
 */
namespace Midarel.RCS.ViewModels
{
    public class LanguageMenuViewModel : ViewModelBase
    {
        public bool Chinese
        {
            get { return this.IsSelectedLanguage("zh"); }
        }

        public bool Czech
        {
            get { return this.IsSelectedLanguage("cs"); }
        }

        public bool German
        {
            get { return this.IsSelectedLanguage("de"); }
        }

        public bool English
        {
            get { return this.IsSelectedLanguage("en"); }
        }

        public bool Spanish
        {
            get { return this.IsSelectedLanguage("es"); }
        }

        public bool French
        {
            get { return this.IsSelectedLanguage("fr"); }
        }

        public bool Greek
        {
            get { return this.IsSelectedLanguage("el"); }
        }

        public bool Croatian
        {
            get { return this.IsSelectedLanguage("hr"); }
        }

        public bool Italian
        {
            get { return this.IsSelectedLanguage("it"); }
        }

        public bool Japanese
        {
            get { return this.IsSelectedLanguage("ja"); }
        }

        public bool Dutch
        {
            get { return this.IsSelectedLanguage("nl"); }
        }

        public bool Portuguese
        {
            get { return this.IsSelectedLanguage("pt"); }
        }

        public bool Russian
        {
            get { return this.IsSelectedLanguage("ru"); }
        }

        public bool Turkish
        {
            get { return this.IsSelectedLanguage("tr"); }
        }

        private bool IsSelectedLanguage(string code)
        {
            // A null or whitespace candidate means no change is pending. For example, a blank
            // candidate with current "ja" makes Japanese true. A candidate of "de" makes German
            // true even while current is "en".
            if (string.IsNullOrWhiteSpace(DomainContext.Parameter.Language.Candidate))
            {
                return DomainContext.Parameter.Language.Current == code;
            }

            return DomainContext.Parameter.Language.Candidate == code;
        }

        public void Update()
        {
            this.OnPropertyChanged(string.Empty);
        }
    }
}
