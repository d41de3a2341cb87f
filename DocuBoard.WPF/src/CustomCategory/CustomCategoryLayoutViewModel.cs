/*
 * Shows and edits custom-category field values for one object, which is identified either by a SID
 * string or by an integer id, and lets the user rearrange the layout of its view. Initialize loads
 * users, columns, column settings and stored values through services resolved from IoC, then
 * builds a DynamicFieldsViewModel keyed by column id. Layout editing runs through events: the view
 * model raises SaveLayoutRequested or RestoreLayoutRequested. A save finishes when
 * OnLayoutBytesReceived is called with the serialized layout, which persists it and then leaves
 * customization mode. The _exitingViaCommand flag lets these command-driven exits skip the save
 * prompt in the IsCustomizationMode setter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Controls;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.WebServices.Core;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DevExpress.Mvvm;
using DevExpress.Utils.DPI;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.CustomCategory;

/// <summary>
/// A Caliburn Screen, so OnActivateAsync runs on each activation and resets customization mode
/// through the prompting setter.
/// </summary>
public class CustomCategoryLayoutViewModel : Screen
{
    #region Fields

    private DynamicFieldsViewModel _dynamicFieldsViewModel;
    private bool _isEditMode;
    /// <summary>
    /// Its Value holds the serialized layout as text; SaveLayout replaces the whole object with the
    /// copy the service returns.
    /// </summary>
    private AssetManagementCustomCategoryLayoutDTO _layout;
    private int _objectI3D;
    private AssetManagementCustomCategoryObjectKind _objectKind;
    private bool _isLoading;
    private string _loadingText;
    private readonly IWindowManager _windowManager;
    private readonly IMessageManager _messageManager;
    /// <summary>
    /// Active Directory users of the customer, sorted by display name; they must be loaded before
    /// columns are converted, because ADUsers fields receive this list.
    /// </summary>
    private List<AssetManagementADUserDTO> _users;
    private string _objectSid;
    private int _customerI3D;
    private bool _isCustomizationMode;
    /// <summary>
    /// UTF-8 bytes of Layout.Value taken when customization mode is entered; replayed on cancel or
    /// on a "No" answer. If Layout.Value is null at that moment, the previous snapshot is kept.
    /// </summary>
    private byte[] _layoutBeforeEdit;
    private bool _hasLayoutGroupsInAvailableItems;
    /// <summary>
    /// True only around the programmatic exits in CancelLayoutEdit and OnLayoutBytesReceived, so
    /// that those exits bypass the save prompt.
    /// </summary>
    private bool _exitingViaCommand;

    #endregion

    #region Constructors

    public CustomCategoryLayoutViewModel(IWindowManager windowManager, IMessageManager messageManager)
    {
        _windowManager = windowManager;
        _messageManager = messageManager;

        InitCommands();
    }

    #endregion

    #region Commands

    public ICommand SaveDataCommand { get; set; }
    public ICommand OpenSettingsCommand { get; set; }
    public ICommand CancelLayoutEditCommand { get; set; }
    public ICommand SaveLayoutCommand { get; set; }
    public ICommand CleanupAvailableItemsCommand { get; set; }

    #endregion

    #region Events

    /// <summary>
    /// Carries the layout bytes to reapply; it is raised only when a snapshot exists.
    /// </summary>
    public event EventHandler<byte[]> RestoreLayoutRequested;
    /// <summary>
    /// Raised with a null payload; the serialized layout comes back later through
    /// OnLayoutBytesReceived.
    /// </summary>
    public event EventHandler<byte[]> SaveLayoutRequested;
    public event EventHandler RefreshLayoutRequested;
    public event EventHandler CleanupAvailableItemsRequested;

    #endregion

    #region Properties

    public AssetManagementCustomCategoryLayoutDTO Layout
    {
        get { return _layout; }
        set
        {
            if (object.Equals(value, _layout))
            {
                return;
            }

            _layout = value;
            NotifyOfPropertyChange(() => Layout);
        }
    }

    public bool IsEditMode
    {
        get { return _isEditMode; }
        set
        {
            if (value == _isEditMode)
            {
                return;
            }

            _isEditMode = value;
            NotifyOfPropertyChange(() => IsEditMode);
        }
    }

    public DynamicFieldsViewModel DynamicFieldsViewModel
    {
        get { return _dynamicFieldsViewModel; }
        set
        {
            if (Equals(value, _dynamicFieldsViewModel))
            {
                return;
            }

            _dynamicFieldsViewModel = value;
            NotifyOfPropertyChange(() => DynamicFieldsViewModel);
        }
    }

    public AssetManagementCustomCategoryObjectKind ObjectKind
    {
        get { return _objectKind; }
        set
        {
            if (value == _objectKind)
            {
                return;
            }

            _objectKind = value;
            NotifyOfPropertyChange(() => ObjectKind);
        }
    }

    public int ObjectI3D
    {
        get { return _objectI3D; }
        set
        {
            if (value == _objectI3D)
            {
                return;
            }

            _objectI3D = value;
            NotifyOfPropertyChange(() => ObjectI3D);
        }
    }

    public string ObjectSid
    {
        get { return _objectSid; }
        set
        {
            if (value == _objectSid)
            {
                return;
            }

            _objectSid = value;
            NotifyOfPropertyChange(() => ObjectSid);
        }
    }

    public string LoadingText
    {
        get { return _loadingText; }
        set
        {
            if (value == _loadingText)
            {
                return;
            }

            _loadingText = value;
            NotifyOfPropertyChange(() => LoadingText);
        }
    }

    public bool IsLoading
    {
        get { return _isLoading; }
        set
        {
            if (value == _isLoading)
            {
                return;
            }

            _isLoading = value;
            NotifyOfPropertyChange(() => IsLoading);
        }
    }

    public bool IsCustomizationMode
    {
        get { return _isCustomizationMode; }
        set
        {
            if (value == _isCustomizationMode)
            {
                return;
            }

            // A user toggle that leaves customization mode asks whether to save. Cancel keeps the
            // field true and re-raises the notification so a bound control snaps back. Yes raises
            // the save request and returns without clearing the flag; OnLayoutBytesReceived clears
            // it later. No restores the snapshot and falls through to set false.
            if (!value && _isCustomizationMode && !_exitingViaCommand)
            {
                var result = _messageManager.Show(
                    LocalizedStrings.CustomCategoryLayoutViewModel_SaveChangesPrompt,
                    LocalizedStrings.CustomCategoryLayoutViewModel_SaveChangesTitle,
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (result == MessageBoxResult.Cancel)
                {
                    NotifyOfPropertyChange(() => IsCustomizationMode);
                    return;
                }

                if (result == MessageBoxResult.Yes)
                {
                    SaveLayoutAndExitEditMode();
                    return;
                }

                if (_layoutBeforeEdit != null)
                {
                    RestoreLayoutRequested?.Invoke(this, _layoutBeforeEdit);
                }
            }

            _isCustomizationMode = value;
            NotifyOfPropertyChange(() => IsCustomizationMode);
            NotifyOfPropertyChange(() => IsNotCustomizationMode);
            // Each entry into edit mode overwrites the snapshot with the current layout.
            if (value)
            {
                StoreOriginalLayoutOnEdit();
            }
        }
    }

    /// <summary>
    /// Computed value, so the IsCustomizationMode setter raises its change notification by hand.
    /// </summary>
    public bool IsNotCustomizationMode => !_isCustomizationMode;

    public bool HasLayoutGroupsInAvailableItems
    {
        get { return _hasLayoutGroupsInAvailableItems; }
        set
        {
            if (value == _hasLayoutGroupsInAvailableItems)
            {
                return;
            }

            _hasLayoutGroupsInAvailableItems = value;
            // Re-evaluates CanCleanupAvailableItems so the cleanup command enables or disables
            // with this flag.
            NotifyOfPropertyChange(() => HasLayoutGroupsInAvailableItems);
            (CleanupAvailableItemsCommand as DelegateCommand)?.RaiseCanExecuteChanged();
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Called from the constructor; calling it again replaces every command instance.
    /// </summary>
    public void InitCommands()
    {
        SaveDataCommand = new AsyncCommand(SaveData);
        OpenSettingsCommand = new AsyncCommand(OpenSettingsWindow);
        CancelLayoutEditCommand = new DelegateCommand(CancelLayoutEdit);
        SaveLayoutCommand = new DelegateCommand(SaveLayoutAndExitEditMode);
        CleanupAvailableItemsCommand = new DelegateCommand(
            CleanupAvailableItems, CanCleanupAvailableItems);
    }

    private bool CanCleanupAvailableItems()
    {
        return HasLayoutGroupsInAvailableItems;
    }

    /// <summary>
    /// Runs four service calls in order: customer users, columns of the object kind, settings of
    /// those columns, and stored data filtered by those columns plus either the SID or the id. The
    /// order matters because the settings and data filters use the column ids, and the ADUsers
    /// conversion needs _users.
    /// </summary>
    public async Task Initialize(AssetManagementCustomCategoryObjectKind objectKind, int objectId, int customerI3D,
        string objectSid)
    {
        IsLoading = true;
        LoadingText = LocalizedStrings.CustomCategoryLayoutViewModel_Initialize_LadeLayout;

        ObjectKind = objectKind;
        ObjectI3D = objectId;
        ObjectSid = objectSid;

        this._customerI3D = customerI3D;

        var fieldDict = new Dictionary<DynamicField, object>();

        var userResult = await IoC.Get<IAssetManagementAdServerService>()
            .GetAllAssetManagementAdUserByCustomer(customerI3D);
        _users = userResult.Data.OrderBy(x => x.Displayname).ToList();

        var allAvailableColumns = await IoC.Get<IAssetManagementCustomCategoryService>()
            .GetAssetManagementCustomCategoryColumnsByFilter(
                new AssetManagementCustomCategoryColumnFilter() { ObjectKinds = new() { objectKind } });
        var allAvailableSettings = await IoC.Get<IAssetManagementCustomCategoryService>()
            .GetAssetManagementCustomCategorySettingsByFilter(
                new AssetManagementCustomCategorySettingFilter()
                {
                    ColumnI3Ds = allAvailableColumns.Data.Select(x => x.I3D).ToList()
                });

        var customDatasFilter = new AssetManagementCustomCategoryDataFilter()
        {
            ColumnI3Ds = allAvailableColumns.Data.Select(x => x.I3D).ToList()
        };

        // A non-blank SID takes precedence over the integer id; SaveData applies the same rule.
        if (!string.IsNullOrWhiteSpace(objectSid))
        {
            customDatasFilter.ObjectSids = new List<string>() { objectSid };
        }
        else
        {
            customDatasFilter.ObjectI3Ds = new List<int>() { objectId };
        }


        var customDataResult = await IoC.Get<IAssetManagementCustomCategoryService>()
            .GetAssetManagementCustomCategoryDatasByFilter(customDatasFilter);

        foreach (var column in allAvailableColumns.Data)
        {
            // The stored value wins; if there is no row for the column or its Value is null, the
            // column default is used. Example: column 7 with no stored row and DefaultValue "x"
            // starts as "x".
            var defaultValue = customDataResult?.Data?
                                   .FirstOrDefault(x => x.ColumnI3D == column.I3D)?.Value
                               ?? column.DefaultValue;

            fieldDict.Add(
                DynamicField.Create(column.I3D, column.Name,
                    ConvertFieldTypeToDynamicFieldKind(column.DataKind, allAvailableSettings.Data.ToList(), column.I3D)),
                defaultValue);
        }


        // Every call builds a fresh view model, so values from earlier edits are replaced by what
        // was just loaded.
        DynamicFieldsViewModel = new DynamicFieldsViewModel(fieldDict, this);
        IsLoading = false;
    }

    /// <summary>
    /// Copies from the stream's current position in 16 KB chunks until Read returns 0, then returns
    /// the accumulated bytes; it does not rewind the input.
    /// </summary>
    public static byte[] ReadFully(Stream input)
    {
        byte[] buffer = new byte[16 * 1024];
        using (MemoryStream ms = new MemoryStream())
        {
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }

            return ms.ToArray();
        }
    }

    /// <summary>
    /// Decodes the bytes as UTF-8 into the current Layout, which must be non-null, sends it as a
    /// one-element list, and adopts the first returned item. An empty result sets Layout to null.
    /// </summary>
    public async Task SaveLayout(byte[] layout)
    {
        Layout.Value = System.Text.Encoding.UTF8.GetString(layout);

        var saveOrUpdateAssetManagementCustomCategoryLayoutsResult = await IoC
            .Get<IAssetManagementCustomCategoryService>()
            .SaveOrUpdateAssetManagementCustomCategoryLayouts(new List<AssetManagementCustomCategoryLayoutDTO>()
            {
                Layout
            });

        Layout = saveOrUpdateAssetManagementCustomCategoryLayoutsResult.Data.FirstOrDefault();
    }

    public async Task SaveData()
    {
        // Nothing is sent when there are no field values.
        if (DynamicFieldsViewModel?.FieldValues != null && DynamicFieldsViewModel?.FieldValues.Count > 0)
        {
            var uploadCustomDatas = new List<AssetManagementCustomCategoryDataDTO>();

            foreach (var fieldValue in DynamicFieldsViewModel.FieldValues)
            {
                // Values are sent as their ToString text; a null value stays null.
                var dto = new AssetManagementCustomCategoryDataDTO()
                {
                    ColumnI3D = fieldValue.Key,
                    Value = fieldValue.Value?.ToString()
                };

                if (!string.IsNullOrWhiteSpace(ObjectSid))
                {
                    dto.ObjectSid = ObjectSid;
                    dto.ObjectI3D = -1; //damit wir die objektI3D nicht ausversehen liefern
                }
                else
                {
                    dto.ObjectI3D = ObjectI3D;
                }

                uploadCustomDatas.Add(dto);
            }

            var saveOrUpdateAssetManagementCustomCategoryDatasResult = await IoC
                .Get<IAssetManagementCustomCategoryService>()
                .SaveOrUpdateAssetManagementCustomCategoryDatas(uploadCustomDatas);

            var data = saveOrUpdateAssetManagementCustomCategoryDatasResult.Data;

            // The dictionary is rebuilt from the service response, so afterwards it holds the
            // stored values keyed by column id.
            DynamicFieldsViewModel.FieldValues.Clear();
            foreach (var d in data)
            {
                DynamicFieldsViewModel.FieldValues.Add(d.ColumnI3D, d.Value);
            }
        }
    }

    public async Task OpenSettingsWindow()
    {
        // Web user logins get a message and no settings dialog.
        if (TicketManager.LoginKind == WebLoginType.AssetManagementUserWeb)
        {
            _messageManager.Show(
                LocalizedStrings.CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_verfügung_,
                "Title",
                MessageBoxButton.OK,
                MessageBoxImage.Hand);
            return;
        }

        var openSettingsResult = IoC.Get<CustomCategoryColumnSettingsViewModel>();

        var settings =
            WindowSettings
                .WithSize(980, 580, 500, 300);

        await openSettingsResult.Initialize();

        await _windowManager.ShowDialogAsync(openSettingsResult, null, settings);

        // The dialog may have changed columns or settings, so everything is reloaded and the view
        // is then asked to refresh its layout.
        await Initialize(ObjectKind, ObjectI3D, _customerI3D, ObjectSid);

        RefreshLayoutRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Each kind reads its settings by this column id and setting name. Boolean is true when
    /// "InitValue" equals "true" ignoring case; Number uses a spin editor only when "EditorKind" is
    /// exactly "SpinInt"; ComboBox takes every "Items" value in order plus an "EditValueType" flag.
    /// Example: Items "A" and "B" with no EditValueType give items [A, B] and false. Unlisted kinds
    /// fall back to Text.
    /// </summary>
    public DynamicFieldKind ConvertFieldTypeToDynamicFieldKind(AssetManagementCustomCategoryFieldType fieldType,
        List<AssetManagementCustomCategorySettingDTO> settings, int columnI3D)
    {
        switch (fieldType)
        {
            case AssetManagementCustomCategoryFieldType.Boolean:
                return DynamicFieldKind.Boolean(settings
                    .FirstOrDefault(x => x.ColumnI3D == columnI3D && x.Name == "InitValue")?.Value?.ToLower() == "true");
            case AssetManagementCustomCategoryFieldType.Text:
                return DynamicFieldKind.Text();
            case AssetManagementCustomCategoryFieldType.Number:
                return DynamicFieldKind.Number(settings
                    .FirstOrDefault(x => x.ColumnI3D == columnI3D && x.Name == "EditorKind")?.Value == "SpinInt");
            case AssetManagementCustomCategoryFieldType.Image:
                return DynamicFieldKind.Image();
            case AssetManagementCustomCategoryFieldType.ComboBox:
                return DynamicFieldKind.ComboBox(settings
                    .Where(x => x.ColumnI3D == columnI3D && x.Name == "Items")?.Select(x => x.Value)?.ToArray(),
                    settings
                        .FirstOrDefault(x => x.ColumnI3D == columnI3D && x.Name == "EditValueType")?.Value?.ToLower() ==
                    "true");
            case AssetManagementCustomCategoryFieldType.RadioGroup:
                return DynamicFieldKind.RadioGroup(settings
                    .Where(x => x.ColumnI3D == columnI3D && x.Name == "Items")?.Select(x => x.Value)?.ToArray());
            case AssetManagementCustomCategoryFieldType.DateTime:
                return DynamicFieldKind.DateTime();
            case AssetManagementCustomCategoryFieldType.ADUsers:
                // Uses the list loaded earlier in Initialize; before that call it is null.
                return DynamicFieldKind.ADUsers(_users);
            case AssetManagementCustomCategoryFieldType.Password:
                return DynamicFieldKind.Password();
        }

        return DynamicFieldKind.Text();
    }

    protected override async Task OnActivateAsync(CancellationToken cancellationToken)
    {
        await base.OnActivateAsync(cancellationToken);
        IsCustomizationMode = false;
    }

    /// <summary>
    /// The snapshot is taken only when there is layout text to capture.
    /// </summary>
    private void StoreOriginalLayoutOnEdit()
    {
        if (Layout?.Value != null)
        {
            _layoutBeforeEdit = System.Text.Encoding.UTF8.GetBytes(Layout.Value);
        }
    }

    /// <summary>
    /// Restores first, then leaves the mode with the flag set so the setter skips its prompt; the
    /// flag is reset right afterwards.
    /// </summary>
    private void CancelLayoutEdit()
    {
        if (_layoutBeforeEdit != null)
        {
            RestoreLayoutRequested?.Invoke(this, _layoutBeforeEdit);
        }

        _exitingViaCommand = true;
        IsCustomizationMode = false;
        _exitingViaCommand = false;
    }

    /// <summary>
    /// Only raises the request; persisting and leaving the mode happen once the bytes arrive in
    /// OnLayoutBytesReceived.
    /// </summary>
    private void SaveLayoutAndExitEditMode()
    {
        SaveLayoutRequested?.Invoke(this, null);
    }

    /// <summary>
    /// Persists the layout before leaving customization mode, so a failing save throws while the
    /// mode is still active.
    /// </summary>
    public async Task OnLayoutBytesReceived(byte[] layoutBytes)
    {
        await SaveLayout(layoutBytes);

        _exitingViaCommand = true;
        IsCustomizationMode = false;
        _exitingViaCommand = false;
    }

    /// <summary>
    /// The cleanup itself is left to the event handler; the command runs only while
    /// HasLayoutGroupsInAvailableItems is true.
    /// </summary>
    private void CleanupAvailableItems()
    {
        CleanupAvailableItemsRequested?.Invoke(this, EventArgs.Empty);
    }

    #endregion
}
