/*
 * Looks up name definitions: line, floor and unit by AcNo, tenant by tenant number, and area by
 * both. Also gives a tenant's summary classification and tells whether a unit is excluded or
 * anonymous.
 */
using Midarel.RCS.Models.Def;

namespace Midarel.RCS.Models.Documents.Data
{
    public interface IDisplayDivisionManager
    {
        NameDef GetLineNameDef(int acNo);

        NameDef GetFloorNameDef(int acNo);

        NameDef GetTenantNameDef(int tenantNo);

        NameDef GetAreaNameDef(int acNo, int tenantNo);

        NameDef GetUnitNameDef(int acNo);

        SummaryClassification GetClassification(int tenantNo);

        bool IsExcludedUnit(int no);

        bool IsAnonymityUnit(int no, int tenantNo);
    }
}
