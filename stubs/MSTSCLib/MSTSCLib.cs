// Stand-in for the MSTSCLib interop types (Microsoft Terminal Services / Remote Desktop ActiveX control) that the
// code uses: the advanced settings and the non-scriptable credential settings of the client.
namespace MSTSCLib
{
    public interface IMsRdpClientAdvancedSettings7
    {
        uint AuthenticationLevel { get; set; }

        string ClearTextPassword { set; }

        int DisableRdpdr { get; set; }

        bool DisplayConnectionBar { get; set; }
    }

    public interface IMsRdpClientNonScriptable5
    {
        bool AllowCredentialSaving { get; set; }

        bool AllowPromptingForCredentials { get; set; }

        bool EnableCredSspSupport { get; set; }

        bool PromptForCredentials { get; set; }

        bool PromptForCredsOnClient { get; set; }

        bool ShowRedirectionWarningDialog { get; set; }
    }

    public enum ControlCloseStatus
    {
        controlCloseCanProceed = 0,
        controlCloseWaitForEvents = 1
    }

    public enum ControlReconnectStatus
    {
        controlReconnectStarted = 0,
        controlReconnectBlocked = 1
    }
}
