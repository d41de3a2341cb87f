namespace Bradefen.Interfaces.Mail.Enums {
	/// <summary>
	/// How the web service sends mail: over SMTP or through Microsoft Graph.
	/// </summary>
	public enum BradefenWebserviceMailType {
		Smtp,
		Graph
	}
}
