/*
 * Device node for Windows, Mac or Linux systems that also makes its logged-on users searchable.
 * Each user's UserName, FirstName, LastName and Email become newline-separated lines, so two users
 * give eight lines. A null or empty user list gives an empty string, and null fields become empty
 * lines.
 */
using System.Windows.Media;
using Bradefen.Data.WebServices.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using BrimeVanDeviceTree.WebService;
using System.Collections.Generic;
using System.Linq;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems.WindowsTreeItems
{
    internal class WindowsMacLinuxDeviceTreeItem : DeviceTreeItem
    {
        public WindowsMacLinuxDeviceTreeItem(AssetManagementDeviceTreeOverviewDTO data, ImageSource image,
            WebserviceSettings settings, DataService webService, List<AssetManagementDeviceUserDTO> loggedOnUsers)
            : base(data, image, settings, webService)
        {
            loggedOnUsers = loggedOnUsers ?? new List<AssetManagementDeviceUserDTO>();
            CustomSearchData = string.Join("\n", loggedOnUsers.Select(x => x.UserName + "\n" + x.FirstName + "\n" + x.LastName + "\n" + x.Email));
        }

        public override string CustomSearchData { get; }
    }
}
