namespace Bradefen.Interfaces.Enums {
	public interface IDriverDepotBaseProtocol {
		object Protocol { get; set; }

		object ProtocolDisplayString { get; set; }
	}
}
