namespace Bradefen.Interfaces.CustomerArea {
	public class AdviserType {
		public static object INTERNET { get; set; }
	}
}
