/*
 * Allows deleting only when a company is selected and the company-key flag is not true. Values
 * [company, null] or [company, false] give true, while [company, true] or [null, false] give
 * false.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Antivirus.Converters;

public class CanDeleteCompanyConverter_Bitdefender : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        var selectedBDCompany = values[0];
        var companyKeyExists = (values[1] as bool?) ?? false;
        return selectedBDCompany != null && !companyKeyExists;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
