/*
 * Provides one shared lookup that turns an application setting ID into a fixed English description
 * string.
 */
using System;

namespace GarteRex.Interfaces.Administration.Settings {
	public sealed class ApplicationSettingDefinitions {
		#region Singleton Pattern

		/// <summary>
		/// Lazy builds the instance on the first read of Instance, and its default thread-safe mode
		/// creates it only once even under concurrent first reads.
		/// </summary>
		private static readonly Lazy<ApplicationSettingDefinitions> _instance = new Lazy<ApplicationSettingDefinitions>(() => new ApplicationSettingDefinitions());

		public static ApplicationSettingDefinitions Instance {
			get { return _instance.Value; }
		}

		/// <summary>
		/// The private constructor leaves Instance as the only way to obtain an object.
		/// </summary>
		private ApplicationSettingDefinitions() {
		}

		#endregion Singleton Pattern

		#region Public Methods

		public string GetApplicationSettingDescription(ApplicationSettingID applicationSettingID) {
			switch (applicationSettingID) {
				case ApplicationSettingID.DeploymentPackageFTPHostname:
					return "Contains the Hostname that runs the FTP-Server, where the Packages are located.";
				case ApplicationSettingID.DeploymentPackageFTPPort:
					return "Contains the Port of the FTP-Server, where the Packages are located.";
				// Any ID without a case, such as an integer cast to the enum, throws instead of
				// returning text, so each new setting ID needs its own case here.
				default:
					throw new ArgumentOutOfRangeException("applicationSettingID");
			}
		}

		#endregion Public Methods
	}
}
