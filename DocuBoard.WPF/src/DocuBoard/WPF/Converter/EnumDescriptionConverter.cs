/*
 * Shows an enum value's description, taken from the GetDescription extension. It logs an error and
 * returns null for any value that is not an enum.
 */
using Bradefen.Core.Extensions;
using DocuBoard.Logging;
using System;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class EnumDescriptionConverter : IValueConverter
    {
        private string GetEnumDescription(System.Enum enumObj)
        {
            if (enumObj == null)
            {
                return beltetra.iid.Ba();
            }

            string description = enumObj.GetDescription();

            return description;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Enum myEnum = value as Enum;

            if (myEnum == null)
            {
                // The logged message includes the offending value through string.Format.
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format(beltetra.iid.CCo(), value));
                return null;
            }
            return GetEnumDescription(myEnum);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back yields an empty string instead of an enum value.
            return string.Empty;
        }
    }
}
