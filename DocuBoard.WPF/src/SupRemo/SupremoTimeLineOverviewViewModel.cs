/*
 * Loads remote-session timeline entries for a chosen day range and turns each one into a grid row
 * that joins the session with its employee, the remote device and the customer. Changing FromDate
 * or ToDate starts LoadSupremoData. That method fetches the timeline entries and the installed
 * remote-info list in parallel, looks up active employees once and caches them, then resolves a
 * device short name and a customer name for each entry. Each load takes a number from
 * _loadVersion, and only the load still holding the newest number replaces the contents of
 * AllEmployeeData, so overlapping loads cannot leave an older result on screen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.SupRemo;
using Bradefen.Interfaces.SupRemo.TimeLine;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Helpers;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.SupRemo
{
    public sealed class SupremoTimeLineOverviewViewModel : Screen
    {
        private readonly IAssetManagementServerService _assetDeviceService;
        private readonly ICustomerService _customerService;
        private readonly IEmployeeService _employeeService;
        private readonly IMessageManager _messageManager;
        private readonly ISupRemoService _supRemoService;
        /// <summary>
        /// Backing store for AllEmployeeData; the collection instance is created once in the
        /// constructor, and later loads clear and refill it instead of replacing it.
        /// </summary>
        private ObservableCollection<CustomSupremoEmployeeData> _allData;
        /// <summary>
        /// Holds the active employees minus two filtered names, fetched by the first load that gets
        /// past the timeline calls and then kept for the view model's lifetime; it stays null after
        /// a failed fetch, so the next load tries again.
        /// </summary>
        private List<EmployeeDTO> _cachedEmployeeData;
        private DateTime _fromDate;
        private bool _isLoading;
        /// <summary>
        /// Bumped at the start of every load, and each load compares its own number with this field
        /// before writing results; if loads 3 and 4 overlap, only load 4 fills the grid, even when
        /// load 3 finishes last.
        /// </summary>
        private int _loadVersion;
        private string _loadingMessage;
        private DateTime _toDate;


        /// <summary>
        /// Services are injected here; the only data fetching at construction comes from the loads
        /// started by the two date setters.
        /// </summary>
        public SupremoTimeLineOverviewViewModel(ISupRemoService supRemoService,
            IEmployeeService employeeService,
            IAssetManagementServerService assetDeviceService,
            ICustomerService customerService,
            IMessageManager messageManager)
        {
            _supRemoService = supRemoService;
            _employeeService = employeeService;
            _assetDeviceService = assetDeviceService;
            _customerService = customerService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.SupremoTimeLineOverviewViewModel_SupremoTimeLine_Übersicht;
            AllEmployeeData = new ObservableCollection<CustomSupremoEmployeeData>();
            // Setting ToDate and then FromDate each start a load through their setters, so
            // construction triggers two loads; the first runs while FromDate still has its default
            // value, and the version check lets only the second one fill the grid.
            ToDate = DateTime.Now;
            // The default range covers the last fourteen days up to now.
            FromDate = DateTime.Now.AddDays(-14);
            _cachedEmployeeData = null;
        }

        public ObservableCollection<CustomSupremoEmployeeData> AllEmployeeData
        {
            get => _allData;
            set => Set(ref _allData, value);
        }

        public DateTime FromDate
        {
            get => _fromDate;
            set
            {
                Set(ref _fromDate, value);
                // The load is fire-and-forget, so rapid date changes can run several loads at
                // once; only the most recently started load writes the grid contents.
                LoadSupremoData().Forget();
            }
        }

        public DateTime ToDate
        {
            get => _toDate;
            set
            {
                Set(ref _toDate, value);
                LoadSupremoData().Forget();
            }
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => Set(ref _loadingMessage, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        private async Task LoadSupremoData()
        {
            // The number is taken before any await, so it follows the order in which loads were
            // started.
            int loadVersion = ++_loadVersion;
            LoadingMessage = LocalizedStrings.SupremoTimeLineOverviewViewModel_LoadSupremoData_Daten_werden_geladen;

            // IsLoading is driven through IsLoadingHelper for the whole using block, including the
            // early error returns.
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                ISupRemoService supremoService = _supRemoService;

                // StartDate is midnight of FromDate, and StopDate is pushed to the last tick of
                // ToDate's day, so a ToDate of 09:30 still includes entries up to 23:59:59.9999999
                // that day.
                SupremoTimelineExternFilter filter = new()
                {
                    StartDate = FromDate.Date,
                    StopDate = ToDate.Date.AddDays(1).AddTicks(-1),
                    I3Ds = new List<int>()
                };

                Task<Result<List<SupremoTimeLineDTO>>> supremoTimeLineTask =
                    supremoService.GetSupRemoInformationTimeLine(filter);

                Task<Result<List<SupRemoInformationDTO>>> supInformationTask =
                    _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter());

                // Both requests run concurrently, and awaiting the finished tasks again afterwards
                // only unwraps their results.
                await Task.WhenAll(supremoTimeLineTask, supInformationTask);
                Result<List<SupremoTimeLineDTO>> supremoTimeLineResult = await supremoTimeLineTask;
                Result<List<SupRemoInformationDTO>> supInformationResult = await supInformationTask;
                // If either call fails, an error box is shown and the grid keeps whatever it held
                // before; this path returns without checking the load version.
                if (!supremoTimeLineResult.IsSuccess || !supInformationResult.IsSuccess)
                {
                    _messageManager.ShowError(LocalizedStrings.Error, LocalizedStrings.GenericErrorMessage,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (_cachedEmployeeData is null)
                {
                    // This result is checked for success before Data is used.
                    Result<List<EmployeeDTO>> employees = await _employeeService.GetAllActivesEmployees();
                    if (!employees.IsSuccess || employees.Data is null)
                    {
                        _messageManager.ShowError(LocalizedStrings.Error, LocalizedStrings.GenericErrorMessage,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Employees whose last name equals either of two localized names are dropped
                    // before caching, so their sessions never produce rows.
                    employees.Data.RemoveWhere(x =>
                        x.LastName == LocalizedStrings.SupRemoTimelineTimeDiv_EmployeeCustomTemplate_Sabre ||
                        x.LastName == LocalizedStrings.SupRemoTimelineTimeDiv_EmployeeCustomTemplate_RMMAgent
                    );
                    _cachedEmployeeData = employees.Data;
                }

                // Keeps only the remote-info entries whose RemoteID matches some timeline entry's
                // DestinationId, compared as strings, for the per-row lookup below.
                IEnumerable<string> destinationIds =
                    supremoTimeLineResult.Data.Select(d => d.DestinationId.ToString());
                List<SupRemoInformationDTO> filteredInformation =
                    supInformationResult.Data.Where(info => destinationIds.Contains(info.RemoteID)).ToList();

                List<CustomSupremoEmployeeData> combinedData = new();
                // Each entry is matched by UserI3D against the cached employees, and entries with
                // no matching employee produce no row at all.
                foreach (SupremoTimeLineDTO supDTO in supremoTimeLineResult.Data)
                {
                    EmployeeDTO user = _cachedEmployeeData.FirstOrDefault(d => d.I3D == supDTO.UserI3D);

                    if (user is not null)
                    {
                        // These defaults stay when no remote-info entry matches: an empty device
                        // name, a localized not-found text as the customer name, and null IDs.
                        string deviceShortName = string.Empty;
                        string customerName = LocalizedStrings.SupremoTimeLineOverviewViewModel_LoadSupremoData_Nicht_im_installierten_SupR__gefunden;
                        int? customerI3D = null;
                        int? deviceI3D = null;

                        SupRemoInformationDTO supCustomerInfoDto =
                            filteredInformation.FirstOrDefault(info => info.RemoteID == supDTO.DestinationId.ToString());

                        if (supCustomerInfoDto is not null)
                        {
                            // The device and customer lookups are awaited one after the other, so
                            // every matched row costs two service calls; a missing device leaves
                            // ShortName null rather than empty.
                            deviceShortName =
                                (await _assetDeviceService.GetAssetManagementDeviceById(supCustomerInfoDto.DeviceI3D))
                                .Data?.ShortName;

                            Result<CustomerDTO> customer =
                                await _customerService.GetCustomerByI3D(supCustomerInfoDto.CustomerI3D);
                            // customer.Data is null-checked like the device lookup above, keeping
                            // the placeholder when no customer is returned.
                            customerName = customer.Data?.Name ?? customerName;
                            customerI3D = supCustomerInfoDto.CustomerI3D;
                            deviceI3D = supCustomerInfoDto.DeviceI3D;
                        }

                        // The row stores a trimmed employee copy holding only FullName, I3D and
                        // LastName, with the text (Sabre) removed from FullName.
                        combinedData.Add(new CustomSupremoEmployeeData
                        {
                            SupremoTimeLineDTO = supDTO,
                            EmployeeDTO = new EmployeeDTO
                            {
                                FullName = user.FullName.Replace(@"(Sabre)", string.Empty),
                                I3D = user.I3D,
                                LastName = user.LastName
                            },
                            CustomerI3D = customerI3D,
                            DeviceI3D = deviceI3D,
                            ShortName = deviceShortName,
                            CustomerName = customerName
                        });
                    }
                }

                // A newer load started while this one was awaiting, so these results are discarded
                // and the newer load alone decides the grid.
                if (loadVersion != _loadVersion)
                {
                    return;
                }

                // Clear followed by AddRange keeps the same collection instance the view is
                // already bound to.
                AllEmployeeData.Clear();
                AllEmployeeData.AddRange(combinedData);
            }
        }

        public async Task Initialize()
        {
            await Task.CompletedTask;
        }
    }
}
