/*
 * Finds a RatioAnbunEntity by its No and TenantNo with a binary search, so the items must already
 * be sorted by No and then TenantNo.
 */
namespace Midarel.RCS.Entity
{
    using VALRIVIA.Framework.Collections;

    public class RatioAnbunCollection : GenericCollection<RatioAnbunEntity>
    {
        public RatioAnbunEntity GetEntity(int no, int tenantNo)
        {
            return this.GetEntity(no, tenantNo, false);
        }
        public RatioAnbunEntity GetEntity(int no, int tenantNo, bool throwException)
        {
            int index = this.BinarySearch(new RatioAnbunEntity(no, tenantNo));

            if (index > -1)
            {
                return this[index];
            }

            if (throwException)
            {
                throw new NullSettingException(no, "RatioAnbunEntity");
            }

            return null;
        }
    }



}
