/*
 * Requires read-write integer I3D, OriginalI3D and Version on implementers.
 */
namespace GarteRex.Interfaces.VersionControl {
	public interface IVersionControlledAsset {
		#region Properties

		#region I3D

		int I3D { get; set; }

		#endregion I3D

		#region OriginalI3D

		int OriginalI3D { get; set; }

		#endregion OriginalI3D

		#region Version

		int Version { get; set; }

		#endregion Version

		#endregion Properties
	}
}
