/*
 * Represents one entry of the network inventory, either a company or an endpoint. Its Details
 * holds exactly one of the two detail types, and callers can test IsT0 or IsT1, or use Match, to
 * find which one it holds.
 */
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.JsonHelpers;
using Newtonsoft.Json;
using OneOf;

namespace Bitdefender.Net.Contracts.Models.Network
{
    /// <summary>
    /// This type-level converter takes over reading and writing of the class, so
    /// NetworkInventoryItemConverter decides how the property attributes below are used.
    /// </summary>
    [JsonConverter(typeof(NetworkInventoryItemConverter))]
    public class NetworkInventoryItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("parentId")]
        public string ParentId { get; set; }

        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("type")]
        public NetworkInventoryItemType Type { get; set; }

        [JsonProperty("details")]
        [JsonConverter(typeof(OneOf2Converter<NetworkItemCompanyDetails, NetworkItemEndpointDetails>))]
        public OneOf<NetworkItemCompanyDetails, NetworkItemEndpointDetails> Details { get; set; }
    }
}
