using GarteRex.WebServices.Core.Entities.CveArea;

namespace GarteRex.WebServices.Core.Connections {
	public interface IGarteRexRestService {
		object CveGetMatchedApplicationDetailsByCveEntryIds(global::GarteRex.WebServices.Core.Entities.CveArea.Request<string> value);

		object GetSecurityIssuesByApplicationList(global::GarteRex.WebServices.Core.Entities.CveArea.Request<global::System.Collections.Generic.List<PortalApplicationDTO>> value);
	}
}
