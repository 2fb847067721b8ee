/*
 * Serializable holder for the current language code. The setter rejects null, empty and
 * whitespace-only values, but InitializeFields writes the backing field directly, so new and
 * deserializing instances both start empty; a blank code in a file reaches the setter and throws.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Preferences
{
    [DataContract(Namespace = "")]
    public class LanguageSetting
    {
        // 言語識別コード
        private string _current;
        [DefaultValue("")]
        [DataMember]
        public string Current
        {
            get { return _current; }
            set
            {
                if (value == null || value.Trim().Equals(""))
                {
                    throw new ArgumentException("空文字を言語識別子に指定できません。", "value");
                }
                _current = value;
            }
        }

        public LanguageSetting()
        {
            InitializeFields();
        }

        private void InitializeFields()
        {
            _current = "";
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            InitializeFields();
        }
    }
}
