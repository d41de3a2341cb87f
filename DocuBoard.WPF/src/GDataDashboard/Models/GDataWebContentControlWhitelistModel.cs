/*
 * Models a web content control whitelist request for display and editing.
 * GDataWebContentControlWhitelistModel pairs a request with its device and raises change
 * notification for both, but holds the customer as a plain property.
 * GDataWebContentControlWhitelistRequest copies a DTO into notifying properties, marks itself
 * unchanged, and builds a new DTO from its current values in ToDto.
 */
using System;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.GDataDashboard.Models
{
    public class GDataWebContentControlWhitelistModel : Caliburn.Micro.PropertyChangedBase
    {
        private GDataWebContentControlWhitelistRequest _whitelistRequest;
        public GDataWebContentControlWhitelistRequest WhitelistRequest
        {
            get { return _whitelistRequest; }
            set => Set(ref _whitelistRequest, value);
        }

        private AssetManagementDeviceTreeInformationDTO _device;
        public AssetManagementDeviceTreeInformationDTO Device
        {
            get { return _device; }
            set => Set(ref _device, value);
        }

        public Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO Customer { get; set; }
    }

    public class GDataWebContentControlWhitelistRequest : RiverModel
    {
        public GDataWebContentControlWhitelistRequest(GDataWebContentControlWhitelistRequestDTO dto)
        {
            FromDto(dto);
        }

        private void FromDto(GDataWebContentControlWhitelistRequestDTO dto)
        {
            I3D = dto.I3D;
            DeviceI3D = dto.DeviceI3D;
            Url = dto.Url;
            // A missing creation time is filled with the local time at load, so ToDto later sends
            // that time instead of null.
            CreatedAt = dto.CreatedAt ?? DateTime.Now;
            LocalUsername = dto.LocalUsername;
            Status = dto.Status;
            UserI3D = dto.UserI3D;

            // Called last, after every setter above has run, so that marking the object unchanged
            // covers all copied values.
            SetUnchanged();
        }

        /// <summary>
        /// Builds a new DTO from the current values; I3D comes from the base RiverModel because it
        /// is not declared in this class.
        /// </summary>
        public GDataWebContentControlWhitelistRequestDTO ToDto()
        {
            return new GDataWebContentControlWhitelistRequestDTO
            {
                I3D = I3D,
                DeviceI3D = DeviceI3D,
                Url = Url,
                CreatedAt = CreatedAt,
                LocalUsername = LocalUsername,
                Status = Status,
                UserI3D = UserI3D
            };
        }

        private int _deviceI3D;
        public int DeviceI3D
        {
            get { return _deviceI3D; }
            set => Set(ref _deviceI3D, value);
        }
        private string _url;
        public string Url
        {
            get { return _url; }
            set => Set(ref _url, value);
        }
        private System.DateTime _createdAt;
        public System.DateTime CreatedAt
        {
            get { return _createdAt; }
            set => Set(ref _createdAt, value);
        }
        private string _localUsername;
        public string LocalUsername
        {
            get { return _localUsername; }
            set => Set(ref _localUsername, value);
        }
        private GDataWebContentControlWhitelistRequestStatus _status;
        public GDataWebContentControlWhitelistRequestStatus Status
        {
            get { return _status; }
            set => Set(ref _status, value);
        }
        private Nullable<int> _userI3D;
        public System.Nullable<int> UserI3D
        {
            get { return _userI3D; }
            set => Set(ref _userI3D, value);
        }
    }
}
