/*
 * Builds a one-line description of a package assignment in a deployment rule, for a multi-binding.
 * The package comes either directly from values[1] or from looking up PackageI3D in a package
 * collection there. The rule's type then chooses between the deny wording and the order wording.
 * Each wording checks the assignment's condition against those allowed for that rule type,
 * resolves the selected version where one is needed, and otherwise falls back to fixed localized
 * error texts.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Converter
{
  public class PackageDescriptionConverter : IMultiValueConverter
  {
    /// <summary>
    /// Gets called when the package assignment is displayed.
    /// </summary>
    /// <param name="values">
    ///   values[0]: PackageToDeploymentRuleAssignment.
    ///   values[1]: Package List or Package.
    ///   values[2]: Rule.
    /// </param>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // Bindings beyond the third are ignored; fewer than three yield empty text.
      if (values.Length < 3)
        return string.Empty;

      var assignment = values[0] as PackageToDeploymentRuleAssignment;
      var packages = values[1] as ObservableCollection<PackageViewModel>;
      // values[1] is tried both as a collection and as a single package; a single package takes
      // precedence in the lookup below.
      var package = values[1] as PackageViewModel;
      var rule = values[2] as DeploymentRule;

      if (assignment == null || ((packages == null && package == null) || rule == null))
        return string.Empty;

      // packages is non-null here whenever package is null, because of the check above.
      var selectedPackage = package ?? packages.FirstOrDefault(x => assignment.PackageI3D == x.I3D);
      if (selectedPackage == null)
        return string.Empty;

      // Any rule type other than Deny gets the order wording.
      if (rule.RuleType == DeploymentRuleType.Deny)
        return GetDenyString(assignment, selectedPackage);

      return GetOrderString(assignment, selectedPackage);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    private string GetDenyString(PackageToDeploymentRuleAssignment assignment, PackageViewModel package)
    {
      // For deny rules, CondAll and CondExact are invalid and CondAllVersions needs no version, so
      // only CondFrom and CondTo go on to resolve a version.
      if (assignment.RuleCondition == DeploymentRuleCondition.CondAll || assignment.RuleCondition == DeploymentRuleCondition.CondExact)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_UngültigeKonfiguration}";
      if (assignment.RuleCondition == DeploymentRuleCondition.CondAllVersions)
        return $"{LocalizedStrings.PackageDescriptionConverter_GetDenyString_Alle}{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_Versionen}";

      // The HasValue check stops a null VersionI3D from matching. With no match, the
      // missing-version text is returned before the condition is checked, so CondFrom with no
      // version reports the missing version rather than a bound.
      var selectedVersion = package.Versions.FirstOrDefault(x => assignment.VersionI3D == x.I3D && assignment.VersionI3D.HasValue);
      if (selectedVersion == null)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_KeineVersionAusgewählt}";

      if (assignment.RuleCondition == DeploymentRuleCondition.CondFrom)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_AbVersion}{selectedVersion.Version}";
      if (assignment.RuleCondition == DeploymentRuleCondition.CondTo)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_BisVersion}{selectedVersion.Version}";

      // Reached only for a condition value outside the five handled above.
      return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_UngültigeKonfiguration}";
    }

    private string GetOrderString(PackageToDeploymentRuleAssignment assignment, PackageViewModel package)
    {
      // Order rules accept only CondAll and CondExact; range and all-versions conditions are
      // rejected up front.
      if (assignment.RuleCondition == DeploymentRuleCondition.CondFrom || assignment.RuleCondition == DeploymentRuleCondition.CondTo || assignment.RuleCondition == DeploymentRuleCondition.CondAllVersions)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_UngültigeKonfiguration}";

      if (assignment.RuleCondition == DeploymentRuleCondition.CondAll)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetOrderString_AktuellsteVersion}";


      // Same version lookup as the deny path; only CondExact still needs it here.
      var selectedVersion = package.Versions.FirstOrDefault(x => assignment.VersionI3D == x.I3D && assignment.VersionI3D.HasValue);
      if (selectedVersion == null)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_KeineVersionAusgewählt}";

      if (assignment.RuleCondition == DeploymentRuleCondition.CondExact)
        return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetOrderString_Version}{selectedVersion.Version}";

      // Reached only for a condition value outside the five named above.
      return $"{package.Name}{LocalizedStrings.PackageDescriptionConverter_GetDenyString_UngültigeKonfiguration}";
    }
  }
}
