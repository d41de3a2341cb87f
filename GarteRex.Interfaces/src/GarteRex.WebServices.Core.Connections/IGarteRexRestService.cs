using GarteRex.WebServices.Core.Entities.CveArea;

namespace GarteRex.WebServices.Core.Connections {
	public interface IGarteRexRestService {
		global::GarteRex.WebServices.Core.Messages.Response<MatchApplicationDetailDTO> CveGetMatchedApplicationDetailsByCveEntryIds(global::GarteRex.WebServices.Core.Entities.CveArea.Request<string> value);

		global::GarteRex.WebServices.Core.Messages.Response<CveSecurityIssueDTO> GetSecurityIssuesByApplicationList(global::GarteRex.WebServices.Core.Entities.CveArea.Request<global::System.Collections.Generic.List<PortalApplicationDTO>> value);
	}
}
