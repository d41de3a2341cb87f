/*
 * Backs the agent personalization settings page. Initialize first fills the advisor names from
 * RepresentativeCstmSettings, then loads a ZenvirixAgentPersonalizationSettingsDTO through the
 * personalization settings service and copies it into bindable properties on the UI dispatcher.
 * AcceptChanges copies those properties back into the same DTO, or into a new one if none was
 * loaded, and saves it. Each image is held twice: as a byte array that is saved, and as a
 * BitmapImage preview built from those bytes. OpenFileBrowser, FillProperties and ClearUi update
 * both halves of each pair together. IsEnabled is set from a right check made in the constructor.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Images;
using File = System.IO.File;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using UserControl = System.Windows.Controls.UserControl;
using Caliburn.Micro;
using Color = System.Windows.Media.Color;
using DocuBoard.DAL;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent;
using Constants = Zenvirix.MVVM.Util.Constants;

public sealed class AgentConfigurationViewModel : SettingsPage
{
    private readonly IMessageManager _messageManager;

    private readonly IZenvirixAgentPersonalizationSettingsService _zenvirixAgentPersonalizationSettingsService;

    private readonly ICustomerService _bradefenSettingsService;

    private readonly ICustomerService _customerService;

    private readonly ICustomerSiteService _customerSiteService;

    // Service for checking if user is authorized
    private readonly IAuthenticationHandler _authenticationHandler;

    /// <summary>
    /// Before any load, the constructor sets CompanyColor to the default, so the page still shows
    /// that color if loading fails or finds no data.
    /// </summary>
    public AgentConfigurationViewModel(IZenvirixAgentPersonalizationSettingsService zenvirixAgentPersonalizationSettingsService,
                                       IMessageManager messageManager,
                                       ICustomerService bradefenSettingsService,
                                       ICustomerService customerService,
                                       ICustomerSiteService customerSiteService,
                                       IAuthenticationHandler authenticationHandler) : base(true)
    {
        _zenvirixAgentPersonalizationSettingsService = zenvirixAgentPersonalizationSettingsService;
        _messageManager = messageManager;
        _bradefenSettingsService = bradefenSettingsService;
        _customerService = customerService;
        _customerSiteService = customerSiteService;
        _authenticationHandler = authenticationHandler;

        DisplayName = LocalizedStrings.AgentConfigurationViewModel_AgentConfigurationViewModel_Personalisierung;
        Image = new BitmapImage(ResourceLinks.Zenvirix);

        CompanyColor = (Color)ColorConverter.ConvertFromString(Constants.ZenvirixDefaultColor);

        // The right check is waited on synchronously because a constructor cannot await; IsEnabled
        // takes IsSuccess from its result, so any failed check leaves IsEnabled false.
        var result = _authenticationHandler.HasRight(20800083)
            .WaitAndUnwrapException();

        IsEnabled = result.IsSuccess;

        InitCommands();
    }

    /// <summary>
    /// SetDefaultSettingsCommand runs ClearUi, which blanks the in-memory values only; nothing is
    /// written until AcceptChanges. OpenFileBrowserCommand expects the name of the byte-array
    /// property to fill as its parameter.
    /// </summary>
    private void InitCommands()
    {
        SetDefaultColorCommand = new DelegateCommand(SetDefaultColor);
        SetDefaultSettingsCommand = new DelegateCommand(ClearUi);
        OpenFileBrowserCommand = new DelegateCommand<object>(OpenFileBrowser);
    }

    public ICommand SetDefaultColorCommand { get; set; }
    public ICommand OpenFileBrowserCommand { get; set; }
    public ICommand SetDefaultSettingsCommand { get; set; }

    // Is not saved in the database
    // Therefore there are many field with Bitmaps 
    #region Properties
    private BitmapImage _companyLogoImage;

    /// <summary>
    /// These setters compare BitmapImage references with Equals, so every newly built preview
    /// raises a change notification even if it shows the same picture.
    /// </summary>
    public BitmapImage CompanyLogoImage
    {
        get => _companyLogoImage;
        set
        {
            if (Equals(value, _companyLogoImage)) return;
            _companyLogoImage = value;
            NotifyOfPropertyChange();
        }
    }

    private BitmapImage _companyIconImage;

    public BitmapImage CompanyIconImage
    {
        get => _companyIconImage;
        set
        {
            if (Equals(value, _companyIconImage)) return;
            _companyIconImage = value;
            NotifyOfPropertyChange();
        }
    }

    private BitmapImage _remoteMaintenanceLogoImage;

    public BitmapImage RemoteMaintenanceLogoImage
    {
        get => _remoteMaintenanceLogoImage;
        set
        {
            if (Equals(value, _remoteMaintenanceLogoImage)) return;
            _remoteMaintenanceLogoImage = value;
            NotifyOfPropertyChange();
        }
    }
    #endregion
    #region DatabaseValue
    private string _titleBarCaption;

    /// <summary>
    /// UpdateDatabaseValues saves at most the first 60 characters of this caption; the bound value
    /// itself is not shortened.
    /// </summary>
    public string TitleBarCaption
    {
        get => _titleBarCaption;
        set
        {
            if (value == _titleBarCaption) return;
            _titleBarCaption = value;
            NotifyOfPropertyChange();
        }
    }

    private byte[] _companyLogo;

    /// <summary>
    /// The byte arrays are what gets saved; Equals here compares array references, so a new array
    /// with identical bytes still notifies.
    /// </summary>
    public byte[] CompanyLogo
    {
        get => _companyLogo;
        set
        {
            if (Equals(value, _companyLogo)) return;
            _companyLogo = value;
            NotifyOfPropertyChange();
        }
    }

    private byte[] _companyIcon;

    public byte[] CompanyIcon
    {
        get => _companyIcon;
        set
        {
            if (Equals(value, _companyIcon)) return;
            _companyIcon = value;
            NotifyOfPropertyChange();
        }
    }

    private byte[] _remoteMaintenanceLogo;

    public byte[] RemoteMaintenanceLogo
    {
        get => _remoteMaintenanceLogo;
        set
        {
            if (Equals(value, _remoteMaintenanceLogo)) return;
            _remoteMaintenanceLogo = value;
            NotifyOfPropertyChange();
        }
    }

    private string _remoteMaintenanceDownloadlink;

    public string RemoteMaintenanceDownloadlink
    {
        get => _remoteMaintenanceDownloadlink;
        set
        {
            if (value == _remoteMaintenanceDownloadlink) return;
            _remoteMaintenanceDownloadlink = value;
            NotifyOfPropertyChange();
        }
    }

    private string _remoteMaintenanceButtontext;

    public string RemoteMaintenanceButtontext
    {
        get => _remoteMaintenanceButtontext;
        set
        {
            if (value == _remoteMaintenanceButtontext) return;
            _remoteMaintenanceButtontext = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showMandantAdress;

    public bool ShowMandantAdress
    {
        get => _showMandantAdress;
        set
        {
            if (value == _showMandantAdress) return;

            _showMandantAdress = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showPhonenumberSalesAdvOne;

    /// <summary>
    /// Stored as the DTO's ShowPhonenumberSales. The other Show properties with an Adv suffix
    /// likewise map to DTO names without it, in both FillProperties and UpdateDatabaseValues.
    /// </summary>
    public bool ShowPhonenumberSalesAdvOne
    {
        get => _showPhonenumberSalesAdvOne;
        set
        {
            if (value == _showPhonenumberSalesAdvOne) return;

            _showPhonenumberSalesAdvOne = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showPhonenumberSupportAdvTwo;

    public bool ShowPhonenumberSupportAdvTwo
    {
        get => _showPhonenumberSupportAdvTwo;
        set
        {
            if (value == _showPhonenumberSupportAdvTwo) return;

            _showPhonenumberSupportAdvTwo = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showNameAdvisorAdvOne;

    public bool ShowNameAdvisorAdvOne
    {
        get => _showNameAdvisorAdvOne;
        set
        {
            if (value == _showNameAdvisorAdvOne) return;

            _showNameAdvisorAdvOne = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showNameSalesAdvTwo;

    public bool ShowNameSalesAdvTwo
    {
        get => _showNameSalesAdvTwo;
        set
        {
            if (value == _showNameSalesAdvTwo) return;

            _showNameSalesAdvTwo = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showPictureSalesAdvTwo;

    public bool ShowPictureSalesAdvTwo
    {
        get => _showPictureSalesAdvTwo;
        set
        {
            if (value == _showPictureSalesAdvTwo) return;

            _showPictureSalesAdvTwo = value;
            NotifyOfPropertyChange();
        }
    }

    private bool _showPictureAdvisorAdvOne;

    public bool ShowPictureAdvisorAdvOne
    {
        get => _showPictureAdvisorAdvOne;
        set
        {
            if (value == _showPictureAdvisorAdvOne) return;

            _showPictureAdvisorAdvOne = value;
            NotifyOfPropertyChange();
        }
    }

    private Color _companyColor;

    /// <summary>
    /// Saved as the text from Color.ToString and parsed back with ColorConverter on load.
    /// </summary>
    public Color CompanyColor
    {
        get => _companyColor;
        set
        {
            if (Equals(value, _companyColor)) return;
            _companyColor = value;
            NotifyOfPropertyChange();
        }
    }

    private string _advisorOne;

    /// <summary>
    /// Not part of the saved DTO; LoadGlobalBradefenSettings fills it and GetTags uses it for
    /// search.
    /// </summary>
    public string AdvisorOne
    {
        get => _advisorOne;
        set
        {
            if (value == _advisorOne) return;
            _advisorOne = value;
            NotifyOfPropertyChange();
        }
    }

    private string _advisorTwo;

    public string AdvisorTwo
    {
        get => _advisorTwo;
        set
        {
            if (value == _advisorTwo) return;
            _advisorTwo = value;
            NotifyOfPropertyChange();
        }
    }

    private string _customTextField;

    public string CustomTextField
    {
        get => _customTextField;
        set => Set(ref _customTextField, value);
    }
    #endregion

    /// <summary>
    /// The parameter names the byte-array property to replace and is compared with the nameof
    /// values below. Any other value lets the user pick a file but changes nothing, and cancelling
    /// the dialog changes nothing either.
    /// </summary>
    private void OpenFileBrowser(object parameter)
    {
        using (var openFileDialog = new OpenFileDialog())
        {
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = LocalizedStrings
                .AgentConfigurationViewModel_OpenFileBrowser_All___PNG___Files___gif___bmp___ico___jpg___jpeg___png___gif___bmp___ico___jpg___jpeg___png___png;
            openFileDialog.FilterIndex = 0;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so picking a file does not change it for other code.
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                var filePath = openFileDialog.FileName;

                if (parameter.ToString() == nameof(CompanyLogo))
                {
                    // The chosen file is loaded as a BitmapImage, passed to ImageToThumbnail with
                    // 256 by 256, and converted to the bytes that get saved; the preview is then
                    // rebuilt from those bytes, so it shows exactly what will be stored.
                    CompanyLogo = BitmapImageHelper.BitmapImageToArray(
                        BitmapImageHelper.ImageToThumbnail(
                            new BitmapImage(new Uri(filePath)), 256, 256));

                    CompanyLogoImage = BitmapImageHelper.BytesToImage(CompanyLogo);
                }

                if (parameter.ToString() == nameof(CompanyIcon))
                {
                    openFileDialog.Filter = LocalizedStrings
                        .AgentConfigurationViewModel_OpenFileBrowser_Icon_Files_ico__ico;

                    // Icons are sized with 128 by 128, half the size used for the two logos.
                    CompanyIcon =
                        BitmapImageHelper.BitmapImageToArray(
                            BitmapImageHelper.ImageToThumbnail(new BitmapImage(new Uri(filePath)), 128, 128));

                    CompanyIconImage = BitmapImageHelper.BytesToImage(CompanyIcon);
                }

                if (parameter.ToString() == nameof(RemoteMaintenanceLogo))
                {
                    // The remote maintenance logo follows the same 256 by 256 path as the company
                    // logo.
                    RemoteMaintenanceLogo = BitmapImageHelper.BitmapImageToArray(
                        BitmapImageHelper.ImageToThumbnail(
                            new BitmapImage(new Uri(filePath)), 256, 256));

                    RemoteMaintenanceLogoImage = BitmapImageHelper.BytesToImage(RemoteMaintenanceLogo);
                }
            }
        }
    }

    /// <summary>
    /// Reads the two advisor names from RepresentativeCstmSettings; Initialize runs this first so
    /// the names are in place for GetTags.
    /// </summary>
    private async Task LoadGlobalBradefenSettings()
    {
        await Task.CompletedTask;

        AdvisorOne = RepresentativeCstmSettings.TerritoryServiceRepresentativeNameAdvisor;
        AdvisorTwo = RepresentativeCstmSettings.TerritoryServiceRepresentativeNameSupport;
    }

    /// <summary>
    /// Uses the same default color string as the constructor and ClearUi, so all three reset paths
    /// agree.
    /// </summary>
    private void SetDefaultColor()
    {
        CompanyColor = (Color)ColorConverter.ConvertFromString(Constants.ZenvirixDefaultColor);
    }

    /// <summary>
    /// Resets every value that UpdateDatabaseValues writes, plus the three previews, to empty,
    /// false, null or the default color. AdvisorOne and AdvisorTwo keep their values because they
    /// are not saved. The cleared state reaches the database only when AcceptChanges runs.
    /// </summary>
    private void ClearUi()
    {
        TitleBarCaption = string.Empty;
        CompanyLogo = null;
        CompanyIcon = null;
        RemoteMaintenanceLogo = null;
        RemoteMaintenanceDownloadlink = string.Empty;
        RemoteMaintenanceButtontext = string.Empty;
        ShowMandantAdress = false;
        ShowPhonenumberSalesAdvOne = false;
        ShowPhonenumberSupportAdvTwo = false;
        ShowNameAdvisorAdvOne = false;
        ShowNameSalesAdvTwo = false;
        ShowPictureSalesAdvTwo = false;
        ShowPictureAdvisorAdvOne = false;
        CompanyColor = (Color)ColorConverter.ConvertFromString(Constants.ZenvirixDefaultColor);
        CompanyLogoImage = null;
        CompanyIconImage = null;
        RemoteMaintenanceLogoImage = null;
        CustomTextField = null;
    }

    /// <summary>
    /// Copies the DTO into the bindable properties. The previews are rebuilt from the byte
    /// properties at the end, so those must be assigned first. Initialize calls this inside
    /// Dispatcher.Invoke.
    /// </summary>
    private void FillProperties(ZenvirixAgentPersonalizationSettingsDTO settings)
    {
        TitleBarCaption = settings.TitleBarCaption;
        CompanyLogo = settings.CompanyLogo;
        CompanyIcon = settings.CompanyIcon;
        RemoteMaintenanceLogo = settings.RemoteMaintenanceLogo;
        RemoteMaintenanceDownloadlink = settings.RemoteMaintenanceDownloadlink;
        RemoteMaintenanceButtontext = settings.RemoteMaintenanceButtontext;
        ShowMandantAdress = settings.ShowMandantAdress;
        ShowPhonenumberSalesAdvOne = settings.ShowPhonenumberSales;
        ShowPhonenumberSupportAdvTwo = settings.ShowPhonenumberSupport;
        ShowNameAdvisorAdvOne = settings.ShowNameAdvisor;
        ShowNameSalesAdvTwo = settings.ShowNameSales;
        ShowPictureSalesAdvTwo = settings.ShowPictureSales;
        ShowPictureAdvisorAdvOne = settings.ShowPictureAdvisor;
        // The stored text must be something ColorConverter can parse, such as the #AARRGGBB form
        // that Color.ToString writes when saving.
        CompanyColor = (Color)ColorConverter.ConvertFromString(settings.CompanyColor);
        CustomTextField = settings.CustomTextField;

        CompanyLogoImage = BitmapImageHelper.BytesToImage(CompanyLogo);
        CompanyIconImage = BitmapImageHelper.BytesToImage(CompanyIcon);
        RemoteMaintenanceLogoImage = BitmapImageHelper.BytesToImage(RemoteMaintenanceLogo);
    }

    /// <summary>
    /// Stays null until a load succeeds with data. From then on the same DTO instance is updated
    /// and saved, so DTO properties this class never assigns go back to the service as loaded.
    /// </summary>
    private ZenvirixAgentPersonalizationSettingsDTO _loadedData;

    private void UpdateDatabaseValues()
    {
        // With nothing loaded, a new DTO is created, so a first save still has an object to send.
        _loadedData = _loadedData ?? new ZenvirixAgentPersonalizationSettingsDTO();
        // A 75-character caption is saved as its first 60 characters; a null caption stays null
        // because null?.Length > 60 evaluates to false.
        _loadedData.TitleBarCaption = TitleBarCaption?.Length > 60 ? TitleBarCaption.Substring(0, 60) : TitleBarCaption;
        _loadedData.CompanyLogo = CompanyLogo;
        _loadedData.CompanyIcon = CompanyIcon;
        _loadedData.RemoteMaintenanceLogo = RemoteMaintenanceLogo;
        _loadedData.RemoteMaintenanceDownloadlink = RemoteMaintenanceDownloadlink;
        _loadedData.RemoteMaintenanceButtontext = RemoteMaintenanceButtontext;
        _loadedData.ShowMandantAdress = ShowMandantAdress;
        _loadedData.ShowPhonenumberSales = ShowPhonenumberSalesAdvOne;
        _loadedData.ShowPhonenumberSupport = ShowPhonenumberSupportAdvTwo;
        _loadedData.ShowNameAdvisor = ShowNameAdvisorAdvOne;
        _loadedData.ShowNameSales = ShowNameSalesAdvTwo;
        _loadedData.ShowPictureSales = ShowPictureSalesAdvTwo;
        _loadedData.ShowPictureAdvisor = ShowPictureAdvisorAdvOne;
        // Color.ToString yields text such as #FF336699, which FillProperties parses back on the
        // next load.
        _loadedData.CompanyColor = CompanyColor.ToString();
        _loadedData.CustomTextField = CustomTextField;
    }


    /// <summary>
    /// Copies the current UI state into _loadedData and returns the service's Result for the save,
    /// so a failed save reaches the caller.
    /// </summary>
    public override async Task<Result> AcceptChanges()
    {
        UpdateDatabaseValues();

        if (_loadedData == null) return Result.AsSuccess();
        return await _zenvirixAgentPersonalizationSettingsService.SaveOrUpdateZenvirixAgentPersonalizationSettings(
                   _loadedData);
    }

    /// <summary>
    /// These tags are used to search the settings page. The advisor names may be null if
    /// LoadGlobalBradefenSettings has not run yet.
    /// </summary>
    protected override string[] GetTags()
    {
        // The first tag is the current color text, so it follows any color the user picks.
        return new[]
        {
            CompanyColor.ToString(),
            nameof(ShowPictureAdvisorAdvOne),
            AdvisorOne,
            nameof(ShowPictureSalesAdvTwo),
            AdvisorTwo
        };
    }

    /// <summary>
    /// The order matters: advisor names first, then the stored personalization settings, then
    /// base.Initialize. The fill runs through the application dispatcher because the awaits may
    /// resume off the UI thread, while the properties raise notifications and create BitmapImages.
    /// A failed or empty result keeps the constructor defaults and leaves _loadedData null, so the
    /// next save builds a new DTO.
    /// </summary>
    public override async Task Initialize()
    {
        await LoadGlobalBradefenSettings();

        var settings = await _zenvirixAgentPersonalizationSettingsService
            .GetZenvirixAgentPersonalizationSettings();

        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
            // Both checks must pass; a success with null Data is treated like a failure and leaves
            // the page as constructed.
            if (settings.IsSuccess && settings.Data != null)
            {
                FillProperties(settings.Data);
                _loadedData = settings.Data;
            }
        });

        await base.Initialize();
    }
}
