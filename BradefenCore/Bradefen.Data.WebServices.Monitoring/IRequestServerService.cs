namespace Bradefen.Data.WebServices.Monitoring {
	public interface IRequestServerService {
	}
}
