/*
 * Turns a MonSNMPOidSettingDTO into a display string made of its result data type and its return
 * values. For mathematical settings, it joins the strings of each function OID with commas. Any
 * other input gives an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using Bradefen.Interfaces.DocuBoard.SNMP;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Converter
{
    public class GetReturnValuesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var setting = value as MonSNMPOidSettingDTO;
            if (setting != null)
            {
                if (setting.Type == MonSNMPOidTypeKind.Mathematical)
                {
                    var result = string.Empty;
                    // DefaultIfEmpty(null) makes an empty list yield a single null item, which
                    // GetReturnValues turns into an empty string, so the whole result is empty.
                    foreach (var item in setting.FunctionOidList.DefaultIfEmpty(null))
                    {
                        // The comma depends on whether result is still blank, so leading items
                        // that produce empty strings do not leave a stray separator.
                        if (string.IsNullOrWhiteSpace(result))
                        {
                            result += GetReturnValues(item);
                        }
                        else
                        {
                            result += "," + GetReturnValues(item);
                        }
                    }

                    return result;
                }
                else

                    return GetReturnValues(setting);
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private string GetReturnValues(MonSNMPOidSettingDTO setting)
        {
            var result = string.Empty;
            if (setting?.ReturnValues == null)
                return string.Empty;

            foreach (var item in setting.ReturnValues)
            {
                if (string.IsNullOrWhiteSpace(result))
                {
                    // Two return values, Up with 1 and Down with 2, build Up:1;,Down:2; and the
                    // final text DataType: <type> - (Up:1;,Down:2;).
                    result += item.Description + ":" + item.Value + ";";
                }
                else
                {
                    result += "," + item.Description + ":" + item.Value + ";";
                }
            }

            return string.Format("DataType: {0}", setting.ResultDataType) + " - (" + result + ")";
        }
    }
}
