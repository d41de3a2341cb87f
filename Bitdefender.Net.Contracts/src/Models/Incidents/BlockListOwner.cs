/*
 * Identifies who owns a block-list entry by id and user name.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Incidents
{
    public class BlockListOwner
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
