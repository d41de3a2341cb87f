/*
 * Names an inventory and lists its settings as string key and value pairs.
 */
using System.Collections.Generic;

namespace DocuBoard.Contracts.Inventory.DataObjects
{
    public class InventoryConfiguration
    {
        public string InventoryName { get; set; }

        /// <summary>
        /// A list of pairs, unlike a dictionary, allows duplicate keys and keeps their order.
        /// </summary>
        public IList<KeyValuePair<string, string>> ConfigurationData { get; set; }
    }
}
