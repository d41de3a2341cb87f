/*
 * Carries the SQL Server instances to inventory, as serializable wizard data.
 */
using DocuBoard.Contracts.SqlServerInstance.DataObjects;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.MsSql
{
    [DataContract]
    public class MsSqlInventoryWizardData : IHaveVariableWizardData
    {
        public MsSqlInventoryWizardData(List<SqlInstanceDataObject> sqlServerToInventory)
        {
            // Stored by reference, and the property has no setter, so only the list's contents can
            // change later.
            SqlServerToInventory = sqlServerToInventory;
        }

        [DataMember]
        public List<SqlInstanceDataObject> SqlServerToInventory { get; }
    }
}
