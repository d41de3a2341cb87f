/*
 * Loads and exports inventory configurations at a file path; each call also hands back an out
 * error message, which C# requires the implementation to assign before returning.
 */
using DocuBoard.Contracts.Inventory.DataObjects;
using System.Collections.Generic;

namespace DocuBoard.Contracts.Inventory.Contracts
{
    public interface IInventoryStatusService
    {
        IList<InventoryConfiguration> GetInventoryConfigurationDetails(string filePath, out string errorMessage);

        bool ExportInventoryConfiguration(IList<InventoryConfiguration> inventoryConfigurationList, string filePath, out string errorMessage);
    }
}
