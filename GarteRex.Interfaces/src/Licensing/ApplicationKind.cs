/*
 * Application kinds valued 0 to 8; ApplicationKindHelper maps each one to a Guid.
 */
namespace GarteRex.Interfaces.Licensing {
	public enum ApplicationKind {
		GRM1,

		GRM2,

		Developer,

		SoftwarePackageManagement,

		DocuBoard,

		CveMatching,

		SoftwarePackageQM,

		BradefenWebservice,

		DalrotiaDistributionWebsite
	}
}
