namespace Bradefen.Interfaces.ServerRack {
	public class IServerRackService {
	}
}
