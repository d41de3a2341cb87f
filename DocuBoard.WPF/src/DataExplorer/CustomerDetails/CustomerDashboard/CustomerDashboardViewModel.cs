/*
 * Shows which inventory kinds a customer has, as one bool flag plus one tooltip text per kind for
 * the view to bind to. Initialize stores the customer id, and the first activation loads the
 * dashboard inventory data once. Load shows an error message and stops when the result reports an
 * error; otherwise SetInventoryCheckBoxes maps each entry's Kind to its flag and tooltip. Flags
 * are only ever switched on here and never reset, and IsLoading is true while the request is
 * pending.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Interfaces;
using System.Windows;
using System.Windows.Media;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public sealed class CustomerDashboardViewModel : Screen
    {

        #region Properties

        private readonly IDashboardService _dashboardService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Read by Load; 0 if Initialize was not called before the first activation.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Set before the awaited load, so an activation that happens during the load does not
        /// start a second one; a failed load is not retried on later activations.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// DisplayName is the localized title that Caliburn shows for this screen.
        /// </summary>
        public CustomerDashboardViewModel(IDashboardService dashboardService, IMessageManager messageManager)
        {
            _dashboardService = dashboardService;
            _messageManager = messageManager;
            this.DisplayName = LocalizedStrings.CustomerDashboardViewModel_CustomerDashboardViewModel_KundenDashboard;
        }

        /// <summary>
        /// Only stores the id; a call after the first activation has no effect on what is shown,
        /// because Load does not run again.
        /// </summary>
        public void Initialize(int customerI3D)
        {
            this._customerI3D = customerI3D;
        }

        /// <summary>
        /// The base activation runs only after the first load has finished or returned early on
        /// error.
        /// </summary>
        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;

                await Load();
            }
            await base.OnActivateAsync(token);
        }

        private async Task Load()
        {
            this.IsLoading = true;

            var inventoryResult =
                await this._dashboardService.GetDashboardInventoryDataByCustomerI3D(_customerI3D);
            // On error the message text is the localized prefix followed by ": " and the service's
            // message, and no flag or tooltip is changed.
            if (inventoryResult.IsError)
            {
                // Errorhandling
                this._messageManager.ShowError(
                    LocalizedStrings.CustomerDashboardViewModel_Load_BeimGenerierenDesKundenDashboardsIstFolgenderFehlerAufgetreten +
                    $": {inventoryResult.Message}",
                    "DocuBoard",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                // Reset here because the early return skips the reset at the end of the method.
                IsLoading = false;
                return;
            }

            var inventories = inventoryResult.Data;

            // Populates the flags and tooltips from the returned entries; the list is passed as it
            // was received, without filtering.
            SetInventoryCheckBoxes(inventories);

            this.IsLoading = false;
        }

        /// <summary>
        /// Raises the change notification by hand and only when the value actually changes; the
        /// backing field is declared at the end of the class.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (value == _isLoading)
                    return;

                _isLoading = value;
                NotifyOfPropertyChange(nameof(IsLoading));
            }
        }

        #endregion

        #region Set inventory checkboxes from inventory datatable

        /// <summary>
        /// Every entry's Kind must be non-null, because the loop lowercases it. A kind's flag turns
        /// true only when its count is above 0, but its tooltip is written even for 0. With
        /// duplicate kinds, the last entry's count ends up in the tooltip and the flag is true if
        /// any of them has a count above 0. Kinds without a case are ignored.
        /// </summary>
        private void SetInventoryCheckBoxes(List<DocuboardDashboardInventoryDTO> inventories)
        {
            #region Sum Active Directory User and Computer

            // This match is case-sensitive and sums every entry named exactly ActiveDirectory; for
            // example, entries of 3 and 4 give 7 and switch the flag on. The tooltip is set even
            // when the sum is 0.
            var sumActiveDirectory = inventories.Where(w => w.Kind == "ActiveDirectory").Sum(s => s.DeviceCount);

            ActiveDirectoryToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_ActiveDirectoryMitNUsern, sumActiveDirectory);
            if (sumActiveDirectory > 0)
            {
                ActiveDirectory = true;
            }

            #endregion

            foreach (var inventory in inventories)
            {
                // The switch compares lowercased kinds, so "Windows" and "WINDOWS" both match.
                // ActiveDirectory entries fall through with no case because they were handled
                // above.
                switch (inventory.Kind.ToLower())
                {
                    #region Windows Computer

                    case "windows":
                        {
                            // A count of 0 leaves Windows as it was rather than setting it to
                            // false.
                            if (inventory.DeviceCount > 0)
                            {
                                Windows = true;
                            }

                            // The Windows tooltip also takes the count from the entry of kind
                            // "linuxcomputer". If that entry is missing, its count is shown as 0.
                            WindowsToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_WindowsComputerN,
                                                           inventory.DeviceCount,
                                                           inventories.FirstOrDefault(w => w.Kind.ToLower() == "linuxcomputer")?.DeviceCount ?? 0);

                            break;
                        }

                    #endregion

                    #region Mac Computer

                    case "mac":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Mac = true;
                            }

                            MacToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_MacComputerN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Linux Computer

                    // Matches only "linux"; entries of kind linuxcomputer do not reach this case.
                    case "linux":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Linux = true;
                            }

                            // Formats one count argument into the Linux tooltip, even when it is
                            // 0.
                            LinuxToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_LinuxComputerN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Exchange

                    // Same pattern as the other kinds: the flag only switches on, and the tooltip
                    // takes this entry's count.
                    case "exchange":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Exchange = true;
                            }

                            // With several exchange entries, the last one's count replaces the
                            // earlier texts.
                            ExchangeToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_ExchangePostfächerN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region SNMP

                    case "snmp":
                        {
                            // An SNMP entry with count 0 still produces a tooltip but leaves the
                            // flag false on a first load.
                            if (inventory.DeviceCount > 0)
                            {
                                Snmp = true;
                            }

                            SnmpToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_SnmpGeräteN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region SQL Server

                    // Exact lowercase match "sqlserver"; a differently spelled kind such as "sql
                    // server" falls through unmatched.
                    case "sqlserver":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                SqlServer = true;
                            }

                            SqlServerToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_SQLServerN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Evteto

                    case "evteto":
                        {
                            // The Evteto flag turns on for any positive count.
                            if (inventory.DeviceCount > 0)
                            {
                                Evteto = true;
                            }

                            EvtetoToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_EvtetoN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Hyper V

                    // Exact lowercase match "hyperv", so a kind written with a hyphen or space is
                    // not counted.
                    case "hyperv":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                HyperV = true;
                            }

                            HyperVToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_HyperVN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region DNS

                    // DNS and DHCP below use separate cases, flags and tooltips.
                    case "dns":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Dns = true;
                            }

                            DnsToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_DnsN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region DHCP

                    case "dhcp":
                        {
                            // The DHCP flag is only ever set to true here.
                            if (inventory.DeviceCount > 0)
                            {
                                Dhcp = true;
                            }

                            DhcpToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_DhcpN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Printer

                    // Printer entries set the Printer flag and tooltip with this entry's count.
                    case "printer":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Printer = true;
                            }

                            PrinterToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_DruckerN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Veeam

                    // Veeam, Symantec, Arcserve and IIS below follow the same rule: the flag
                    // switches on for a count above 0, and the tooltip always takes the count.
                    case "veeam":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Veeam = true;
                            }

                            VeeamToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_VeeamN, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Symantec

                    case "symantec":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Symantec = true;
                            }

                            // The count is passed as the single format argument to the Symantec
                            // resource text.
                            SymantecToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_Symantec, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region Arcserve

                    case "arcserve":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                Arcserve = true;
                            }

                            // The tooltip is formatted from the Arcserve resource text and this
                            // entry's count.
                            ArcserveToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_Arcserve, inventory.DeviceCount);

                            break;
                        }

                    #endregion

                    #region IIS

                    case "iis":
                        {
                            if (inventory.DeviceCount > 0)
                            {
                                // As with the other kinds, the flag is never set back to false
                                // here.
                                IIS = true;
                            }
                            IISToolTip = string.Format(LocalizedStrings.CustomerDashboardViewModel_SetInventoryCheckBoxes_IIS, inventory.DeviceCount);

                            break;
                        }

                        #endregion
                }
            }
        }

        #endregion

        #region Properties for view binding

        /// <summary>
        /// Tooltip texts stay null until a matching entry arrives, so a kind missing from the
        /// result keeps a null tooltip.
        /// </summary>
        public string IISToolTip
        {
            get => _iisToolTip;
            set => Set(ref _iisToolTip, value);
        }

        public string ArcserveToolTip
        {
            get => _arcserveToolTip;
            set => Set(ref _arcserveToolTip, value);
        }

        public string SymantecToolTip
        {
            get => _symantecToolTip;
            set => Set(ref _symantecToolTip, value);
        }

        public string VeeamToolTip
        {
            get => _veeamToolTip;
            set => Set(ref _veeamToolTip, value);
        }

        /// <summary>
        /// Backed by a field named _activeDirecotry…; its text is set from the summed count, not
        /// from a switch case.
        /// </summary>
        public string ActiveDirectoryToolTip
        {
            get => _activeDirecotryToolTip;
            set => Set(ref _activeDirecotryToolTip, value);
        }

        public string PrinterToolTip
        {
            get => _printerToolTip;
            set => Set(ref _printerToolTip, value);
        }

        public string DhcpToolTip
        {
            get => _dhcpToolTip;
            set => Set(ref _dhcpToolTip, value);
        }

        public string DnsToolTip
        {
            get => _dnsToolTip;
            set => Set(ref _dnsToolTip, value);
        }

        public string HyperVToolTip
        {
            get => _hyperVToolTip;
            set => Set(ref _hyperVToolTip, value);
        }

        public string EvtetoToolTip
        {
            get => _evtetoToolTip;
            set => Set(ref _evtetoToolTip, value);
        }

        public string SqlServerToolTip
        {
            get => _sqlServerToolTip;
            set => Set(ref _sqlServerToolTip, value);
        }

        public string SnmpToolTip
        {
            get => _snmpToolTip;
            set => Set(ref _snmpToolTip, value);
        }

        public string ExchangeToolTip
        {
            get => _exchangeToolTip;
            set => Set(ref _exchangeToolTip, value);
        }

        public string MacToolTip
        {
            get => _macToolTip;
            set => Set(ref _macToolTip, value);
        }

        public string LinuxToolTip
        {
            get => _linuxToolTip;
            set => Set(ref _linuxToolTip, value);
        }

        /// <summary>
        /// Holds both the windows count and the linuxcomputer count.
        /// </summary>
        public string WindowsToolTip
        {
            get => _windowsToolTip;
            set => Set(ref _windowsToolTip, value);
        }

        /// <summary>
        /// Flags for the view; each starts false and turns true only when its kind has a positive
        /// count.
        /// </summary>
        public bool IIS
        {
            get => _iis;
            set => Set(ref _iis, value);
        }

        public bool Arcserve
        {
            get => _arcserve;
            set => Set(ref _arcserve, value);
        }

        public bool Symantec
        {
            get => _symantec;
            set => Set(ref _symantec, value);
        }

        public bool Veeam
        {
            get => _veeam;
            set => Set(ref _veeam, value);
        }

        /// <summary>
        /// Set from the ActiveDirectory sum before the switch loop runs.
        /// </summary>
        public bool ActiveDirectory
        {
            get => _activeDirecotry;
            set => Set(ref _activeDirecotry, value);
        }

        public bool Printer
        {
            get => _printer;
            set => Set(ref _printer, value);
        }

        public bool Dhcp
        {
            get => _dhcp;
            set => Set(ref _dhcp, value);
        }

        public bool Dns
        {
            get => _dns;
            set => Set(ref _dns, value);
        }

        public bool HyperV
        {
            get => _hyperV;
            set => Set(ref _hyperV, value);
        }

        public bool Evteto
        {
            get => _evteto;
            set => Set(ref _evteto, value);
        }

        public bool SqlServer
        {
            get => _sqlServer;
            set => Set(ref _sqlServer, value);
        }

        public bool Snmp
        {
            get => _snmp;
            set => Set(ref _snmp, value);
        }

        public bool Exchange
        {
            get => _exchange;
            set => Set(ref _exchange, value);
        }

        public bool Mac
        {
            get => _mac;
            set => Set(ref _mac, value);
        }

        public bool Linux
        {
            get => _linux;
            set => Set(ref _linux, value);
        }

        public bool Windows
        {
            get => _windows;
            set => Set(ref _windows, value);
        }

        public int ActiveIndex
        {
            get => _activeIndex;
            set => Set(ref _activeIndex, value);
        }

        public ImageSource ActiveImage
        {
            get => _activeImage;
            set => Set(ref _activeImage, value);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Backing fields for the tooltip properties, which raise change notifications through Set.
        /// </summary>
        private string _windowsToolTip;
        private string _linuxToolTip;
        private string _macToolTip;
        private string _exchangeToolTip;
        private string _snmpToolTip;
        private string _sqlServerToolTip;
        private string _evtetoToolTip;
        private string _hyperVToolTip;
        private string _dnsToolTip;
        private string _dhcpToolTip;
        private string _printerToolTip;
        private string _activeDirecotryToolTip;
        private string _veeamToolTip;
        private string _symantecToolTip;
        private string _arcserveToolTip;
        private string _iisToolTip;

        /// <summary>
        /// Backing fields for the per-kind flags, all false until the first successful load.
        /// </summary>
        private bool _windows;
        private bool _linux;
        private bool _mac;
        private bool _exchange;
        private bool _snmp;
        private bool _sqlServer;
        private bool _evteto;
        private bool _hyperV;
        private bool _dns;
        private bool _dhcp;
        private bool _printer;
        private bool _activeDirecotry;
        private bool _veeam;
        private bool _symantec;
        private bool _arcserve;
        private bool _iis;


        private int _activeIndex;
        private ImageSource _activeImage;
        /// <summary>
        /// Backing field for IsLoading, which raises its own notification instead of using Set.
        /// </summary>
        private bool _isLoading;
        #endregion
    }
}
