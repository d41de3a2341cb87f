/*
 * Models one block-list entry and nests its source, company, owner and details objects under the
 * matching JSON keys.
 */
using System;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Incidents
{
    public class BlockListItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("source")]
        public BlockListSource Source { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Company reuses the shared BitdefenderObject type rather than a block-list-specific one.
        /// </summary>
        [JsonProperty("company")]
        public BitdefenderObject Company { get; set; }

        [JsonProperty("owner")]
        public BlockListOwner Owner { get; set; }

        /// <summary>
        /// A missing "created" key leaves DateTime.MinValue, since the property is not nullable.
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        [JsonProperty("details")]
        public BlockListDetails Details { get; set; }
    }
}
