/*
 * Reads and writes the Equipment data at the localized "Equipment" path through
 * GenericDataContractSerializer. Read and Write use the same path from GetDefaultPath.
 */
using System;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models
{
    public class EquipmentSerializer
    {
        public Equipment Read()
        {
            var serializer = new GenericDataContractSerializer<Equipment>();
            var en = serializer.ReadObject(GetDefaultPath());
            // A null result from the serializer becomes an InvalidOperationException with no
            // message, so callers never receive null.
            if (en == null)
            {
                throw new InvalidOperationException();
            }
            return en;
        }

        public void Write(Equipment equipment)
        {
            var serializer = new GenericDataContractSerializer<Equipment>();
            serializer.WriteObject(GetDefaultPath(), equipment);
        }

        private string GetDefaultPath()
        {
            return LocalizeUtility.GetLocalizedPath("Equipment", true);
        }
    }
}
