/*
 * Two-way converter between GDataTitle and its localized display text. Mr, Mrs and Company each
 * map to a localized string, and anything else maps to an empty string. ConvertBack compares the
 * text with the same three strings and falls back to GDataTitle.None.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public class GDataTitleToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-GDataTitle value takes the else branch and shows as empty text.
            if (value is GDataTitle title)
            {
                if (title.Equals(GDataTitle.Mr))
                {
                    return LocalizedStrings.GDataTitleToTextConverter_Convert_Herr;
                }

                if (title.Equals(GDataTitle.Mrs))
                {
                    return LocalizedStrings.GDataTitleToTextConverter_Convert_Frau;
                }

                if (title.Equals(GDataTitle.Company))
                {
                    return LocalizedStrings.GDataTitleToTextConverter_Convert_Firma;
                }
            }
            else
            {
                return string.Empty;
            }

            // Reached by a GDataTitle other than the three handled, for example None, which
            // therefore also shows as empty text.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // A null value makes value?.ToString() null, which matches none of the strings and
            // yields None. Empty text likewise gives None, so None survives a round trip.
            if (value?.ToString() == LocalizedStrings.GDataTitleToTextConverter_Convert_Firma)
            {
                return GDataTitle.Company;
            }

            if (value?.ToString() == LocalizedStrings.GDataTitleToTextConverter_Convert_Herr)
            {
                return GDataTitle.Mr;
            }

            if (value?.ToString() == LocalizedStrings.GDataTitleToTextConverter_Convert_Frau)
            {
                return GDataTitle.Mrs;
            }

            return GDataTitle.None;
        }
    }
}
