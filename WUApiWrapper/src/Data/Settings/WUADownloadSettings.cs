namespace WUApiWrapper.Data.Settings
{
    /// <summary>
    /// Download options; WUAInstance never reads them.
    /// </summary>
    public struct WUADownloadSettings
    {
    }
}
