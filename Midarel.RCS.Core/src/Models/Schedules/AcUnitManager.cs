/*
 * Loads a system's indoor-unit definitions into one CalculateDataEntity when it is constructed,
 * then answers lookups from that data. Names are resolved in two steps: the unit number finds its
 * entry in the unit map, and that entry's floor, tenant or area number finds the name. A missing
 * map entry, a missing definition list or an unknown number gives null.
 */
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Entity;
using Midarel.RCS.Manager;

namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// The indoor units of a system and the floor, tenant and area each belongs to, read from the
    /// definition files (DEF folder) of its data folder.
    /// </summary>
    public class AcUnitManager
    {
        /// <summary>
        /// Filled by the DataFileManager calls in the constructor and only read afterwards.
        /// </summary>
        private readonly CalculateDataEntity data = new CalculateDataEntity();

        public AcUnitManager(string dataDirectory)
        {
            var manager = new DataFileManager(new Midarel.RCS.Entity.Parameter { READ_PATH = dataDirectory }, this.data);
            // The unit-name file is read as Must and the map and name files as Option, so any of
            // the other lists may be null.
            manager.Read(FileInfo.AcName.Name, FileInfo.AcName.FieldCount, ReadMethod.Must);
            manager.Read(FileInfo.AcMap.Name, FileInfo.AcMap.FieldCount, ReadMethod.Option);
            manager.Read(FileInfo.FloorName.Name, FileInfo.FloorName.FieldCount, ReadMethod.Option);
            manager.Read(FileInfo.TenantName.Name, FileInfo.TenantName.FieldCount, ReadMethod.Option);
            manager.Read(FileInfo.AreaName.Name, FileInfo.AreaName.FieldCount, ReadMethod.Option);
        }

        public IEnumerable<AcNameEntity> GetUnitNameDef()
        {
            // Returns an empty sequence instead of null when no unit names were read.
            return this.data.AcNameDef ?? Enumerable.Empty<AcNameEntity>();
        }

        public string GetFloorName(int unitNo)
        {
            var map = this.GetMap(unitNo);
            // If the floor list is missing or has no matching number, the null-conditional
            // operators yield null.
            return map == null ? null : this.data.FloorNameDef?.FirstOrDefault(x => x.No == map.FloorNo)?.Name;
        }

        public string GetTenantName(int unitNo)
        {
            var map = this.GetMap(unitNo);
            return map == null ? null : this.data.TenantNameDef?.FirstOrDefault(x => x.No == map.TenantNo)?.Name;
        }

        public string GetAreaName(int unitNo)
        {
            var map = this.GetMap(unitNo);
            return map == null ? null : this.data.AreaNameDef?.FirstOrDefault(x => x.No == map.AreaNo)?.Name;
        }

        /// <summary>
        /// Takes the first map entry with this unit number; a duplicate number later in the list is
        /// never seen.
        /// </summary>
        private AcMapEntity GetMap(int unitNo)
        {
            return this.data.AcMapDef?.FirstOrDefault(x => x.No == unitNo);
        }
    }
}
