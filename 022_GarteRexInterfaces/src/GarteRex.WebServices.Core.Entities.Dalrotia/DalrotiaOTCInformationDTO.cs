namespace GarteRex.WebServices.Core.Entities.Dalrotia {
	public class DalrotiaOTCInformationDTO {
	}
}
