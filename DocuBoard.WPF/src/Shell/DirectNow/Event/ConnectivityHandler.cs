/*
 * Carries no data. When it arrives, DirectNowShellViewModel reloads its remote-tool settings.
 */
namespace DocuBoard.WPF.Views.Shell.DirectNow.Event
{
    public class ConnectivityHandler
    {
    }
}
