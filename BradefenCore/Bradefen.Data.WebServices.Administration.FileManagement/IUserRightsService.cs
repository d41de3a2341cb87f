namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public interface IUserRightsService {
	}
}
