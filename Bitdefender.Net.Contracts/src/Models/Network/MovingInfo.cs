/*
 * Reports the move state of an item and the name of the company it is moving to.
 */
using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class MovingInfo
    {
        [JsonProperty("state")]
        public MovingState State { get; set; }

        [JsonProperty("destinationCompanyName")]
        public string DestinationCompanyName { get; set; }
    }
}
