/*
 * Declares creator and last changer IDs, dates and version strings as three created and three
 * changed read-write properties.
 */
using System;
namespace GarteRex.Interfaces {
	public interface IChangeTrackingProperties {
		#region Properties

		#region CreatedByI3D

		int CreatedByI3D { get; set; }

		#endregion CreatedByI3D

		#region CreatedDate

		/// <summary>
		/// Non-nullable, so an unset date reads as DateTime.MinValue instead of null.
		/// </summary>
		DateTime CreatedDate { get; set; }

		#endregion CreatedDate

		#region CreatedVersion

		string CreatedVersion { get; set; }

		#endregion CreatedVersion

		#region ChangedByI3D

		int ChangedByI3D { get; set; }

		#endregion ChangedByI3D

		#region ChangedDate

		DateTime ChangedDate { get; set; }

		#endregion ChangedDate

		#region ChangedVersion

		string ChangedVersion { get; set; }

		#endregion ChangedVersion

		#endregion Properties
	}
}
