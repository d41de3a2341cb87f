using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    /// <summary>
    /// Represents a client's Windows update as required for the agent's overview.
    /// </summary>
    public class WindowsUpdateOverviewModel : PropertyChangedBase
    {
        private string _title;
        private string _description;
        private string _kbArticle;
        private string _updateId;
        private string _categoryNames;
        private WindowsUpdateInstallState? _installStatus;
        private bool _isBeta;
        private string _languages;
        private string _releaseNotes;
        private string _supportUrl;
        private DateTime _lastDeploymentChangeTime;
        private decimal _downloadSize;
        private InstallationRebootBehavior? _ibRebootBehavior;
        private int? _deviceI3D;
        private bool _hasUpdateJob;
        private ObservableCollection<WindowsUpdateOverviewModel> _bundledUpdates;
        private string _customerName;
        private string _customerSiteName;
        private string _deviceName;
        private string _deviceClass;
        private string _installationTriggeredFrom;
        private DateTime? _wasInstalledOn;

        /// <summary>
        /// Initiates a new instance of this model type.
        /// </summary>
        /// <param name="dto">The DTO this instance will be created from</param>
        /// <param name="jobs">Update jobs applicable to this device or null if this is a query for the server.</param>
        /// <param name="parentHasJob">Whether the parent update has an update job. This is relevant if a job exists
        /// for a superseding update that the update to be initiated is part of.</param>
        public WindowsUpdateOverviewModel(WindowsUpdateDeviceDTO dto, List<WindowsUpdateJobDTO> jobs = null, bool? parentHasJob = null)
        {
            Title = dto.Update.Title;
            Description = dto.Update.Description;
            KBArticle = dto.Update.KBArticle;
            UpdateID = dto.Update.UpdateID;
            IsBeta = dto.Update.IsBeta;
            Languages = dto.Update.Languages;
            ReleaseNotes = dto.Update.ReleaseNotes;
            SupportUrl = dto.Update.SupportUrl;
            IBRebootBehavior = dto.Update.IBRebootBehavior;
            LastDeploymentChangeTime = dto.Update.LastDeploymentChangeTime;
            // A minimum size of zero or less counts as unknown, so the maximum is used instead.
            // For example, a minimum of 0 and a maximum of 52428800 yields 52428800, while a
            // minimum of 1024 yields 1024 whatever the maximum is.
            DownloadSize = dto.Update.MinDownloadSize > 0 ? dto.Update.MinDownloadSize : dto.Update.MaxDownloadSize;
            // Categories are joined without null handling, so a DTO with a null category list
            // throws here, while an empty list yields an empty string.
            CategoryNames = string.Join(", ", dto.Categories.Select(x => x.Name));
            // DeviceInformation is null for updates queried without a device, which leaves the
            // status, install date, trigger user and device ID all null.
            InstallStatus = dto.DeviceInformation?.InstallStatus;
            WasInstalledOn = dto.DeviceInformation?.WasInstalledOn;
            InstallationTriggeredFrom = dto.DeviceInformation?.InstallationTriggeredFrom;
            DeviceI3D = dto.DeviceInformation?.DeviceI3D;
            // A value passed in from a parent always wins, so a bundled update inherits its
            // parent's job flag instead of searching the list itself. A null job list counts as
            // empty and gives false. The comparison uses DeviceI3D and UpdateID, so both must be
            // assigned before this line runs.
            HasUpdateJob = parentHasJob ?? jobs.EmptyIfNull().Any(x => x.DeviceI3D == DeviceI3D && x.UpdateID == UpdateID
                && x.State == WindowsUpdateJobState.Scheduled);

            // The collection is always created, never left null, so bindings can enumerate it even
            // when the DTO has no bundled updates.
            BundledUpdates = new ObservableCollection<WindowsUpdateOverviewModel>();
            foreach (var bundledUpdate in dto.BundledUpdates.EmptyIfNull())
            {
                // The parent's already resolved job flag is passed down, so every nested level
                // shares the top-level result and the job list is searched only once per tree.
                // Recursion depth follows the bundle nesting in the DTO.
                BundledUpdates.Add(new WindowsUpdateOverviewModel(bundledUpdate, jobs, HasUpdateJob));
            }
        }

        /// <summary>
        /// Initiates a new instance of this model type.
        /// </summary>
        /// <param name="dto">The DTO this instance will be created from</param>
        /// <param name="customerName">The device's customer name</param>
        /// <param name="customerSiteName">The device's customer site name</param>
        /// <param name="deviceClass">The device's device class name</param>
        /// <param name="deviceName">The device's device name</param>
        /// <param name="jobs">Update jobs applicable to this device or null if this is a query for the server.</param>
        /// <param name="parentHasJob">Whether the parent update has an update job. This is relevant if a job exists
        /// for a superseding update that the update to be initiated is part of.</param>
        public WindowsUpdateOverviewModel(
            WindowsUpdateDeviceDTO dto,
            string customerName,
            string customerSiteName,
            string deviceClass,
            string deviceName,
            List<WindowsUpdateJobDTO> jobs = null,
            bool? parentHasJob = null
        ) {
            CustomerName = customerName;
            // A null, empty or whitespace-only site name is replaced by the localized no-site
            // text, so CustomerSiteName is never blank for display.
            CustomerSiteName = !string.IsNullOrWhiteSpace(customerSiteName) ? customerSiteName : Resources.LocalizedStrings.AllCustomerDevicesViewModel_NoSite;
            DeviceClass = deviceClass;
            DeviceName = deviceName;

            // From here on the steps mirror the device-less constructor and must be kept in step
            // with it, including the order that sets DeviceI3D and UpdateID before HasUpdateJob.
            Title = dto.Update.Title;
            Description = dto.Update.Description;
            KBArticle = dto.Update.KBArticle;
            UpdateID = dto.Update.UpdateID;
            IsBeta = dto.Update.IsBeta;
            Languages = dto.Update.Languages;
            ReleaseNotes = dto.Update.ReleaseNotes;
            SupportUrl = dto.Update.SupportUrl;
            IBRebootBehavior = dto.Update.IBRebootBehavior;
            LastDeploymentChangeTime = dto.Update.LastDeploymentChangeTime;
            // Same rule as the other constructor: the minimum size is used when positive,
            // otherwise the maximum.
            DownloadSize = dto.Update.MinDownloadSize > 0 ? dto.Update.MinDownloadSize : dto.Update.MaxDownloadSize;
            CategoryNames = string.Join(", ", dto.Categories.Select(x => x.Name));
            InstallStatus = dto.DeviceInformation?.InstallStatus;
            WasInstalledOn = dto.DeviceInformation?.WasInstalledOn;
            InstallationTriggeredFrom = dto.DeviceInformation?.InstallationTriggeredFrom;
            DeviceI3D = dto.DeviceInformation?.DeviceI3D;
            // A supplied parent flag overrides the job search. Only jobs in the Scheduled state
            // for this device and update count.
            HasUpdateJob = parentHasJob ?? jobs.EmptyIfNull().Any(x => x.DeviceI3D == DeviceI3D && x.UpdateID == UpdateID
                && x.State == WindowsUpdateJobState.Scheduled);

            BundledUpdates = new ObservableCollection<WindowsUpdateOverviewModel>();
            foreach (var bundledUpdate in dto.BundledUpdates.EmptyIfNull())
            {
                // Bundled entries use the constructor without customer data, so their customer,
                // site, device class and device name stay null.
                BundledUpdates.Add(new WindowsUpdateOverviewModel(bundledUpdate, jobs, HasUpdateJob));
            }
        }

        /// <summary>
        /// The update's title, i.e. its common name.
        /// </summary>
        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        /// <summary>
        /// The update's description.
        /// </summary>
        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        /// <summary>
        /// If the update is an update that is made public via a KB article, the normalized number of that KB article, else an empty string.
        /// </summary>
        public string KBArticle
        {
            get => _kbArticle;
            set => Set(ref _kbArticle, value);
        }

        /// <summary>
        /// The update's unique ID.
        /// </summary>
        public string UpdateID
        {
            get => _updateId;
            set => Set(ref _updateId, value);
        }

        /// <summary>
        /// A comma-separated list of its categorys' names
        /// </summary>
        public string CategoryNames
        {
            get => _categoryNames;
            set => Set(ref _categoryNames, value);
        }

        /// <summary>
        /// The installation state of the update on a device.
        /// </summary>
        public WindowsUpdateInstallState? InstallStatus
        {
            get => _installStatus;
            set => Set(ref _installStatus, value);
        }

        /// <summary>
        /// Whether the update is marked as being a beta version and not final, if available via KB article.
        /// </summary>
        public bool IsBeta
        {
            get => _isBeta;
            set => Set(ref _isBeta, value);
        }

        /// <summary>
        /// All languages supported by this update.
        /// </summary>
        public string Languages
        {
            get => _languages;
            set => Set(ref _languages, value);
        }

        /// <summary>
        /// The update's release notes - i.e. all official information about the update.
        /// </summary>
        public string ReleaseNotes
        {
            get => _releaseNotes;
            set => Set(ref _releaseNotes, value);
        }

        /// <summary>
        /// A URL to support information about the update.
        /// </summary>
        public string SupportUrl
        {
            get => _supportUrl;
            set => Set(ref _supportUrl, value);
        }

        /// <summary>
        /// The date and time when the update was last approved for deployment or redeployed etc.
        /// </summary>
        public DateTime LastDeploymentChangeTime
        {
            get => _lastDeploymentChangeTime;
            set => Set(ref _lastDeploymentChangeTime, value);
        }

        /// <summary>
        /// The smallest size of download of this update from Microsoft, in bytes.
        /// </summary>
        public decimal DownloadSize
        {
            get => _downloadSize;
            set => Set(ref _downloadSize, value);
        }

        /// <summary>
        /// If this update is part of an installation bundle containing more than one individual update,
        /// this value determines how the individual components restart the device.
        /// </summary>
        public InstallationRebootBehavior? IBRebootBehavior
        {
            get => _ibRebootBehavior;
            set => Set(ref _ibRebootBehavior, value);
        }

        /// <summary>
        /// The ID of the device this update information refers to, if any.
        /// </summary>
        public int? DeviceI3D
        {
            get => _deviceI3D;
            set => Set(ref _deviceI3D, value);
        }

        /// <summary>
        /// Whether the update has an update job. This is only relevant if this is a device-specific update model.
        /// </summary>
        public bool HasUpdateJob
        {
            get => _hasUpdateJob;
            set => Set(ref _hasUpdateJob, value);
        }

        /// <summary>
        /// Individual updates bundled within this one.
        /// </summary>
        public ObservableCollection<WindowsUpdateOverviewModel> BundledUpdates
        {
            get => _bundledUpdates;
            set => Set(ref _bundledUpdates, value);
        }

        /// <summary>
        /// The device's customer name.
        /// </summary>
        public string CustomerName
        {
            get => _customerName;
            set => Set(ref _customerName, value);
        }

        /// <summary>
        /// The device's customer site name.
        /// </summary>
        public string CustomerSiteName
        {
            get => _customerSiteName;
            set => Set(ref _customerSiteName, value);
        }

        /// <summary>
        /// The device class.
        /// </summary>
        public string DeviceClass
        {
            get => _deviceClass;
            set => Set(ref _deviceClass, value);
        }

        /// <summary>
        /// The device name.
        /// </summary>
        public string DeviceName
        {
            get => _deviceName;
            set => Set(ref _deviceName, value);
        }

        /// <summary>
        /// The potentially undecorated user name this device was logged on as at the time the update was installed.
        /// </summary>
        public string InstallationTriggeredFrom
        {
            get => _installationTriggeredFrom;
            set => Set(ref _installationTriggeredFrom, value);
        }

        /// <summary>
        /// The date and time the update was first installed on the device.
        /// </summary>
        public DateTime? WasInstalledOn
        {
            get => _wasInstalledOn;
            set => Set(ref _wasInstalledOn, value);
        }
    }
}
