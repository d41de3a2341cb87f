using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Converter
{
  public class RuleConditionToVersionEnabledConverter : IValueConverter
  {
    /// <summary>
    /// Gets called when the rule condition is set.
    /// </summary>
    /// <param name="value">
    ///   value: DeploymentRuleCondition of the assignment.
    /// </param>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A null or non-condition value becomes null and falls through to enabled.
      var val = value as DeploymentRuleCondition?;
      // Both all-versions conditions leave nothing to choose, so the version picker is disabled
      // only for these.
      if (val == DeploymentRuleCondition.CondAllVersions || val == DeploymentRuleCondition.CondAll)
        return false;

      return true;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
