/*
 * Loads custom property definitions and stored values for one of three kinds of owner: an
 * asset-management device category or inventory, a hotline category or item, or a license category
 * or item. Each definition is paired with its value as a PropertyValue row, and the rows are
 * published through Properties, sorted by SortOrder, for binding. Loading by category yields rows
 * with no stored values; loading by item also fetches that item's values. GetPropertyValues turns
 * the rows back into value DTOs, so a load must have succeeded first, because Properties stays
 * null until then. Service failures come back as the returned Result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Settings.LicenseManagement;

namespace DocuBoard.WPF.Views.CustomDeviceGrid;

public class CustomDeviceGridViewModel : Screen
{
    private readonly IModuleCustomPropertyService _customPropertyService;
    private bool _isReadOnly;

    private IObservableCollection<PropertyValue> _properties;
    /// <summary>
    /// Public so the view can open dialogs through the same window manager.
    /// </summary>
    public readonly IWindowManager WindowManager;

    public CustomDeviceGridViewModel(IModuleCustomPropertyService customPropertyService, IWindowManager windowManager)
    {
        _customPropertyService = customPropertyService;
        WindowManager = windowManager;
    }

    public IObservableCollection<PropertyValue> Properties
    {
        get => _properties;
        private set => Set(ref _properties, value);
    }

    public bool IsReadOnly
    {
        get => _isReadOnly;

        set => Set(ref _isReadOnly, value);
    }

    public Task<Result> LoadProperties(AssetManagementCustomInventoryDTO inventory)
    {
        return LoadPropertiesInternal(inventory.CustomDeviceCategoryI3D, inventory.I3D);
    }

    /// <summary>
    /// Category-only load: no item id is passed, so every row starts without a stored value.
    /// </summary>
    public Task<Result> LoadProperties(AssetManagementCustomDeviceCategoryDTO category)
    {
        return LoadPropertiesInternal(category.I3D);
    }

    public ModuleCustomPropertyValueDTO[] GetPropertyValues(AssetManagementCustomInventoryDTO inventory)
    {
        // Row order matches Properties, which is ascending SortOrder; this throws if no load has
        // completed, because Properties is still null.
        return Properties.Select(f => f.CreateValue(inventory)).ToArray();
    }


    public Task<Result> LoadProperties(HotlineCustomCategoryDTO hotline)
    {
        return LoadHotlinePropertiesInternal(hotline.I3D);
    }

    public Task<Result> LoadProperties(HotlineCustomItemDTO hotlineCustomItem)
    {
        return LoadHotlinePropertiesInternal(hotlineCustomItem.HotlineCustomCategoryI3D, hotlineCustomItem.I3D);
    }

    public Task<Result> LoadProperties(LicenseCustomerCategoryDTO license)
    {
        return LoadLicensePropertiesInternal(license.I3D);
    }

    public Task<Result> LoadProperties(LicenseCustomItemDTO licenseCustomItem)
    {
        return LoadLicensePropertiesInternal(licenseCustomItem.LicenseCustomCategoryI3D, licenseCustomItem.I3D);
    }

    public ModuleCustomPropertyValueDTO[] GetPropertyValues(LicenseCustomItemDTO item)
    {
        // License rows build their value DTOs from a LicenseCustomItemViewModel that wraps the
        // item, not from the DTO itself.
        var viewModel = new LicenseCustomItemViewModel(item);
        return Properties.Select(f => f.CreateValue(viewModel)).ToArray();
    }

    private async Task<Result> LoadPropertiesInternal(int categoryI3D, int? inventoryI3D = null)
    {
        var properties = await _customPropertyService.GetCustomPropertyStructure(new CustomPropertyFilter
        {
            ObjectI3D = categoryI3D, ObjectKind = BradefenObjectKindNumeric.AMCustomDevice
        });
        // A failed structure request is returned as is and leaves Properties unchanged.
        if (properties.IsError)
            return properties;
        // Without an inventory id no value request is made; an empty successful list is used
        // instead, so the pairing below finds nothing.
        var values = inventoryI3D == null
            ? Result<List<ModuleCustomPropertyValueDTO>>.AsSuccess(new List<ModuleCustomPropertyValueDTO>())
            : await _customPropertyService.GetCustomPropertyValues(new CustomPropertyValueFilter
            {
                ObjectI3D = inventoryI3D.Value, ObjectKind = BradefenObjectKindNumeric.AMCustomInventory
            });

        if (values.IsError)
            return values;

        // Visibility is filtered here on the client, whereas the hotline and license loads ask the
        // service for visible properties only. Each definition takes the first value whose
        // ModuleCustomPropertyI3D equals its I3D, or the default when none matches.
        Properties = new BindableCollection<PropertyValue>(properties.Data.Where(x => x.IsVisible).Select(f => new PropertyValue(f,
            values.Data.FirstOrDefault(d => d.ModuleCustomPropertyI3D == f.I3D))));

        // OrderBy is stable, so SortOrder values 3, 1, 1 become 1, 1, 3, with the two 1s kept in
        // service order; this second assignment raises another change notification.
        Properties = new BindableCollection<PropertyValue>(Properties.OrderBy(x => x.Property.SortOrder));

        return Result.AsSuccess();
    }

    /// <summary>
    /// Same steps as LoadPropertiesInternal, but the structure is keyed by a hotline category and
    /// the values by a hotline item.
    /// </summary>
    private async Task<Result> LoadHotlinePropertiesInternal(int hotlineCustomCategoryI3D,int? itemI3D = null)
    {
        var properties = await _customPropertyService.GetCustomPropertyStructure(new CustomPropertyFilter
        {
            ObjectI3D = hotlineCustomCategoryI3D, ObjectKind = BradefenObjectKindNumeric.HotlineCustomCategory,
            IsVisible = true
        });
        if (properties.IsError)
            return properties;
        var values = itemI3D == null
            ? Result<List<ModuleCustomPropertyValueDTO>>.AsSuccess(new List<ModuleCustomPropertyValueDTO>())
            : await _customPropertyService.GetCustomPropertyValues(new CustomPropertyValueFilter
            {
                ObjectI3D = itemI3D.Value, ObjectKind = BradefenObjectKindNumeric.HotlineCustomItem
            });

        if (values.IsError)
            return values;

        Properties = new BindableCollection<PropertyValue>(properties.Data.Select(f => new PropertyValue(f,
            values.Data.FirstOrDefault(d => d.ModuleCustomPropertyI3D == f.I3D))));

        Properties = new BindableCollection<PropertyValue>(Properties.OrderBy(x => x.Property.SortOrder));
        return Result.AsSuccess();
    }

    /// <summary>
    /// License counterpart: the structure comes from the license customer category and the values
    /// from the license customer item, with visible properties only.
    /// </summary>
    private async Task<Result> LoadLicensePropertiesInternal(int licenseCustomCategoryI3D, int? itemI3D = null)
    {
        var properties = await _customPropertyService.GetCustomPropertyStructure(new CustomPropertyFilter
        {
            ObjectI3D = licenseCustomCategoryI3D,
            ObjectKind = BradefenObjectKindNumeric.LicenseCustomerCategory,
            IsVisible = true
        });
        if (properties.IsError)
            return properties;
        var values = itemI3D == null
            ? Result<List<ModuleCustomPropertyValueDTO>>.AsSuccess(new List<ModuleCustomPropertyValueDTO>())
            : await _customPropertyService.GetCustomPropertyValues(new CustomPropertyValueFilter
            {
                ObjectI3D = itemI3D.Value, ObjectKind = BradefenObjectKindNumeric.LicenseCustomerItem
            });

        if (values.IsError)
            return values;

        Properties = new BindableCollection<PropertyValue>(properties.Data.Select(f => new PropertyValue(f,
            values.Data.FirstOrDefault(d => d.ModuleCustomPropertyI3D == f.I3D))));

        Properties = new BindableCollection<PropertyValue>(Properties.OrderBy(x => x.Property.SortOrder));
        return Result.AsSuccess();
    }
}
