/*
 * Wraps one VPN server name in a notifying property, the form in which MonSecurePointCheckInput
 * keeps its VPN server list.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class SecurePointCheckVpnServer : PropertyChangedBase
	{
		private string _name;

		public SecurePointCheckVpnServer(string name)
		{
			Name = name;
		}

		public string Name
		{
			get => _name;
			set => Set(ref _name, value);
		}
	}
}
