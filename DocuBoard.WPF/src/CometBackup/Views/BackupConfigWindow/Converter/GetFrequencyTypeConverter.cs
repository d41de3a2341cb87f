/*
 * Turns an int frequency code from a binding into the description text of the matching
 * FrequencyTypeEnum value, as produced by the GetDescription extension. Any non-int value,
 * including null, throws InvalidParameterException with a localized message, while an int outside
 * the enum still casts without error. ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using Org.BouncyCastle.Security;
using Bradefen.Core.Extensions;
using CometBackupApi.Models.Comet.UserProfile;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Converter
{
    public class GetFrequencyTypeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int frequencyType;

            if (value is int frequencyTypeInt)
            {
                frequencyType = frequencyTypeInt;
            }
            else
            {
                throw new InvalidParameterException(LocalizedStrings.GetFrequencyTypeConverter_Convert_Unbekannter_Typ__Type_of_value_darf_hier_nicht_vorhanden_sein__);
            }

            FrequencyTypeEnum frequencyEnum = (FrequencyTypeEnum)frequencyType;
            return frequencyEnum.GetDescription();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
