using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Converter
{
  public class RuleTypeToVisibilityConverter : IValueConverter
  {
    /// <summary>
    /// Gets called when the visibility is changed
    /// </summary>
    /// <param name="value">
    ///   value[0]: RuleType of control.
    /// </param>
    /// <param name="parameter">
    ///   parameter[0]: RuleType of tab.
    /// </param>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Both sides are read as nullable enums; when both are null or not a DeploymentRuleType they
      // compare equal and the control is shown.
      var ruleType = value as DeploymentRuleType?;
      var ruleTypeParameter = parameter as DeploymentRuleType?;

      // The parameter must be a boxed DeploymentRuleType value, not a string, or the cast yields
      // null and the control collapses for any real rule type.
      if (ruleType == ruleTypeParameter)
        return Visibility.Visible;
      else
        return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
