/*
 * Serializable currency options (primary currency name, auxiliary unit and tax rate); nothing is
 * initialized, so a new instance holds null, 0 and 0.
 */
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 通貨設定
    /// </summary>
    [DataContract(Namespace = "")]
    public class CurrencySettings
    {
        [DataMember]
        public string PrimaryCurrency { get; set; }

        [DataMember]
        public int AuxiliaryCurrencyUnit { get; set; }

        [DataMember]
        public float TaxRate { get; set; }
    }
}
