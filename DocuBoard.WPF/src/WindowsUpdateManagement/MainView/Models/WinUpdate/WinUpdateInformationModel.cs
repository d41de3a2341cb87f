/*
 * Flattens a Windows update DTO and, optionally, customer, device, policy, special-product and job
 * data into bindable properties for a view. Four constructors differ only in which of these inputs
 * they take. Every constructor stores the DTO, wraps it in a WinUpdateModel, and derives the
 * category text, KB text, KB link and severity from the DTO's categories and KB articles.
 * Constructors that receive a device resolve its display name through WindowsUpdateHelper. The two
 * that also receive policy, special products and jobs set the policy state, special product
 * settings and job status, and any property a constructor skips keeps its type's default.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate
{
    /// <summary>
    /// A model for storing information about a Windows update
    /// </summary>
    public class WinUpdateInformationModel : PropertyChangedBase
    {
        /// <summary>
        /// backing field for <see cref="CustomerName"/>
        /// </summary>
        private string _customerName;
        
        /// <summary>
        /// a name of a customer
        /// </summary>
        public string CustomerName
        {
            get { return _customerName; }
            // Set from Caliburn.Micro's PropertyChangedBase stores the value and raises
            // PropertyChanged when it differs from the current one, so bound views refresh. Every
            // property below follows this pattern.
            set { Set(ref _customerName, value); }
        }

        /// <summary>
        /// Assigned only by the constructors that take customer names, so it is null after the
        /// other two.
        /// </summary>
        private string _customerSiteName;

        /// <summary>
        /// a name of a customer site
        /// </summary>
        public string CustomerSiteName
        {
            get { return _customerSiteName; }
            set { Set(ref _customerSiteName, value); }
        }

        /// <summary>
        /// Derived from Device through WindowsUpdateHelper.GetDeviceName rather than read from the
        /// DTO directly, and null when no device is passed.
        /// </summary>
        private string _deviceName;

        /// <summary>
        /// a name of a device
        /// </summary>
        public string DeviceName
        {
            get { return _deviceName; }
            set { Set(ref _deviceName, value); }
        }

        private WinUpdateModel _update;

        /// <summary>
        /// a windows update model
        /// </summary>
        public WinUpdateModel Update
        {
            get { return _update; }
            set { Set(ref _update, value); }
        }

        /// <summary>
        /// Holds "KB " plus the first article's KBArticleGUID, or an empty string when the DTO
        /// lists no KB articles.
        /// </summary>
        private string _kbNumber;

        /// <summary>
        /// kb article numbers as string
        /// </summary>
        public string KBNumber
        {
            get { return _kbNumber; }
            set { Set(ref _kbNumber, value); }
        }

        /// <summary>
        /// Built from the first KB article on its own, not from KBNumber, so it is filled even when
        /// KBNumber is empty.
        /// </summary>
        private string _linkToKbNumber;

        /// <summary>
        ///link generated from <see cref="KBNumber"/>
        /// </summary>
        public string LinkToKBNumber
        {
            get { return _linkToKbNumber; }
            set { Set(ref _linkToKbNumber, value); }
        }

        private string _categoryName;

        /// <summary>
        /// category names as string
        /// </summary>
        public string CategoryName
        {
            get { return _categoryName; }
            set { Set(ref _categoryName, value); }
        }

        /// <summary>
        /// Set by every constructor from the DTO's categories through
        /// WindowsUpdateHelper.GetSeverity.
        /// </summary>
        private WindowsUpdatesMsrcSeverityEnum _severity;

        /// <summary>
        /// severity level
        /// </summary>
        public WindowsUpdatesMsrcSeverityEnum Severity
        {
            get { return _severity; }
            set { Set(ref _severity, value); }
        }

        private bool _policyActive;

        /// <summary>
        /// is the policy active
        /// </summary>
        public bool PolicyActive
        {
            get { return _policyActive; }
            set { Set(ref _policyActive, value); }
        }

        /// <summary>
        /// Stays null unless an active policy was supplied, so null means no active policy applies.
        /// </summary>
        private WindowsUpdatesActionKindEnum? _policyAction;

        /// <summary>
        /// policy action
        /// </summary>
        public WindowsUpdatesActionKindEnum? PolicyAction
        {
            get { return _policyAction; }
            set { Set(ref _policyAction, value); }
        }

        private bool _hasSpecialProduct;

        /// <summary>
        /// has the update special product settings
        /// </summary>
        public bool HasSpecialProduct
        {
            get { return _hasSpecialProduct; }
            set { Set(ref _hasSpecialProduct, value); }
        }

        private WindowsUpdateSpecialProductSettingsEnum? _specialProductSettings;

        /// <summary>
        /// contains any states of special settings
        /// </summary>
        public WindowsUpdateSpecialProductSettingsEnum? SpecialProductSettings
        {
            get { return _specialProductSettings; }
            set { Set(ref _specialProductSettings, value); }
        }

        /// <summary>
        /// Only the first two constructors assign this. They keep just jobs whose state is
        /// Enqueued, so the value is either Enqueued or null.
        /// </summary>
        private UpdateInstallationJobStateEnum? _status;

        /// <summary>
        /// update status
        /// </summary>
        public UpdateInstallationJobStateEnum? Status
        {
            get { return _status; }
            set { Set(ref _status, value); }
        }

        private AssetManagementDeviceDTO _device;

        /// <summary>
        /// a device
        /// </summary>
        public AssetManagementDeviceDTO Device
        {
            get { return _device; }
            set { Set(ref _device, value); }
        }

        private AssetManagementWindowsUpdateDTO _dto;

        /// <summary>
        /// dto of an update
        /// </summary>
        public AssetManagementWindowsUpdateDTO Dto
        {
            get { return _dto; }
            set { Set(ref _dto, value); }
        }

        /// <summary>
        /// instantiates a <see cref="WinUpdateInformationModel"/>
        /// </summary>
        /// <param name="dto">dto</param>
        /// <param name="customerName">customer name</param>
        /// <param name="customerSiteName"> site name</param>
        /// <param name="device">device</param>
        /// <param name="policy">policy</param>
        /// <param name="specialProducts">special product settings</param>
        /// <param name="updateJobs">update jobs</param>
        public WinUpdateInformationModel(
            AssetManagementWindowsUpdateDTO dto,
            string customerName,
            string customerSiteName,
            AssetManagementDeviceDTO device,
            AssetManagementWindowsUpdateDevicePolicyDTO policy,
            List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> specialProducts,
            List<AssetManagementWindowsUpdateJobDTO> updateJobs)
        {
            Dto = dto;
            // Update must be created here because the job lookup at the end reads
            // Update.UpdateGUID.
            Update = new WinUpdateModel(dto);
            // Device is assigned before GetDeviceName and GetSpecialProductSettings, which both
            // read the property.
            Device = device;
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = WindowsUpdateHelper.GetDeviceName(Device);
            // Category names are joined with a comma and space; categories "A" and "B" give "A,
            // B", and no categories give an empty string.
            CategoryName = string.Join(", ", dto.Categories.Select(x=> x.Name));
            // Only the first article counts. With articles "123" and "456" the result is "KB 123",
            // and if the first entry is null the ?. yields null and the text is just "KB ".
            KBNumber = dto.KBArticles.Any() ? "KB " + dto.KBArticles.FirstOrDefault()?.KBArticleGUID : string.Empty;
            // No Any() check is applied here, so with no KB articles the link ends at "kb/" with
            // nothing after it.
            LinkToKBNumber = "https://support.microsoft.com/kb/" + dto.KBArticles.FirstOrDefault()?.KBArticleGUID;
            Severity = WindowsUpdateHelper.GetSeverity(dto.Categories);
            // The comparison with true covers both a null policy and an inactive one. Either case
            // leaves PolicyActive false and PolicyAction null.
            if (policy?.IsActive == true)
            {
                PolicyActive = true;
                // The action depends on the policy together with the update's categories, so
                // updates under the same policy can get different actions.
                PolicyAction = WindowsUpdateHelper.GetPolicyAction(policy, dto.Categories);
            }
            SpecialProductSettings = 
                WindowsUpdateHelper.GetSpecialProductSettings(dto, specialProducts, Device);
            // HasSpecialProduct simply mirrors whether the helper returned a value, and stays
            // false otherwise.
            if (SpecialProductSettings.HasValue)
            {
                HasSpecialProduct = true;
            }
            // A job matches only if the update GUID, the device's I3D and the Enqueued state all
            // agree. For example, an enqueued job for this update on another device leaves Status
            // null.
            Status = updateJobs.FirstOrDefault(x => x.UpdateGUID == Update.UpdateGUID && x.DeviceI3D == Device.I3D && x.JobState == UpdateInstallationJobStateEnum.Enqueued)?.JobState;
        }

        /// <summary>
        /// instantiates a <see cref="WinUpdateInformationModel"/>
        /// </summary>
        /// <param name="dto">dto</param>
        /// <param name="device">device</param>
        /// <param name="policy">policy</param>
        /// <param name="specialProducts">special product settings</param>
        /// <param name="updateJobs">update jobs</param>
        public WinUpdateInformationModel(
            AssetManagementWindowsUpdateDTO dto,
            AssetManagementDeviceDTO device,
            AssetManagementWindowsUpdateDevicePolicyDTO policy,
            List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> specialProducts,
            List<AssetManagementWindowsUpdateJobDTO> updateJobs)
        {
            // Same as the first constructor except that no customer or site names are taken, so
            // both stay null.
            Dto = dto;
            Update = new WinUpdateModel(dto);
            Device = device;
            DeviceName = WindowsUpdateHelper.GetDeviceName(Device);
            CategoryName = string.Join(", ", dto.Categories.Select(x => x.Name));
            KBNumber = dto.KBArticles.Any() ? "KB " + dto.KBArticles.FirstOrDefault()?.KBArticleGUID : string.Empty;
            LinkToKBNumber = "https://support.microsoft.com/kb/" + dto.KBArticles.FirstOrDefault()?.KBArticleGUID;
            Severity = WindowsUpdateHelper.GetSeverity(dto.Categories);
            if (policy?.IsActive == true)
            {
                PolicyActive = true;
                PolicyAction = WindowsUpdateHelper.GetPolicyAction(policy, dto.Categories);
            }
            SpecialProductSettings =
                WindowsUpdateHelper.GetSpecialProductSettings(dto, specialProducts, Device);
            if (SpecialProductSettings.HasValue)
            {
                HasSpecialProduct = true;
            }
            // Unlike the first constructor, this lookup ignores the device. Any enqueued job for
            // this update GUID sets Status, whichever device it targets.
            Status = updateJobs.FirstOrDefault(x => x.UpdateGUID == Update.UpdateGUID && x.JobState == UpdateInstallationJobStateEnum.Enqueued)?.JobState;
        }

        /// <summary>
        /// instantiates a <see cref="WinUpdateInformationModel"/>
        /// </summary>
        /// <param name="dto">dto</param>
        /// <param name="customerName">customer name</param>
        /// <param name="customerSiteName">site name</param>
        /// <param name="device">device</param>
        public WinUpdateInformationModel(
            AssetManagementWindowsUpdateDTO dto,
            string customerName,
            string customerSiteName,
            AssetManagementDeviceDTO device)
        {
            // Without policy, special products or jobs, PolicyActive and HasSpecialProduct stay
            // false, and PolicyAction, SpecialProductSettings and Status stay null.
            Dto = dto;
            Update = new WinUpdateModel(dto);
            Device = device;
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = WindowsUpdateHelper.GetDeviceName(Device);
            CategoryName = string.Join(", ", dto.Categories.Select(x => x.Name));
            KBNumber = dto.KBArticles.Any() ? "KB " + dto.KBArticles.FirstOrDefault()?.KBArticleGUID : string.Empty;
            LinkToKBNumber = "https://support.microsoft.com/kb/" + dto.KBArticles.FirstOrDefault()?.KBArticleGUID;
            Severity = WindowsUpdateHelper.GetSeverity(dto.Categories);
        }

        /// <summary>
        /// instantiates a <see cref="WinUpdateInformationModel"/>
        /// </summary>
        /// <param name="dto">dto</param>
        public WinUpdateInformationModel(
            AssetManagementWindowsUpdateDTO dto)
        {
            // Only DTO-derived values are set here. CustomerName, CustomerSiteName, Device and
            // DeviceName stay null, along with the policy, special-product and status properties.
            Dto = dto;
            Update = new WinUpdateModel(dto);
            CategoryName = string.Join(", ", dto.Categories.Select(x => x.Name));
            KBNumber = dto.KBArticles.Any() ? "KB " + dto.KBArticles.FirstOrDefault()?.KBArticleGUID : string.Empty;
            LinkToKBNumber = "https://support.microsoft.com/kb/" + dto.KBArticles.FirstOrDefault()?.KBArticleGUID;
            Severity = WindowsUpdateHelper.GetSeverity(dto.Categories);
        }
    }
}
