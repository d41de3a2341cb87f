namespace Bradefen.Interfaces.ServerRack {
	public enum ServerRackTypes {
		Rack4,
		Rack6,
		Rack9,
		Rack10,
		Rack12,
		Rack15,
		Rack16,
		Rack18,
		Rack20,
		Rack22,
		Rack24,
		Rack26,
		Rack28,
		Rack32,
		Rack38,
		Rack40,
		Rack42,
		Rack48
	}
}
