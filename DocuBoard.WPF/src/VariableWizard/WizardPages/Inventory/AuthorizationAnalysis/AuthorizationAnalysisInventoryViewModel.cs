/*
 * Builds the device selection page for the authorization analysis. It takes the customer and
 * domain login pushed by earlier pages, loads that customer's active asset-management devices,
 * pings them and attaches OS text. The devices the user checks are pushed on to later pages.
 * Search runs inside WorkingState, using its token and progress, and Cancel signals that token.
 * Both the customer and the credentials must arrive through OnOtherPagePushData before the first
 * search, because Search reads their fields.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.BL.SNMP;
using DocuBoard.BL.Utilities;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.AuthorizationAnalysis;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.AuthorizationAnalysis
{
    public sealed class AuthorizationAnalysisInventoryViewModel : VariableWizardPage
    {
        private readonly IAssetManagementServerService _browser;
        /// <summary>
        /// Domain login from an earlier page; its domain, user name and password feed the local
        /// device GUID lookup.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;

        private BindableCollection<AuthorisationAnalysisInventoryDeviceViewModel> _devicesModel;
        /// <summary>
        /// Identifiers of this machine, computed on the first search and reused afterwards; they
        /// pick out which listed device is the local one.
        /// </summary>
        private int? _localDeviceId;
        private Guid? _localDeviceGuid;

        /// <summary>
        /// Customer pushed by another page; its I3D selects which devices and OS records are
        /// loaded.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;

        public AuthorizationAnalysisInventoryViewModel(IAssetManagementServerService browser) : base(new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.AuthorisationAnalysis))
        {
            _browser = browser;
            DisplayName = LocalizedStrings.DeviceSelectionForLicenseRolloutViewModel_DeviceSelectionForLicenseRolloutViewModel_GeräteAuswahl;
            // Image is assigned again after the base constructor ran, so it ends up holding the
            // Windows resource rather than the one passed to the base.
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Windows);

            DevicesModel = new BindableCollection<AuthorisationAnalysisInventoryDeviceViewModel>();
            // Added items that are AuthorisationAnalysisDeviceViewModel instances get
            // OnDevicePropertyChanged attached, and removed ones get it detached, so a change on
            // such a device pushes the checked selection again.
            DevicesModel.CollectionChanged += (s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (var item in e.NewItems.OfType<AuthorisationAnalysisDeviceViewModel>())
                        {
                            item.PropertyChanged += OnDevicePropertyChanged;
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (var item in e.OldItems.OfType<AuthorisationAnalysisDeviceViewModel>())
                        {
                            item.PropertyChanged -= OnDevicePropertyChanged;
                        }
                        break;
                }
            };

            InitializeCommands();
        }

        public System.Windows.Input.ICommand SearchCommand { get; set; }

        public BindableCollection<AuthorisationAnalysisInventoryDeviceViewModel> DevicesModel
        {
            get => _devicesModel;
            set => Set(ref _devicesModel, value);
        }

        /// <summary>
        /// Caliburn.Micro treats Can-prefixed properties as guards for the matching Search and
        /// Cancel actions, so which one is available depends on whether work is running.
        /// </summary>
        public bool CanSearch => !WorkingState.IsWorking;
        public bool CanCancel => WorkingState.IsWorking;

        private void InitializeCommands()
        {
            SearchCommand = new AsyncCommand(Search);
        }

        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            // Every activation runs a new search, which discards the earlier device view models
            // along with their checked state.
            await Search();
            return;
        }

        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushData();
        }

        public async Task Search()
        {
            // Cleared before the work starts; if loading is cancelled or returns no data, the list
            // stays empty or only partly filled.
            DevicesModel.Clear();

            List<AssetManagementOSDTO> osList = new List<AssetManagementOSDTO>();

            await WorkingState.DoWork(async (token, progress) =>
            {
                // Determine local device id
                if (!_localDeviceId.HasValue)
                {
                    _localDeviceId = AsyncWmiConnection.GenerateLocalWindowsDeviceId();
                }
                if (!_localDeviceGuid.HasValue)
                {
                    // _adDomainCredentials must already be set here, since its domain, user name
                    // and password are read.
                    var generator = new UniqueGuidGenerator(true, System.Environment.MachineName,
                        _adDomainCredentials.Domain, _adDomainCredentials.Username, _adDomainCredentials.Password);
                    _localDeviceGuid = generator.TryGetOrCreateDeviceGuid().Data;
                }

                //Load assetManagementDevices
                if (token.IsCancellationRequested)
                {
                    return;
                }

                var count = 0;
                progress.Report(Tuple.Create(LocalizedStrings.AuthorisationAnalysisInventoryViewModel_Search_GeräteFürSicherheitsanalyseLaden, 10));
                // _userSelectedCustomer must be set before this call, because its Customer is
                // read.
                var assetManagementDevicesResult = await _browser.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter()
                {
                    CustomerI3D = _userSelectedCustomer.Customer.I3D
                });

                // A null result or missing data ends the work early; osList then stays empty, so
                // no OS strings are set afterwards.
                if (token.IsCancellationRequested || assetManagementDevicesResult?.Data == null)
                {
                    return;
                }

                progress.Report(Tuple.Create($"{assetManagementDevicesResult.Data.Count}{LocalizedStrings.AuthorisationAnalysisInventoryViewModel_Search_GeräteWerdenFürDieSicherheitsanalyseAufbereiten}", 20));

                // Drops building, router and switch devices, compared in lower case; a device with
                // no DeviceClass passes every check and is kept. The remaining devices are sorted
                // by ShortName.
                var assetManagementDevices = assetManagementDevicesResult.Data
                    .Where(x => x.DeviceClass?.ToLower() != "building"
                    && x.DeviceClass?.ToLower() != "router"
                    && x.DeviceClass?.ToLower() != "switch").
                    OrderBy(x => x.ShortName);

                assetManagementDevices.ForEach(x => DevicesModel.Add(new AuthorisationAnalysisInventoryDeviceViewModel() { Device = x }));

                AuthorisationAnalysisInventoryDeviceViewModel localDevice = null;

                var tasks = new List<Task>();
                foreach (var device in DevicesModel)
                {
                    // The local machine matches by DeviceId when that id is not 0, or else by its
                    // GUID. It is not pinged, so its IsOnline keeps the loaded value.
                    if ((device.Device.DeviceId == _localDeviceId && _localDeviceId != 0)
                        || (_localDeviceGuid.HasValue && device.Device.DeviceGuid == _localDeviceGuid.Value))
                    {
                        localDevice = device;
                        continue;
                    }
                    tasks.Add(Task.Run(async () =>
                    {
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                        try
                        {
                            using (var ping = new Ping())
                            {
                                var pingTask = ping.TryPingAsync(device.Device.ShortName);

                                // Waits for whichever finishes first, the ping or cancellation; if
                                // the token fired, IsOnline is left unchanged.
                                await Task.WhenAny(pingTask, token.AsTask());

                                if (token.IsCancellationRequested)
                                {
                                    return;
                                }

                                // Without cancellation, WhenAny returned because the ping
                                // finished, so reading Result does not block.
                                device.Device.IsOnline = pingTask.Result;

                                // Progress stays at 80 percent while the message counts the
                                // finished pings.
                                progress.Report(Tuple.Create(++count + LocalizedStrings.AuthorisationAnalysisInventoryViewModel_Search_GeräteWurdenFürDieBerechtigungsanalyseAufbereiten, 80));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors are written to the console and swallowed, so one failing ping
                            // does not fault the WhenAll below.
                            Console.WriteLine(ex);
                        }
                    }));
                }

                await Task.WhenAll(tasks);

                //get osList
                var assetManagementResult = await _browser.GetAssetManagementOsByCustomerId(_userSelectedCustomer.Customer.I3D);
                // OS records are used only when the call reports success; otherwise osList stays
                // empty.
                if (assetManagementResult.IsSuccess)
                {
                    osList = assetManagementResult.Data.ToList();
                }
            });

            foreach (AuthorisationAnalysisInventoryDeviceViewModel device in DevicesModel)
            {
                // Matched by the device's I3D; when several records share it, the first one wins.
                AssetManagementOSDTO deviceOs = osList
                    .FirstOrDefault(x => x.DeviceI3D == device.Device.I3D);

                if (deviceOs == null)
                {
                    continue;
                }
                var osString = deviceOs.ReportedOS;
                var codeName = "Codename";
                // Removes only the first exact, case-sensitive occurrence of "Codename"; for
                // example "Windows 10 Codename 21H2" becomes "Windows 10  21H2", keeping both
                // surrounding spaces.
                var index = osString.IndexOf(codeName, StringComparison.Ordinal);
                var withoutCodeName = index < 0
                    ? osString
                    : osString.Remove(index, codeName.Length);

                device.OsString = withoutCodeName;
            }

            // Unchecked devices sort before checked ones because false orders before true, then by
            // ShortName. A new collection is assigned through the setter so bindings are notified.
            DevicesModel = new BindableCollection<AuthorisationAnalysisInventoryDeviceViewModel>(DevicesModel.OrderBy(x => x.IsChecked).ThenBy(x => x.Device.ShortName));
        }

        public void Cancel()
        {
            WorkingState.CancelWork();
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Keeps the customer and the domain login for later searches; any other data type is
            // only handed on to the base.
            if (wizardData is InventoryWizardPageCustomerSelected data)
            {
                _userSelectedCustomer = data.Customer;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected adData)
            {
                _adDomainCredentials = adData;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            // Pushes the final checked selection so the next page receives it.
            PushData();
        }

        private void PushData()
        {
            // Collects only checked devices; if none are checked, an empty list is pushed.
            var assetManagementDevices = DevicesModel
                .Where(f => f.IsChecked)
                .Select(x => x.Device).ToList();

            PushData(new AuthorizationAnalysisWizardData(assetManagementDevices));
        }
    }
}
