/*
 * Builds the display text for an OU assignment in a multi-binding. The assignment's OU type
 * decides whether the OU is looked up in the AD list or in the custom list, and the found OU's
 * name is prefixed with a localized label. A missing or mistyped binding value, or an OU that
 * isn't found, yields an empty string. Conversion is one-way only.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Converter
{
  public class OuDisplayTextConverter : IMultiValueConverter
  {
    /// <summary>
    /// Gets called when OU is set.
    /// </summary>
    /// <param name="values">
    ///   values[0]: OuToDeploymentRuleAssignment.
    ///   values[1]: AD OU list.
    ///   values[2]: Custom OU list.
    /// </param>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // A multi-binding with any other number of bindings gets empty text instead of an index
      // error.
      if (values.Length != 3)
        return string.Empty;

      var assignment = values[0] as OuToDeploymentRuleAssignment;
      var adOuList = values[1] as ObservableCollection<AssetManagementADOrganizationalUnitDTO>;
      var customOuList = values[2] as ObservableCollection<AssetManagementOrgUnitDTO>;
      
      if (assignment == null || adOuList == null || customOuList == null)
        return string.Empty;

      // AD OUs are matched by comparing Objectguid with the assignment's Guid as text, so both
      // must use the same string format.
      if (assignment.OuType == Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules.DeploymentRuleOuType.ActiveDirectory)
        return GetAdText(adOuList.FirstOrDefault(x => x.Objectguid == assignment.AdOuGuid?.ToString()));

      // Every non-AD type falls through to the custom list. The HasValue check keeps a missing
      // CustomOuI3D from matching an OU whose I3D equals the default value.
      return GetCustomText(customOuList.FirstOrDefault(x => x.I3D == assignment.CustomOuI3D.GetValueOrDefault() && assignment.CustomOuI3D.HasValue));
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    private string GetAdText(AssetManagementADOrganizationalUnitDTO adOu)
    {
      if (adOu == null)
        return string.Empty;
      return $"{LocalizedStrings.OuDisplayTextConverter_GetAdText_ADOrganisationseinheit}{adOu.Name}";
    }

    private string GetCustomText(AssetManagementOrgUnitDTO customOu)
    {
      if (customOu == null)
        return string.Empty;
      return $"{LocalizedStrings.OuDisplayTextConverter_GetCustomText_BrimevanOrganisationseinheit}{customOu.Name}";
    }
  }
}
