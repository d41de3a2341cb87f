using System;
using System.ComponentModel;
using System.Linq;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Enum helpers.
	/// </summary>
	public static class EnumExtensions {
		/// <summary>
		/// The text of the value's Description attribute, or the value's name where it has none.
		/// </summary>
		public static string GetDescription(this Enum value) {
			var name = value.ToString();
			var field = value.GetType().GetField(name);
			var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
			return attribute?.Description ?? name;
		}
	}
}
