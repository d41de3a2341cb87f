using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Helpers for single values, tasks and exceptions.
	/// </summary>
	public static class ObjectExtensions {
		/// <summary>
		/// A deep copy made by a data contract JSON round trip; knownTypes names the derived types it may meet.
		/// </summary>
		public static T Clone<T>(this T value, Type[] knownTypes) {
			var serializer = new global::System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T), knownTypes);
			using (var stream = new global::System.IO.MemoryStream()) {
				serializer.WriteObject(stream, value);
				stream.Position = 0;
				return (T)serializer.ReadObject(stream);
			}
		}

		public static string GetFullMessage(this Exception exception) {
			var messages = new List<string>();
			for (var current = exception; current != null; current = current.InnerException) {
				messages.Add(current.Message);
			}
			return string.Join(Environment.NewLine, messages.Distinct());
		}

		/// <summary>
		/// The file name of the Uri's last segment without its extension.
		/// </summary>
		public static string GetName(this Uri uri) {
			var path = uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString;
			return System.IO.Path.GetFileNameWithoutExtension(Uri.UnescapeDataString(path));
		}
	}
}
