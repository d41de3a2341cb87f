/*
 * Backs the settings page for user-defined fields: it loads fields from the custom category
 * service through an empty filter, shows those of one object kind at a time, and writes changes
 * back when the settings are accepted. Fields are split across two lists, with Columns holding the
 * other kinds and SelectedObjectTypeColumns the selected kind. LoadSelectedTypeColumns moves
 * fields between the two whenever the selection changes or a field is added. Add, edit and remove
 * open a management dialog or call the service, and AcceptChanges merges both lists to save them
 * and then sends the collected deletions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings
{
  public class CustomCategoryColumnSettingsViewModel : SettingsPage
  {
    private readonly IWindowManager _windowManager;
    private readonly IMessageManager _messageManager;
    private ObservableCollection<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind> _objectTypes;
    private ObservableCollection<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType> _dataTypes;
    private Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind _selectedObjectType;
    private List<AssetManagementCustomCategoryColumn> _columns;
    private ObservableCollection<AssetManagementCustomCategoryColumn> _selectedObjectTypeColumns;
    /// <summary>
    /// Fields removed while they had an I3D above zero; AcceptChanges sends their I3Ds to the
    /// delete call again.
    /// </summary>
    private List<AssetManagementCustomCategoryColumn> _deletedColumns;

    public CustomCategoryColumnSettingsViewModel(IWindowManager windowManager, IMessageManager messageManager, IAuthenticationHandler authenticationHandler) : base(true)
    {
      _windowManager = windowManager;
      _messageManager = messageManager;
      Image = new BitmapImage(ResourceLinks.Table);
      DisplayName = LocalizedStrings.CustomCategoryColumnSettingsViewModel_CustomCategoryColumnSettingsViewModel_EigeneFelder;
      // Blocks until the rights check finishes; the page is enabled only when the check succeeds
      // and Features.DalrotiaSmallLicense is not set.
      var result = authenticationHandler.HasRight(20800083).WaitAndUnwrapException();
      IsEnabled = result.IsSuccess && !Features.DalrotiaSmallLicense;
      InitCommands();
    }

    public void InitCommands()
    {
      //The command has to be asynchron because it would b locked by the event (otherwise)
      AddCommand = new AsyncCommand(Add);
      EditCommand = new DelegateCommand(EditSelected);
      RemoveCommand = new DelegateCommand(Remove);
      OpenColumnManagementCommand = new DelegateCommand<object>(OpenColumnManagement);
    }

    private void OpenColumnManagement(object obj)
    {
      // The command parameter arrives untyped from the view; anything other than a field is
      // ignored.
      if (!(obj is AssetManagementCustomCategoryColumn column))
      {
        return;
      }
      var vm = IoC.Get<CustomCategoryColumnSettingsManagementViewModel>();
      // Initialize is started without waiting for it; Forget lets it run on in the background.
      vm.Initialize(column).Forget();
      var windowSettings = WindowSettings.WithSize(600, 400, 600, 400);

      _windowManager.ShowDialogAsync(vm, settings: windowSettings);

      // Swaps in a new collection holding the same items, so the property change notification
      // makes the bound list re-read the fields edited in the dialog.
      var columsListCopy = SelectedObjectTypeColumns.ToList();

      SelectedObjectTypeColumns = null;

      SelectedObjectTypeColumns = new ObservableCollection<AssetManagementCustomCategoryColumn>(columsListCopy);
    }

    public override async Task<Result> AcceptChanges()
    {
      // With nothing loaded there is nothing to save, so the page reports success without calling
      // the service.
      if (Columns == null)
      {
        return Result.AsSuccess();
      }

      var columnsToSave = Columns.ToList();
      if (SelectedObjectTypeColumns != null)
      {
        // Adds the shown type's fields to a copy so that the save covers every type, while
        // Columns keeps only the other types' fields.
        columnsToSave.AddRange(SelectedObjectTypeColumns);
      }
      // Fields of every kind are converted to DTOs and sent in one call; this result is returned
      // only if the delete step below does not fail.
      var saveResult = await IoC.Get<IAssetManagementCustomCategoryService>().SaveOrUpdateAssetManagementCustomCategoryColumns(columnsToSave.Select(x => x.ToDTO()).ToList());

      // Deletion runs after the save; if it fails, the message is shown and its result replaces
      // the save result, so a successful save followed by a failed delete still yields a failed
      // result.
      if (DeletedColumns?.Count > 0)
      {
        var deleteResult = await IoC.Get<IAssetManagementCustomCategoryService>().DeleteAssetManagementCustomCategoryColumns(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategoryColumnFilter()
        {
          I3Ds = DeletedColumns.Select(x => x.I3D).ToList()
        });
        if (!deleteResult.IsSuccess)
        {
          _messageManager.ShowError(LocalizedStrings.CustomCategoryColumnSettingsViewModel_AcceptChanges_FehlerBeimLöschen + Environment.NewLine + deleteResult.Message, LocalizedStrings.LocalizedStrings_Error, MessageBoxButton.OK, MessageBoxImage.Error);
          return deleteResult;
        }
      }

      return saveResult;
    }

    protected override string[] GetTags()
    {
      return new[] { LocalizedStrings.CustomCategoryColumnSettingsViewModel_GetTags_Felder, LocalizedStrings.CustomCategoryColumnSettingsViewModel_GetTags_Spalten, LocalizedStrings.ApprovalPolicySettingsView_Kategorien, LocalizedStrings.CustomCategoryColumnSettingsViewModel_GetTags_Benutzerdefiniert, LocalizedStrings.CustomCategoryColumnSettingsViewModel_GetTags_Eigene };
    }

    public async Task Add()
    {
      var column = new AssetManagementCustomCategoryColumn(new AssetManagementCustomCategoryColumnDTO()
      {
        ObjectKind = SelectedObjectType
      });



      var vm = IoC.Get<CustomCategoryColumnSettingsManagementViewModel>();
      vm.Initialize(column).Forget();
      var windowSettings = WindowSettings.WithSize(800, 600, 600, 400);
      var result = await _windowManager.ShowDialogAsync(vm, settings: windowSettings);

      // Only an explicit false from the dialog discards the field; any other result, null
      // included, goes on to add it.
      if (result == false)
      {
        return;
      }

      // Takes the column held by the dialog's model, which may be a different instance from the
      // one passed in.
      column = vm.ColumnModel.Column;

      // Adding first and then re-partitioning lets LoadSelectedTypeColumns move the field into
      // Columns if the dialog gave it a different object kind.
      SelectedObjectTypeColumns.Add(column);
      LoadSelectedTypeColumns();
    }

    public ICommand AddCommand { get; set; }

    public void EditSelected()
    {
      OpenColumnManagement(SelectedColumn);
    }

    public ICommand EditCommand { get; set; }

    public async void Remove()
    {
      if (SelectedColumn == null)
      {
        return;
      }

      if (DeletedColumns == null)
      {
        DeletedColumns = new List<AssetManagementCustomCategoryColumn>();
      }

      // Only fields with an I3D above zero are queued for deletion; a field with I3D 0 is just
      // dropped from the list.
      if (SelectedColumn?.I3D > 0)
      {
        DeletedColumns.Add(SelectedColumn);
      }

      // The call sends every queued I3D, not only the selected one, so earlier removals are sent
      // again; with nothing queued, the filter carries an empty list.
      var deleteResult = await IoC.Get<IAssetManagementCustomCategoryService>().DeleteAssetManagementCustomCategoryColumns(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategoryColumnFilter()
      {
        I3Ds = DeletedColumns.Select(x => x.I3D).ToList()
      });

      // The field leaves the shown list only when the service reports success; it stays in
      // DeletedColumns either way.
      if (deleteResult.IsSuccess)
      {
        SelectedObjectTypeColumns.Remove(SelectedColumn);
      }
      else
      {
        _messageManager.ShowError(LocalizedStrings.CustomCategoryColumnSettingsViewModel_Remove_FehlerBeimLöschen + Environment.NewLine + deleteResult.Message, LocalizedStrings.LocalizedStrings_Error, MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    public ICommand RemoveCommand { get; set; }

    public ICommand<object> OpenColumnManagementCommand { get; set; }

    public override async Task Initialize()
    {
      await base.Initialize();
      LoadingText = LocalizedStrings.CustomCategoryColumnSettingsViewModel_LoadData_LadeDaten;
      // Offers every object kind except None and PresentableObject, while DataTypes below lists
      // every field type.
      ObjectTypes = new ObservableCollection<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind>(Enum.GetValues(typeof(Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind)).Cast<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind>().Where(x => x != Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.None && x != Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.PresentableObject));
      DataTypes = new ObservableCollection<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType>(Enum.GetValues(typeof(Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType)).Cast<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType>());

      var columnsResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategoryColumnFilter());

      // Columns is rebuilt from the returned data, replacing any earlier list.
      Columns = columnsResult.Data.Select(x => new AssetManagementCustomCategoryColumn(x)).ToList();

      // Partitioning replaces the bound collection, so it runs on the UI thread through the
      // dispatcher.
      Application.Current.Dispatcher.Invoke(() =>
      {
        LoadSelectedTypeColumns();
      });
    }

    public ObservableCollection<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind> ObjectTypes
    {
      get => _objectTypes;
      set
      {
        if (Equals(value, _objectTypes))
        {
          return;
        }
        _objectTypes = value;
        NotifyOfPropertyChange();
      }
    }

    public Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind SelectedObjectType
    {
      get => _selectedObjectType;
      set
      {
        // Choosing a different kind re-partitions at once; setting the same kind again does
        // nothing.
        if (value == _selectedObjectType)
        {
          return;
        }
        _selectedObjectType = value;
        NotifyOfPropertyChange();
        LoadSelectedTypeColumns();
      }
    }

    /// <summary>
    /// Puts the shown fields back into Columns, then moves every field of SelectedObjectType out
    /// into a fresh collection. For example, with Columns [B (kind Y)] and shown [A (kind X)],
    /// switching to Y first gives Columns [B, A], then shown [B] and Columns [A].
    /// </summary>
    private void LoadSelectedTypeColumns()
    {
      if (Columns == null)
      {
        Columns = new List<AssetManagementCustomCategoryColumn>();
      }

      if (SelectedObjectTypeColumns != null)
      {
        Columns.AddRange(SelectedObjectTypeColumns);
      }

      SelectedObjectTypeColumns = new ObservableCollection<AssetManagementCustomCategoryColumn>();

      // ToList takes a snapshot so that Columns can be changed inside the loop.
      foreach (var temp in Columns.Where(x => x.ObjectKind == SelectedObjectType).ToList())
      {
        SelectedObjectTypeColumns.Add(temp);
        Columns.Remove(temp);
      }
    }


    public ObservableCollection<Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType> DataTypes
    {
      get => _dataTypes;
      set
      {
        if (Equals(value, _dataTypes))
        {
          return;
        }
        _dataTypes = value;
        NotifyOfPropertyChange();
      }
    }

    public List<AssetManagementCustomCategoryColumn> Columns
    {
      get => _columns;
      set
      {
        if (Equals(value, _columns))
        {
          return;
        }
        _columns = value;
        NotifyOfPropertyChange();
      }
    }

    public ObservableCollection<AssetManagementCustomCategoryColumn> SelectedObjectTypeColumns
    {
      get => _selectedObjectTypeColumns;
      set
      {
        // Assigning the same instance raises no notification, which is why OpenColumnManagement
        // builds a new collection.
        if (Equals(value, _selectedObjectTypeColumns))
        {
          return;
        }
        _selectedObjectTypeColumns = value;
        NotifyOfPropertyChange();
      }
    }

    private AssetManagementCustomCategoryColumn _selectedColumn;
    public AssetManagementCustomCategoryColumn SelectedColumn
    {
      get => _selectedColumn;
      set
      {
        if (Equals(value, _selectedColumn))
        {
          return;
        }
        _selectedColumn = value;
        NotifyOfPropertyChange();
      }
    }

    public List<AssetManagementCustomCategoryColumn> DeletedColumns
    {
      get => _deletedColumns;
      set
      {
        if (Equals(value, _deletedColumns))
        {
          return;
        }
        _deletedColumns = value;
        NotifyOfPropertyChange();
      }
    }

    private string _loadingText;

    public string LoadingText
    {
      get => _loadingText;
      set
      {
        if (value == _loadingText)
        {
          return;
        }
        _loadingText = value;
        NotifyOfPropertyChange();
      }
    }

  }
}
