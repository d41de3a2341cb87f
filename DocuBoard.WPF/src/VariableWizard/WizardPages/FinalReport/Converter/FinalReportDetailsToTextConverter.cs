/*
 * Turns a list of report detail strings into one multi-line text. Blank entries are dropped. The
 * result is null when the value is null, is not a List<string>, or holds only blank entries, and
 * the converter works only one way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport.Converter;

public class FinalReportDetailsToTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return null;
        }

        var data = value as List<string>;
        if (data == null)
        {
            return null;
        }

        // Whitespace-only entries are filtered first, so ["a", " ", "b"] becomes "a" and "b"
        // joined by Environment.NewLine, and ["", " "] ends up empty and yields null.
        data = data.Where(x => (!String.IsNullOrWhiteSpace(x))).ToList();
        if (data.Count == 0)
        {
            return null;
        }

        return String.Join(Environment.NewLine, data);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
