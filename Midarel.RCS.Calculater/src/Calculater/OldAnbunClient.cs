/*
 * Runs the whole calculation once over all loaded rows, with no split by date.
 */
using Midarel.RCS.Entity;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Calculater
{
    class OldAnbunClient : AnbunClient
    {
        public OldAnbunClient(Parameter parameter, CalculateDataEntity calculateData)
            : base(parameter,calculateData)
        {
        }

        protected override void CalculateWithWattMeter()
        {
            MeterEnergyCalculater calculater = new MeterEnergyCalculater(this);
            calculater.GetMaxAnbunSheetCount();
            if (Parameter.OUT_MODE == 3)
            {
                calculater.InputOutCrank();
            }
            calculater.CalculateAnbunFactor();
            calculater.InputMeterFactor();
            calculater.InputTotalFactor();
            calculater.AllAnbunFactor();
            calculater.SetResult();
        }

        /// <summary>
        /// Out-crank ratio 0 always runs. With OUT_MODE 3, ratio 1 also runs, and ratio 2 runs too
        /// when the first NO_USE_PULSECOUNTER_SETTING entry is 1.
        /// </summary>
        protected override void CalculateWithoutWattMeter()
        {
            EstimateEnergyCalculater calculater = new EstimateEnergyCalculater(this);
            calculater.SetUnitFactor();
            calculater.SetLineFactor();
            calculater.CalculateLineRatio();
            calculater.CreateOutCrankRatio(0);
            if (Parameter.OUT_MODE == 3)
            {
                calculater.CreateOutCrankRatio(1);
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[0] == 1)
                {
                    calculater.CreateOutCrankRatio(2);
                }
            }

        }
    }
}
