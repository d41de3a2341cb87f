/*
 * Attaches a ZenvirixObjectKindNumeric value to a class declaration, given through the constructor
 * and read back through ObjectKind.
 */
using System;

namespace GarteRex.Interfaces.ChangeTracking {
	/// <summary>
	/// AttributeUsage allows classes only, and the default AllowMultiple of false permits one per
	/// class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ChangeTrackingConfigurationAttribute : Attribute {
		#region Constructors

		public ChangeTrackingConfigurationAttribute(ZenvirixObjectKindNumeric objectKind) {
			ObjectKind = objectKind;
		}

		#endregion Constructors

		#region Properties

		#region ObjectKind

		public ZenvirixObjectKindNumeric ObjectKind {
			get;
			set;
		}

		#endregion ObjectKind

		#endregion Properties
	}
}
