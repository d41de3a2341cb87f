using System.Globalization;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.JsonHelpers;

/// <summary>
/// Reads a percentage such as "17%" as the number 17 and writes it back the same way.
/// </summary>
public class PercentStringToDoubleConverter : JsonConverter<double>
{
	/// <inheritdoc />
	public override double ReadJson(JsonReader reader, Type objectType, double existingValue, bool hasExistingValue, JsonSerializer serializer)
	{
		switch (reader.TokenType)
		{
			case JsonToken.Null:
				return 0;
			case JsonToken.Integer:
			case JsonToken.Float:
				return Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
			case JsonToken.String:
				var text = ((string)reader.Value!).Trim().TrimEnd('%').Trim();
				if (text.Length == 0)
					return 0;
				if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
					return value;
				throw new JsonSerializationException($"'{reader.Value}' is not a percentage.");
			default:
				throw new JsonSerializationException($"Unexpected token type: {reader.TokenType}. Expected a percentage.");
		}
	}

	/// <inheritdoc />
	public override void WriteJson(JsonWriter writer, double value, JsonSerializer serializer)
	{
		writer.WriteValue(value.ToString(CultureInfo.InvariantCulture) + "%");
	}
}
