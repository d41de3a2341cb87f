/*
 * Holds the display state of one Windows update row as bindable properties. Each setter goes
 * through Caliburn.Micro's Set, which stores the value and raises PropertyChanged only when it
 * differs from the current one. No member derives one value from another, so the update DTO and
 * the separate KB, link, severity and category fields match only if the caller sets them together.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView;

public class WindowsUpdateManagementSettingsModel : PropertyChangedBase
{
    private AssetManagementWindowsUpdateDTO     _update;
    /// <summary>
    /// Nullable, so a row may have no installation job state set at all.
    /// </summary>
    private UpdateInstallationJobStateEnum?     _installationStatus;
    private string                              _kBArticle;
    private string                              _linkToKBNumber;
    private WindowsUpdatesMsrcSeverityEnum      _severity;
    private string                              _categoryName;

    public AssetManagementWindowsUpdateDTO Update
    {
        get => _update;
        set => Set(ref _update, value);
    }

    public UpdateInstallationJobStateEnum? InstallationStatus
    {
        get => _installationStatus;
        set => Set(ref _installationStatus, value);
    }

    public string KBArticle
    {
        get => _kBArticle;
        set => Set(ref _kBArticle, value);
    }

    public string LinkToKBNumber
    {
        get => _linkToKBNumber;
        set => Set(ref _linkToKBNumber, value);
    }

    public WindowsUpdatesMsrcSeverityEnum Severity
    {
        get => _severity;
        set => Set(ref _severity, value);
    }

    public string CategoryName
    {
        get => _categoryName;
        set => Set(ref _categoryName, value);
    }
}
