/*
 * Models the JSON-RPC 2.0 request envelope: method and params as given, a fixed version string,
 * and a new GUID id unless one is supplied.
 */
using System;
using Newtonsoft.Json;

namespace BitdefenderWrapper.Client.Data;

public record ApiRequest(string Method, object? Parameters, string? Id = null)
{
    [JsonProperty("method")]
    public string Method { get; } = Method;

    [JsonProperty("params")]
    public object? Parameters { get; } = Parameters;

    [JsonProperty("jsonrpc")]
    public string? JsonRpc { get; } = "2.0";

    [JsonProperty("id")]
    public string? Id { get; } = Id ?? Guid.NewGuid().ToString();
}
