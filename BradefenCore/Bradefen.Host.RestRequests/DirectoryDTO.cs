namespace Bradefen.Host.RestRequests {
	public class DirectoryDTO {
	}
}
