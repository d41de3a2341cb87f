using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.JsonHelpers;

/// <summary>
/// Converts integer (1/0) or boolean (true/false) JSON values to boolean C# properties.
/// The bitdefender API sometimes returns integer flags (1/0) or booleans (true/false) for flags.
/// This converter allows both formats to be deserialized into boolean properties.
/// </summary>
public class BooleanIntConverter : JsonConverter
{
	/// <inheritdoc />
	public override bool CanConvert(Type objectType)
	{
		return objectType == typeof(bool) || objectType == typeof(bool?);
	}

	/// <inheritdoc />
	public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
	{
		// A JSON null is accepted only for bool?; a plain bool cannot hold null, so that case
		// throws.
		if (reader.TokenType == JsonToken.Null)
		{
			if (objectType == typeof(bool?))
				return null;

			throw new JsonSerializationException($"Cannot convert null value to {objectType}.");
		}

		switch (reader.TokenType)
		{
			// Handle integer values (1/0)
			case JsonToken.Integer:
			{
				// Any non-zero value is true, so 2 or -1 read as true. A value beyond the Int32
				// range makes Convert throw OverflowException here.
				var intValue = Convert.ToInt32(reader.Value);
				return intValue != 0;
			}
			// Handle boolean values (true/false)
			case JsonToken.Boolean:
				return reader.Value;
			// Numeric strings such as "1" or "0" are accepted; a string such as "true" falls
			// through to the default case and throws.
			case JsonToken.String when int.TryParse(reader.Value!.ToString()!, out var intValue):
				return intValue != 0;
			default:
				throw new JsonSerializationException($"Unexpected token type: {reader.TokenType}. Expected Integer or Boolean.");
		}
	}

	/// <inheritdoc />
	public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
	{
		if (value == null)
		{
			writer.WriteNull();
		}
		else
		{
			// When writing back, convert the boolean to 1/0
			writer.WriteValue(Convert.ToBoolean(value) ? 1 : 0);
		}
	}
}
