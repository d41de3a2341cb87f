using System.Collections.Generic;

namespace Bradefen.Data.WebServices.Monitoring {
	public interface IUpdate {
		object AutoSelectOnWebSites { get; set; }

		object CanRequireSource { get; set; }

		List<ICategory> Categories { get; set; }

		object DeploymentAction { get; set; }

		object Description { get; set; }

		object DownloadPriority { get; set; }

		object EulaAccepted { get; set; }

		string EulaText { get; set; }

		object Identity { get; set; }

		object InstallationBehavior { get; set; }

		object IsBeta { get; set; }

		object IsDownloaded { get; set; }

		object IsHidden { get; set; }

		bool IsInstalled { get; set; }

		object IsMandatory { get; set; }

		object IsUninstallable { get; set; }

		List<string> KBArticleIDs { get; set; }

		object Languages { get; set; }

		object LastDeploymentChangeTime { get; set; }

		object MaxDownloadSize { get; set; }

		object MinDownloadSize { get; set; }

		string MsrcSeverity { get; set; }

		object RecommendedCpuSpeed { get; set; }

		object RecommendedHardDiskSpace { get; set; }

		object RecommendedMemory { get; set; }

		object ReleaseNotes { get; set; }

		object SupportUrl { get; set; }

		object Title { get; set; }

		object Type { get; set; }

		object UninstallationBehavior { get; set; }

		object UninstallationNotes { get; set; }
	}
}
