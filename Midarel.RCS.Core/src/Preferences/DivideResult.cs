/*
 * Disnabled equals Energy (0) and Enabled equals Rate (1).
 */
namespace Midarel.RCS.Preferences
{
    public enum DivideResult
    {
        Energy,

        Rate,

        PowerMeter,

        Disnabled = Energy,

        Enabled = Rate,
    }
}
