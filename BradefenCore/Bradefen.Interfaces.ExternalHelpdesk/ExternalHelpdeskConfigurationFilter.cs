namespace Bradefen.Interfaces.ExternalHelpdesk {
	public class ExternalHelpdeskConfigurationFilter {
	}
}
