/*
 * Multi-binding converter that builds a three-element parameter array. The first element is the
 * category name looked up by id in a dictionary, and the third and fourth bound values are passed
 * through unchanged. Null or unset first and second inputs return beltetra.iid.Ba() instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload;

public class DriverToPackageParameterConverter: IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // The binding must supply at least four values; only the first two are checked for null or
        // unset.
        if (values == null || values[0] == null || values[0] == System.Windows.DependencyProperty.UnsetValue ||
            values[1] == null || values[1] == System.Windows.DependencyProperty.UnsetValue)
            return beltetra.iid.Ba();

        Dictionary<int, AssetManagementDriverDepotDriverCategoryDTO> allCategories = (Dictionary<int, AssetManagementDriverDepotDriverCategoryDTO>)values[0];
        int categoryId = (int)values[1];

        // An unknown id leaves category null, so the name element becomes null rather than
        // throwing: with {3: "Printer"} and id 5 the result is {null, values[2], values[3]}.
        allCategories.TryGetValue(categoryId, out AssetManagementDriverDepotDriverCategoryDTO category);

        return new object[]{category?.Name, values[2], values[3]};

    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        // The converter is one-way only; the binding must not write back.
        throw new NotSupportedException();
    }
}
