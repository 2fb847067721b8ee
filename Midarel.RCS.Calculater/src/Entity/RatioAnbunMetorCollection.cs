/*
 * Finds a RatioAnbunMetorEntity by meter number with a binary search, so the items must be sorted
 * by MetorNo for a lookup to succeed.
 */
namespace Midarel.RCS.Entity
{
    using VALRIVIA.Framework.Collections;

    public class RatioAnbunMetorCollection : GenericCollection<RatioAnbunMetorEntity>
    {
        public RatioAnbunMetorEntity GetEntity(int no)
        {
            return this.GetEntity(no, false);
        }

        public RatioAnbunMetorEntity GetEntity(int no, bool throwException)
        {
            int index = this.BinarySearch(new RatioAnbunMetorEntity(no));

            if (index > -1)
            {
                return this[index];
            }

            if (throwException)
            {
                throw new NullSettingException(no, "RatioAnbunMetorEntity");
            }

            return null;
        }
    }
}
