/*
 * Turns a custom category column into display text for its default value, choosing the form by the
 * column's DataKind. DateTime defaults are stored as a tick count and shown as a short date, Image
 * defaults become one of two localized labels, Password defaults are masked, and every other kind
 * shows the raw stored text. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Converter
{
    public class CustomCategoryColumnDataTypeDefaultValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a column, including null, yields null, so the bound element
            // shows nothing.
            if (!(value is AssetManagementCustomCategoryColumn AssetManagementCustomCategoryColumn))
                return null;

            if (AssetManagementCustomCategoryColumn.DataKind == Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType.DateTime)
            {
                // The default must be a whole number written as text; a null, empty or non-numeric
                // value such as "abc" fails TryParse and gives null.
                if (!long.TryParse(AssetManagementCustomCategoryColumn.DefaultValue, out long time))
                    return null;


                // The long is read as DateTime ticks, and the short date is formatted with the
                // current thread culture.
                var dt = new DateTime(time);
                return dt.ToShortDateString();
            }

            if (AssetManagementCustomCategoryColumn.DataKind == Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType.Image)
            {
                // Null and empty defaults both count as no image, so the null that DataKindChanged
                // sets for Image columns shows the same label as an empty string.
                if (AssetManagementCustomCategoryColumn.DefaultValue?.Length > 0)
                {
                    return LocalizedStrings.AddSNMPVendorOrDeviceView_Bild;
                }
                return LocalizedStrings.CustomCategoryColumnDataTypeDefaultValueConverter_Convert_KeinBild;
            }

            if (AssetManagementCustomCategoryColumn.DataKind == Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType.Password)
            {
                var s = AssetManagementCustomCategoryColumn.DefaultValue;
                // One mask character per stored character, so "abc" shows as three dots and a null
                // default shows as an empty string.
                return new string('●', s?.Length ?? 0);
            }

            return AssetManagementCustomCategoryColumn.DefaultValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Only conversion toward the view is supported; any write back through this converter
            // throws.
            throw new NotImplementedException();
        }
    }
}
