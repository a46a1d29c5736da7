/*
 * Turns Socket.IO argument arrays into JSON in which byte arrays become placeholder objects
 * indexing a side list, and resolves such placeholders back from supplied byte lists. Each call
 * builds its own converter and options, so attachment indexes never carry over between calls.
 */
using SolmeTix.Serialization;
using SocketIOClient.JsonSerializer;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolmeTix.WebSocket
{
	internal sealed class SocketJsonSerializer : IJsonSerializer
	{
		public JsonSerializeResult Serialize(object[] data)
		{
			var converter = new Attachments();

			var options = SolmeTixJson.CreateOptions(disableOmission: true);
			// Placed first so it is picked for byte arrays ahead of any byte[] converter the
			// created options already hold.
			options.Converters.Insert(0, converter);

			return new JsonSerializeResult
			{
				Json = SolmeTixJson.Serialize(data, options),
				Bytes = converter.Bytes
			};
		}

		public T Deserialize<T>(string json)
		{
			return SolmeTixJson.Deserialize<T>(json, SolmeTixJson.CreateOptions(disableOmission: true));
		}

		public T Deserialize<T>(string json, IList<byte[]> incomingBytes)
		{
			var converter = new Attachments();
			// Attachments are loaded before parsing so that each placeholder's num indexes them in
			// arrival order.
			converter.Bytes.AddRange(incomingBytes);

			var options = SolmeTixJson.CreateOptions(disableOmission: true);
			options.Converters.Insert(0, converter);

			return SolmeTixJson.Deserialize<T>(json, options);
		}

		private sealed class Attachments : JsonConverter<byte[]>
		{
			public List<byte[]> Bytes { get; } = new List<byte[]>();

			public override byte[] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
			{
				using var document = JsonDocument.ParseValue(ref reader);
				var value = document.RootElement;
				// For example, {"_placeholder":true,"num":1} with two attachments returns the
				// second one, while a false flag, a missing or non-integer num, or an out-of-range
				// index falls through.
				if (value.TryGetProperty("_placeholder", out var placeholder)
					&& placeholder.GetBoolean()
					&& value.TryGetProperty("num", out var index)
					&& index.TryGetInt32(out var attachmentIndex)
					&& attachmentIndex >= 0
					&& attachmentIndex < Bytes.Count)
				{
					return Bytes[attachmentIndex];
				}

				throw new JsonException("Invalid Socket.IO binary attachment placeholder.");
			}

			public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
			{
				// The index is read before adding, so the first array written gets num 0 and the
				// next gets 1, matching its position in Bytes.
				var index = Bytes.Count;
				Bytes.Add(value);
				writer.WriteStartObject();
				writer.WriteBoolean("_placeholder", true);
				writer.WriteNumber("num", index);
				writer.WriteEndObject();
			}
		}
	}
}
