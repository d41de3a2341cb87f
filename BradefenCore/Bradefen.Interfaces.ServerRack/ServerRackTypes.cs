namespace Bradefen.Interfaces.ServerRack {
	public class ServerRackTypes {
		public static ServerRackTypes Rack10 { get; set; }

		public static ServerRackTypes Rack12 { get; set; }

		public static ServerRackTypes Rack15 { get; set; }

		public static ServerRackTypes Rack16 { get; set; }

		public static ServerRackTypes Rack18 { get; set; }

		public static ServerRackTypes Rack20 { get; set; }

		public static ServerRackTypes Rack22 { get; set; }

		public static ServerRackTypes Rack24 { get; set; }

		public static ServerRackTypes Rack26 { get; set; }

		public static ServerRackTypes Rack28 { get; set; }

		public static ServerRackTypes Rack32 { get; set; }

		public static ServerRackTypes Rack38 { get; set; }

		public static ServerRackTypes Rack4 { get; set; }

		public static ServerRackTypes Rack40 { get; set; }

		public static ServerRackTypes Rack42 { get; set; }

		public static ServerRackTypes Rack48 { get; set; }

		public static ServerRackTypes Rack6 { get; set; }

		public static ServerRackTypes Rack9 { get; set; }
	}
}
