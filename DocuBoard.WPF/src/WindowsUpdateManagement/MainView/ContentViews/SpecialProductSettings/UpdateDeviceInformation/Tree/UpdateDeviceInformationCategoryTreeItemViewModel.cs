/*
 * Builds a navigation tree node that groups devices under one installation state: installed, not
 * installed, pending or failed. Initialize stores the state, appends the given devices and picks
 * an icon for that state, then returns the same instance for chaining. DisplayText maps the same
 * state to a localized label, so the label and the icon both follow the InstallationInformation
 * value set there.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree
{
    public class UpdateDeviceInformationCategoryTreeItemViewModel : TreeItemViewModel
    {
        #region Bindings

        /// <summary>
        /// Backing store for Devices; the constructor fills it with an empty collection, so it is
        /// not null before Initialize runs.
        /// </summary>
        private BindableCollection<AssetManagementDeviceDTO> _devices;
        #endregion

        #region Init

        public UpdateDeviceInformationCategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Devices = new BindableCollection<AssetManagementDeviceDTO>();
        }

        #endregion

        #region Getter and Setter

        public InstallationInformationenum InstallationInformation { get; set; }

        public BindableCollection<AssetManagementDeviceDTO> Devices
        {
            get { return _devices; }
            set
            {
                // Set raises the change notification only when the stored reference actually
                // changes.
                Set(ref _devices, value);
            }
        }

        #endregion

        #region Overrides of TreeItemViewModel

        public override string DisplayText
        {
            get
            {
                // Each of the four known states maps to its own localized text; any other value
                // yields the literal text "null" rather than a null reference.
                switch (InstallationInformation)
                {
                    case InstallationInformationenum.Installed:
                        return LocalizedStrings.UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Installiert;
                    case InstallationInformationenum.NotInstalled:
                        return LocalizedStrings.UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Nicht_installiert;
                    case InstallationInformationenum.SetToInstall:
                        return LocalizedStrings.UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Installation_ausstehend;
                    case InstallationInformationenum.Error:
                        return LocalizedStrings.UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Error_bei_der_Installation;
                    default:
                        return "null";
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Functions, which initializes the EntityTreeItem
        /// </summary>
        /// <param name="devices">Devices of this category</param>
        /// <param name="installationInformation">InstallationInformation</param>
        /// <returns>This instance with initialized values</returns>
        public UpdateDeviceInformationCategoryTreeItemViewModel Initialize(List<AssetManagementDeviceDTO> devices, InstallationInformationenum installationInformation)
        {
            InstallationInformation = installationInformation;
            // Devices are appended to whatever the collection already holds, so calling Initialize
            // twice with the same list shows each device twice.
            Devices.AddRange(devices);
           
            // The four checks are mutually exclusive; a state outside them leaves Image unchanged.
            if (InstallationInformation==InstallationInformationenum.Installed)
            {
                Image = new BitmapImage(ResourceLinks.SoftwarePackagesUpToDate);
            }

            if (InstallationInformation == InstallationInformationenum.NotInstalled)
            {
                Image = new BitmapImage(ResourceLinks.SoftwarePackages);
            }

            if (InstallationInformation == InstallationInformationenum.SetToInstall)
            {
                Image = new BitmapImage(ResourceLinks.SoftwarePackagesUpdateAvailable);
            }

            if (InstallationInformation == InstallationInformationenum.Error)
            {
                Image = new BitmapImage(ResourceLinks.SoftwarePackagesRemove);
            }

            // Returning this lets a caller construct the node and call Initialize(devices, state)
            // in one expression.
            return this;
        }
        #endregion
    }
}
