/*
 * Extends BitdefenderObject with the package's type.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class PackageItem : BitdefenderObject
    {
        [JsonProperty("type")]
        public PackageType Type { get; set; }
    }
}
