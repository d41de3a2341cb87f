// Stand-in for AxMSTSCLib.AxMsRdpClient8NotSafeForScripting (the WinForms wrapper of the Remote Desktop ActiveX
// control). No remote desktop engine exists here: the stand-in keeps the settings it is given and its connection
// state; Connect only marks the client as connecting, Disconnect ends the session and raises OnDisconnected.
using System;
using System.Windows.Forms;
using MSTSCLib;

namespace AxMSTSCLib
{
    public class IMsTscAxEvents_OnDisconnectedEvent
    {
        public int discReason;

        public IMsTscAxEvents_OnDisconnectedEvent(int discReason)
        {
            this.discReason = discReason;
        }
    }

    public delegate void IMsTscAxEvents_OnDisconnectedEventHandler(object sender, IMsTscAxEvents_OnDisconnectedEvent e);

    public class AxMsRdpClient8NotSafeForScripting : Control
    {
        /// <summary>Disconnect reason of a disconnect asked for by the local user.</summary>
        private const int LocalDisconnectReason = 1;

        private readonly ClientSettings _settings = new ClientSettings();

        public event EventHandler OnAuthenticationWarningDisplayed;

        public event IMsTscAxEvents_OnDisconnectedEventHandler OnDisconnected;

        public string Server { get; set; }

        public string Domain { get; set; }

        public string UserName { get; set; }

        public int DesktopWidth { get; set; }

        public int DesktopHeight { get; set; }

        /// <summary>0 = not connected, 1 = connected, 2 = connecting.</summary>
        public short Connected { get; private set; }

        public IMsRdpClientAdvancedSettings7 AdvancedSettings8 => _settings;

        public object GetOcx()
        {
            return _settings;
        }

        public void Connect()
        {
            if (string.IsNullOrWhiteSpace(Server))
                throw new InvalidOperationException("No server is set.");

            Connected = 2;
        }

        public void Disconnect()
        {
            if (Connected == 0)
                return;

            Connected = 0;
            OnDisconnected?.Invoke(this, new IMsTscAxEvents_OnDisconnectedEvent(LocalDisconnectReason));
        }

        public ControlReconnectStatus Reconnect(uint ulWidth, uint ulHeight)
        {
            DesktopWidth = (int)ulWidth;
            DesktopHeight = (int)ulHeight;
            return ControlReconnectStatus.controlReconnectStarted;
        }

        public ControlCloseStatus RequestClose()
        {
            return ControlCloseStatus.controlCloseCanProceed;
        }

        private sealed class ClientSettings : IMsRdpClientAdvancedSettings7, IMsRdpClientNonScriptable5
        {
            public uint AuthenticationLevel { get; set; }

            public string ClearTextPassword { private get; set; }

            public int DisableRdpdr { get; set; }

            public bool DisplayConnectionBar { get; set; }

            public bool AllowCredentialSaving { get; set; }

            public bool AllowPromptingForCredentials { get; set; }

            public bool EnableCredSspSupport { get; set; }

            public bool PromptForCredentials { get; set; }

            public bool PromptForCredsOnClient { get; set; }

            public bool ShowRedirectionWarningDialog { get; set; }
        }
    }
}
