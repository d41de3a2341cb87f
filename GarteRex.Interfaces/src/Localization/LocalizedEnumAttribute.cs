/*
 * Attaches a key and default text, both set once in the constructor and read-only afterwards.
 */
using System;

namespace GarteRex.Interfaces.Localization {
	/// <summary>
	/// No AttributeUsage is given, so the defaults apply: all targets, one per target, inherited.
	/// </summary>
	public class LocalizedEnumAttribute : Attribute {
		#region Constructors

		public LocalizedEnumAttribute(string key, string defaultText) {
			Key = key;
			DefaultText = defaultText;
		}

		#endregion Constructors

		#region Properties

		#region Key

		public string Key { get; }

		#endregion Key

		#region DefaultText

		public string DefaultText { get; }

		#endregion DefaultText

		#endregion Properties
	}
}
