/*
 * Maps one page of the user listing: the users under "value", the "odata.nextLink" that drives
 * paging in the service, and the metadata link.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bradefen.Controls.EmployeeManagement.AdImport.AzureAdImportLogic
{
    public class AzureActiveDirectoryUsersRootJsonObject
    {
        [JsonProperty("value")]
        public List<AzureActiveDirectoryUsersJson> Value { get; set; }

        [JsonProperty("odata.nextLink")]
        public string NextPageLink { get; set; }

        [JsonProperty("odata.metadata")]
        public string RequestPageLink { get; set; }
    }
}
