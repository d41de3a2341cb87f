/*
 * Holds the search server selection; the explicit parameterless constructor makes the
 * ssWindowsUpdate field initializer run.
 */
using WUApiLib;

namespace WUApiWrapper.Data.Settings
{
    public struct WUASearchSettings
    {
        private ServerSelection _server = ServerSelection.ssWindowsUpdate;

        public WUASearchSettings() { }

        public ServerSelection Server
        {
            readonly get => _server;
            set => _server = value;
        }
    }
}
