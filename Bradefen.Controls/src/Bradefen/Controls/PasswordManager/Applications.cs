using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Controls.PasswordManager.ViewModels;
using Bradefen.Interfaces.PasswordManager;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Starts the programs an access item opens with (remote desktop, TeamViewer, SSH, other
    /// programs), first the VPN access when one is required, and logs each start.
    /// </summary>
    public class Applications
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private readonly IPasswordManagerDialogs _passwordManagerDialogs;
        private readonly CustomItemViewModel _item;

        public Applications(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs, CustomItemViewModel item)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _passwordManagerDialogs = passwordManagerDialogs;
            _item = item;
        }

        public async Task StartRDP(CustomPropertyValueViewModel passwordValue, bool vpnConnection, string host, string port, string domain, string username, string password)
        {
            if (!await StartVPN(vpnConnection))
                return;

            string server = string.IsNullOrEmpty(port) ? host : host + ":" + port;
            string user = string.IsNullOrEmpty(domain) ? username : domain + "\\" + username;
            Process.Start(new ProcessStartInfo("cmdkey", $"/generic:TERMSRV/{host} /user:\"{user}\" /pass:\"{password}\"") { CreateNoWindow = true, UseShellExecute = false })?.WaitForExit();
            Process.Start("mstsc", "/v:" + server);
            await Log(PasswordManagerLogActionKind.RemoteDesktopConnection, passwordValue);
        }

        public async Task StartRDPEmbedded(CustomPropertyValueViewModel passwordValue, bool vpnConnection, string host, string port, string domain, string username, string password)
        {
            if (!await StartVPN(vpnConnection))
                return;

            await Log(PasswordManagerLogActionKind.RemoteDesktopConnection, passwordValue);
            _passwordManagerDialogs.ShowRDPView(new RDPViewModel(_passwordManagerConnector, _item.I3D, host, port, domain, username, password), _item);
        }

        public async Task StartTV(CustomPropertyValueViewModel passwordValue, string applicationPath, string id, string password)
        {
            Process.Start(applicationPath, $"-i {id} --Password {password}");
            await Log(PasswordManagerLogActionKind.TeamviewerConnection, passwordValue);
        }

        public async Task StartSSHEmbedded(CustomPropertyValueViewModel passwordValue, bool vpnConnection, string host, string port, string username, string password)
        {
            if (!await StartVPN(vpnConnection))
                return;

            await Log(PasswordManagerLogActionKind.SSHConnection, passwordValue);
            _passwordManagerDialogs.ShowSSHView(new SSHViewModel(_passwordManagerConnector, _item.I3D, host, port, username, password));
        }

        public async Task StartExternalApplication(bool vpnConnection, string path, string commandLineParameters)
        {
            if (!await StartVPN(vpnConnection))
                return;

            Process.Start(path, commandLineParameters);
            await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.ExternalApplication, _item.I3D, path);
            PasswordManagerEvents.FireLogWritten(new LogWrittenEventArgs(_item.I3D));
        }

        /// <summary>
        /// Without a required VPN nothing happens; otherwise the user picks one of the account's VPN
        /// accesses, which is started. A cancelled choice stops the connection.
        /// </summary>
        private async Task<bool> StartVPN(bool vpnConnection)
        {
            if (!vpnConnection)
                return true;

            var vpnAccessSelectionViewModel = new VPNAccessSelectionViewModel(_passwordManagerConnector, _item.CustomerI3D);
            await vpnAccessSelectionViewModel.LoadAsync();
            if (!_passwordManagerDialogs.ShowVPNAccessSelectionView(vpnAccessSelectionViewModel))
                return false;

            var vpnAccess = vpnAccessSelectionViewModel.SelectedVPNAccess;
            if (vpnAccess != null && !string.IsNullOrEmpty(vpnAccess.Path))
            {
                Process.Start(vpnAccess.Path);
                await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.VPNConnection, _item.I3D, vpnAccess.Path);
            }

            return true;
        }

        private async Task Log(PasswordManagerLogActionKind actionKind, CustomPropertyValueViewModel passwordValue)
        {
            if (passwordValue != null)
                await _passwordManagerConnector.NewLogEntry(actionKind, passwordValue);
            else
                await _passwordManagerConnector.NewLogEntry(actionKind, _item.I3D, null);
            PasswordManagerEvents.FireLogWritten(new LogWrittenEventArgs(_item.I3D));
        }
    }
}
