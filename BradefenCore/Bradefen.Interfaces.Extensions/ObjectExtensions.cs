using System;
using Bradefen.Core.Extensions;

namespace Bradefen.Interfaces.Extensions {
	/// <summary>
	/// Display helpers.
	/// </summary>
	public static class ObjectExtensions {
		/// <summary>
		/// The duration as hours:minutes:seconds.
		/// </summary>
		public static string ToReadableString(this TimeSpan duration) => duration.ToReadableDuration();
	}
}
