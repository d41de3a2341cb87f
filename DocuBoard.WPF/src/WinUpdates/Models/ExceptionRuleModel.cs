/*
 * Holds one Windows update exception rule while it is being edited. The rule has a filter that
 * picks updates (title text, update ID, KB article, category or the beta flag), a scope (global,
 * customer, site, device or the kind named Category) and the setting or settings to apply. One
 * constructor starts a blank rule, the other rebuilds the state from a stored settings DTO, and
 * ToDto writes it back out. Setters cascade: a new filter kind empties the other filter values, a
 * new scope clears the IDs and settings, and picking a customer or site refills the dependent
 * lists; most setters then recompute the matching updates and HasError.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Utilities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Models;

/// <summary>
/// Editable rule whose full source lists are captured once at construction; the site, device and
/// affected-update collections shown to the user are always filtered views of them.
/// </summary>
public class ExceptionRuleModel : RiverModel
{
    private bool _hasError;

    private string _name;

    private string _comment;

    private ExceptionRuleKind _filterKind;

    private string _titleFilter;

    private string _updateId;

    private string _updateName;

    private string _kbNumber;

    private string _categoryId;

    private string _categoryName;

    /// <summary>
    /// Only meaningful for the Beta filter kind; null means the flag has not been set.
    /// </summary>
    private bool? _betaUpdates;

    private ExceptionRuleAssignmentKind _assignmentKind;

    private int? _customerI3D;

    private int? _customerSiteI3D;

    private int? _deviceI3D;

    /// <summary>
    /// Used only by the Device scope; the other scopes use the workstation and server pair below
    /// instead.
    /// </summary>
    private WindowsUpdateSpecialProductSettingsEnum? _setting;

    private WindowsUpdateSpecialProductSettingsEnum? _workstationSetting;

    private WindowsUpdateSpecialProductSettingsEnum? _serverSetting;

    private ObservableCollection<CustomerPreviewDTO> _customers;

    private ObservableCollection<CustomerSiteDTO> _customerSites;

    private ObservableCollection<AssetManagementDeviceDTO> _devices;

    private ObservableCollection<WindowsUpdateOverviewModel> _affectedUpdates;

    /// <summary>
    /// Full lists passed to the constructor; CustomerSites, Devices and AffectedUpdates are rebuilt
    /// from these and the fields are not reassigned after construction.
    /// </summary>
    private List<CustomerSiteDTO> _initCustomerSites;

    private List<AssetManagementDeviceDTO> _initDevices;

    private List<WindowsUpdateDeviceDTO> _initUpdates;

    private List<WindowsUpdateCategoryDTO> _initCategories;

    public ExceptionRuleModel(List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, List<WindowsUpdateDeviceDTO> updates, List<WindowsUpdateCategoryDTO> categories)
    {
        // Must run before any property setter, because the setters clear and fill these
        // collections and GetAffectedUpdates reads _initUpdates.
        InitializeLists();
        CreateSortedCustomers(customers);
        _initCustomerSites = customerSites;
        // The source lists are stored before any property is assigned, so the GetAffectedUpdates
        // calls triggered below already search the real update list.
        _initDevices = devices;
        _initUpdates = updates;
        _initCategories = categories;
        base.I3D = 0;
        // An empty name makes CheckForError set HasError, so a new rule starts out invalid until
        // it gets a name and a filter.
        Name = string.Empty;
        Comment = string.Empty;
        FilterKind = ExceptionRuleKind.Title;
        AssignmentKind = ExceptionRuleAssignmentKind.Global;
        Setting = null;
        WorkstationSetting = null;
        ServerSetting = null;
        // Called after every assignment above, so the finished defaults form the starting state
        // instead of a series of edits.
        SetUnchanged();
    }

    public ExceptionRuleModel(AssetManagementWindowsUpdateSpecialProductSettingsDTO dto, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, List<WindowsUpdateDeviceDTO> updates, List<WindowsUpdateCategoryDTO> categories)
    {
        InitializeLists();
        CreateSortedCustomers(customers);
        _initCustomerSites = customerSites;
        _initDevices = devices;
        _initUpdates = updates;
        _initCategories = categories;
        base.I3D = dto.I3D;
        // The filter kind is taken from the first non-blank field in the order title, update GUID,
        // KB article, category; with none of them set the rule becomes a Beta rule. FilterKind is
        // assigned before its value because changing the kind empties the other filter fields.
        if (!string.IsNullOrWhiteSpace(dto.TitleFilter))
        {
            FilterKind = ExceptionRuleKind.Title;
            TitleFilter = dto.TitleFilter;
        }
        else if (!string.IsNullOrWhiteSpace(dto.UpdateGUID))
        {
            FilterKind = ExceptionRuleKind.Update;
            UpdateId = dto.UpdateGUID;
            // Resolves a display title by matching the stored GUID against the update list; when
            // no update matches, UpdateName stays unset.
            WindowsUpdateDeviceDTO windowsUpdateDeviceDTO = _initUpdates.FirstOrDefault((WindowsUpdateDeviceDTO x) => x.Update.UpdateID == dto.UpdateGUID);
            if (windowsUpdateDeviceDTO != null)
            {
                UpdateName = windowsUpdateDeviceDTO.Update.Title;
            }
        }
        else if (!string.IsNullOrWhiteSpace(dto.KBArticleGUID))
        {
            FilterKind = ExceptionRuleKind.KbArticle;
            KbNumber = dto.KBArticleGUID;
        }
        else if (!string.IsNullOrWhiteSpace(dto.CategoryGUID))
        {
            FilterKind = ExceptionRuleKind.Category;
            CategoryId = dto.CategoryGUID;
            WindowsUpdateCategoryDTO windowsUpdateCategoryDTO = _initCategories.FirstOrDefault((WindowsUpdateCategoryDTO x) => x.CategoryGUID == dto.CategoryGUID);
            if (windowsUpdateCategoryDTO != null)
            {
                CategoryName = windowsUpdateCategoryDTO.Name;
            }
        }
        else
        {
            FilterKind = ExceptionRuleKind.Beta;
            // A missing OptionalUpdates flag loads as false, which leaves the rule failing the
            // filter check in CheckForError.
            BetaUpdates = dto.OptionalUpdates ?? false;
        }
        // The stored title wins; otherwise the same format string is filled with the resolved
        // update title if one was found, and with UpdateId if not.
        if (!string.IsNullOrWhiteSpace(dto.TitleForSpecialProduct))
        {
            Name = dto.TitleForSpecialProduct;
        }
        else if (!string.IsNullOrWhiteSpace(UpdateName))
        {
            Name = string.Format(LocalizedStrings.ExceptionRuleModel_ExceptionRuleModel_Ausnahmeregel_für_Update___0_, UpdateName);
        }
        else
        {
            Name = string.Format(LocalizedStrings.ExceptionRuleModel_ExceptionRuleModel_Ausnahmeregel_für_Update___0_, UpdateId);
        }
        Comment = dto.Comment;
        // The assignment kind is inferred from which IDs the stored rule carries, checked in this
        // order. A rule with a site but no customer falls through every test to the Category
        // branch.
        if (!dto.CustomerI3D.HasValue && !dto.CustomerSiteI3D.HasValue)
        {
            // AssignmentKind is set first in each branch because its setter nulls the IDs and
            // settings; anything assigned afterwards survives.
            AssignmentKind = ExceptionRuleAssignmentKind.Global;
            Setting = null;
            // A per-type value wins and the shared Settings value is the fallback; for example,
            // WorkstationSettings null with Settings set gives the workstation slot the shared
            // value.
            WorkstationSetting = dto.WorkstationSettings ?? dto.Settings;
            ServerSetting = dto.ServerSettings ?? dto.Settings;
        }
        else if (dto.CustomerI3D.HasValue && !dto.CustomerSiteI3D.HasValue)
        {
            AssignmentKind = ExceptionRuleAssignmentKind.Customer;
            // Assigning CustomerI3D already fills CustomerSites for this customer through its
            // setter; the Clear and AddRange then rebuild that list from _initCustomerSites.
            CustomerI3D = dto.CustomerI3D;
            CustomerSites.Clear();
            CustomerSites.AddRange(_initCustomerSites.Where((CustomerSiteDTO x) => x.CustomerI3D == CustomerI3D));
            Setting = null;
            WorkstationSetting = dto.WorkstationSettings ?? dto.Settings;
            ServerSetting = dto.ServerSettings ?? dto.Settings;
        }
        else if (dto.CustomerI3D.HasValue && dto.CustomerSiteI3D.HasValue && dto.DeviceI3D.HasValue)
        {
            AssignmentKind = ExceptionRuleAssignmentKind.Device;
            CustomerI3D = dto.CustomerI3D;
            CustomerSites.Clear();
            CustomerSites.AddRange(_initCustomerSites.Where((CustomerSiteDTO x) => x.CustomerI3D == CustomerI3D));
            // The site must follow the customer: the CustomerI3D setter nulls CustomerSiteI3D, and
            // the site setter filters devices by the current CustomerI3D.
            CustomerSiteI3D = dto.CustomerSiteI3D;
            Devices.Clear();
            Devices.AddRange(_initDevices.Where((AssetManagementDeviceDTO x) => x.CustomerI3D == CustomerI3D && x.CustomerSiteI3D == CustomerSiteI3D));
            DeviceI3D = dto.DeviceI3D;
            // Only the Device scope uses the single Setting; the workstation and server slots are
            // left null for it.
            Setting = dto.Settings;
            WorkstationSetting = null;
            ServerSetting = null;
        }
        else if (dto.CustomerI3D.HasValue && dto.CustomerSiteI3D.HasValue && !dto.DeviceI3D.HasValue)
        {
            AssignmentKind = ExceptionRuleAssignmentKind.CustomerSite;
            CustomerI3D = dto.CustomerI3D;
            CustomerSites.Clear();
            CustomerSites.AddRange(_initCustomerSites.Where((CustomerSiteDTO x) => x.CustomerI3D == CustomerI3D));
            CustomerSiteI3D = dto.CustomerSiteI3D;
            Setting = null;
            WorkstationSetting = dto.WorkstationSettings ?? dto.Settings;
            ServerSetting = dto.ServerSettings ?? dto.Settings;
        }
        else
        {
            AssignmentKind = ExceptionRuleAssignmentKind.Category;
            CustomerI3D = dto.CustomerI3D;
            CustomerSites.Clear();
            CustomerSites.AddRange(_initCustomerSites.Where((CustomerSiteDTO x) => x.CustomerI3D == CustomerI3D));
            CustomerSiteI3D = dto.CustomerSiteI3D;
            WorkstationSetting = dto.WorkstationSettings ?? dto.Settings;
            ServerSetting = dto.ServerSettings ?? dto.Settings;
            Setting = null;
        }
        // A setting that loaded as the raw enum value 3 is stored as null, so the editor shows it
        // as unset and CheckForError treats it as missing.
        if (Setting == (WindowsUpdateSpecialProductSettingsEnum)3)
        {
            Setting = null;
        }
        if (WorkstationSetting == (WindowsUpdateSpecialProductSettingsEnum)3)
        {
            WorkstationSetting = null;
        }
        if (ServerSetting == (WindowsUpdateSpecialProductSettingsEnum)3)
        {
            ServerSetting = null;
        }
        SetUnchanged();
    }

    private void InitializeLists()
    {
        _initCustomerSites = new List<CustomerSiteDTO>();
        _initDevices = new List<AssetManagementDeviceDTO>();
        _initUpdates = new List<WindowsUpdateDeviceDTO>();
        _initCategories = new List<WindowsUpdateCategoryDTO>();
        Customers = new ObservableCollection<CustomerPreviewDTO>();
        CustomerSites = new ObservableCollection<CustomerSiteDTO>();
        Devices = new ObservableCollection<AssetManagementDeviceDTO>();
        AffectedUpdates = new ObservableCollection<WindowsUpdateOverviewModel>();
    }

    /// <summary>
    /// Inserts each customer through AddSorted keyed on Name, one at a time, into the collection
    /// that InitializeLists created.
    /// </summary>
    private void CreateSortedCustomers(List<CustomerPreviewDTO> customers)
    {
        foreach (CustomerPreviewDTO customer in customers)
        {
            Customers.AddSorted(customer, (CustomerPreviewDTO f) => f.Name);
        }
    }

    public bool HasError
    {
        get
        {
            return _hasError;
        }
        set
        {
            Set(ref _hasError, value, "HasError");
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string Name
    {
        get
        {
            return _name;
        }
        set
        {
            Set(ref _name, value, "Name");
            // Every Name change re-runs validation, so clearing the name immediately sets
            // HasError.
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string Comment
    {
        get
        {
            return _comment;
        }
        set
        {
            Set(ref _comment, value, "Comment");
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public ExceptionRuleKind FilterKind
    {
        get
        {
            return _filterKind;
        }
        set
        {
            // Returning on an unchanged kind keeps the current filter values, which
            // SetDataFilterToStandard would otherwise reset.
            if (value == _filterKind)
            {
                return;
            }
            Set(ref _filterKind, value, "FilterKind");
            // Each assignment inside this call triggers its own setter, so the affected list and
            // validation are recomputed several times before the final pass below.
            SetDataFilterToStandard();
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string TitleFilter
    {
        get
        {
            return _titleFilter;
        }
        set
        {
            Set(ref _titleFilter, value, "TitleFilter");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string UpdateId
    {
        get
        {
            return _updateId;
        }
        set
        {
            Set(ref _updateId, value, "UpdateId");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string UpdateName
    {
        get
        {
            return _updateName;
        }
        set
        {
            Set(ref _updateName, value, "UpdateName");
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string KbNumber
    {
        get
        {
            return _kbNumber;
        }
        set
        {
            Set(ref _kbNumber, value, "KbNumber");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string CategoryId
    {
        get
        {
            return _categoryId;
        }
        set
        {
            Set(ref _categoryId, value, "CategoryId");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public string CategoryName
    {
        get
        {
            return _categoryName;
        }
        set
        {
            Set(ref _categoryName, value, "CategoryName");
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool? BetaUpdates
    {
        get
        {
            return _betaUpdates;
        }
        set
        {
            Set(ref _betaUpdates, value, "BetaUpdates");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public ExceptionRuleAssignmentKind AssignmentKind
    {
        get
        {
            return _assignmentKind;
        }
        set
        {
            // Reassigning the same kind does nothing, so existing IDs and settings stay in place.
            if (value != _assignmentKind)
            {
                // These resets run while the old kind is still stored, so their nested
                // CheckForError calls test the old kind; the call after Set gives the result for
                // the new kind.
                CustomerI3D = null;
                CustomerSiteI3D = null;
                DeviceI3D = null;
                Setting = null;
                WorkstationSetting = null;
                ServerSetting = null;
                Set(ref _assignmentKind, value, "AssignmentKind");
                CheckForError();
            }
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int? CustomerI3D
    {
        get
        {
            return _customerI3D;
        }
        set
        {
            // The site is always dropped, even when the same customer is chosen again, and through
            // the site setter the device is dropped as well.
            CustomerSiteI3D = null;
            if (!value.HasValue)
            {
                CustomerSites.Clear();
            }
            else if (value != _customerI3D)
            {
                CustomerSites.Clear();
                foreach (CustomerSiteDTO item in _initCustomerSites.Where((CustomerSiteDTO x) => x.CustomerI3D == value))
                {
                    CustomerSites.AddSorted(item, (CustomerSiteDTO x) => x.Name);
                }
            }
            Set(ref _customerI3D, value, "CustomerI3D");
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int? CustomerSiteI3D
    {
        get
        {
            return _customerSiteI3D;
        }
        set
        {
            DeviceI3D = null;
            if (!value.HasValue)
            {
                Devices.Clear();
            }
            else if (value != _customerSiteI3D)
            {
                Devices.Clear();
                // Devices must match both the current customer and the new site, so CustomerI3D
                // has to be set before this property.
                foreach (AssetManagementDeviceDTO item in _initDevices.Where((AssetManagementDeviceDTO x) => x.CustomerI3D == CustomerI3D && x.CustomerSiteI3D == value))
                {
                    Devices.AddSorted(item, (AssetManagementDeviceDTO x) => x.ShortName);
                }
            }
            Set(ref _customerSiteI3D, value, "CustomerSiteI3D");
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public int? DeviceI3D
    {
        get
        {
            return _deviceI3D;
        }
        set
        {
            Set(ref _deviceI3D, value, "DeviceI3D");
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public WindowsUpdateSpecialProductSettingsEnum? Setting
    {
        get
        {
            return _setting;
        }
        set
        {
            Set(ref _setting, value, "Setting");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public WindowsUpdateSpecialProductSettingsEnum? WorkstationSetting
    {
        get
        {
            return _workstationSetting;
        }
        set
        {
            Set(ref _workstationSetting, value, "WorkstationSetting");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public WindowsUpdateSpecialProductSettingsEnum? ServerSetting
    {
        get
        {
            return _serverSetting;
        }
        set
        {
            Set(ref _serverSetting, value, "ServerSetting");
            GetAffectedUpdates();
            CheckForError();
        }
    }

    public ObservableCollection<CustomerPreviewDTO> Customers
    {
        get
        {
            return _customers;
        }
        set
        {
            Set(ref _customers, value, "Customers");
        }
    }

    public ObservableCollection<CustomerSiteDTO> CustomerSites
    {
        get
        {
            return _customerSites;
        }
        set
        {
            Set(ref _customerSites, value, "CustomerSites");
        }
    }

    public ObservableCollection<AssetManagementDeviceDTO> Devices
    {
        get
        {
            return _devices;
        }
        set
        {
            Set(ref _devices, value, "Devices");
        }
    }

    public ObservableCollection<WindowsUpdateOverviewModel> AffectedUpdates
    {
        get
        {
            return _affectedUpdates;
        }
        set
        {
            Set(ref _affectedUpdates, value, "AffectedUpdates");
        }
    }

    private void SetDataFilterToStandard()
    {
        // Each case empties every filter field except the one belonging to the chosen kind; for
        // example, switching from Update to KbArticle clears UpdateId and UpdateName and leaves
        // KbNumber as it was.
        switch (FilterKind)
        {
            case ExceptionRuleKind.Title:
                UpdateId = string.Empty;
                UpdateName = string.Empty;
                KbNumber = string.Empty;
                CategoryId = string.Empty;
                CategoryName = string.Empty;
                BetaUpdates = null;
                break;
            case ExceptionRuleKind.Update:
                TitleFilter = string.Empty;
                KbNumber = string.Empty;
                CategoryId = string.Empty;
                CategoryName = string.Empty;
                BetaUpdates = null;
                break;
            case ExceptionRuleKind.KbArticle:
                TitleFilter = string.Empty;
                UpdateId = string.Empty;
                UpdateName = string.Empty;
                CategoryId = string.Empty;
                CategoryName = string.Empty;
                BetaUpdates = null;
                break;
            // The Category case keeps CategoryId and CategoryName and clears the rest; the Beta
            // case keeps BetaUpdates.
            case ExceptionRuleKind.Category:
                TitleFilter = string.Empty;
                KbNumber = string.Empty;
                UpdateId = string.Empty;
                UpdateName = string.Empty;
                BetaUpdates = null;
                break;
            case ExceptionRuleKind.Beta:
                TitleFilter = string.Empty;
                KbNumber = string.Empty;
                UpdateId = string.Empty;
                UpdateName = string.Empty;
                CategoryId = string.Empty;
                CategoryName = string.Empty;
                break;
        }
        CheckForError();
    }

    /// <summary>
    /// All filter fields are copied whatever the kind; the inactive ones hold the empty strings set
    /// by SetDataFilterToStandard, so the loading constructor's blank checks skip them and restore
    /// the same kind.
    /// </summary>
    public AssetManagementWindowsUpdateSpecialProductSettingsDTO ToDto()
    {
        AssetManagementWindowsUpdateSpecialProductSettingsDTO assetManagementWindowsUpdateSpecialProductSettingsDTO = new AssetManagementWindowsUpdateSpecialProductSettingsDTO
        {
            I3D = base.I3D,
            UpdateGUID = UpdateId,
            KBArticleGUID = KbNumber,
            CategoryGUID = CategoryId,
            TitleFilter = TitleFilter,
            Comment = Comment,
            TitleForSpecialProduct = Name,
            CustomerI3D = CustomerI3D,
            CustomerSiteI3D = CustomerSiteI3D,
            DeviceI3D = DeviceI3D,
            Settings = Setting,
            WorkstationSettings = WorkstationSetting,
            ServerSettings = ServerSetting
        };
        // OptionalUpdates is only sent for Beta rules; every other kind writes null.
        if (FilterKind == ExceptionRuleKind.Beta)
        {
            assetManagementWindowsUpdateSpecialProductSettingsDTO.OptionalUpdates = BetaUpdates;
        }
        else
        {
            assetManagementWindowsUpdateSpecialProductSettingsDTO.OptionalUpdates = null;
        }
        return assetManagementWindowsUpdateSpecialProductSettingsDTO;
    }

    /// <summary>
    /// Recomputes HasError from scratch on each call; any failing rule sets it, and none clears it
    /// again. For example, a Customer rule named "X" with TitleFilter "cumulative", CustomerI3D 7,
    /// WorkstationSetting set and ServerSetting null passes every check, so HasError stays false.
    /// </summary>
    private void CheckForError()
    {
        HasError = false;
        // The filter check does not look at FilterKind; it passes when any filter value is
        // non-blank or BetaUpdates is true.
        if (string.IsNullOrWhiteSpace(UpdateId) && string.IsNullOrWhiteSpace(TitleFilter) && string.IsNullOrWhiteSpace(KbNumber) && string.IsNullOrWhiteSpace(CategoryId) && !(BetaUpdates ?? false))
        {
            HasError = true;
        }
        if (string.IsNullOrWhiteSpace(Name))
        {
            HasError = true;
        }
        // The Global, Customer, CustomerSite and Category scopes need at least one of the
        // workstation and server settings; the scoped ones also need their ID.
        if (AssignmentKind == ExceptionRuleAssignmentKind.Global && !WorkstationSetting.HasValue && !ServerSetting.HasValue)
        {
            HasError = true;
        }
        if (AssignmentKind == ExceptionRuleAssignmentKind.Customer && ((!WorkstationSetting.HasValue && !ServerSetting.HasValue) || !CustomerI3D.HasValue))
        {
            HasError = true;
        }
        if (AssignmentKind == ExceptionRuleAssignmentKind.CustomerSite && ((!WorkstationSetting.HasValue && !ServerSetting.HasValue) || !CustomerSiteI3D.HasValue))
        {
            HasError = true;
        }
        // The Category scope is validated like CustomerSite: it needs a site and at least one of
        // the two settings.
        if (AssignmentKind == ExceptionRuleAssignmentKind.Category && (!CustomerSiteI3D.HasValue || (!WorkstationSetting.HasValue && !ServerSetting.HasValue)))
        {
            HasError = true;
        }
        // The Device scope needs the single Setting and a device; the workstation and server slots
        // are ignored here.
        if (AssignmentKind == ExceptionRuleAssignmentKind.Device && (!Setting.HasValue || !DeviceI3D.HasValue))
        {
            HasError = true;
        }
    }

    /// <summary>
    /// Public and also called by most setters; it always clears the list first, so a blank filter
    /// value or a false beta flag leaves AffectedUpdates empty.
    /// </summary>
    public void GetAffectedUpdates()
    {
        AffectedUpdates.Clear();
        List<WindowsUpdateDeviceDTO> list = new List<WindowsUpdateDeviceDTO>();
        if (FilterKind == ExceptionRuleKind.Title && !string.IsNullOrWhiteSpace(TitleFilter))
        {
            // Regex.Escape makes the filter literal, so this is a case-insensitive substring test;
            // for example, "net" matches ".NET Framework", and a "." in the filter matches only a
            // dot.
            list = _initUpdates.Where((WindowsUpdateDeviceDTO x) => Regex.IsMatch(x.Update.Title, Regex.Escape(TitleFilter), RegexOptions.IgnoreCase)).ToList();
        }
        if (FilterKind == ExceptionRuleKind.Update && !string.IsNullOrWhiteSpace(UpdateId))
        {
            list = _initUpdates.Where((WindowsUpdateDeviceDTO x) => x.Update.UpdateID == UpdateId).ToList();
        }
        if (FilterKind == ExceptionRuleKind.KbArticle && !string.IsNullOrWhiteSpace(KbNumber))
        {
            // Plain substring test on the KB article text, so "50" matches every KB value
            // containing those two digits.
            list = _initUpdates.Where((WindowsUpdateDeviceDTO x) => x.Update.KBArticle.Contains(KbNumber)).ToList();
        }
        if (FilterKind == ExceptionRuleKind.Category && !string.IsNullOrWhiteSpace(CategoryId))
        {
            // An update matches when any of its categories carries the chosen GUID.
            list = _initUpdates.Where((WindowsUpdateDeviceDTO x) => x.Categories.Select((WindowsUpdateCategoryDTO y) => y.CategoryGUID).Contains(CategoryId)).ToList();
        }
        if (FilterKind == ExceptionRuleKind.Beta && (BetaUpdates ?? false))
        {
            list = _initUpdates.Where((WindowsUpdateDeviceDTO x) => x.Update.IsBeta).ToList();
        }
        foreach (WindowsUpdateDeviceDTO item in list)
        {
            // Each match is wrapped for display with null passed for the other two constructor
            // arguments.
            AffectedUpdates.Add(new WindowsUpdateOverviewModel(item, null, null));
        }
    }
}
