/*
 * A plain data holder for one license entry, with auto-properties that raise no change
 * notifications.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models
{
    public class LicenseModel
    {
        public int? I3D { get; set; }

        public string DeviceName { get; set; }

        public string DisplayName { get; set; }

        public string Publisher { get; set; }

        public string Version { get; set; }

        public string LicenseKey { get; set; }

        public string LicenseType { get; set; }
    }
}
