/*
 * Holds the API names an API key has enabled and the time it was created, read from camelCase JSON
 * keys.
 */
using Newtonsoft.Json;
using System;

namespace Bitdefender.Net.Contracts.Models.General
{
    public class ApiKeyDetails
    {
        [JsonProperty("enabledApis")]
        public string[] EnabledApis { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
    }
}
