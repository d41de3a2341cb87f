/*
 * Value converter that turns a table border line style into its localized label for the table
 * design options. Convert first treats the integer value -1 like None. It then maps each listed
 * member through a switch to one resource string and returns an empty string for any other value
 * or for input that isn't this enum. The table style view model rewrites -1 to None before saving,
 * so this converter and that save step give the value the same meaning. Some of its resource keys
 * are also used by the paragraph underline converter.
 */
using System;
using Bradefen.Interfaces.DocuBoard.Documentation;
using DocuBoard.WPF.Resources;
using System.Windows.Data;
using System.Globalization;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions
{
    public class DocumentationTableBorderLineStyleToLocalizableStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The type pattern rejects null and any other type, which then fall through to the
            // empty string at the end.
            if (value is DocumentationTableBorderLineStyle borderLineStyle)
            {
                // Compared as an integer so that -1 gets the None label; without this check it
                // would reach the default branch and show as an empty string.
                if ((int)borderLineStyle == -1)
                {
                    return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Keine;
                }

                switch (borderLineStyle)
                {
                    // Single-line shapes come first: None, Single, Thick, Double, Dotted, Dashed
                    // and the dot-dash patterns.
                    case DocumentationTableBorderLineStyle.None:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Keine;
                    case DocumentationTableBorderLineStyle.Single:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Einzeln;
                    case DocumentationTableBorderLineStyle.Thick:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dick;
                    case DocumentationTableBorderLineStyle.Double:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt;
                    case DocumentationTableBorderLineStyle.Dotted:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gepunktet;
                    case DocumentationTableBorderLineStyle.Dashed:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gestrichelt;
                    case DocumentationTableBorderLineStyle.DotDash:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_Punkt;
                    // This key differs from the DotDotDash key in the underline converter, so the
                    // two pickers may word this shape differently.
                    case DocumentationTableBorderLineStyle.DotDotDash:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Punkt_Punkt_Strich;
                    // Triple and the compound styles after it pair thin and thick lines with a
                    // small, medium or large gap, and each one has its own label.
                    case DocumentationTableBorderLineStyle.Triple:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dreifach;
                    case DocumentationTableBorderLineStyle.ThinThickSmallGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_kleiner_Lücke;
                    case DocumentationTableBorderLineStyle.ThickThinSmallGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_Dünne_Linie_mit_kleiner_Lücke;
                    case DocumentationTableBorderLineStyle.ThinThickThinSmallGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_kleiner_Lücke;
                    case DocumentationTableBorderLineStyle.ThinThickMediumGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_mittlerem_Abstand;
                    case DocumentationTableBorderLineStyle.ThickThinMediumGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_Dünne_Linie_mit_mittlerer_Lücke;
                    case DocumentationTableBorderLineStyle.ThinThickThinMediumGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_mittlerem_Abstand;
                    case DocumentationTableBorderLineStyle.ThinThickLargeGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_großer_Lücke;
                    case DocumentationTableBorderLineStyle.ThickThinLargeGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_dünne_Linie_zwischen_drinnen_große_Lücke;
                    case DocumentationTableBorderLineStyle.ThinThickThinLargeGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_großer_Lücke;
                    // Wave and DoubleWave share their labels with the Wave and WavyDouble members
                    // of the underline converter.
                    case DocumentationTableBorderLineStyle.Wave:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gewellt;
                    case DocumentationTableBorderLineStyle.DoubleWave:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt_gewellt;
                    case DocumentationTableBorderLineStyle.DashSmallGap:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_kleine_Lücke;
                    case DocumentationTableBorderLineStyle.DashDotStroked:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strichpunkt_gestrichen;
                    case DocumentationTableBorderLineStyle.ThreeDEmboss:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Erhöht;
                    case DocumentationTableBorderLineStyle.ThreeDEngrave:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Abgesetzt;
                    case DocumentationTableBorderLineStyle.Outset:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Hervorgehoben;
                    case DocumentationTableBorderLineStyle.Inset:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Eingelassen;
                    // Any member without a case here shows an empty label.
                    default:
                        return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// One-way only: converting back throws, so the binding must never write a label back to
        /// the enum.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
