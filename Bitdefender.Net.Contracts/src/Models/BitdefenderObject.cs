using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models;

/// <summary>
/// An object the API names by its id and display name.
/// </summary>
public class BitdefenderObject
{
	[JsonProperty("id")]
	public string? Id { get; set; }

	[JsonProperty("name")]
	public string? Name { get; set; }
}
