/*
 * Value converter that turns a paragraph underline type into the localized label shown in the
 * design settings. Convert tests the input with a type pattern and maps each listed enum member to
 * one resource string. It returns an empty string for anything else. Several members reuse the
 * labels of the table border converter, so both pickers show the same text for the same line
 * shape. The converter works one way only.
 */
using System;
using Bradefen.Interfaces.DocuBoard.Documentation;
using DocuBoard.WPF.Resources;
using System.Windows.Data;
using System.Globalization;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions
{
    public class DocumentationParagraphUnderlineTypeToLocalizableStringConverter : IValueConverter
    {
        /// <summary>
        /// Returns an empty string, not null, both for members without a case and for input that
        /// isn't this enum, including null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DocumentationParagraphUnderlineType borderLineStyle)
            {
                switch (borderLineStyle)
                {
                    // None, Single, Double, Dotted, Thick, Dash, DotDash, Wave and WavyDouble take
                    // their text from the table border label keys; the remaining members have keys
                    // of their own.
                    case DocumentationParagraphUnderlineType.None:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Keine;
                    case DocumentationParagraphUnderlineType.Single:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Einzeln;
                    // Words has no counterpart among the table border styles and uses a label of
                    // its own.
                    case DocumentationParagraphUnderlineType.Words:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Nur_Wörter_unterstreichen;
                    case DocumentationParagraphUnderlineType.Double:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt;
                    case DocumentationParagraphUnderlineType.Dotted:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gepunktet;
                    case DocumentationParagraphUnderlineType.Thick:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dick;
                    case DocumentationParagraphUnderlineType.Dash:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gestrichelt;
                    case DocumentationParagraphUnderlineType.DotDash:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_Punkt;
                    case DocumentationParagraphUnderlineType.DotDotDash:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Strich_Punkt_Punkt;
                    case DocumentationParagraphUnderlineType.Wave:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gewellt;
                    // The heavy variants each have their own label rather than reusing the text of
                    // the thinner shape.
                    case DocumentationParagraphUnderlineType.DottedHeavy:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_Punkte;
                    case DocumentationParagraphUnderlineType.DashHeavy:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_Striche;
                    case DocumentationParagraphUnderlineType.DotDashHeavy:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dick_Strich_Punkt;
                    case DocumentationParagraphUnderlineType.DotDotDashHeavy:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dick_Strich_Punkt_Punkt;
                    case DocumentationParagraphUnderlineType.LongDash:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Lange_Striche;
                    case DocumentationParagraphUnderlineType.LongDashHeavy:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_lange_Striche;
                    case DocumentationParagraphUnderlineType.WavyDouble:
                        return LocalizedStrings.DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt_gewellt;
                    case DocumentationParagraphUnderlineType.WavyHeavy:
                        return LocalizedStrings.DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Stark_gewellt;
                    // A member without a case here yields an empty label.
                    default:
                        return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// One-way converter: converting back throws, so it suits only bindings that read the enum.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
