/*
 * Serializable charge calculation options pairing a Time value with a float unit price, both left
 * at their type defaults.
 */
using System;
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 料金計算設定
    /// </summary>
    [DataContract(Namespace = "")]
    public class ChargeAmountSettings
    {
        [DataMember]
        public TimeZone Time { get; set; }

        [DataMember]
        public float UnitPrice { get; set;}
    }
}
