/*
 * Maps the G DATA engine setting to localized text for one-way display.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter
{
    public class GDataEngineToTextConverter : IValueConverter
    {
        /// <summary>Converts a value. </summary>
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            GDataEngine engine;
            // Non-GDataEngine inputs, null included, give an empty string.
            if (value is GDataEngine)
            {
                engine = (GDataEngine) value;
            }
            else
            {
                return string.Empty;
            }

            // Only BothEngines and EngineA have text; any other engine value, such as an
            // engine-B-only setting if the enum has one, shows as empty.
            if (engine == GDataEngine.BothEngines) return LocalizedStrings.GDataEngineToTextConverter_BothEngines;
            if (engine == GDataEngine.EngineA) return LocalizedStrings.GDataEngineToTextConverter_EngineAOnly;
            return string.Empty;
        }

        /// <summary>Converts a value. </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Reverse binding is not supported and throws.
            throw new NotSupportedException();
        }
    }
}
