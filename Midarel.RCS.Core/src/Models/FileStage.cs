/*
 * File processing stages, numbered 0 to 4; FinalClean equals Confirmation.
 */
namespace Midarel.RCS.Models
{
    public enum FileStage
    {
        None,
        Integration,
        Division,
        Documentation,
        Confirmation,
        FinalClean = Confirmation,
    }
}
