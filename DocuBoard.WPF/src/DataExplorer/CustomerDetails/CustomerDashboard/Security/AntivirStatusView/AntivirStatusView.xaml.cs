/*
 * Shows three lists of devices grouped by antivirus status, and hides each section until it has
 * content. The view class only loads its XAML, and the work happens in the view model. The view
 * model starts with all three sections collapsed and must then be given three ID lists through
 * Initialize. Initialize resolves the asset-management service from Caliburn.Micro's IoC container
 * and queries it once per list. For each non-empty result it fills that section's observable
 * collection and makes the section visible, and every setter raises change notification through
 * Screen.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Xpf.Grid;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Security.AntivirStatusView
{
    /// <summary>
    /// Interaktionslogik für AntivirStatusView.xaml
    /// </summary>
    public partial class AntivirStatusView : UserControl
    {
        public AntivirStatusView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Derives from Caliburn.Micro's Screen, which supplies DisplayName and the
    /// NotifyOfPropertyChange calls the setters use.
    /// </summary>
    public class AntivirStatusViewModel : Screen
    {
        private ObservableCollection<AssetManagementDeviceDTO> _devicesWithoutAntivir;
        private ObservableCollection<AssetManagementDeviceDTO> _notActivatedtAntivir;
        private ObservableCollection<AssetManagementDeviceDTO> _outdatedAntivir;
        /// <summary>
        /// The three visibility fields start at Visible, the zero value of the enum, until the
        /// constructor collapses them.
        /// </summary>
        private Visibility _devicesWithoutAntivirVisibility;
        private Visibility _notActivatedtAntivirVisibility;
        private Visibility _outdatedAntivirVisibility;

        /// <summary>
        /// Every section starts collapsed, so only the sections Initialize fills with devices ever
        /// appear.
        /// </summary>
        public AntivirStatusViewModel()
        {
            DisplayName = LocalizedStrings.AntivirStatusViewModel_AntivirStatusViewModel_AntiVirDetails;
            // Assigning through the property matters here: the backing field holds Visible, so the
            // equality check lets Collapsed through and a notification is raised.
            DevicesWithoutAntivirVisibility = Visibility.Collapsed;
            NotActivatedtAntivirVisibility = Visibility.Collapsed;
            OutdatedAntivirVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The three ID lists are looked up one after another, each in its own awaited request, so
        /// the total wait is the sum of the three calls. A section becomes visible only when its
        /// query returns at least one device. If nothing comes back it stays collapsed and its
        /// collection stays null.
        /// </summary>
        public async Task Initialize(List<int> withoutI3Ds, List<int> notActivatedI3Ds, List<int> outdatedI3Ds)
        {
            // Each request gets a new filter carrying only that section's device IDs, and the
            // service is fetched from the container each time instead of being kept in a field.
            Result<AssetManagementDeviceResponseDTO> antivirStatusResponseDto = await
                IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter()
                {
                    DeviceI3Ds = withoutI3Ds,
                });

            // A response with no Data leaves this section collapsed, and the sections after it are
            // still loaded.
            if (antivirStatusResponseDto.Data?.Result.Count > 0)
            {
                // The ObservableCollection constructor copies the returned items, so later changes
                // to the response list do not reach this collection.
                DevicesWithoutAntivir = new ObservableCollection<AssetManagementDeviceDTO>(antivirStatusResponseDto.Data.Result);
                // Set after the collection, so the section's items are already assigned by the
                // time it turns visible.
                DevicesWithoutAntivirVisibility = Visibility.Visible;
            }

            Result<AssetManagementDeviceResponseDTO> notActivatedAntivirResponseDto = await
                IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter()
                {
                    DeviceI3Ds = notActivatedI3Ds,
                });

            // Data?.Result.Count yields a nullable int, and comparing null with 0 gives false, so
            // a missing Data skips this block.
            if (notActivatedAntivirResponseDto.Data?.Result.Count > 0)
            {
                NotActivatedtAntivir = new ObservableCollection<AssetManagementDeviceDTO>(notActivatedAntivirResponseDto.Data.Result);
                NotActivatedtAntivirVisibility = Visibility.Visible;
            }

            Result<AssetManagementDeviceResponseDTO> outdatedAntivirResponseDto = await
                IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter()
                {
                    DeviceI3Ds = outdatedI3Ds,
                });

            // This request starts only after the first two have finished. An exception from an
            // earlier request ends Initialize before this point and leaves the remaining sections
            // collapsed.
            if (outdatedAntivirResponseDto.Data?.Result.Count > 0)
            {
                OutdatedAntivir = new ObservableCollection<AssetManagementDeviceDTO>(outdatedAntivirResponseDto.Data.Result);
                OutdatedAntivirVisibility = Visibility.Visible;
            }
        }

        public Visibility OutdatedAntivirVisibility
        {
            get => _outdatedAntivirVisibility;
            set
            {
                // Assigning the value already held returns early, so no notification is raised.
                if (value == _outdatedAntivirVisibility) return;
                _outdatedAntivirVisibility = value;
                NotifyOfPropertyChange(() => OutdatedAntivirVisibility);
            }
        }

        public Visibility NotActivatedtAntivirVisibility
        {
            get => _notActivatedtAntivirVisibility;
            set
            {
                if (value == _notActivatedtAntivirVisibility) return;
                _notActivatedtAntivirVisibility = value;
                NotifyOfPropertyChange(() => NotActivatedtAntivirVisibility);
            }
        }

        public Visibility DevicesWithoutAntivirVisibility
        {
            get => _devicesWithoutAntivirVisibility;
            set
            {
                if (value == _devicesWithoutAntivirVisibility) return;
                _devicesWithoutAntivirVisibility = value;
                NotifyOfPropertyChange(() => DevicesWithoutAntivirVisibility);
            }
        }

        /// <summary>
        /// This setter has no equality check, unlike the other two collections. It raises a change
        /// notification even when the same instance is assigned again.
        /// </summary>
        public ObservableCollection<AssetManagementDeviceDTO> DevicesWithoutAntivir
        {
            get => _devicesWithoutAntivir;
            set
            {
                _devicesWithoutAntivir = value;
                NotifyOfPropertyChange(() => DevicesWithoutAntivir);
            }
        }

        public ObservableCollection<AssetManagementDeviceDTO> NotActivatedtAntivir
        {
            get => _notActivatedtAntivir;
            set
            {
                // Equals on two ObservableCollections compares references, so only a different
                // instance raises a notification. Because Initialize always builds a new instance,
                // its assignments always notify.
                if (Equals(value, _notActivatedtAntivir)) return;
                _notActivatedtAntivir = value;
                NotifyOfPropertyChange(() => NotActivatedtAntivir);
            }
        }

        public ObservableCollection<AssetManagementDeviceDTO> OutdatedAntivir
        {
            get => _outdatedAntivir;
            set
            {
                if (Equals(value, _outdatedAntivir)) return;
                _outdatedAntivir = value;
                NotifyOfPropertyChange(() => OutdatedAntivir);
            }
        }
    }
}
