/*
 * Decides whether the report details are shown: Visible only when the bound List<string> holds at
 * least one non-blank entry, otherwise Collapsed. It returns Collapsed in exactly the cases where
 * FinalReportDetailsToTextConverter returns null, and works only one way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport.Converter;

public class FinalReportDetailsToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return Visibility.Collapsed;
        }

        var data = value as List<string>;
        if (data == null)
        {
            return Visibility.Collapsed;
        }

        // Filtering before counting means a list like ["", "  "] collapses, matching the null text
        // the other converter gives for it.
        data = data.Where(x => (!String.IsNullOrWhiteSpace(x))).ToList();
        if (data.Count == 0)
        {
            return Visibility.Collapsed;
        }

        return Visibility.Visible;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
