/*
 * Holds one editable special-product rule for Windows updates: a single update filter, a display
 * title, a comment, the scope it is assigned to (global, customer, customer site, device or the
 * Category kind) and the update settings that apply. The second constructor rebuilds the rule from
 * a settings DTO, UpdateData copies another instance into this one, and ToDto turns it back into a
 * DTO. Property setters chain into each other: picking a filter kind clears the other filter
 * values, changing the assignment kind clears the selections, and changing a customer or site
 * refills the dependent lists. Almost every setter re-runs SetImageIfError, so Image always
 * reflects whether the rule is complete, and filter changes ask the optional parent to recalculate
 * the matching updates.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.SpecialProduct
{
    public class SpecialProductSettingsModel : PropertyChangedBase
    {
        #region Private Membervariables

        private string _titleForSpecialProduct;
        private string _comment;
        private int _i3d;
        private string _updateGuid;
        private string _kbArticleGuid;
        private string _categoryGuid;
        private string _titleFilter;
        private bool _optionalUpdates;
        private int? _customerI3D;
        private int? _customerSiteI3D;
        private int? _deviceI3D;
        private WindowsUpdateSpecialProductSettingsEnum? _settings;
        private WindowsUpdateSpecialProductSettingsEnum? _serverSettings;
        private WindowsUpdateSpecialProductSettingsEnum? _workstationSettings;
        private bool _isTitleFilter;
        private bool _isUpdateFilter;
        private bool _isKbFilter;
        private bool _isCategoryFilter;
        private bool _isOptionalFilter;

        private string _updateName;
        private string _categoryName;

        private ObservableCollection<CustomerPreviewDTO> _customers;
        /// <summary>
        /// Every site passed in at construction; CustomerSites is refilled from this list filtered
        /// by the selected customer.
        /// </summary>
        private List<CustomerSiteDTO> _sites;
        /// <summary>
        /// Every device passed in at construction; Devices is refilled from this list filtered by
        /// the selected customer and site.
        /// </summary>
        private List<AssetManagementDeviceDTO> _devicesFromInit;
        private ObservableCollection<CustomerSiteDTO> _customerSites;
        private ObservableCollection<AssetManagementDeviceDTO> _devices;
        private ImageSource _image;
        private SpecialProductAssignmentKind _assignmentKind;

        /// <summary>
        /// Optional owner; when null, filter changes only re-validate and no update recalculation
        /// is requested.
        /// </summary>
        private readonly SpecialProductSettingsManagementViewModel _parent;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds an empty rule for a new entry, starting with the title filter and a global
        /// assignment, which leaves Image set to the error bitmap until a filter value and a title
        /// are entered.
        /// </summary>
        public SpecialProductSettingsModel(List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devicesFromInit, SpecialProductSettingsManagementViewModel parent = null)
        {
            // Must run before any property is set, because the customer and site setters reached
            // through AssignmentKind clear CustomerSites and Devices.
            InitializeLists();
            _parent = parent;

            foreach (var customer in customers)
            {
                Customers.AddSorted(customer, x => x.Name);
            }

            _sites = customerSites;
            _devicesFromInit = devicesFromInit;

            // Setting this flag clears every other filter value and sets IsOptionalFilter to
            // false.
            IsTitleFilter = true;
            // The AssignmentKind setter also resets customer, site and all three settings to null.
            AssignmentKind = SpecialProductAssignmentKind.Global;
        }

        /// <summary>
        /// Restores a rule from a stored DTO, using the update and category lists only to look up
        /// readable names for the stored GUIDs.
        /// </summary>
        public SpecialProductSettingsModel(AssetManagementWindowsUpdateSpecialProductSettingsDTO dto, List<AssetManagementWindowsUpdateDTO> updates, List<AssetManagementWindowsUpdateCategoryDTO> categories, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devicesFromInit, SpecialProductSettingsManagementViewModel parent = null)
        {
            InitializeLists();
            _parent = parent;

            foreach (var customer in customers)
            {
                Customers.AddSorted(customer, x => x.Name);   
            }
            _sites = customerSites;
            _devicesFromInit = devicesFromInit;

            I3D = dto.I3D;

            // The filter kind is not stored in the DTO, so it is inferred from the first non-blank
            // value in the order update GUID, KB article, category, title filter; if all are blank
            // the rule is treated as an optional-updates filter.
            if (!string.IsNullOrWhiteSpace(dto.UpdateGUID))
            {
                // The flag is set before the value because setting it clears the other filters,
                // and the value it is meant to keep must not be wiped afterwards.
                IsUpdateFilter = true;

                var update = updates.FirstOrDefault(x => x.UpdateGUID == dto.UpdateGUID);
                // If the GUID is not found in the updates list, or its title is blank, UpdateName
                // stays empty and the GUID is still kept.
                if (update != null && !string.IsNullOrWhiteSpace(update.Title))
                {
                    UpdateName = update.Title;
                }
                UpdateGUID = dto.UpdateGUID;
             }
            else if (!string.IsNullOrWhiteSpace(dto.KBArticleGUID))
            {
                IsKBFilter = true;
                KBArticleGUID = dto.KBArticleGUID;
            }
            else if (!string.IsNullOrWhiteSpace(dto.CategoryGUID))
            {
                IsCategoryFilter = true;
                var category = categories.FirstOrDefault(x => x.CategoryGUID == dto.CategoryGUID);
                if (category != null && !string.IsNullOrWhiteSpace(category.Name))
                {
                    CategoryName = category.Name;
                }
                CategoryGUID = dto.CategoryGUID;
            }
            else if (!string.IsNullOrWhiteSpace(dto.TitleFilter))
            {
                IsTitleFilter = true;
                TitleFilter = dto.TitleFilter;
            }
            else
            {
                IsOptionalFilter = true;
                OptionalUpdates = dto.OptionalUpdates ?? false;
            }

            // A blank stored title is replaced by the prefix from Strings.WithPrefix() followed by
            // the update name, or by UpdateGUID when there is no name; for any filter other than
            // the update filter UpdateGUID has already been cleared to an empty string, so the
            // title is just the prefix.
            if (string.IsNullOrWhiteSpace(dto.TitleForSpecialProduct))
            {
                if (!string.IsNullOrWhiteSpace(UpdateName))
                {
                    TitleForSpecialProduct = Strings.WithPrefix() + UpdateName;
                }
                else
                {
                    TitleForSpecialProduct = Strings.WithPrefix() + UpdateGUID;
                }
              
            }
            else
            {
                TitleForSpecialProduct = dto.TitleForSpecialProduct;
            }
            
            // AssignmentKind is set first in each branch below because its setter nulls the
            // customer, site and settings values that the branch then fills in.
            Comment = dto.Comment;

            // The scope is chosen from which IDs are present: neither customer nor site gives
            // Global, customer only gives Customer, customer, site and device give Device, and
            // customer and site without device give CustomerSite.
            if (dto.CustomerI3D == null && dto.CustomerSiteI3D == null)
            {
                AssignmentKind = SpecialProductAssignmentKind.Global;
                Settings = null;
                // A DTO that carries only Settings applies that value to both workstations and
                // servers; for example Settings = X with no workstation or server values yields X
                // for each.
                WorkstationSettings = dto.WorkstationSettings ?? dto.Settings;
                ServerSettings = dto.ServerSettings ?? dto.Settings;
            }
            else if (dto.CustomerI3D != null && dto.CustomerSiteI3D == null)
            {
                AssignmentKind = SpecialProductAssignmentKind.Customer;
                CustomerI3D = dto.CustomerI3D;
                // The CustomerI3D setter has already filled this list sorted by name; it is
                // cleared and refilled here from the full site list in its given order.
                CustomerSites.Clear();
                CustomerSites.AddRange(_sites.Where(x => x.CustomerI3D == CustomerI3D));
                Settings = null;
                WorkstationSettings = dto.WorkstationSettings ?? dto.Settings;
                ServerSettings = dto.ServerSettings ?? dto.Settings;
            }
            else if (dto.CustomerI3D != null && dto.CustomerSiteI3D != null && dto.DeviceI3D != null)
            {
                // Only device rules use the single Settings value; the workstation and server
                // values are nulled.
                AssignmentKind = SpecialProductAssignmentKind.Device;
                CustomerI3D = dto.CustomerI3D;
                CustomerSites.Clear();
                CustomerSites.AddRange(_sites.Where(x => x.CustomerI3D == CustomerI3D));
                CustomerSiteI3D = dto.CustomerSiteI3D;
                // The CustomerSiteI3D setter above has already filled Devices; the list is rebuilt
                // from the full device list filtered by the restored customer and site.
                Devices.Clear();
                Devices.AddRange(_devicesFromInit.Where(x => x.CustomerI3D == CustomerI3D && x.CustomerSiteI3D == CustomerSiteI3D));
                DeviceI3D = dto.DeviceI3D;
                Settings = dto.Settings;
                WorkstationSettings = null;
                ServerSettings = null;
            }
            else if (dto.CustomerI3D != null && dto.CustomerSiteI3D != null && dto.DeviceI3D == null)
            {
                AssignmentKind = SpecialProductAssignmentKind.CustomerSite; 
                CustomerI3D = dto.CustomerI3D;
                CustomerSites.Clear();
                CustomerSites.AddRange(_sites.Where(x => x.CustomerI3D == CustomerI3D));
                CustomerSiteI3D = dto.CustomerSiteI3D;
                Settings = null;
                WorkstationSettings = dto.WorkstationSettings ?? dto.Settings;
                ServerSettings = dto.ServerSettings ?? dto.Settings;
            }
            else
            {
                // Reached only when the DTO has a site but no customer, so CustomerI3D is set to
                // null and the site lists are filtered by a null customer ID.
                AssignmentKind = SpecialProductAssignmentKind.Category;
                CustomerI3D = dto.CustomerI3D;
                CustomerSites.Clear();
                CustomerSites.AddRange(_sites.Where(x => x.CustomerI3D == CustomerI3D));
                CustomerSiteI3D = dto.CustomerSiteI3D;
                WorkstationSettings = dto.WorkstationSettings ?? dto.Settings;
                ServerSettings = dto.ServerSettings ?? dto.Settings;
                Settings = null;
            }

            // A stored Standard value is shown as no selection; for a device rule whose Settings
            // was Standard this leaves Settings null, so SetImageIfError marks it as an error.
            if (Settings == WindowsUpdateSpecialProductSettingsEnum.Standard)
            {
                Settings = null;
            }

            if (WorkstationSettings == WindowsUpdateSpecialProductSettingsEnum.Standard)
            {
                WorkstationSettings = null;
            }

            if (ServerSettings == WindowsUpdateSpecialProductSettingsEnum.Standard)
            {
                ServerSettings = null;
            }
        }

        /// <summary>
        /// Creates empty collections so setters never see null; the two private lists are replaced
        /// by the constructor arguments right after this call.
        /// </summary>
        private void InitializeLists()
        {
            Customers = new ObservableCollection<CustomerPreviewDTO>();
            CustomerSites = new ObservableCollection<CustomerSiteDTO>();
            Devices = new ObservableCollection<AssetManagementDeviceDTO>();
            _sites = new List<CustomerSiteDTO>();
            _devicesFromInit = new List<AssetManagementDeviceDTO>();
        }

        #endregion

        #region Public Properties

        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        /// <summary>
        /// Every change re-validates, because a blank title alone is enough to show the error
        /// image.
        /// </summary>
        public string TitleForSpecialProduct
        {
            get => _titleForSpecialProduct;
            set
            {
                Set(ref _titleForSpecialProduct, value); 
                SetImageIfError();
            }
        }

        public string Comment
        {
            get => _comment;
            set => Set(ref _comment, value);
        }

        /// <summary>
        /// The filter value setters re-validate and, when a parent is present, trigger its update
        /// recalculation, which also happens while the constructor restores these values.
        /// </summary>
        public string UpdateGUID
        {
            get => _updateGuid;
            set
            {
                Set(ref _updateGuid, value);
                SetImageIfError();
                if (_parent != null)
                {
                    _parent.SpecialProductSettingsUpdateCalculationViewModel.SetUpdates();
                }
            }
        }

        public string KBArticleGUID
        {
            get => _kbArticleGuid;
            set
            {
                Set(ref _kbArticleGuid, value);
                SetImageIfError();
                if (_parent != null)
                {
                    _parent.SpecialProductSettingsUpdateCalculationViewModel.SetUpdates();
                }
            }
        }

        public string CategoryGUID
        {
            get => _categoryGuid;
            set
            {
                Set(ref _categoryGuid, value);
                SetImageIfError();
                if (_parent != null)
                {
                    _parent.SpecialProductSettingsUpdateCalculationViewModel.SetUpdates();
                }
            }
        }

        public string TitleFilter
        {
            get => _titleFilter;
            set
            {
                Set(ref _titleFilter, value); 
                SetImageIfError();
                if (_parent != null)
                {
                    _parent.SpecialProductSettingsUpdateCalculationViewModel.SetUpdates();
                }
            }
        }

        public bool OptionalUpdates
        {
            get => _optionalUpdates;
            set
            {
                Set(ref _optionalUpdates, value); 
                SetImageIfError();
                if (_parent != null)
                {
                    _parent.SpecialProductSettingsUpdateCalculationViewModel.SetUpdates();
                }
            }
        }

        /// <summary>
        /// Changing the customer first clears the site, which in turn clears the device and the
        /// device list, so a lower selection never points outside the selected customer.
        /// </summary>
        public int? CustomerI3D
        {
            get => _customerI3D;
            set
            {
                // While SelectionChange is true the assignment is ignored entirely: the stored
                // value, the lists and the error image stay as they are.
                if (!SelectionChange)
                {
                    CustomerSiteI3D = null;
                    if (value == null)
                    {
                        CustomerSites.Clear();
                    }
                    else if (value != _customerI3D)
                    {
                        CustomerSites.Clear();
                        foreach (var site in _sites.Where(x => x.CustomerI3D == value))
                        {
                            CustomerSites.AddSorted(site, x => x.Name);
                        }
                    }

                    // Set runs only after the lists are rebuilt, so bindings that react to the
                    // change see the new site list.
                    Set(ref _customerI3D, value); 
                    SetImageIfError();
                }
            }
        }

        /// <summary>
        /// Devices are filtered by both the current customer and the new site and sorted by short
        /// name; as with the customer, the device is cleared even when the same site is assigned
        /// again.
        /// </summary>
        public int? CustomerSiteI3D
        {
            get => _customerSiteI3D;
            set
            {
                if (!SelectionChange)
                {
                    DeviceI3D = null;
                    if (value == null)
                    {
                        Devices.Clear();
                    }
                    else if (value != _customerSiteI3D)
                    {
                        Devices.Clear();
                        foreach (var device in _devicesFromInit.Where(x => x.CustomerI3D == CustomerI3D && x.CustomerSiteI3D == value))
                        {
                            Devices.AddSorted(device, x => x.ShortName);
                        }
                    }

                    Set(ref _customerSiteI3D, value);
                    SetImageIfError();
                }
            }
        }

        /// <summary>
        /// Unlike customer and site, a device change refreshes no list, so this setter only stores
        /// the value and re-validates.
        /// </summary>
        public int? DeviceI3D
        {
            get => _deviceI3D;
            set
            {
                if (!SelectionChange)
                {
                    Set(ref _deviceI3D, value);
                    SetImageIfError();
                }
            }
        }

        /// <summary>
        /// Guard flag for the customer, site and device setters; while it is true those properties
        /// cannot be changed, including the resets made by AssignmentKind and UpdateData.
        /// </summary>
        public bool SelectionChange{ get; set; }

        /// <summary>
        /// Used only by device rules; the other assignment kinds are validated through
        /// WorkstationSettings and ServerSettings instead.
        /// </summary>
        public WindowsUpdateSpecialProductSettingsEnum? Settings
        {
            get => _settings;
            set
            {
                Set(ref _settings, value); 
                SetImageIfError();
            }
        }

        public WindowsUpdateSpecialProductSettingsEnum? ServerSettings
        {
            get => _serverSettings;
            set
            {
                Set(ref _serverSettings, value); 
                SetImageIfError();
            }
        }

        public WindowsUpdateSpecialProductSettingsEnum? WorkstationSettings
        {
            get => _workstationSettings;
            set
            {
                Set(ref _workstationSettings, value); 
                SetImageIfError();
            }
        }

        /// <summary>
        /// Each filter flag, when set to true, clears the values of all other filters; setting a
        /// flag to false changes nothing else, and the other flags are not set to false except
        /// IsOptionalFilter.
        /// </summary>
        public bool IsTitleFilter
        {
            get => _isTitleFilter;
            set
            {
                Set(ref _isTitleFilter, value); 
                if (value)
                {
                    SetDataFilterToStandard(true);
                }
            }
        }

        public bool IsUpdateFilter
        {
            get => _isUpdateFilter;
            set
            {
                Set(ref _isUpdateFilter, value); 
                if (value)
                {
                    SetDataFilterToStandard(false, true);
                }
            }
        }

        public bool IsKBFilter
        {
            get => _isKbFilter;
            set
            {
                Set(ref _isKbFilter, value); 
                if (value)
                {
                    SetDataFilterToStandard(false, false, true);
                }
            }
        }

        public bool IsCategoryFilter
        {
            get => _isCategoryFilter;
            set
            {
                Set(ref _isCategoryFilter, value); 
                if (value)
                {
                    SetDataFilterToStandard(false, false, false, true);
                }
            }
        }

        public bool IsOptionalFilter
        {
            get => _isOptionalFilter;
            set
            {
                Set(ref _isOptionalFilter, value); 
                if (value)
                {
                    SetDataFilterToStandard(false,false,false,false,true);
                }
            }
        }

        public string UpdateName
        {
            get => _updateName;
            set => Set(ref _updateName, value); 
        }

        public string CategoryName
        {
            get => _categoryName;
            set => Set(ref _categoryName, value); 
        }

        /// <summary>
        /// Switching the scope discards the previous customer, site and all three settings values,
        /// so a caller restoring a rule must set the kind before those values.
        /// </summary>
        public SpecialProductAssignmentKind AssignmentKind
        {
            get => _assignmentKind;
            set
            {
                Set(ref _assignmentKind, value);
                CustomerI3D = null;
                CustomerSiteI3D = null;
                Settings = null;
                WorkstationSettings = null;
                ServerSettings = null;
            }
        }

        public ObservableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public ObservableCollection<CustomerSiteDTO> CustomerSites
        {
            get => _customerSites;
            set => Set(ref _customerSites, value);
        }

        public ObservableCollection<AssetManagementDeviceDTO> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        public ImageSource Image
        {
            get => _image;
            set => Set(ref _image, value); 
        }

        #endregion

        /// <summary>
        /// Each argument marks the filter whose value is kept; every other filter value and its
        /// display name is set to an empty string, and each of those setters re-validates and may
        /// request a recalculation.
        /// </summary>
        private void SetDataFilterToStandard(bool ignoreTitle = false, bool ignoreUpdateGUID = false, bool ignoreKB = false, bool ignoreCategoryGUID = false, bool ignoreOptional = false)
        {
            if (!ignoreTitle)
            {
                TitleFilter = string.Empty;
            }

            if (!ignoreUpdateGUID)
            {
                UpdateName = string.Empty;
                UpdateGUID = string.Empty;
            }

            if (!ignoreKB)
            {
                KBArticleGUID = string.Empty;
            }

            if (!ignoreCategoryGUID)
            {
                CategoryName = string.Empty;
                CategoryGUID = string.Empty;
            }

            if (!ignoreOptional)
            {
                // Only the flag is cleared; OptionalUpdates keeps its value but ToDto sends it
                // only while IsOptionalFilter is true.
                IsOptionalFilter = false;
            }
            
            SetImageIfError();
        }

        /// <summary>
        /// Copies the editable values of another model onto this instance; the assignment kind,
        /// display names and lists are not copied.
        /// </summary>
        public void UpdateData(SpecialProductSettingsModel data)
        {
            I3D = data.I3D;
            UpdateGUID = data.UpdateGUID;
            KBArticleGUID = data.KBArticleGUID;
            CategoryGUID = data.CategoryGUID;
            TitleFilter = data.TitleFilter;
            Comment = data.Comment;
            OptionalUpdates = data.OptionalUpdates;
            TitleForSpecialProduct = data.TitleForSpecialProduct;
            // Customer, site and device are copied in this order because each setter clears the
            // level below it, so copying the device first would lose it.
            CustomerI3D = data.CustomerI3D;
            CustomerSiteI3D = data.CustomerSiteI3D;
            DeviceI3D = data.DeviceI3D;
            Settings = data.Settings;
            WorkstationSettings = data.WorkstationSettings;
            ServerSettings = data.ServerSettings;
            // The flags are copied last, after the values, so a flag copied as true clears the
            // values of the other filters that were just copied and keeps only its own.
            IsCategoryFilter = data.IsCategoryFilter;
            IsOptionalFilter = data.IsOptionalFilter;
            IsTitleFilter = data.IsTitleFilter;
            IsUpdateFilter = data.IsUpdateFilter;
            IsKBFilter = data.IsKBFilter;
        }

        /// <summary>
        /// Builds the DTO from the current values; the filter flags are not sent, and on reload the
        /// filter kind is inferred again from which value is non-blank.
        /// </summary>
        public AssetManagementWindowsUpdateSpecialProductSettingsDTO ToDto()
        {
            var dto = new AssetManagementWindowsUpdateSpecialProductSettingsDTO()
            {
                I3D = I3D,
                UpdateGUID = UpdateGUID,
                KBArticleGUID = KBArticleGUID,
                CategoryGUID = CategoryGUID,
                TitleFilter = TitleFilter,
                Comment = Comment,
                TitleForSpecialProduct = TitleForSpecialProduct,
                CustomerI3D = CustomerI3D,
                CustomerSiteI3D = CustomerSiteI3D,
                DeviceI3D = DeviceI3D,
                Settings = Settings,
                WorkstationSettings = WorkstationSettings,
                ServerSettings = ServerSettings,
            };

            // OptionalUpdates is sent only for an optional-updates filter and is null otherwise,
            // which keeps the reload logic from picking it up for other filters.
            if (IsOptionalFilter)
            {
                dto.OptionalUpdates = OptionalUpdates;
            }
            else
            {
                dto.OptionalUpdates = null;
            }

            return dto;
        }
        /// <summary>
        /// Recomputes Image from the current values: it starts as null and each failing check sets
        /// the error bitmap, and because later checks can only set it again, Image is null only
        /// when every check passes.
        /// </summary>
        private void SetImageIfError()
        {
            Image = null;

            // At least one filter must be set, either a non-blank GUID or title filter, or
            // OptionalUpdates set to true.
            if (string.IsNullOrWhiteSpace(UpdateGUID) && string.IsNullOrWhiteSpace(TitleFilter) && string.IsNullOrWhiteSpace(KBArticleGUID) && string.IsNullOrWhiteSpace(CategoryGUID) && !OptionalUpdates)
            {
                Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
            }

            if (string.IsNullOrWhiteSpace(TitleForSpecialProduct))
            {
                Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
            }

            // The global, customer, site and Category kinds need a workstation or a server
            // setting; for example a global rule with WorkstationSettings set and ServerSettings
            // null passes.
            if (AssignmentKind == SpecialProductAssignmentKind.Global)
            {
                if (WorkstationSettings == null && ServerSettings == null)
                {
                    Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
                }
            }

            if (AssignmentKind == SpecialProductAssignmentKind.Customer)
            {
                if ((WorkstationSettings == null && ServerSettings == null) || CustomerI3D == null)
                {
                    Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
                }
            }
            if (AssignmentKind == SpecialProductAssignmentKind.CustomerSite)
            {
                if ((WorkstationSettings == null && ServerSettings == null) || CustomerSiteI3D == null)
                {
                    Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
                }
            }
            // The Category kind is checked like CustomerSite and needs a site, not a customer.
            if (AssignmentKind == SpecialProductAssignmentKind.Category)
            {
                if ((WorkstationSettings == null && ServerSettings == null) || CustomerSiteI3D == null)
                {
                    Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
                }
            }

            // Device rules need both the single Settings value and a device, since their
            // workstation and server values are always null.
            if (AssignmentKind == SpecialProductAssignmentKind.Device)
            {
                if (Settings == null || DeviceI3D == null)
                {
                    Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Error);
                }
            }
            
        }
    }
}
