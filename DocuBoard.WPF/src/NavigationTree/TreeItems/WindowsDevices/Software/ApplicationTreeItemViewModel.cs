/*
 * Represents one installed application as a leaf node of the navigation tree and holds the DTO
 * given to Initialize. Its grid shows that single DTO as one row, using the same column set as the
 * publisher and root nodes. Those parent nodes read the Application property to build their own
 * rows and to find this node when a row's details are requested.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class ApplicationTreeItemViewModel : TreeItemViewModel
    {
        public ApplicationTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator) 
        {
            Image = Resources.ResourceLinks.Anwendungen.GetCachedImage();
        }

        /// <summary>
        /// The private setter means only Initialize assigns it, and the assignment raises no change
        /// notification.
        /// </summary>
        public AssetManagementApplicationDTO Application { get; private set; }

        /// <summary>
        /// Reads Application directly, so Initialize must run before the tree shows this node, or
        /// this throws a NullReferenceException.
        /// </summary>
        public override string DisplayText => Application.DisplayName;

        public override DisplayColumn[] Columns => new DisplayColumn[] {
                new DisplayColumn(LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Anwendung, nameof(AssetManagementApplicationDTO.DisplayName), width: 283),
                new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(AssetManagementApplicationDTO.Publisher), width: 170),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.Version), nameof(AssetManagementApplicationDTO.Version)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_Lizenzschlüssel, nameof(AssetManagementApplicationDTO.DeviceName)),
                new DisplayColumn(LocalizedStrings.AboutView_Lizenzart, nameof(AssetManagementApplicationDTO.SystemComponent)),
                new DisplayColumn(LocalizedStrings.AgentDashboardView_Installationsdatum, nameof(AssetManagementApplicationDTO.InstallDate)),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.InstallLocation), nameof(AssetManagementApplicationDTO.InstallLocation), width: 61),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.ReleaseType), nameof(AssetManagementApplicationDTO.ReleaseType))
            };

        /// <summary>
        /// A one-element array, so the grid for a leaf shows exactly one row.
        /// </summary>
        public override IList<object> Data => new[] { Application };

        public void Initialize(AssetManagementApplicationDTO application)
        {
            Application = application;
        }
    }
}
