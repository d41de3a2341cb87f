using System;
using System.Collections.Generic;
using System.IO;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.Logging;
using Newtonsoft.Json;

namespace DocuBoard.BL.Inventory
{
    /// <summary>
    /// Keeps the inventory configurations of a run in a JSON file.
    /// </summary>
    public class InventoryStatusService : IInventoryStatusService
    {
        public IList<InventoryConfiguration> GetInventoryConfigurationDetails(string filePath, out string errorMessage)
        {
            errorMessage = null;
            try
            {
                return JsonConvert.DeserializeObject<List<InventoryConfiguration>>(File.ReadAllText(filePath)) ?? new List<InventoryConfiguration>();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                errorMessage = ex.Message;
                return new List<InventoryConfiguration>();
            }
        }

        public bool ExportInventoryConfiguration(IList<InventoryConfiguration> inventoryConfigurationList, string filePath, out string errorMessage)
        {
            errorMessage = null;
            try
            {
                File.WriteAllText(filePath, JsonConvert.SerializeObject(inventoryConfigurationList, Formatting.Indented));
                return true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                errorMessage = ex.Message;
                return false;
            }
        }
    }
}
