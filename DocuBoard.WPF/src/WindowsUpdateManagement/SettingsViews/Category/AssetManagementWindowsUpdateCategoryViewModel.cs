/*
 * Wraps one update category DTO for editing. The constructor copies the DTO's severity and delay
 * into bindable properties. GetAssetManagementWindowsUpdateCategoryDTO writes the edited values
 * back into that same DTO instance and returns it, so edits reach the DTO only when that method is
 * called.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Category;

public class AssetManagementWindowsUpdateCategoryViewModel : Screen
{
    private                  WindowsUpdatesMsrcSeverityEnum             _msrcSeverity;
    private                  AssetManagementWindowsUpdateCategoryDTO    _assetManagementWindowsUpdateCategory;
    private                  int                                        _minAgeOfDays;

    public AssetManagementWindowsUpdateCategoryDTO AssetManagementWindowsUpdateCategory
    {
        get => _assetManagementWindowsUpdateCategory;
        set => Set(ref _assetManagementWindowsUpdateCategory, value);
    }

    public WindowsUpdatesMsrcSeverityEnum MsrcSeverity
    {
        get => _msrcSeverity;
        set => Set(ref _msrcSeverity, value);
    }

    public int MinAgeOfDays
    {
        get => _minAgeOfDays;
        set => Set(ref _minAgeOfDays, value);
    }

    /// <summary>
    /// The DTO reference is kept, not copied; a null argument throws a NullReferenceException when
    /// its severity is read.
    /// </summary>
    public AssetManagementWindowsUpdateCategoryViewModel(AssetManagementWindowsUpdateCategoryDTO assetManagementWindowsUpdateCategoryDTO)
    {
        AssetManagementWindowsUpdateCategory = assetManagementWindowsUpdateCategoryDTO;
        MsrcSeverity = assetManagementWindowsUpdateCategoryDTO.MsrcSeverity;
        MinAgeOfDays = assetManagementWindowsUpdateCategoryDTO.DelayUpdateCategoriesPerDay;
    }

    /// <summary>
    /// Mutates the held DTO in place, so whoever passed it in also sees the change. MinAgeOfDays is
    /// written back to DelayUpdateCategoriesPerDay.
    /// </summary>
    public AssetManagementWindowsUpdateCategoryDTO GetAssetManagementWindowsUpdateCategoryDTO()
    {
        AssetManagementWindowsUpdateCategory.MsrcSeverity = MsrcSeverity;
        AssetManagementWindowsUpdateCategory.DelayUpdateCategoriesPerDay = MinAgeOfDays;

        return AssetManagementWindowsUpdateCategory;
    }
}
