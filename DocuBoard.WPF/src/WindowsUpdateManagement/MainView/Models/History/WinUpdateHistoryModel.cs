using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Bradefen.Interfaces.DocuBoard.Device;
using System;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.History
{
    /// <summary>
    /// windows update history model
    /// </summary>
    public class WinUpdateHistoryModel : PropertyChangedBase
    {
        /// <summary>
        /// default ctor
        /// </summary>
        /// <param name="dto">dto object</param>
        /// <param name="customerName">customer name</param>
        /// <param name="customerSiteName">customer site name</param>
        /// <param name="deviceName">device name</param>
        public WinUpdateHistoryModel(AssetManagementWindowsUpdateHistoryDTO dto, string customerName, string customerSiteName, string deviceName)
        {
            // The DTO fields go through their property setters, so Set runs for each one during
            // construction.
            SetDtoData(dto);

            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = deviceName;
        }

        private int _i3d;
        /// <summary>
        /// update history entry i3d
        /// </summary>
        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        private string _updateGuid;
        /// <summary>
        /// update guid. this is required because we need this afterwards to select this update. also some device have different update entries with the same kb-number. so we cannot select the update with the device and kb-article guid. 
        /// but with the update guid we can select it.
        /// </summary>
        public string UpdateGUID
        {
            get => _updateGuid;
            set => Set(ref _updateGuid, value);
        }

        private string _title;
        /// <summary>
        /// update title
        /// </summary>
        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        private UpdateInstallationKindEnum _updateInstallationKind;
        /// <summary>
        /// update installation kind
        /// </summary>
        public UpdateInstallationKindEnum UpdateInstallationKind
        {
            get => _updateInstallationKind;
            set => Set(ref _updateInstallationKind, value);
        }

        private int _deviceI3D;
        /// <summary>
        /// device i3d
        /// </summary>
        public int DeviceI3D
        {
            get => _deviceI3D;
            set => Set(ref _deviceI3D, value);
        }

        private DateTime? _installationTime;
        /// <summary>
        /// installation time
        /// </summary>
        public DateTime? InstallationTime
        {
            get => _installationTime;
            set => Set(ref _installationTime, value);
        }

        private string _reason;
        /// <summary>
        /// reason
        /// </summary>
        public string Reason
        {
            get => _reason;
            set => Set(ref _reason, value);
        }

        private string _errorMessage;
        /// <summary>
        /// error message
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set => Set(ref _errorMessage, value);
        }

        private bool _isInstalled;
        /// <summary>
        /// full installed
        /// </summary>
        public bool IsInstalled
        {
            get => _isInstalled;
            set => Set(ref _isInstalled, value);
        }

        private bool _isHidden;
        /// <summary>
        /// ignoring the update
        /// </summary>
        public bool IsHidden
        {
            get => _isHidden;
            set => Set(ref _isHidden, value);
        }

        private string _customerName;
        /// <summary>
        /// name of the customer
        /// </summary>
        public string CustomerName
        {
            get => _customerName;
            // This setter assigns the field directly without Set, so a later change here raises no
            // PropertyChanged and bound views keep the old name.
            set => _customerName = value;
        }

        private string _customerSiteName;
        /// <summary>
        /// name of the customer site
        /// </summary>
        public string CustomerSiteName
        {
            get => _customerSiteName;
            // This setter assigns the field directly without Set, so a later change raises no
            // PropertyChanged.
            set => _customerSiteName = value;
        }

        private string _deviceName;
        /// <summary>
        /// name of the device
        /// </summary>
        public string DeviceName
        {
            get => _deviceName;
            // This setter assigns the field directly without Set, so a later change raises no
            // PropertyChanged.
            set => _deviceName = value;
        }


        #region mapping
        /// <summary>
        /// to dto
        /// </summary>
        /// <returns></returns>
        public AssetManagementWindowsUpdateHistoryDTO ToDto()
        {
            // Only the DTO fields are mapped back. CustomerName, CustomerSiteName and DeviceName
            // are display-only and are not part of the DTO.
            return new AssetManagementWindowsUpdateHistoryDTO
            {
                I3D = I3D,
                UpdateGUID = UpdateGUID,
                Title = Title,
                UpdateInstallationKind = UpdateInstallationKind,
                DeviceI3D = DeviceI3D,
                InstallationTime = InstallationTime,
                Reason = Reason,
                ErrorMessage = ErrorMessage,
                IsInstalled = IsInstalled,
                IsHidden = IsHidden
            };

        }

        /// <summary>
        /// update the model by a dto
        /// </summary>
        /// <param name="dto">update entry dto</param>
        public void UpdateDtoData(AssetManagementWindowsUpdateHistoryDTO dto)
        {
            // This copies the same fields as SetDtoData. A field added to the DTO has to be added
            // here, in SetDtoData and in ToDto to keep the round trip complete.
            I3D = dto.I3D;
            UpdateGUID = dto.UpdateGUID;
            Title = dto.Title;
            UpdateInstallationKind = dto.UpdateInstallationKind;
            DeviceI3D = dto.DeviceI3D;
            InstallationTime = dto.InstallationTime;
            Reason = dto.Reason;
            ErrorMessage = dto.ErrorMessage;
            IsInstalled = dto.IsInstalled;
            IsHidden = dto.IsHidden;
        }

        /// <summary>
        /// helper method to set dtos properties
        /// </summary>
        /// <param name="dto">update entry dto</param>
        private void SetDtoData(AssetManagementWindowsUpdateHistoryDTO dto)
        {
            I3D = dto.I3D;
            UpdateGUID = dto.UpdateGUID;
            Title = dto.Title;
            UpdateInstallationKind = dto.UpdateInstallationKind;
            DeviceI3D = dto.DeviceI3D;
            InstallationTime = dto.InstallationTime;
            Reason = dto.Reason;
            ErrorMessage = dto.ErrorMessage;
            IsInstalled = dto.IsInstalled;
            IsHidden = dto.IsHidden;
        }
        #endregion
    }
}
