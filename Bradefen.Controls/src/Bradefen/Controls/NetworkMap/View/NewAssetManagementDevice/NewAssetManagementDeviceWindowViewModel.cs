/*
 * View model for the dialog that creates a new asset management device. The user picks one of
 * three fixed templates, which fills Name and Icon. The user may then edit Name. OK is enabled
 * only when Name holds visible text, and both commands signal the window through RequestClose.
 * After the dialog closes, the caller reads GetResult, which builds the device data from the
 * current Name and Icon alone.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.Resources;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice;

public class NewAssetManagementDeviceWindowViewModel : BindableBase
{
    #region Properties

    private ObservableCollection<NewDeviceItemTemplate> _templates;
    public ObservableCollection<NewDeviceItemTemplate> Templates
    {
        get => _templates;
        set => SetProperty(ref _templates, value, () => Templates);
    }

    private NewDeviceItemTemplate _selectedTemplate;
    public NewDeviceItemTemplate SelectedTemplate
    {
        get => _selectedTemplate;
        set
        {
            // The steps after SetProperty run on every assignment, even an unchanged one, so
            // setting the same template again still overwrites a Name the user has edited.
            SetProperty(ref _selectedTemplate, value, () => SelectedTemplate);
            // Description is cleared on each template change and is not used by GetResult.
            Description = String.Empty;
            if (value == null)
            {
                Name = string.Empty;
                Icon = null;
            }
            else
            {
                Name = value.DisplayName;
                Icon = value.Icon;
            }
        }
    }

    private string _name;
    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value, () => Name);
    }

    private string _description;
    public string Description
    {
        get => _description;
        set => SetProperty(ref _description, value, () => Description);
    }

    private ImageSource _icon;
    public ImageSource Icon
    {
        get => _icon;
        set => SetProperty(ref _icon, value, () => Icon);
    }
    #endregion

    public event EventHandler<bool?> RequestClose;
    public DelegateCommand OkCommand { get; }
    public DelegateCommand CancelCommand { get; }

    public NewAssetManagementDeviceWindowViewModel()
    {
        // Three templates are offered here; the converter in this namespace also knows ServerRack
        // and maps the same types to other icons.
        Templates = new ObservableCollection<NewDeviceItemTemplate>()
        {
            new NewDeviceItemTemplate()
            {
                Type = TemplateTypes.Building,
                DisplayName = "Gebäude",
                Icon = new BitmapImage(ResourceLinks.DocumentMap),
            },
            new NewDeviceItemTemplate()
            {
                Type = TemplateTypes.Level,
                DisplayName = "Stockwerk",
                Icon = new BitmapImage(ResourceLinks.OS),
            },
            new NewDeviceItemTemplate()
            {
                Type = TemplateTypes.Room,
                DisplayName = "Raum",
                Icon = new BitmapImage(ResourceLinks.Project),
            },
        };
        // Whitespace-only names such as "   " leave OK disabled; Cancel has no condition.
        OkCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true), () => !string.IsNullOrWhiteSpace(Name));
        CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
    }

    /// <summary>
    /// The chosen template's type is not carried into the result, and AssetType is always "Generic"
    /// whatever template was picked.
    /// </summary>
    public AssetManagementDeviceData GetResult()
    {
        return new AssetManagementDeviceData()
        {
            DisplayMember = Name,
            Image = Icon,
            AssetType = "Generic",
        };
    }
}
