namespace Bradefen.Interfaces.ExternalHelpdesk {
	public class ExternalHelpdeskConfigurationFilter {
		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }
	}
}
