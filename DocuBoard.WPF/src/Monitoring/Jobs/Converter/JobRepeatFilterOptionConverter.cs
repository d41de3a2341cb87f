/*
 * Turns a JobRepeatFilterOption into its localized display text for one-way WPF bindings; any
 * other non-null value is shown through ToString, and null passes through as null.
 */
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter
{
    public class JobRepeatFilterOptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An enum value with no localized entry, such as one cast from an undefined integer,
            // falls back to ToString, which yields the member name or the number.
            if (value is JobRepeatFilterOption jobRepeatFilterOption)
            {
                return jobRepeatFilterOption switch
                {
                    JobRepeatFilterOption.OneTime => LocalizedStrings.JobRepeatFilterOption_OneTime,
                    JobRepeatFilterOption.Repeating => LocalizedStrings.JobRepeatFilterOption_Repeating,
                    JobRepeatFilterOption.All => LocalizedStrings.JobRepeatFilterOption_All,
                    _ => jobRepeatFilterOption.ToString()
                };
            }

            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        /// <summary>
        /// Only forward conversion exists, so any binding that writes back through this converter
        /// throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
