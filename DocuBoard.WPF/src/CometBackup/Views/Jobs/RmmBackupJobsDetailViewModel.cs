/*
 * Builds a per-site view of Comet backup jobs for a list of customer sites and lets the user drill
 * down from site to device to job to job log. DoInitialize stores the service, the site list and
 * the user/admin flag. CreateView then fetches all jobs and user profiles once, caches them, and
 * adds one model for each site whose username matches a loaded profile. Selecting a device builds
 * its job collections from those caches without further service calls, while selecting a job
 * fetches its log entries asynchronously. RefreshJobs remembers the current device and job,
 * reloads, and restores both selections by DeviceI3D and JobGuid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Implementations.Manager;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Helpers;
using DocuBoard.Common.Helper;
using Bradefen.Core.Extensions;
using Microsoft.VisualStudio.Threading;
using System.Windows.Input;
using DevExpress.Mvvm;
using CometBackupApi.Services.Comet;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.Jobs
{
    /// <summary>
    /// The tuple type argument is the initialization parameter: the service, the sites to show, and
    /// whether user-level or admin-level endpoints are called.
    /// </summary>
    public class RmmBackupJobsDetailViewModel : RiverViewModel<(ICometService cometService, List<MspCustomerClient> clientInformation, bool isUserRequest)>
    {
        private readonly IMessageManager _messageManager;
        private ICometService _cometService;
        private List<MspCustomerClient> _clientInformation;
        private ObservableCollection<RmmBackupJobsDetailModel> _backupJobsDetailsPerCustomerSite;
        private RmmBackupDeviceWithJobs _selectedRmmBackupDevice;
        private RmmBackupDeviceJobHistory _selectedRmmBackupJobHistory;
        /// <summary>
        /// Cached profiles keyed by username; sites and devices are matched to profiles through
        /// this key.
        /// </summary>
        private Dictionary<string, UserProfileConfig> _allLoadedUsers;
        /// <summary>
        /// Starts empty so the LINQ queries in ShowDeviceJobs can run even if no job has ever
        /// loaded.
        /// </summary>
        private List<BackupJobDetail> _allLoadedCustomerJobs = new List<BackupJobDetail>();
        /// <summary>
        /// Chooses between the user and admin service calls in every load, including refreshes and
        /// job log requests.
        /// </summary>
        private bool _isUserRequest;
        /// <summary>
        /// Hold the selection across a refresh; each is reset to 0 or null once it has been
        /// consumed.
        /// </summary>
        private int _lastSelectedDeviceI3D;
        private string _lastSelectedHistoryGuid;
        private bool _showPreselectDevice;


        public RmmBackupJobsDetailViewModel(IMessageManager messageManager)
            : base(messageManager, nameof(RmmBackupJobsDetailViewModel),
                WindowSettings.WithSize(900, 600, 900, 600), false)
        {
            _messageManager = messageManager;
            BackupJobsDetailsPerCustomerSite = new ObservableCollection<RmmBackupJobsDetailModel>();
        }

        public override void InitCommands()
        {
            RefreshJobsCommand = new AsyncCommand(RefreshJobs);
            base.InitCommands();
        }

        /// <summary>
        /// The parameterless initialization and Save throw, so this view model can only be
        /// initialized through the tuple overload and has no save.
        /// </summary>
        [Microsoft.JScript.NotRecommended("Parameter required")]
        protected override Task DoInitialize()
        {
            throw new NotSupportedException();
        }

        protected override Task Save()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The parameters are stored first because CreateView, refreshes and
        /// LoadDetailsOfJobHistory read them from the fields.
        /// </summary>
        protected override async Task DoInitialize((ICometService cometService, List<MspCustomerClient> clientInformation, bool isUserRequest) param)
        {
            _cometService = param.cometService;
            _clientInformation = param.clientInformation;
            _isUserRequest = param.isUserRequest;
            await CreateView(param.isUserRequest);
        }

        private async Task CreateView(bool isUserRequest, bool preselectItem = false)
        {
            // The using block drives IsLoading through IsLoadingHelper for the whole load,
            // including the early return below.
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                LoadingText = "Loading Jobs...";
                var bulkJobsResult = isUserRequest ? await _cometService.ListAllBackupJobs() : await _cometService.ListAllBackupJobsAdmin();
                // Replaces the job cache only when data came back, so an empty or failed fetch
                // keeps the previously loaded jobs.
                if (bulkJobsResult.Data.EmptyIfNull().Any())
                {
                    _allLoadedCustomerJobs = bulkJobsResult.Data;
                }

                Result<Dictionary<string, UserProfileConfig>> allProfilesResult;
                // In user mode, the single own profile is wrapped in a one-entry dictionary so
                // that both modes continue with the same shape.
                if (isUserRequest)
                {
                    var userProfileResult = await _cometService.GetUserAccountProfile();
                    // Returns before the site list is cleared, so a failed profile call leaves the
                    // previously shown sites in place.
                    if (!userProfileResult.IsSuccess || userProfileResult.Data?.Status != 200)
                    {
                        return;
                    }

                    allProfilesResult = Result<Dictionary<string, UserProfileConfig>>.AsSuccess(new Dictionary<string, UserProfileConfig> { { userProfileResult.Data.Profile.Username, userProfileResult.Data.Profile } });
                }
                else
                {
                    allProfilesResult = await _cometService.ListAllUserProfilesAdmin();
                }

                if (allProfilesResult.Data.EmptyIfNull().Any())
                {
                    _allLoadedUsers = allProfilesResult.Data;
                }

                BackupJobsDetailsPerCustomerSite.Clear();

                foreach (var site in _clientInformation)
                {
                    // This reads the cached profiles, so an empty or failed result keeps the
                    // previous ones.
                    var matchingProfile = _allLoadedUsers.EmptyIfNull().FirstOrDefault(x => x.Key == site.Username);

                    // FirstOrDefault on a dictionary yields a default pair with a null Value when
                    // nothing matches, so sites without a matching profile are skipped.
                    if (matchingProfile.Value != null)
                    {
                        var model = new RmmBackupJobsDetailModel()
                        {
                            SiteName = site.CustomerSiteName,
                            CustomerSiteI3D = site.MspCustomerSiteI3D,
                            CustomerI3D = site.MspCustomerI3D,
                            RmmBackupDevices = site.DeviceKinds.SelectMany(x => x.Devices)
                                .Where(x => x.BackupActive).Select(rmmBackupDevice => new RmmBackupDeviceWithJobs()
                                {
                                    DeviceName = rmmBackupDevice.DeviceName,
                                    BackupClientName = matchingProfile.Value.Username,
                                    DeviceI3D = rmmBackupDevice.DeviceI3D,
                                    RmmBackupDeviceGuid = rmmBackupDevice.CometDeviceGuid,
                                }).ToObservableCollection()
                        };
                        BackupJobsDetailsPerCustomerSite.Add(model);
                    }
                }

                // This runs only on refresh and only when a device had been selected. Setting the
                // property rebuilds that device's jobs, or clears the job selection if the device
                // is gone. The id is then reset so later loads do not reselect it.
                if (preselectItem && _lastSelectedDeviceI3D > 0)
                {
                    SelectedRmmBackupDevice = BackupJobsDetailsPerCustomerSite.SelectMany(x => x.RmmBackupDevices).FirstOrDefault(x => x.DeviceI3D == _lastSelectedDeviceI3D);
                    _lastSelectedDeviceI3D = 0;
                }
            }
        }

        /// <summary>
        /// Fills the three job collections of the selected device from the cached profile and jobs,
        /// always sorted newest first.
        /// </summary>
        private void ShowDeviceJobs(RmmBackupDeviceWithJobs selectedRmmBackupDevice)
        {
            var matchingProfile = _allLoadedUsers.FirstOrDefault(x => x.Key == selectedRmmBackupDevice.BackupClientName);
            // Protected items are the profile's sources whose OwnerDevice equals the device GUID.
            // Each item gets the rules whose Source is its key and the cached jobs with that
            // SourceGUID, and the items are sorted by name.
            selectedRmmBackupDevice.RmmBackupProtectedItems = matchingProfile.Value.Sources
                .Where(x => x.Value.OwnerDevice == selectedRmmBackupDevice.RmmBackupDeviceGuid)
                .Select(protectedItem => new RmmBackupProtectedItemModel()
                {
                    Name = protectedItem.Value.Description,
                    BackupRules = matchingProfile.Value.BackupRules.Where(x => x.Value.Source == protectedItem.Key).ToDictionary(x => x.Key, x => x.Value),
                    SourceGuid = protectedItem.Key,
                    RmmBackupProtectedItemHistory = _allLoadedCustomerJobs.Where(jobs => jobs.SourceGUID == protectedItem.Key)
                        .Select(x => AsRmmBackupDeviceJobHistory(x, matchingProfile.Value))
                       .OrderByDescending(x => x.StartTime).ToObservableCollection()
                })
                .OrderBy(x => x.Name)
                .ToObservableCollection();

            // Unknown history holds this device's jobs whose classification is not 4007 and whose
            // SourceGUID is not a source anywhere in the profile, not just among this device's
            // sources.
            selectedRmmBackupDevice.RmmBackupUnknownProtectedItemHistory = _allLoadedCustomerJobs
                .Where(unknownJob => unknownJob.DeviceID == selectedRmmBackupDevice.RmmBackupDeviceGuid
                              && unknownJob.Classification != 4007
                              && !matchingProfile.Value.Sources.Any(y => y.Key == unknownJob.SourceGUID))
                            .Select(x => AsRmmBackupDeviceJobHistory(x, matchingProfile.Value))
                            .OrderByDescending(x => x.StartTime).ToObservableCollection();

            // Jobs with classification 4007 on this device are listed only here and never in the
            // unknown history.
            selectedRmmBackupDevice.RmmBackupUpdateHistory = _allLoadedCustomerJobs
                .Where(updateJob => updateJob.Classification == 4007 && updateJob.DeviceID == selectedRmmBackupDevice.RmmBackupDeviceGuid)
                .Select(x => AsRmmBackupDeviceJobHistory(x, matchingProfile.Value))
                .OrderByDescending(x => x.StartTime).ToObservableCollection();
        }

        private async Task LoadDetailsOfJobHistory(RmmBackupDeviceJobHistory selectedRmmBackupJobHistory)
        {
            using (IsLoadingHelper.Set(loading => IsLoading = loading))
            {
                // On failure the method returns and the job's existing JobHistoryDetails stay
                // unchanged.
                var allJobEntries = _isUserRequest ? await _cometService.GetBackupJobReportLogUser(selectedRmmBackupJobHistory.JobGuid) : await _cometService.GetBackupJobReportAdmin(selectedRmmBackupJobHistory.JobGuid);
                if(!allJobEntries.IsSuccess) return;
                selectedRmmBackupJobHistory.JobHistoryDetails = allJobEntries.Data
                    .Select(jobEntry => new RmmBackupJobHistoryDetails(jobEntry))
                    .ToObservableCollection();
            }
        }

        private async Task RefreshJobs()
        {
            // The selections are saved before clearing, because setting the device to null also
            // clears SelectedRmmBackupJobHistory through its setter.
            _lastSelectedDeviceI3D = SelectedRmmBackupDevice?.DeviceI3D ?? 0;
            _lastSelectedHistoryGuid = SelectedRmmBackupJobHistory?.JobGuid;

            SelectedRmmBackupDevice = null;
            // Here the helper drives ShowPreselectDevice rather than IsLoading, covering the
            // reload and the 80 ms wait after it.
            using (IsLoadingHelper.Set(isSelecting => ShowPreselectDevice = isSelecting))
            {
                await CreateView(_isUserRequest, true);
                await Task.Delay(80);
            }

            // Runs after CreateView has reselected the device, so the search below finds the
            // freshly rebuilt history objects.
            PreselectRmmBackupJobHistory();
        }

        private void PreselectRmmBackupJobHistory()
        {
            // Without a remembered job or a reselected device there is nothing to restore; the
            // remembered guid then stays set.
            if (string.IsNullOrWhiteSpace(_lastSelectedHistoryGuid) || SelectedRmmBackupDevice == null)
            {
                return;
            }
                

            var protectedItemJobHistory = SelectedRmmBackupDevice.RmmBackupProtectedItems
                .SelectMany(x => x.RmmBackupProtectedItemHistory)
                .FirstOrDefault(x => x.JobGuid == _lastSelectedHistoryGuid);

            var unknownProtectedItemHistory = SelectedRmmBackupDevice.RmmBackupUnknownProtectedItemHistory
                .FirstOrDefault(x => x.JobGuid == _lastSelectedHistoryGuid);

            var updateHistory = SelectedRmmBackupDevice.RmmBackupUpdateHistory
                .FirstOrDefault(x => x.JobGuid == _lastSelectedHistoryGuid);

            // Cleared before selecting so that a later call will not restore the same job again.
            _lastSelectedHistoryGuid = null;

            // When the same JobGuid appears in more than one collection, protected item history
            // wins, then unknown history, then update history.
            if (protectedItemJobHistory != null)
            {
                SelectedRmmBackupJobHistory = protectedItemJobHistory;
                // Every protected item containing the job is expanded and the job is marked
                // selected, so the restored entry is visible in the tree.
                SelectedRmmBackupDevice.RmmBackupProtectedItems
                    .Where(x => x.RmmBackupProtectedItemHistory.Contains(protectedItemJobHistory)).ForEach(x =>
                    {
                        x.ItemIsExpanded = true;
                    });
                SelectedRmmBackupJobHistory.ItemIsSelected = true;
            }
           else if (unknownProtectedItemHistory != null)
            {
                SelectedRmmBackupJobHistory = unknownProtectedItemHistory;
            }
           else if (updateHistory != null)
            {
                SelectedRmmBackupJobHistory = updateHistory;
            }
        }

        public ObservableCollection<RmmBackupJobsDetailModel> BackupJobsDetailsPerCustomerSite
        {
            get => _backupJobsDetailsPerCustomerSite;
            set => Set(ref _backupJobsDetailsPerCustomerSite, value);
        }

        public bool ShowPreselectDevice
        {
            get => _showPreselectDevice;
            set => Set(ref _showPreselectDevice, value);
        }

        [Castle.Core.DoNotWire]
        public RmmBackupDeviceWithJobs SelectedRmmBackupDevice
        {
            get => _selectedRmmBackupDevice;
            set
            {
                // Each non-null assignment rebuilds the device's collections from the cache, even
                // when the same device is set again.
                Set(ref _selectedRmmBackupDevice, value);
                if (_selectedRmmBackupDevice != null)
                {
                    ShowDeviceJobs(_selectedRmmBackupDevice);
                }
                else
                {
                    SelectedRmmBackupJobHistory = null;
                }
            }
        }

        [Castle.Core.DoNotWire]
        public RmmBackupDeviceJobHistory SelectedRmmBackupJobHistory
        {
            get => _selectedRmmBackupJobHistory;
            set
            {
                Set(ref _selectedRmmBackupJobHistory, value);
                if (_selectedRmmBackupJobHistory != null)
                {
                    // Fire-and-forget: the setter returns before the log entries arrive and
                    // JobHistoryDetails is filled later.
                    LoadDetailsOfJobHistory(_selectedRmmBackupJobHistory).Forget();
                }
            }
        }

        public ICommand RefreshJobsCommand { get; set; }

        /// <summary>
        /// Maps a raw job to a display row; the profile is used only to resolve the destination's
        /// name.
        /// </summary>
        internal static RmmBackupDeviceJobHistory AsRmmBackupDeviceJobHistory(BackupJobDetail jobDetail, UserProfileConfig userProfile)
        {
            var history = new RmmBackupDeviceJobHistory()
            {
                JobGuid = jobDetail.GUID,
                Status = ((JobStatus)jobDetail.Status).GetDescription(),
                Classification = jobDetail.Classification
            };

            // StartTime is Unix seconds converted to local time; for example, 3600 becomes 01:00
            // UTC on 1970-01-01, shown in the local zone.
            history.StartTime = DateTimeOffset.FromUnixTimeSeconds(jobDetail.StartTime).ToLocalTime().DateTime;
            history.EndTime = GetEndTimeOrNullIfZero(jobDetail.EndTime);
            history.UploadSize = jobDetail.UploadSize;
            history.DownloadSize = jobDetail.DownloadSize;
            history.TotalSize = jobDetail.TotalSize;
            history.TotalFiles = jobDetail.TotalFiles;
            history.Version = jobDetail.ClientVersion;
            history.DestinationGuid = jobDetail.DestinationGUID;
            // A destination missing from the profile gives a default pair with a null Value, so
            // the name falls back to "-".
            var destinationName =
                userProfile.Destinations.FirstOrDefault(x => x.Key == jobDetail.DestinationGUID).Value?.Description;
            history.DestinationName = destinationName ?? "-";
            return history;
        }

        /// <summary>
        /// Only positive values are converted. For example, 0 gives null and 60 gives one minute
        /// past the epoch in local time.
        /// </summary>
        internal static DateTime? GetEndTimeOrNullIfZero(int endTime)
        {
            if (endTime > 0)
            {
                return DateTimeOffset.FromUnixTimeSeconds(endTime).ToLocalTime().DateTime;
            }

            return null;
        }
    }
}
