using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OneOf;

namespace Bitdefender.Net.Contracts.JsonHelpers;

/// <summary>
/// Converter for OneOf types where discrimination is done by trying each type.
/// </summary>
/// <typeparam name="T1">First possible type.</typeparam>
/// <typeparam name="T2">Second possible type.</typeparam>
public class OneOf2Converter<T1, T2> : JsonConverter<OneOf<T1, T2>>
{
	/// <summary>
	/// Gets a value indicating whether this converter can read JSON.
	/// </summary>
	public override bool CanRead => true;

	/// <summary>
	/// Writes the OneOf value to JSON.
	/// </summary>
	/// <param name="writer">The JSON writer.</param>
	/// <param name="value">The OneOf value.</param>
	/// <param name="serializer">The JSON serializer.</param>
	public override void WriteJson(JsonWriter writer, OneOf<T1, T2> value, JsonSerializer serializer)
	{
		// Writes the held value bare, with no wrapper or type marker; reading it back depends on
		// T1 being tried first.
		if (value.IsT0)
			serializer.Serialize(writer, value.AsT0);
		else
			serializer.Serialize(writer, value.AsT1);
	}

	/// <summary>
	/// Reads JSON and attempts to deserialize as T1 first, then T2.
	/// </summary>
	/// <param name="reader">The JSON reader.</param>
	/// <param name="objectType">Type of the object.</param>
	/// <param name="existingValue">The existing value of object being read.</param>
	/// <param name="hasExistingValue">Indicates whether there is an existing value.</param>
	/// <param name="serializer">The JSON serializer.</param>
	/// <returns>The deserialized OneOf instance.</returns>
	/// <exception cref="JsonSerializationException">Thrown when neither type can be deserialized.</exception>
	public override OneOf<T1, T2> ReadJson(
		JsonReader reader,
		Type objectType,
		OneOf<T1, T2> existingValue,
		bool hasExistingValue,
		JsonSerializer serializer)
	{
		// A JSON null yields default(OneOf<T1, T2>) instead of a wrapped null.
		if (reader.TokenType == JsonToken.Null)
			return default;

		// Buffered so the same token can be tried as T1 and then as T2.
		var jToken = JToken.ReadFrom(reader);

		try
		{
			// Order matters: if the token deserializes as T1 without a JsonSerializationException,
			// T2 is never tried, so the stricter type belongs in T1.
			var t1 = jToken.ToObject<T1>(serializer);
			return OneOf<T1, T2>.FromT0(t1!);
		}
		catch (JsonSerializationException)
		{
			try
			{
				var t2 = jToken.ToObject<T2>(serializer);
				return OneOf<T1, T2>.FromT1(t2!);
			}
			catch (JsonSerializationException)
			{
				// Only JsonSerializationException is caught. Other exceptions from either attempt
				// propagate, and the caught errors are not kept as inner exceptions.
				throw new JsonSerializationException(
					$"Could not deserialize to either {typeof(T1).Name} or {typeof(T2).Name}");
			}
		}
	}
}

/// <summary>
/// Converter for handling discriminated OneOf types based on a type property with constants.
/// </summary>
/// <typeparam name="T1">First possible type.</typeparam>
/// <typeparam name="T2">Second possible type.</typeparam>
public class OneOf2Converter2<T1, T2> : JsonConverter<OneOf<T1, T2>>
{
	private readonly string _discriminatorProperty;
	private readonly object _t1DiscriminatorValue;
	private readonly object _t2DiscriminatorValue;

	/// <summary>
	/// Gets a value indicating whether this converter can read JSON.
	/// </summary>
	public override bool CanRead => true;

	/// <summary>
	/// Initializes a new instance of the <see cref="OneOf2Converter2{T1, T2}"/> class.
	/// </summary>
	/// <param name="discriminatorProperty">The name of the property that discriminates between types.</param>
	/// <param name="t1DiscriminatorValue">The constant value that indicates T1.</param>
	/// <param name="t2DiscriminatorValue">The constant value that indicates T2.</param>
	public OneOf2Converter2(string discriminatorProperty, object t1DiscriminatorValue, object t2DiscriminatorValue)
	{
		// The discriminator is compared with object.Equals against the token's ToObject<object>()
		// value, so runtime types must match. A JSON integer comes back as long, so pass 1L rather
		// than 1; strings match case-sensitively.
		_discriminatorProperty = discriminatorProperty;
		_t1DiscriminatorValue = t1DiscriminatorValue;
		_t2DiscriminatorValue = t2DiscriminatorValue;
	}

	/// <summary>
	/// Writes the OneOf value to JSON.
	/// </summary>
	/// <param name="writer">The JSON writer.</param>
	/// <param name="value">The OneOf value.</param>
	/// <param name="serializer">The JSON serializer.</param>
	public override void WriteJson(JsonWriter writer, OneOf<T1, T2> value, JsonSerializer serializer)
	{
		// The writer does not add the discriminator; it appears in the output only if T1 or T2
		// serializes it itself.
		if (value.IsT0)
			serializer.Serialize(writer, value.AsT0);
		else
			serializer.Serialize(writer, value.AsT1);
	}

	/// <summary>
	/// Reads JSON and determines which type to deserialize to based on the discriminator property value.
	/// </summary>
	/// <param name="reader">The JSON reader.</param>
	/// <param name="objectType">Type of the object.</param>
	/// <param name="existingValue">The existing value of object being read.</param>
	/// <param name="hasExistingValue">Indicates whether there is an existing value.</param>
	/// <param name="serializer">The JSON serializer.</param>
	/// <returns>The deserialized OneOf instance.</returns>
	/// <exception cref="JsonSerializationException">Thrown when the discriminator value doesn't match either type or is missing.</exception>
	public override OneOf<T1, T2> ReadJson(
		JsonReader reader,
		Type objectType,
		OneOf<T1, T2> existingValue,
		bool hasExistingValue,
		JsonSerializer serializer)
	{
		// Handle null case
		if (reader.TokenType == JsonToken.Null)
			return default;

		// Arrays and primitive tokens are rejected; only an object can carry the discriminator.
		var jObject = JToken.ReadFrom(reader) as JObject;

		if (jObject == null)
			throw new JsonSerializationException("Expected object");

		// Extract the discriminator property
		if (!jObject.TryGetValue(_discriminatorProperty, out var discriminatorToken))
		{
			throw new JsonSerializationException(
				$"Missing discriminator property '{_discriminatorProperty}'");
		}

		// Convert to native type for comparison
		var discriminatorValue = discriminatorToken.ToObject<object>();

		// Compare and deserialize to appropriate type
		if (Equals(discriminatorValue, _t1DiscriminatorValue))
		{
			var t1Value = jObject.ToObject<T1>(serializer);
			return OneOf<T1, T2>.FromT0(t1Value!);
		}

		// T1 is checked first, so if both constants are equal, T2 is never chosen.
		if (Equals(discriminatorValue, _t2DiscriminatorValue))
		{
			var t2Value = jObject.ToObject<T2>(serializer);
			return OneOf<T1, T2>.FromT1(t2Value!);
		}

		throw new JsonSerializationException(
			$"Unknown discriminator value '{discriminatorValue}'. " +
			$"Expected '{_t1DiscriminatorValue}' for type {typeof(T1).Name} or " +
			$"'{_t2DiscriminatorValue}' for type {typeof(T2).Name}"
		);
	}
}
