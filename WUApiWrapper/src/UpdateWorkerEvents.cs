using WUApiWrapper.Events;

namespace WUApiWrapper;

/// <summary>
/// Handlers for the completion and progress events of the worker wrappers.
/// </summary>
public delegate void UpdateSearchCompleted(SearchCompletedEventArgs args);

public delegate void UpdateDownloadCompleted(DownloadCompletedArgs args);

public delegate void UpdateDownloadProgressChanged(UpdateDownloadProgressChangedArgs args);

public delegate void UpdateInstallCompleted(InstallationCompletedArgs args);

public delegate void UpdateInstallProgressChanged(UpdateInstallationProgressChangedArgs args);
