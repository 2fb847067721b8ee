/*
 * Loads a BmsCollection by giving BmsManager.Read the localized path that LocalizeUtility builds
 * for "System". Each call to Read creates a new manager.
 */
using Midarel.Entity;
using Midarel.Manager;

namespace Midarel.RCS.Models
{
    public class BmsSerializer
    {
        public BmsCollection Read()
        {
            var manager = new BmsManager();
            return manager.Read(this.GetDefaultPath());
        }

        private string GetDefaultPath()
        {
            return Utilities.LocalizeUtility.GetLocalizedPath("System", true);
        }
    }
}
