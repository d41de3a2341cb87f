/*
 * Backs a dialog that edits one license product and the license sources that supply it. Initialize
 * stores the product and container name and loads the product's sources from the license service.
 * Add and Remove change that list. Save writes the summed license count to the product, saves the
 * product, copies its id onto every source and then saves the sources. Remove sends its delete to
 * the service at once, while added sources reach the service only through Save.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.License;
using DocuBoard.Contracts.Bradefen.License;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.LicenseContainers.Product;

public class LicenseProductDetailManagementViewModel : Screen
{
    private string _containerName;
    private ObservableCollection<AssetManagementLicenseLicenseSourceDTO> _licenseSources;
    private AssetManagementLicenseProductDTO _product;
    private AssetManagementLicenseLicenseSourceDTO _selectedLicenseSource;

    public LicenseProductDetailManagementViewModel()
    {
        DisplayName = LocalizedStrings.LicenseProductDetailManagementViewModel_Lizenzprodukt;
        InitCommands();
    }

    public ICommand AddCommand { get; set; }
    public ICommand SaveCommand { get; set; }
    public ICommand RemoveCommand { get; set; }

    public AssetManagementLicenseProductDTO Product
    {
        get => _product;
        // Set stores the value and raises a change notification only when the value differs.
        set => Set(ref _product, value);
    }

    public string ContainerName
    {
        get => _containerName;
        set => Set(ref _containerName, value);
    }

    public ObservableCollection<AssetManagementLicenseLicenseSourceDTO> LicenseSources
    {
        get => _licenseSources;
        set => Set(ref _licenseSources, value);
    }

    public AssetManagementLicenseLicenseSourceDTO SelectedLicenseSource
    {
        get => _selectedLicenseSource;
        set => Set(ref _selectedLicenseSource, value);
    }

    public void InitCommands()
    {
        AddCommand = new DelegateCommand(Add);
        // CanRemove supplies the command's enabled state, which is off while no source is
        // selected.
        RemoveCommand = new DelegateCommand(Remove, CanRemove);
        SaveCommand = new AsyncCommand(Save);
    }

    public async Task Initialize(AssetManagementLicenseProductDTO product, string containerName)
    {
        Product = product;
        ContainerName = containerName;
        // The filter asks only for this product's sources, with its I3D as the single ProductI3Ds
        // entry.
        var result = await IoC.Get<IAssetManagementLicenseService>()
            .GetAssetManagementLicenseLicenseSourceByFilter(
                new AssetManagementLicenseLicenseSourceFilter
                {
                    ProductI3Ds = new List<int>
                    {
                        product.I3D
                    }
                });
        LicenseSources = new ObservableCollection<AssetManagementLicenseLicenseSourceDTO>(result.Data);
    }

    public void Remove()
    {
        IoC.Get<IAssetManagementLicenseService>().DeleteAssetManagementLicenseLicenseSource(new List<int>
        {
            SelectedLicenseSource.I3D
        });
        LicenseSources.Remove(SelectedLicenseSource);
    }

    public bool CanRemove()
    {
        return SelectedLicenseSource != null;
    }

    public void Add()
    {
        // The new source stays only in the local list until Save sends the whole list to the
        // service.
        LicenseSources.Add(new AssetManagementLicenseLicenseSourceDTO
        {
            ProductI3D = Product.I3D
        });
    }

    public async Task Save()
    {
        // Summe aller lizenzierten Lizenzen berechnen
        Product.OwnLicenseCount = 0;

        // Example: sources with LicenseCount 3 and 4 give an OwnLicenseCount of 7. The reset above
        // keeps a repeated Save from adding onto an old total.
        foreach (var beLicenseSource in LicenseSources) Product.OwnLicenseCount += beLicenseSource.LicenseCount;


        var productResult = await IoC.Get<IAssetManagementLicenseService>()
            .SaveOrUpdateAssetManagementLicenseProduct(new List<AssetManagementLicenseProductDTO>
            {
                Product
            });
        if (productResult.IsError)
        {
            IoC.Get<IMessageManager>().ShowError(productResult.Message, LocalizedStrings.Column_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
            await TryCloseAsync(false);
            return;
        }

        // An empty result leaves the dialog open and skips saving the sources.
        if (productResult?.Data?.Count == 0) return;

        Product = productResult.Data.FirstOrDefault();

        // The sources are saved after the product, so each one takes the I3D of the product the
        // service returned.
        foreach (var beLicenseSource in LicenseSources) beLicenseSource.ProductI3D = Product.I3D;

        var licenseSourceResult = await IoC.Get<IAssetManagementLicenseService>()
            .SaveOrUpdateAssetManagementLicenseLicenseSource(LicenseSources.ToList());

        await TryCloseAsync(true);
    }
}
