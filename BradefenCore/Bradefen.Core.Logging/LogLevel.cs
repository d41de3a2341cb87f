namespace Bradefen.Core.Logging {
	public class LogLevel {
	}
}
