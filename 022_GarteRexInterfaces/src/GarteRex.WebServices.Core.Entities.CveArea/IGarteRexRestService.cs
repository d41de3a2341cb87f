namespace GarteRex.WebServices.Core.Entities.CveArea {
	public interface IGarteRexRestService {
	}
}
