/*
 * Builds the list of active antivirus products shown for whichever navigation tree node is
 * selected. Initialize stores the node and starts LoadDeviceData without waiting for it.
 * LoadDeviceData clears the shared list, then branches on the node kind (customer, site, category,
 * device) and always reads products and threats from the owning site node. It keeps only products
 * whose state byte is 16 or 17 and counts each kept product's threats per device. A version
 * counter makes an older load stop once a newer one has started.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DocuBoard.WPF.Views.AntiVirManagment.TreeItems;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.AntiVirManagment.Device
{
    public class AntiVirDeviceViewModel : Screen
    {
        #region Private Fields

        private TreeItemViewModel _selectedTreeItem;
        private BindableCollection<AntivirusDeviceInformationModel> _deviceInformations;
        /// <summary>
        /// Incremented at the start of every load. Only the customer branch awaits, and after each
        /// await it compares its captured value with this field. A mismatch means a newer load has
        /// taken over, so the older one returns without adding rows.
        /// </summary>
        private int _loadVersion;

        #endregion

        #region Public Constructors

        public AntiVirDeviceViewModel()
        {
            // Created once and then cleared and refilled by every load rather than replaced, so
            // bindings to it stay attached.
            DeviceInformations = new BindableCollection<AntivirusDeviceInformationModel>();
        }

        #endregion

        #region Public Properties

        public BindableCollection<AntivirusDeviceInformationModel> DeviceInformations
        {
            get => _deviceInformations;
            set => Set(ref _deviceInformations, value);
        }

        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set => Set(ref _selectedTreeItem, value);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Passing null, or calling with no argument, leaves the list empty. The load task is not
        /// awaited, so this returns before any rows are added.
        /// </summary>
        public void Initialize(TreeItemViewModel selectedTreeItem = null)
        {
            SelectedTreeItem = selectedTreeItem;

            LoadDeviceData().Forget();
        }

        public async Task LoadDeviceData()
        {
            // The version is claimed before clearing. Any older load still waiting on site data
            // will then see the mismatch when it resumes and add nothing to the freshly cleared
            // list.
            var loadVersion = ++_loadVersion;
            DeviceInformations.Clear();

            // The clear above has already run, so deselecting every node shows an empty list.
            if(SelectedTreeItem == null)
                return;

            // Customer Node - Loop over all sites
            if (SelectedTreeItem is CustomerTreeItemViewModel customer)
            {
                customer.IsExpanded = true;

                foreach (var customerSiteTreeItem in customer.Children.OfType<CustomerSiteTreeItemViewModel>())
                {
                    // Sites are loaded one after another, so rows for the first site appear before
                    // later sites have finished loading.
                    await customerSiteTreeItem.LoadData();
                    // Without this check, a superseded load would append its rows to the list a
                    // newer load has just cleared, mixing results for two nodes.
                    if (loadVersion != _loadVersion)
                        return;

                    foreach (var product in customerSiteTreeItem.AntiVirProducts)
                    {
                        //check product state
                        var productState = product.ProductState;
                        // Keeps the second-lowest byte of the state. For example, 397568 (hex
                        // 061100) becomes 4352 after the modulo and 17 after the division below,
                        // so it is kept. 256 (hex 000100) becomes 1 and is skipped.
                        productState %= 65536;
                        productState /= 256; // now productState contains the first 8 bits in readable format
                        if (productState != 16 && productState != 17)
                            //it is not enabled and updated, skip!
                            continue;

                        // ProductState stores the full raw value cast to int, not the extracted
                        // byte, so the row keeps every bit of the original state.
                        AntivirusDeviceInformationModel newInfo = new()
                        {
                            ProductName = product.DisplayName,
                            ProductState = (int)product.ProductState,
                            LastQuickScan = product.QuickScanStartTime,
                            LastFullScan = product.FullScanStartTime,
                            DeviceI3D = product.DeviceI3D
                        };

                        // Matching is an exact comparison on the lower-cased display name, so
                        // DisplayName must not be null. Only threats with this device's id and the
                        // BitDefender product type are counted.
                        if (product.DisplayName.ToLower().Equals("bitdefender antivirus"))
                        {
                            //count number of threats per device
                            newInfo.ThreatCount = customerSiteTreeItem.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.BitDefender);
                        }
                        else if (product.DisplayName.ToLower().Equals("gdata security client"))
                        {
                            // Counted the same way but restricted to the GData product type, so
                            // BitDefender threats on the same device are not included.
                            newInfo.ThreatCount = customerSiteTreeItem.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.GData);
                        }
                        else
                        {
                            // Products with any other name always show zero, even if the site
                            // holds threats for their device.
                            newInfo.ThreatCount = 0;
                        }

                        DeviceInformations.Add(newInfo);
                    }
                }
            }

            // Site Node - Loop over all devices in the node
            if (SelectedTreeItem is CustomerSiteTreeItemViewModel customerSite)
            {
                // Unlike the customer branch, this does not call LoadData. It reads whatever
                // products and threats the site node already holds, and since it has no await, it
                // needs no version check.
                foreach (var product in customerSite.AntiVirProducts)
                {
                    //check product state
                    var productState = product.ProductState;
                    productState %= 65536;
                    productState /= 256; // now productState contains the first 8 bits in readable format

                    if (productState != 16 && productState != 17)
                        //it is not enabled and updated, skip!
                        continue;

                    AntivirusDeviceInformationModel newInfo = new()
                    {
                        ProductName = product.DisplayName,
                        ProductState = (int)product.ProductState,
                        LastQuickScan = product.QuickScanStartTime,
                        LastFullScan = product.FullScanStartTime,
                        DeviceI3D = product.DeviceI3D
                    };

                    if (product.DisplayName.ToLower().Equals("bitdefender antivirus"))
                    {
                        //count number of threats per device
                        newInfo.ThreatCount = customerSite.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.BitDefender);
                    }
                    else if (product.DisplayName.ToLower().Equals("gdata security client"))
                    {
                        newInfo.ThreatCount = customerSite.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.GData);
                    }
                    else
                    {
                        newInfo.ThreatCount = 0;
                    }

                    DeviceInformations.Add(newInfo);
                }
            }

            // Category Node - Loop over all devices and filter by Category
            if (SelectedTreeItem is CategoryTreeItemViewModel category)
            {
                // A category whose parent is not a site node produces no rows.
                if (category.Parent is CustomerSiteTreeItemViewModel site)
                {
                    // Every category child is cast to DeviceTreeItemViewModel, so a child of any
                    // other type throws. A product is kept only if its DeviceI3D belongs to one of
                    // the category's devices.
                    foreach (var product in site.AntiVirProducts
                        .Where(x => category.Children.Select(y => ((DeviceTreeItemViewModel)y).Device.I3D).ToList().Contains(x.DeviceI3D)))
                    {
                        //check product state
                        var productState = product.ProductState;
                        productState %= 65536;
                        productState /= 256; // now productState contains the first 8 bits in readable format
                        if (productState != 16 && productState != 17)
                            //it is not enabled and updated, skip!
                            continue;

                        AntivirusDeviceInformationModel newInfo = new()
                        {
                            ProductName = product.DisplayName,
                            ProductState = (int)product.ProductState,
                            LastQuickScan = product.QuickScanStartTime,
                            LastFullScan = product.FullScanStartTime,
                            DeviceI3D = product.DeviceI3D
                        };

                        if (product.DisplayName.ToLower().Equals("bitdefender antivirus"))
                        {
                            //count number of threats per device
                            newInfo.ThreatCount = site.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.BitDefender);
                        }
                        else if (product.DisplayName.ToLower().Equals("gdata security client"))
                        {
                            newInfo.ThreatCount = site.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.GData);
                        }
                        else
                        {
                            newInfo.ThreatCount = 0;
                        }

                        DeviceInformations.Add(newInfo);
                    }
                }
            }

            // Device Node- Filter by Device I3D
            if (SelectedTreeItem is DeviceTreeItemViewModel device)
            {
                // Assumes the device sits two levels below a site (device, then category, then
                // site); otherwise the cast throws.
                var parentSite = ((CustomerSiteTreeItemViewModel)device.Parent.Parent);
                // Only products reporting this device's id are considered. A device with several
                // products can still yield several rows.
                foreach (var product in parentSite.AntiVirProducts.Where(x => x.DeviceI3D == device.Device.I3D))
                {
                    //check product state
                    var productState = product.ProductState;
                    productState %= 65536;
                    productState /= 256; // now productState contains the first 8 bits in readable format
                    if (productState != 16 && productState != 17)
                        //it is not enabled and updated, skip!
                        continue;

                    AntivirusDeviceInformationModel newInfo = new()
                    {
                        ProductName = product.DisplayName,
                        ProductState = (int)product.ProductState,
                        LastQuickScan = product.QuickScanStartTime,
                        LastFullScan = product.FullScanStartTime,
                        DeviceI3D = product.DeviceI3D
                    };

                    // Same name rule as the other branches: threats are counted from the
                    // grandparent site's list for this device and product type.
                    if (product.DisplayName.ToLower().Equals("bitdefender antivirus"))
                    {
                        //count number of threats per device
                        newInfo.ThreatCount = parentSite.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.BitDefender);
                    }
                    else if (product.DisplayName.ToLower().Equals("gdata security client"))
                    {
                        newInfo.ThreatCount = parentSite.AntivirusThreats.Count(x => x.DeviceI3D == product.DeviceI3D && x.ProductType == ProductType.GData);
                    }
                    else
                    {
                        newInfo.ThreatCount = 0;
                    }

                    DeviceInformations.Add(newInfo);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// One row of the device list. Each setter uses Caliburn.Micro's Set, which stores the value
    /// and raises PropertyChanged when it differs from the old one.
    /// </summary>
    public class AntivirusDeviceInformationModel : PropertyChangedBase
    {
        #region Private Fields

        private string _productName;

        private int _productState;

        private DateTime? _lastQuickScan;

        private DateTime? _lastFullScan;

        private int _threatCount;
        
        private int _deviceI3D;

        #endregion

        #region Public Properties
        
        public string? ProductName
        {
            get => _productName;
            set => Set(ref _productName, value);
        }
        
        /// <summary>
        /// Holds the raw state value, not the byte the load filters on, so rows that passed the
        /// 16/17 check can show any higher bits.
        /// </summary>
        public int ProductState
        {
            get => _productState;
            set => Set(ref _productState, value);
        }
        
        public DateTime? LastQuickScan
        {
            get => _lastQuickScan;
            set => Set(ref _lastQuickScan, value);
        }
        
        public DateTime? LastFullScan
        {
            get => _lastFullScan;
            set => Set(ref _lastFullScan, value);
        }
        
        /// <summary>
        /// Zero for every product whose display name is neither of the two names matched during
        /// loading.
        /// </summary>
        public int ThreatCount
        {
            get => _threatCount;
            set => Set(ref _threatCount, value);
        }
        
        public int DeviceI3D
        {
            get => _deviceI3D;
            set => Set(ref _deviceI3D, value);
        }

        #endregion
    }
}
