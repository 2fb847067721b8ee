/*
 * Serializable options for dividing results: result kind, method, power meter calculation and
 * pulse constant. InitializeFields sets the defaults for both construction and deserialization, so
 * a member missing from a file stays Energy, Capacity, Individual or 1.0 rather than zero.
 */
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    [DataContract(Namespace = "")]
    public class DivideSettings
    {
        public const float DefaultPulseConstant = 1.0f;

        [DataMember]
        public DivideResult Result { get; set; }

        [DataMember]
        public DivideMethod Method { get; set; }

        [DataMember]
        public PowerMeterCalculation PowerMeter { get; set; }

        [DataMember]
        public float PulseConstant { get; set; }

        public DivideSettings()
        {
            InitializeFields();
        }

        private void InitializeFields()
        {
            Result = DivideResult.Energy;
            Method = DivideMethod.Capacity;
            PowerMeter = PowerMeterCalculation.Individual;
            PulseConstant = DefaultPulseConstant;
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            InitializeFields();
        }
    }
}
