using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public interface IUpdate {
		object AutoSelectOnWebSites { get; set; }

		object CanRequireSource { get; set; }

		global::System.Collections.Generic.List<ICategory> Categories { get; set; }

		object DeploymentAction { get; set; }

		string Description { get; set; }

		object DownloadPriority { get; set; }

		object EulaAccepted { get; set; }

		string EulaText { get; set; }

		object Identity { get; set; }

		object InstallationBehavior { get; set; }

		bool IsBeta { get; set; }

		object IsDownloaded { get; set; }

		object IsHidden { get; set; }

		bool IsInstalled { get; set; }

		object IsMandatory { get; set; }

		object IsUninstallable { get; set; }

		global::System.Collections.Generic.List<string> KBArticleIDs { get; set; }

		object Languages { get; set; }

		DateTime LastDeploymentChangeTime { get; set; }

		int MaxDownloadSize { get; set; }

		int MinDownloadSize { get; set; }

		string MsrcSeverity { get; set; }

		object RecommendedCpuSpeed { get; set; }

		object RecommendedHardDiskSpace { get; set; }

		object RecommendedMemory { get; set; }

		string ReleaseNotes { get; set; }

		string SupportUrl { get; set; }

		string Title { get; set; }

		object Type { get; set; }

		object UninstallationBehavior { get; set; }

		object UninstallationNotes { get; set; }
	}
}
