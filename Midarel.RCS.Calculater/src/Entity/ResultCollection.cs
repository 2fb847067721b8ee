/*
 * Finds a ResultEntity either by No and TenantNo through a binary search, which needs the items
 * sorted, or by No, TenantNo and StartDate through a linear scan.
 */
namespace Midarel.RCS.Entity
{
    using System;
    using VALRIVIA.Framework.Collections;

    public class ResultCollection : GenericCollection<ResultEntity>
    {
        public ResultEntity GetEntity(int no, int tenantNo)
        {
            return this.GetEntity(no, tenantNo, false);
        }

        public ResultEntity GetEntity(int no, int tenantNo, bool throwException)
        {
            int index = this.BinarySearch(new ResultEntity(no, tenantNo));

            if (index > -1)
            {
                return this[index];
            }

            if (throwException)
            {
                throw new NullSettingException(no, "ResultEntity");
            }

            return null;
        }

        /// <summary>
        /// The linear scan works on unsorted items and returns the first entity whose three values
        /// match.
        /// </summary>
        public ResultEntity GetEntity(int no, int tenantNo, DateTime startDate)
        {
            foreach (ResultEntity entity in this)
            {
                if (entity.No == no && entity.TenantNo == tenantNo && entity.StartDate == startDate)
                {
                    return entity;
                }
            }

            return null;
        }

    }

}
