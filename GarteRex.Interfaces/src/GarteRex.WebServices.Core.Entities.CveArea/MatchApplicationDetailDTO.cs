namespace GarteRex.WebServices.Core.Entities.CveArea {
	public class MatchApplicationDetailDTO {
	}
}
