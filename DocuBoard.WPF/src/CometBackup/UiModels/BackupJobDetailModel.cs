/*
 * Groups one device's backup job records by backup source into a two-level tree. The device holds
 * one BackupJobInfoModel per distinct SourceGUID, and each of those lists that source's jobs as
 * BackupJobModel items. The constructor copies the device identity, then GetModelSorted builds the
 * groups, pairs each with the BackupRuleConfig whose Source equals its GUID, and orders groups and
 * jobs newest first by EndTime. Collapsing cascades downward: a collapsed device collapses every
 * group, and a collapsed group deselects every job; expanding cascades nothing.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using CometBackupApi.Services.Comet;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.ObjectModel;
using System.Linq;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;
using Bradefen.Core.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.UiModels
{
    public class BackupJobDetailModel : PropertyChangedBase
    {
        private readonly ICometService _cometService;
        private bool _isExpanded;

        public BackupJobDetailModel(List<BackupJobDetail> deviceJobs, MspCustomerDevices device, ICometService cometService, List<BackupRuleConfig> backupRuleConfigs)
        {
            _cometService = cometService;
            // Must be assigned before GetModelSorted runs, because the grouping looks up rule
            // configs through this property.
            BackupRuleConfigs = backupRuleConfigs;
            DeviceName = device.DeviceName;
            DeviceI3D = device.DeviceI3D;
            BackupDeviceId = device.CometDeviceGuid;
            GetModelSorted(deviceJobs);
        }

        public string DeviceName { get; set; }

        public int DeviceI3D { get; set; }

        public string BackupDeviceId { get; set; }

        public List<BackupRuleConfig> BackupRuleConfigs { get; set; }

        public ObservableCollection<BackupJobInfoModel> BackupJobs { get; set; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                Set(ref _isExpanded, value);

                if (!_isExpanded)
                {
                    BackupJobs?.ForEach(x =>
                    {
                        x.IsExpanded = value;
                    });
                }
            }
        }

        private void GetModelSorted(List<BackupJobDetail> deviceJobs)
        {
            // One entry per distinct SourceGUID, and each becomes one group, so an empty
            // deviceJobs yields an empty BackupJobs.
            var sourceGuids = deviceJobs
                .DistinctBy(x => x.SourceGUID)
                .Select(x => x.SourceGUID).ToList();

            BackupJobs = sourceGuids.Select(x =>
                {
                    // Null when no rule config has this source; the group then takes JobName from
                    // the default resource and passes null to each BackupJobModel.
                    var backupRuleConfig = BackupRuleConfigs.FirstOrDefault(backupConfig => backupConfig.Source == x);
                    // Newest first, so the first element supplies LatestEndTime and LatestStatus;
                    // the group always has at least one job because its GUID came from deviceJobs.
                    var deviceJobsBySource = deviceJobs.Where(y => y.SourceGUID == x).OrderByDescending(z => z.EndTime).ToList();

                    var jobInfo = new BackupJobInfoModel
                    {
                        SourceGuid = x,
                        BackupRuleConfig = backupRuleConfig,
                        LatestEndTime = deviceJobsBySource.FirstOrDefault()?.EndTime ?? 0,
                        LatestStatus = (JobStatus)(deviceJobsBySource.FirstOrDefault()?.Status ?? 0),
                        JobName = backupRuleConfig?.Description ?? Resources.CometBackupResources.Default,
                        Infos = deviceJobsBySource
                            .Select(job => new BackupJobModel(job, _cometService, backupRuleConfig))
                            .ToObservableCollection()
                    };

                    return jobInfo;

                })
                .OrderByDescending(x => x.LatestEndTime)
                .ToObservableCollection();
        }
    }

    public class BackupJobInfoModel : PropertyChangedBase
    {
        private ObservableCollection<BackupJobModel> _infos;
        private bool _isExpanded;

        public string SourceGuid { get; set; }

        public int LatestEndTime { get; set; }

        public BackupRuleConfig BackupRuleConfig { get; set; }

        public string JobName { get; set; }

        public JobStatus LatestStatus { get; set; }

        public ObservableCollection<BackupJobModel> Infos
        {
            get => _infos;
            set => Set(ref _infos, value);
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                Set(ref _isExpanded, value);

                if (!_isExpanded)
                {
                    Infos?.ForEach(x =>
                    {
                        x.IsSelected = false;
                    });
                }
            }
        }
    }
}
