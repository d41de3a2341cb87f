/*
 * Response contracts for create calls: one whose result is a bare string, the other whose result
 * holds returned record strings and a success flag.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Responses
{
    public class BitdefenderCreateResponse : BitdefenderResponse<string>
    {
    }

    public class BitdefenderCreateResponse2 : BitdefenderResponse<CreateResult>
    {
       
    }
    public class CreateResult
    {
        [JsonProperty("records")]
        public string [] Records {get;set;}

        [JsonProperty("success")]
        public bool Success {get;set;}
    }

}
