using System;
using System.Linq;
using System.Net;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// IPv4 subnet helpers and durations.
	/// </summary>
	public static class NetworkExtensions {
		/// <summary>
		/// The broadcast address of the address's subnet: the address with every host bit of the mask set.
		/// </summary>
		public static IPAddress GetBroadcastAddress(this IPAddress address, IPAddress subnetMask) {
			var bytes = Bytes(address, subnetMask);
			return new IPAddress(bytes.Item1.Select((b, i) => (byte)(b | ~bytes.Item2[i])).ToArray());
		}

		/// <summary>
		/// Whether both addresses share the network part under the mask.
		/// </summary>
		public static bool IsInSameSubnet(this IPAddress address, IPAddress other, IPAddress subnetMask) {
			var first = Bytes(address, subnetMask);
			var second = Bytes(other, subnetMask);
			return first.Item1.Select((b, i) => (b & first.Item2[i]) == (second.Item1[i] & first.Item2[i])).All(x => x);
		}

		/// <summary>
		/// The duration as hours:minutes:seconds (days count into the hours).
		/// </summary>
		public static string ToReadableDuration(this TimeSpan duration) {
			return $"{(int)duration.TotalHours:00}:{duration.Minutes:00}:{duration.Seconds:00}";
		}

		static Tuple<byte[], byte[]> Bytes(IPAddress address, IPAddress subnetMask) {
			var addressBytes = address.GetAddressBytes();
			var maskBytes = subnetMask.GetAddressBytes();
			if (addressBytes.Length != maskBytes.Length) {
				throw new ArgumentException("Address and subnet mask are of different families.");
			}
			return Tuple.Create(addressBytes, maskBytes);
		}
	}
}
