/*
 * One-way multi-value converter that turns a device index and an array of EULA versions into
 * localized "accepted" or "not accepted" text. Every case it cannot resolve yields an empty
 * string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.Converter;

public class CurrentEulaAcceptedConverter : IMultiValueConverter
{
    #region Implementation of IMultiValueConverter

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // values[0] must be an int and values[1] an EulaVersion array or null, because both casts
        // run before the try block.
        var currentDevice = (int)values[0];
        var eulaItems = (BL.VariableWizard.WizardData.Deployment.Eula.EulaVersion[])values[1];
        // A null array makes the length comparison false but the null-conditional check true, so
        // the result is empty; for example, index 3 with three entries fails 3 >= 3.
        if (currentDevice < 0 || currentDevice >= eulaItems?.Length || eulaItems?[currentDevice]?.Accepted == null)
        {
            return string.Empty;
        }

        // Any failure here is shown as an empty cell.
        try
        {
            var isAccepted = eulaItems[currentDevice].Accepted;
            return isAccepted
                ? LocalizedStrings.Akzeptiert
                : LocalizedStrings.CurrentEulaAcceptedConverter_Convert_NichtAkzeptiert;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
    #endregion
}
