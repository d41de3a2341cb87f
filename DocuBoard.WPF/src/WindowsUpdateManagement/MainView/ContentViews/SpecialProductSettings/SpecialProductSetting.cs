/*
 * Bindable model of one special-product setting for a Windows update, keyed by an update GUID and
 * optionally tied to a customer and a customer site. Every property setter goes through
 * Caliburn.Micro's Set, which raises PropertyChanged only when the new value differs, so bound
 * views refresh without redundant notifications. An instance is built empty, from explicit values,
 * or from the transfer DTO. ToDto turns it back into that DTO, copying the same seven fields the
 * DTO constructor reads.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings
{
    public class SpecialProductSetting : PropertyChangedBase
    {
        private int _i3d;
        /// <summary>
        /// Record key carried both ways through the DTO; the parameterised constructor fixes it at
        /// 0, while the DTO constructor keeps the incoming value.
        /// </summary>
        public int I3D
        {
            get
            {
                return _i3d;
            }
            set
            {
                Set(ref _i3d, value);
            }
        }

        private string _updateGuid;

        public string UpdateGUID
        {
            get => _updateGuid; set
            {
                Set(ref _updateGuid, value);
            }
        }


        private int? _customerI3D = null;
        /// <summary>
        /// Nullable with a null default, so a setting can exist with no customer or site; null
        /// passes through both conversions unchanged.
        /// </summary>
        public int? CustomerI3D
        {
            get
            {
                return _customerI3D;
            }
            set
            {
                Set(ref _customerI3D, value);
            }
        }

        private int? _customerSiteI3D = null;
        public int? CustomerSiteI3D
        {
            get
            {
                return _customerSiteI3D;
            }
            set
            {
                Set(ref _customerSiteI3D, value);
            }
        }

        private WindowsUpdateSpecialProductSettingsEnum? _settings;
        /// <summary>
        /// A null setting is copied as null to and from the DTO; no default value is chosen here.
        /// </summary>
        public WindowsUpdateSpecialProductSettingsEnum? Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                Set(ref _settings, value);
            }
        }


        private WindowsUpdateSpecialProductSettingsEnum? _serverSettings;
        public WindowsUpdateSpecialProductSettingsEnum? ServerSettings
        {
            get
            {
                return _serverSettings;
            }
            set
            {
                Set(ref _serverSettings, value);
            }
        }


        private WindowsUpdateSpecialProductSettingsEnum? _workstationSettings;
        public WindowsUpdateSpecialProductSettingsEnum? WorkstationSettings
        {
            get
            {
                return _workstationSettings;
            }
            set
            {
                Set(ref _workstationSettings, value);
            }
        }

        /// <summary>
        /// Leaves every property at its default: I3D is 0 and everything else is null.
        /// </summary>
        public SpecialProductSetting()
        {

        }

        public SpecialProductSetting(string updateGuid, int? customerI3D, int? customerSiteI3D, WindowsUpdateSpecialProductSettingsEnum? settings, WindowsUpdateSpecialProductSettingsEnum? serverSettings, WindowsUpdateSpecialProductSettingsEnum? workstationSettings)
        {
            I3D = 0;
            UpdateGUID = updateGuid;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            Settings = settings;
            ServerSettings = serverSettings;
            WorkstationSettings = workstationSettings;
        }

        /// <summary>
        /// Copies all seven fields from dto; a null dto throws NullReferenceException on the first
        /// read.
        /// </summary>
        public SpecialProductSetting(AssetManagementWindowsUpdateSpecialProductSettingsDTO dto)
        {
            this.I3D = dto.I3D;
            this.UpdateGUID = dto.UpdateGUID;
            this.CustomerI3D = dto.CustomerI3D;
            this.CustomerSiteI3D = dto.CustomerSiteI3D;
            this.Settings = dto.Settings;
            this.ServerSettings = dto.ServerSettings;
            this.WorkstationSettings = dto.WorkstationSettings;
        }

        /// <summary>
        /// Creates a fresh DTO on each call, so edits made to this object afterwards don't reach a
        /// DTO already returned.
        /// </summary>
        public AssetManagementWindowsUpdateSpecialProductSettingsDTO ToDto()
        {
            AssetManagementWindowsUpdateSpecialProductSettingsDTO dto = new AssetManagementWindowsUpdateSpecialProductSettingsDTO();
            dto.I3D = this.I3D;
            dto.UpdateGUID = this.UpdateGUID;
            dto.CustomerI3D = this.CustomerI3D;
            dto.CustomerSiteI3D = this.CustomerSiteI3D;
            dto.Settings = this.Settings;
            dto.ServerSettings = this.ServerSettings;
            dto.WorkstationSettings = this.WorkstationSettings;

            return dto;

        }
    }
}
