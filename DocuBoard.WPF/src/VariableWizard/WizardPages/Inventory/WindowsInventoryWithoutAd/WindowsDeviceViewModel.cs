/*
 * Holds the address or host name and credentials for one Windows device as bindable properties,
 * each setter going through Caliburn.Micro's Set so change notification fires only when the value
 * actually differs.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithoutAd
{
	public class WindowsDeviceViewModel : PropertyChangedBase
	{
		#region Fields

		private string _ipAddressOrHostname;
		private string _password;
		private string _username;

		#endregion

		#region Properties

		public string IpAddressOrHostname
		{
			get => _ipAddressOrHostname;
			set => Set(ref _ipAddressOrHostname, value);
		}

		public string Username
		{
			get => _username;
			set => Set(ref _username, value);
		}

		public string Password
		{
			get => _password;
			set => Set(ref _password, value);
		}

		#endregion
	}
}
