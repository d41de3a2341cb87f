/*
 * Groups the settings for each area; WUAInstance reads the service and search settings when it
 * builds its wrappers. Because these are structs, they are copied on assignment.
 */
using WUApiWrapper.Data.Settings;

namespace WUApiWrapper;

public struct WUASettings
{
    public WUAServiceSettings ServiceSettings { get; set; }
    public WUASearchSettings SearchSettings { get; set; }
    public WUAInstallSettings InstallSettings { get; set; }
    public WUADownloadSettings DownloadSettings { get; set; }
}

public struct WUAInstallSettings
{
    public bool AllowSourcePrompts { get; set; }
    public bool IsForced { get; set; }
    public bool ForceQuiet { get; set; }
    public bool AttemptCloseAppsIfNecessary { get; set; }
}
