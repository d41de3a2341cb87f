/*
 * Supplies the localized dashboard title for a DashboardState value in WPF bindings: a switch
 * picks one of five title resources, and everything else, including null and values of other
 * types, gets the unknown text. The culture and parameter arguments are not used, and ConvertBack
 * throws, so it is for one-way display only.
 */
using System;
using System.Globalization;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.General
{
    public class DashboardStateEnumToLocalizableStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DashboardState enumValue)
            {
                switch (enumValue)
                {
                    case DashboardState.GESAMTUEBERSICHT:
                        return Resources.LocalizedStrings.GesamtübersichtDashboardTitle;
                    case DashboardState.DRINGENDHANDELN:
                        return Resources.LocalizedStrings.DringendHandelnDashboardTitle;
                    case DashboardState.FEHLER:
                        return Resources.LocalizedStrings.FehlerDashboardTitle;
                    case DashboardState.KUNDENDETAILS:
                        return Resources.LocalizedStrings.KundenDetailsDashboardTitle;
                    case DashboardState.KUNDENAUSWAHL:
                        return Resources.LocalizedStrings.KundenAuswahlDashboardTitle;
                }
            }

            // Also the result for values typed as DashboardState that have no case above, such as
            // numbers cast to the enum.
            return Resources.LocalizedStrings.Unbekannt;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
