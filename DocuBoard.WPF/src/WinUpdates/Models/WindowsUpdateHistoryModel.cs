/*
 * Display model for one Windows update history record. Both constructors copy the record's own
 * fields from a WindowsUpdateHistoryDTO, and the longer one also stores customer, site, device
 * class and device name resolved by the caller, as WindowsUpdateBundledHistoryModel does. Every
 * property setter goes through PropertyChangedBase.Set, so later assignments notify bound views.
 */
using System;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class WindowsUpdateHistoryModel :PropertyChangedBase
    {
        /// <summary>
        /// Copies only the record's own fields; CustomerName, CustomerSiteName, DeviceClass and
        /// DeviceName stay null.
        /// </summary>
        public WindowsUpdateHistoryModel(WindowsUpdateHistoryDTO dto)
        {
            // Assigning through the properties raises PropertyChanged, but nothing can be
            // subscribed yet while the object is being built.
            I3D = dto.I3D;
            Title = dto.Title;
            UpdateId = dto.UpdateID;
            IsSuccess = dto.IsSuccess;
            InstallationKind = dto.Kind;
            ExecutionTime = dto.ExecutionTime;
            Information = dto.Information;
        }

        /// <summary>
        /// Any of the four names may be null, since the bundled model passes null when a device,
        /// site or customer lookup finds nothing; they are stored unchanged.
        /// </summary>
        public WindowsUpdateHistoryModel(WindowsUpdateHistoryDTO dto, string customerName, string customerSiteName,
            string deviceClass, string deviceName)
        {
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceClass = deviceClass;
            DeviceName = deviceName;
            // These seven assignments mirror the shorter constructor, so a field added to one must
            // be added to the other.
            I3D = dto.I3D;
            Title = dto.Title;
            UpdateId = dto.UpdateID;
            IsSuccess = dto.IsSuccess;
            InstallationKind = dto.Kind;
            // ExecutionTime is the value the bundled model sorts by to choose its latest entry.
            ExecutionTime = dto.ExecutionTime;
            Information = dto.Information;
        }

        /// <summary>
        /// Each backing field serves exactly one property below.
        /// </summary>
        private long _i3d;
        private string _customerName;
        private string _customerSiteName;

        private string _deviceClass;
        private string _deviceName;
        private string _title;
        private string _updateId;
        private bool _isSuccess;
        private WindowsUpdateInstallationKind _installationKind;
        private DateTime _executionTime;
        private string _information;

        public long I3D
        {
                            get => _i3d;
                set => Set(ref _i3d, value);
        }

        public string CustomerName
        {
                            get => _customerName;
                set => Set(ref _customerName, value);
        }

        public string CustomerSiteName
        {
                            get => _customerSiteName;
                set => Set(ref _customerSiteName, value);
        }

        public string DeviceClass
        {
                            get => _deviceClass;
                set => Set(ref _deviceClass, value);
        }

        public string DeviceName
        {
                            get => _deviceName;
                set => Set(ref _deviceName, value);
        }

        public string Title
        {
                            get => _title;
                set => Set(ref _title, value);
        }

        public string UpdateId
        {
                            get => _updateId;
                set => Set(ref _updateId, value);
        }

        public bool IsSuccess
        {
                            get => _isSuccess;
                set => Set(ref _isSuccess, value);
        }

        public WindowsUpdateInstallationKind InstallationKind
        {
                            get => _installationKind;
                set => Set(ref _installationKind, value);
        }

        public DateTime ExecutionTime
        {
                            get => _executionTime;
                set => Set(ref _executionTime, value);
        }

        public string Information
        {
                            get => _information;
                set => Set(ref _information, value);
        }
    }
}
