namespace GarteRex.WebServices.Core.Messages {
	public class MatchApplicationDetailDTO {
	}
}
