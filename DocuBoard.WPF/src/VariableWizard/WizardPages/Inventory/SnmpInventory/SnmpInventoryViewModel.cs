/*
 * Backs a wizard page where the user edits SNMP scan ranges and excluded IP addresses, and can
 * import ranges from the selected customer's DHCP server data. Adds, deletes, imports and edits of
 * any range or excluded IP added here all end in PushConfiguration, which hands the wizard a
 * SnmpInventoryWizardData holding both lists and the general settings. The customer arrives from
 * another page through OnOtherPagePushData and must be set before CanLoadDHCP or LoadDHCP run,
 * since both read it. Items added here are subscribed to the change handler, and deleting them
 * unsubscribes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.VariableWizard.WizardData.SnmpInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Common;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;


namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.SnmpInventory
{
    public class SnmpInventoryViewModel : VariableWizardPage
    {
        private readonly IAssetManagementDhcpServerService _dhcpServerService;
        private readonly IMessageManager _messageManager;
        private BindableCollection<ExcludedIpViewModel> _excludedIPs;
        private readonly DocuBoardGeneralSettings _generalSettings;
        /// <summary>
        /// Null until CanLoadDHCP first runs; after that it caches the lookup outcome, so the DHCP
        /// service is asked only once.
        /// </summary>
        private bool? _hasDHCPBasicScan;
        private BindableCollection<SnmpRangeViewModel> _ranges;
        private ExcludedIpViewModel _selectedExcludedIp;
        private SnmpRangeViewModel _selectedRange;
        /// <summary>
        /// Filled by OnOtherPagePushData and read by the DHCP lookup and import.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;


        public SnmpInventoryViewModel(IMessageManager messageManager, IAssetManagementDhcpServerService dhcpServerService, ILocalInformationStorageService informationStorageService)
            : base(new BitmapImage(ResourceLinks.SNMP), LocalizedStrings.SnmpInventoryViewModel_SnmpInventoryViewModel_SNMPSysteme)
        {
            _messageManager = messageManager;
            _dhcpServerService = dhcpServerService;
            Ranges = new BindableCollection<SnmpRangeViewModel>();
            ExcludedIPs = new BindableCollection<ExcludedIpViewModel>();
            // Loaded once here and passed unchanged with every pushed configuration.
            _generalSettings = informationStorageService.LoadLocalInformation<DocuBoardGeneralSettings>();
        }

        public BindableCollection<SnmpRangeViewModel> Ranges
        {
            get => _ranges;
            set => Set(ref _ranges, value);
        }

        public SnmpRangeViewModel SelectedRange
        {
            get => _selectedRange;
            set
            {
                Set(ref _selectedRange, value);
                // CanDeleteRange depends on the selection, so the bound delete action is
                // re-evaluated whenever it changes.
                NotifyOfPropertyChange(() => CanDeleteRange);
            }
        }

        /// <summary>
        ///     Gets or sets the excluded IPs.
        /// </summary>
        /// <value>
        ///     The excluded IPs.
        /// </value>
        public BindableCollection<ExcludedIpViewModel> ExcludedIPs
        {
            get => _excludedIPs;
            set => Set(ref _excludedIPs, value);
        }

        public ExcludedIpViewModel SelectedExcludedIp
        {
            get => _selectedExcludedIp;
            set
            {
                Set(ref _selectedExcludedIp, value);
                NotifyOfPropertyChange(() => CanDeleteExcludedIP);
            }
        }

        public void NewRange()
        {
            // A new range starts with the default community and no addresses, and the push below
            // makes the empty entry visible to the wizard at once.
            SnmpRangeViewModel range = new SnmpRangeViewModel
            {
                Community = BradefenConstants.DEFAULT_COMMUNITY_OID
            };

            // Subscribing makes every later edit of this range re-push the configuration.
            range.PropertyChanged += RangeOnPropertyChanged;
            Ranges.Add(range);

            PushConfiguration();
        }

        private void RangeOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            PushConfiguration();
        }

        private void PushConfiguration()
        {
            // ToList takes copies of the current items, so later edits to the collections do not
            // alter data already pushed.
            PushData(new SnmpInventoryWizardData(Ranges.ToList(),
                ExcludedIPs.ToList(), _generalSettings));
        }

        public bool CanDeleteRange => SelectedRange != null;

        public void DeleteRange()
        {
            if (SelectedRange == null)
                return;
            // Unsubscribing before removal stops a deleted range from still triggering pushes.
            SelectedRange.PropertyChanged -= RangeOnPropertyChanged;
            Ranges.Remove(SelectedRange);
            
            PushConfiguration();
        }

        public bool CanLoadDHCP
        {
            get
            {
                if (_hasDHCPBasicScan == null)
                {
                    // The service call runs on a pool thread, and reading t.Result below makes the
                    // getter wait until it completes.
                    Task<Result<List<AssetManagementDHCPServerConfigurationDTO>>> t = Task.Run(async () =>
                    {
                        Result<List<AssetManagementDHCPServerConfigurationDTO>> result = await _dhcpServerService.GetAllAssetManagementDhcpServerConfigurationByCustomer(_userSelectedCustomer.Customer.I3D);
                        return result;
                    });
                    // This tests only that a result object came back, not whether it contains any
                    // configurations.
                    _hasDHCPBasicScan = t.Result != null;
                }

                return _hasDHCPBasicScan.Value;
            }
        }

        public async Task LoadDHCP()
        {
            string title = LocalizedStrings.SnmpInventoryViewModel_LoadDHCP_EsWerdenNurDynamischeIPBereicheErkannt;
            string message = string.Format(LocalizedStrings.SnmpInventoryViewModel_LoadDHCP_EsWerdenNurDynamischeIPBereicheErkannt0StatischeIPBereicheMüssenSieVonHandHinzufügen, Environment.NewLine);

            // The import goes ahead only when the user confirms the notice that just dynamic
            // ranges are detected.
            if (_messageManager.Show(message, title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk) != System.Windows.MessageBoxResult.OK)
                return;

            Result<List<AssetManagementDHCPServerConfigurationDTO>> configurations = await _dhcpServerService.GetAllAssetManagementDhcpServerConfigurationByCustomer(_userSelectedCustomer.Customer.I3D);

            if (configurations != null)
            {
                // Walks server configurations, then each one's subnets, then each subnet's IP
                // ranges, with one awaited service call per level.
                foreach (AssetManagementDHCPServerConfigurationDTO configuration in configurations.Data)
                {
                    Result<List<AssetManagementDHCPServerSubnetInfoDTO>> subnetInfos = await _dhcpServerService.GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(configuration.I3D);
                    foreach (AssetManagementDHCPServerSubnetInfoDTO serverSubnetInfoDTO in subnetInfos.Data)
                    {
                        Result<List<AssetManagementDHCPServerSubnetIPRangeDTO>> subnetIPRange = await _dhcpServerService.GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(serverSubnetInfoDTO.I3D);
                        Ranges.AddRange(subnetIPRange.Data.Select(f => new SnmpRangeViewModel
                        {
                            RangeFrom = f.IpRangeLowAddress,
                            RangeTo = f.IpRangeHighAddress,
                            Community = BradefenConstants.DEFAULT_COMMUNITY_OID
                        }).Where(x => !Ranges.Any(r => r.RangeFrom == x.RangeFrom && r.RangeTo == x.RangeTo)).Select(x =>
                        {
                            x.PropertyChanged += RangeOnPropertyChanged;
                            return x;
                        }));
                    }
                }
            }

            // Pushed even when the service returned no configurations, so the wizard always
            // receives the current lists.
            PushConfiguration();
        }
        public void NewExcludedIP()
        {
            ExcludedIpViewModel excludedIp = new ExcludedIpViewModel();

            // Excluded IPs share the range change handler, so editing one also re-pushes the whole
            // configuration.
            excludedIp.PropertyChanged += RangeOnPropertyChanged;
            ExcludedIPs.Add(excludedIp);

            PushConfiguration();
        }

        public bool CanDeleteExcludedIP => SelectedExcludedIp != null;

        public void DeleteExcludedIP()
        {
            if (SelectedExcludedIp == null)
                return;

            // Unsubscribing before removal stops a deleted entry from still triggering pushes.
            SelectedExcludedIp.PropertyChanged -= RangeOnPropertyChanged;
            ExcludedIPs.Remove(SelectedExcludedIp);

            PushConfiguration();
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Only a customer-selected notice updates the stored customer. Every data kind,
            // including this one, still reaches the base handler.
            if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _userSelectedCustomer = customerSelected.Customer;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
