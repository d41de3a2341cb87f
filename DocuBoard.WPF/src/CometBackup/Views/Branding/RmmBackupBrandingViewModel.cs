/*
 * Lets the user view and edit the Comet backup branding: on initialization it fetches the current
 * options and spreads them over bindable properties, and on save it writes those properties back
 * onto the same options object. Images are picked from disk and uploaded one at a time through
 * CometConfigurationHelper, and the returned value replaces the bound path. Before saving, each
 * image whose checkbox is cleared is passed to SetDefaultIcon. After a successful save the user
 * may choose to have every connected device told to update its client. _loadedBranding links
 * loading and saving, so fields the screen does not show are kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using CometBackupApi.Models.Comet.Branding;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.CometBackup.Helper;
using Zenvirix.DevExpressControls.Controls;
using CometBackupApi.Services.Comet;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Helpers;

namespace DocuBoard.WPF.Views.CometBackup.Views.Branding;

public class RmmBackupBrandingViewModel : RiverViewModel
{
    private readonly ICometService _cometService;
    private readonly IMessageManager _messageManager;
    private string _brandName;
    private string _appIcon;
    private string _logoImage;
    private System.Windows.Media.Color _topColor;
    private System.Windows.Media.Color _tileBackgroundColor;
    private string _startMenuTileIcon;
    private string _logoClient;
    private string _favicon;
    private string _productName;
    private string _companyName;
    private string _helpUrl;
    private bool _logoImageIsChecked;
    private bool _faviconIsChecked;
    private bool _startMenuTileIconIsChecked;
    private bool _logoClientIsChecked;
    private bool _appIconIsChecked;
    /// <summary>
    /// Options from the last successful fetch. While it is null, ConvertBack starts from a new
    /// object with HelpIsPopup set.
    /// </summary>
    private BrandingOptions _loadedBranding;

    public RmmBackupBrandingViewModel(IMessageManager messageManager, ICometService cometService) :
        base(messageManager, LocalizedStrings.RmmBackup_WindowTitle, WindowSettings.WithSize(900, 600, 900, 600))
    {
        _messageManager = messageManager;
        _cometService = cometService;
    }

    public ICommand SelectNewImageCommand { get; set; }
    public ICommand UpdateBrandingCommand { get; set; }
    #region Props
    
    public string BrandName
    {
        get => _brandName;
        set => Set(ref _brandName, value);
    }

    public string AppIcon
    {
        get => _appIcon;
        set => Set(ref _appIcon, value);
    }

    public string LogoImage
    {
        get => _logoImage;
        set => Set(ref _logoImage, value);
    }


    public System.Windows.Media.Color TopColor
    {
        get => _topColor;
        set => Set(ref _topColor, value);
    }

    public System.Windows.Media.Color TileBackgroundColor
    {
        get => _tileBackgroundColor;
        set => Set(ref _tileBackgroundColor, value);
    }

    public string StartMenuTileIcon
    {
        get => _startMenuTileIcon;
        set => Set(ref _startMenuTileIcon, value);
    }

    public string LogoClient
    {
        get => _logoClient;
        set => Set(ref _logoClient, value);
    }

    public string Favicon
    {
        get => _favicon;
        set => Set(ref _favicon, value);
    }

    public string ProductName
    {
        get => _productName;
        set => Set(ref _productName, value);
    }

    public string CompanyName
    {
        get => _companyName;
        set => Set(ref _companyName, value);
    }

    public string HelpUrl
    {
        get => _helpUrl;
        set => Set(ref _helpUrl, value);
    }

    /// <summary>
    /// Each IsChecked flag is set on load to whether its image path is non-blank; at save, a false
    /// flag makes Save request the default image for that slot.
    /// </summary>
    public bool LogoImageIsChecked
    {
        get => _logoImageIsChecked;
        set => Set(ref _logoImageIsChecked, value);
    }
    public bool FaviconIsChecked
    {
        get =>_faviconIsChecked;
        set => Set(ref _faviconIsChecked, value);
    }
    public bool StartMenuTileIconIsChecked
    {
        get => _startMenuTileIconIsChecked;
        set => Set(ref _startMenuTileIconIsChecked, value);
    }
    public bool LogoClientIsChecked
    {
        get => _logoClientIsChecked;
        set => Set(ref _logoClientIsChecked, value);
    }
    public bool AppIconIsChecked
    {
        get => _appIconIsChecked;
        set => Set(ref _appIconIsChecked, value);
    }
    #endregion
    protected override async Task DoInitialize()
    {
        // The using declaration disposes the loading scope when the method exits, whether by
        // return or by exception.
        using var loading = IsLoadingHelper.Set(f => IsLoading = f);
        await GetCurrentBranding();
    }

    private async Task GetCurrentBranding()
    {
        var brandingResult = await _cometService.GetBranding();
        // On error the user is told and the window closes, so blank fields are never saved.
        if (brandingResult.IsError)
        {
            _messageManager.ShowError(
                brandingResult.Message,
                LocalizedStrings.Error,
                MessageBoxButton.OK,
                MessageBoxImage.Error);
            // Returning after the close request leaves _loadedBranding null.
            await TryCloseAsync();
            
            return;
        }
        
        
        _loadedBranding = brandingResult.Data.Branding;
        SetProperties(brandingResult.Data.Branding);
        
    }
    
    private void SetProperties(BrandingOptions brandingOptions)
    {
        
        BrandName = brandingOptions.BrandName;
        LogoImage = brandingOptions.LogoImage;
        LogoImageIsChecked = !string.IsNullOrWhiteSpace(brandingOptions.LogoImage);
        
        // Colors arrive as HTML strings; FromHtml parses them and only R, G and B are kept, so the
        // result is opaque. Example: "#1E90FF" gives R 30, G 144, B 255. A blank string leaves the
        // default color, which ConvertBack later writes as "#000000".
        if (!string.IsNullOrWhiteSpace(brandingOptions.TopColor))
        {
            var topColor = System.Drawing.ColorTranslator.FromHtml(brandingOptions.TopColor);
            TopColor = System.Windows.Media.Color.FromRgb(topColor.R, topColor.G, topColor.B);
        }
        else
        {
            TopColor = default;
        }

        if (!string.IsNullOrWhiteSpace(brandingOptions.TileBackgroundColor))
        {
            var tileColor = System.Drawing.ColorTranslator.FromHtml(brandingOptions.TileBackgroundColor);
            TileBackgroundColor = System.Windows.Media.Color.FromRgb(tileColor.R, tileColor.G, tileColor.B);
        }
        else
        {
            TileBackgroundColor = default;
        }
        Favicon = brandingOptions.Favicon;
        FaviconIsChecked = !string.IsNullOrWhiteSpace(brandingOptions.Favicon);
        ProductName = brandingOptions.ProductName;
        CompanyName = brandingOptions.CompanyName;
        HelpUrl = brandingOptions.HelpURL;
        StartMenuTileIcon = brandingOptions.PathTilePng;
        StartMenuTileIconIsChecked = !string.IsNullOrWhiteSpace(brandingOptions.PathTilePng);
        LogoClient = brandingOptions.PathHeaderImage;
        LogoClientIsChecked = !string.IsNullOrWhiteSpace(brandingOptions.PathHeaderImage);
        // This assignment and its checkbox are provisional: the fallback chain below may replace
        // AppIcon, and the flag is recomputed from the final value. Example: PathAppIconImage
        // blank and PathIcoFile "a.ico" give AppIcon "a.ico" and AppIconIsChecked true.
        AppIcon = brandingOptions.PathAppIconImage;
        AppIconIsChecked = !string.IsNullOrWhiteSpace(brandingOptions.PathAppIconImage);
        // The other app icon paths are used only while no earlier one is set.
        if (string.IsNullOrWhiteSpace(AppIcon)) AppIcon = brandingOptions.PathIcoFile;
        if (string.IsNullOrWhiteSpace(AppIcon)) AppIcon = brandingOptions.PathIcnsFile;
        if (string.IsNullOrWhiteSpace(AppIcon)) AppIcon = brandingOptions.PathMenuBarIcnsFile;
        AppIconIsChecked = !string.IsNullOrWhiteSpace(AppIcon);
    }

    /// <summary>
    /// Applies the screen to the loaded options; fields the screen does not show keep their
    /// loaded values.
    /// </summary>
    private BrandingOptions ConvertBack()
    {
        // The loaded object is modified in place, not copied, so its unbound members are sent back
        // unchanged.
        var brandingOptions = _loadedBranding ?? new BrandingOptions { HelpIsPopup = true };

        brandingOptions.BrandName = BrandName;
        brandingOptions.LogoImage = LogoImage;


        // Alpha is dropped again: three-argument FromArgb is opaque, and ToHtml renders an unnamed
        // color as "#RRGGBB", so R 30, G 144, B 255 becomes "#1E90FF".
        var result = System.Drawing.Color.FromArgb(TopColor.R, TopColor.G, TopColor.B);
        brandingOptions.TopColor = System.Drawing.ColorTranslator.ToHtml(result);

        result = System.Drawing.Color.FromArgb(TileBackgroundColor.R, TileBackgroundColor.G, TileBackgroundColor.B);
        brandingOptions.TileBackgroundColor = System.Drawing.ColorTranslator.ToHtml(result);
        brandingOptions.Favicon = Favicon;
        brandingOptions.ProductName = ProductName;
        brandingOptions.CompanyName = CompanyName;
        brandingOptions.HelpURL = HelpUrl;
        brandingOptions.PathTilePng = StartMenuTileIcon;
        brandingOptions.PathHeaderImage = LogoClient;
        // The single AppIcon value is written to all four icon paths, so after a save they match
        // even if they differed when loaded.
        brandingOptions.PathAppIconImage = AppIcon;
        brandingOptions.PathIcoFile = AppIcon;
        brandingOptions.PathIcnsFile = AppIcon;
        brandingOptions.PathMenuBarIcnsFile = AppIcon;
        return brandingOptions;
    }

    /// <summary>
    /// Lists the connected devices and, if that succeeds, sends InstructClientUpdate for each key
    /// of the returned data. The calls run concurrently on the thread pool and the method waits
    /// until all finish. If the listing fails, the user is told and no device is contacted.
    /// </summary>
    private async Task UpdateBranding()
    {
        var getConnectedDevicesResult = await _cometService.ListConnectedDevices();
        if (getConnectedDevicesResult.IsError)
        {
            _messageManager.ShowError(
                $"{LocalizedStrings.RmmBackupBrandingViewModel_FailedToGetConnectedDevices}: {getConnectedDevicesResult.Message}",
                LocalizedStrings.Error,
                MessageBoxButton.OK,
                MessageBoxImage.Error);
            return;
        }
        await Task.WhenAll(getConnectedDevicesResult.Data.Keys.Select(liveConnectedDevice => Task.Run(async () => await _cometService.InstructClientUpdate(liveConnectedDevice))));
        
    }
    
    /// <summary>
    /// Both commands are created before the base call runs.
    /// </summary>
    public override void InitCommands()
    {
        SelectNewImageCommand = new AsyncCommand<object[]>(SelectNewImage);
        UpdateBrandingCommand = new AsyncCommand(UpdateBranding);
        base.InitCommands();
    }

    /// <summary>
    /// The command parameter is an array whose first element selects the target image slot and
    /// whose last element, if it is a bool, picks the PNG-only filter. A single-element array
    /// therefore uses the general image filter. A first element that is not a BrandingProperty,
    /// including an empty array, shows an error and stops.
    /// </summary>
    private async Task SelectNewImage(object[] targetParameter)
    {
        var showPng = targetParameter.LastOrDefault() as bool? ?? false;

        if (targetParameter.FirstOrDefault() is not BrandingProperty brandingProperty)
        {
            _messageManager.ShowError(
                $"{LocalizedStrings.RmmBackupViewModel_UnmatchedTargetProperty}: {targetParameter.FirstOrDefault()?.ToString()}",
                LocalizedStrings.Error,
                MessageBoxButton.OK,
                MessageBoxImage.Hand);
            return;
        }

        var cometHelper = new CometConfigurationHelper();

        using var openFileDialog = new System.Windows.Forms.OpenFileDialog();
        openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures); 
        openFileDialog.Filter = showPng ? LocalizedStrings.OnlyImages : LocalizedStrings.Imagefilter;
        openFileDialog.FilterIndex = 0;
        openFileDialog.RestoreDirectory = true;
        
        // Cancelling returns before the loading state is set, so nothing is uploaded or changed.
        if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
            return;
        }
            
        using var loadingHelper = IsLoadingHelper.Set(f => IsLoading = f);
        LoadingText = LocalizedStrings.RmmBackup_UploadingNewImage;
            
        var filePath = openFileDialog.FileName;
            
        // Each case reads the whole file, uploads it under its bare file name and stores the value
        // returned by UploadResource in the matching bound property; any other enum value throws.
        switch (brandingProperty) 
        {
            case BrandingProperty.LogoClient:
                var logoClientFileName = Path.GetFileName(filePath);
                var logoClientBytes = File.ReadAllBytes(filePath);
                LogoClient = await cometHelper.UploadResource(logoClientBytes, logoClientFileName, _cometService);
                break;
            case BrandingProperty.AppIcon:
                var appIconFileName = Path.GetFileName(filePath);
                var appIconBytes = File.ReadAllBytes(filePath);
                AppIcon = await cometHelper.UploadResource(appIconBytes, appIconFileName, _cometService);
                break;
            case BrandingProperty.StartMenuTileIcon:
                var startMenuTileIconFileName = Path.GetFileName(filePath);
                var startMenuTileIconBytes = File.ReadAllBytes(filePath);
                StartMenuTileIcon = await cometHelper.UploadResource(startMenuTileIconBytes, startMenuTileIconFileName, _cometService);
                break;
            case BrandingProperty.LogoImage:
                var logoImageFileName = Path.GetFileName(filePath);
                var logoImgeBytes = File.ReadAllBytes(filePath);
                LogoImage = await cometHelper.UploadResource(logoImgeBytes, logoImageFileName, _cometService);
                break;
            case BrandingProperty.Favicon:
                var favIconFileName = Path.GetFileName(filePath);
                var favIconBytes = File.ReadAllBytes(filePath);
                Favicon = await cometHelper.UploadResource(favIconBytes, favIconFileName, _cometService);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
            
    }
    
    /// <summary>
    /// The screen is converted first, so SetDefaultIcon acts on the options that will be sent;
    /// SetBranding then saves them.
    /// </summary>
    protected override async Task Save()
    {
        using var loading = IsLoadingHelper.Set(f => IsLoading = f);
        LoadingText = LocalizedStrings.RmmBackup_UpdatingBranding;
        var helper = new CometConfigurationHelper();
        var branding = ConvertBack();
        
        // Each unchecked image triggers its own call with exactly one true flag: the fourth for
        // the logo image, the fifth for the favicon, the third for the tile icon, the second for
        // the client logo and the first for the app icon.
        if (!LogoImageIsChecked)
        {
            await helper.SetDefaultIcon(branding, false, false, false, true, false, _cometService);
        }
        if (!FaviconIsChecked)
        {
            await helper.SetDefaultIcon(branding, false, false, false, false, true, _cometService);
        }
        if (!StartMenuTileIconIsChecked)
        {
            await helper.SetDefaultIcon(branding, false, false,true, false, false, _cometService);
        }
        if (!LogoClientIsChecked)
        {
            await helper.SetDefaultIcon(branding, false, true,false, false, false, _cometService);
        }
        if (!AppIconIsChecked)
        {
            await helper.SetDefaultIcon(branding, true, false,false, false, false, _cometService);
        }

        var setBrandingResult = await _cometService.SetBranding(branding);
        // On failure the method returns without closing, which leaves the user's edits on screen.
        if (setBrandingResult.IsError)
        {
            _messageManager.ShowError(
                setBrandingResult.Message,
                LocalizedStrings.Error,
                MessageBoxButton.OK,
                MessageBoxImage.Error);
            return;
        }
        // The user is asked about updating connected clients only after a successful save. The
        // window closes whichever answer is given, and also after UpdateBranding reports an error.
        if (_messageManager.Show(
                LocalizedStrings.RmmBackup_UpdatingBrandingSuccess,
                LocalizedStrings.Information,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question) is MessageBoxResult.Yes)
        {
            await UpdateBranding();
        }
        await TryCloseAsync();
    }

    
}
