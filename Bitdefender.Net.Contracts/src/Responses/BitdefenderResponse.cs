/*
 * Models the JSON-RPC response envelope read with Newtonsoft.Json. Every response carries id and
 * jsonrpc, plus an error object with a numeric code, a message and optional details. The generic
 * layer adds a typed result. Specific response classes close T over their payload type, and the
 * non-generic form leaves the result as a plain object.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Responses
{
    public class BitdefenderError
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public BitdefenderErrorData Data { get; set; }
    }

    public class BitdefenderErrorData
    {
        [JsonProperty("details")]
        public string Details { get; set; }
    }

    public class BitdefenderBaseResponse : IBitdefenderResponse
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("jsonrpc")]
        public string Jsonrpc { get; set; }

        [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)]
        public BitdefenderError Error { get; set; }
    }

    public class BitdefenderResponse<T> : BitdefenderBaseResponse
    {
        [JsonProperty("result", NullValueHandling = NullValueHandling.Ignore)]
        public T Result { get; set; }
    }

    public class BitdefenderResponse : BitdefenderResponse<object>
    {
    }
}
