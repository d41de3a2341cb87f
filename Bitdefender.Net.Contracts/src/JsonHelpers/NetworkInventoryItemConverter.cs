using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Network;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OneOf;

namespace Bitdefender.Net.Contracts.JsonHelpers;

/// <summary>
/// Converter for handling NetworkInventoryItem objects with OneOf details.
/// </summary>
public class NetworkInventoryItemConverter : JsonConverter<NetworkInventoryItem>
{
	/// <summary>
	/// Gets a value indicating whether this converter can write JSON.
	/// </summary>
	public override bool CanWrite => false;
    
	/// <summary>
	/// Writes a NetworkInventoryItem to JSON. Writing is not supported, so nothing is written.
	/// </summary>
	/// <param name="writer">The writer to write to.</param>
	/// <param name="value">The NetworkInventoryItem value to serialize.</param>
	/// <param name="serializer">The calling serializer.</param>
	public override void WriteJson(JsonWriter writer, NetworkInventoryItem? value, JsonSerializer serializer)
	{
	}

	/// <summary>
	/// Reads a NetworkInventoryItem from JSON.
	/// </summary>
	/// <param name="reader">The reader to read from.</param>
	/// <param name="objectType">The object type to create.</param>
	/// <param name="existingValue">The existing value being modified.</param>
	/// <param name="hasExistingValue">Indicates whether there is an existing value.</param>
	/// <param name="serializer">The calling serializer.</param>
	/// <returns>The deserialized NetworkInventoryItem.</returns>
	public override NetworkInventoryItem ReadJson(JsonReader reader, Type objectType, NetworkInventoryItem? existingValue, bool hasExistingValue, JsonSerializer serializer)
	{
		// Buffers the whole item so its fields can be read in any order before the details type is
		// chosen.
		var jObject = JToken.ReadFrom(reader) as JObject;
		// Missing keys give null, and a missing type gives Undefined. These fields are converted
		// without the calling serializer, so its settings and converters apply only to details.
		var item = new NetworkInventoryItem
		{
			Id = jObject["id"]?.ToObject<string>(),
			Name = jObject["name"]?.ToObject<string>(),
			ParentId = jObject["parentId"]?.ToObject<string>(),
			CompanyId = jObject["companyId"]?.ToObject<string>(),
			Type = jObject["type"]?.ToObject<NetworkInventoryItemType>() ?? NetworkInventoryItemType.Undefined
		};

		// Handle the OneOf<NetworkItemCompanyDetails, NetworkItemEndpointDetails> property
		if (jObject["details"] != null && !JToken.DeepEquals(jObject["details"], JValue.CreateNull()))
		{
			// Only Company selects company details; every other type, Undefined included, parses
			// details as endpoint details. An absent or null details leaves Details unset.
			if (item.Type == NetworkInventoryItemType.Company)
			{
				var companyDetails = jObject["details"].ToObject<NetworkItemCompanyDetails>(serializer);
				item.Details = OneOf<NetworkItemCompanyDetails, NetworkItemEndpointDetails>.FromT0(companyDetails);
			}
			else
			{
				var endpointDetails = jObject["details"].ToObject<NetworkItemEndpointDetails>(serializer);
				item.Details = OneOf<NetworkItemCompanyDetails, NetworkItemEndpointDetails>.FromT1(endpointDetails);
			}
		}

		return item;
	}
}
