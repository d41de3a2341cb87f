/*
 * Abstract Caliburn.Micro screen shared by the Comet shell view models. It holds device counts, a
 * header and loading state, and requires subclasses to start a session with a Comet service and to
 * deactivate their views.
 */
using System.Threading.Tasks;
using Caliburn.Micro;
using CometBackupApi.Services.Comet;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView;

public abstract class CometShellViewModelBase : Screen
{
    private bool _isLoading;

    private string _loadingText;

    /// <summary>
    /// The count and header properties are plain auto-properties, so later changes raise no change
    /// notification, unlike LoadingText and IsLoading, which go through Set.
    /// </summary>
    public int ConnectedDevicesCount { get; set; }

    public int AllDevicesCount { get; set; }

    public int InstallationPendingCount { get; set; }

    public string HeaderDisplayName { get; set; }

    public string LoadingText
    {
        get => _loadingText;

        set => Set(ref _loadingText, value);
    }

    public bool IsLoading
    {
        get => _isLoading;

        set => Set(ref _isLoading, value);
    }

    protected CometShellViewModelBase(int connectedDevicesCount,
                                      int allDevicesCount, int installationPendingCount,
                                      string headerDisplayName)
    {
        ConnectedDevicesCount = connectedDevicesCount;
        AllDevicesCount = allDevicesCount;
        InstallationPendingCount = installationPendingCount;
        HeaderDisplayName = headerDisplayName;
    }

    /// <summary>
    /// This header-only constructor leaves all three counts at zero.
    /// </summary>
    protected CometShellViewModelBase(string headerDisplayName)
    {
        HeaderDisplayName = headerDisplayName;
    }

    public abstract Task GetUserSession(ICometService cometService);

    public abstract Task DeactivateViews();
}
