/*
 * Decides whether adding a company is allowed from three bound values. With many companies it
 * needs a non-null company key object; otherwise it follows the independent-creation flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Antivirus.Converters;

public class CanAddCompanyConverter_Bitdefender : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Any other number of bindings disables adding. Non-bool flags count as false, so values
        // [true, null, true] give false and [false, null, true] give true.
        if (values.Length != 3)
        {
            return false;
        }
        var hasManyCompanies = (values[0] as bool?) ?? false;
        var companyKeyExists = values[1];
        var canCreateCompanyIndependently = (values[2] as bool?) ?? false;
        if (hasManyCompanies)
        {
            return companyKeyExists != null;
        }
        return canCreateCompanyIndependently;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
