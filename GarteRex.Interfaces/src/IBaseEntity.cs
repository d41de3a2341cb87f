/*
 * Requires a read-write integer I3D on implementers.
 */
namespace GarteRex.Interfaces {
	public interface IBaseEntity {
		#region Properties

		#region I3D

		int I3D { get; set; }

		#endregion I3D

		#endregion Properties
	}
}
