/*
 * Turns a web content category enum value into a short localized display label for WPF bindings.
 * It is the label counterpart to the long texts from
 * GDataWebContentCategoryToDescriptionConverter. Convert filters out anything that is not the enum
 * and then maps each of the 52 members to one LocalizedStrings property. An unlisted value throws
 * NotSupportedException, and so does every ConvertBack call, so the converter suits one-way
 * display only. The class holds no fields and carries no state between calls.
 */
namespace DocuBoard.WPF.Views.AntiVirManagment.Converter
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
    using DocuBoard.WPF.Resources;

    /// <summary>
    /// 	Description for GDataWebContentCategoryToStringConverter.
    /// </summary>
    public class GDataWebContentCategoryToStringConverter : IValueConverter
    {
        #region IValueConverter Member

        /// <summary>
        /// Only value affects the result, because targetType, parameter and culture are ignored.
        /// The language of the label is whatever LocalizedStrings returns for the chosen property,
        /// not something picked from the culture argument.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This type test uses no pattern variable. Null, strings and every type other than
            // this enum return an empty string, so a missing or wrong-typed source shows blank
            // text instead of failing.
            if (!(value is GDataWebContentCategory))
            {
                return string.Empty;
            }

            // The explicit unboxing cast cannot throw here, because the test above has already
            // proved that value is this enum type.
            GDataWebContentCategory gDataWebContentCategory = (GDataWebContentCategory)value;
            // Each case returns, so none falls through, and there is no default branch. A member
            // that is not listed drops out of the switch to the throw below. For example, Alcohol
            // returns the property ending in _Alkohol, and Forums returns the one ending in
            // _Convert_Foren.
            switch (gDataWebContentCategory)
            {
                // The keys through FoodAndDining have no _Convert_ segment, while the later keys
                // do. When adding a case, copy the exact property name that the resource class
                // exposes instead of following either pattern.
                case GDataWebContentCategory.Advertisements:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Werbung;

                case GDataWebContentCategory.Alcohol:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Alkohol;

                case GDataWebContentCategory.Anonymizers:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Anonymisierer;

                case GDataWebContentCategory.Blogs:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Blogs;

                case GDataWebContentCategory.Business:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Business;

                case GDataWebContentCategory.Chat:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Chat;

                // Several key names do not repeat the enum member name; ChildProtected and
                // Advertisements are examples. Match entries by the case label rather than by
                // guessing the key from the member name.
                case GDataWebContentCategory.ChildProtected:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Kinder;

                case GDataWebContentCategory.Dating:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Dating;

                case GDataWebContentCategory.DrugsAndPharmaceuticals:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Drogen;

                case GDataWebContentCategory.Entertainment:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Unterhaltungsindustrie;

                case GDataWebContentCategory.Finance:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Finanzen;

                case GDataWebContentCategory.FoodAndDining:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Essen_und_Restaurants;

                case GDataWebContentCategory.Forums:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Foren;

                case GDataWebContentCategory.Gambling:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Glücksspiel;

                case GDataWebContentCategory.Glamour:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Glamour;

                case GDataWebContentCategory.Hacking:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Hacking;

                case GDataWebContentCategory.Hate:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Hass;

                case GDataWebContentCategory.Health:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Gesundheit;

                case GDataWebContentCategory.Hobby:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Hobby;

                case GDataWebContentCategory.Hosting:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Hosting;

                case GDataWebContentCategory.JobSearch:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Stellensuche;

                case GDataWebContentCategory.News:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Nachrichten;

                case GDataWebContentCategory.Music:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Musik;

                case GDataWebContentCategory.Pornography:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Pornographie;

                case GDataWebContentCategory.Portals:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Portal;

                case GDataWebContentCategory.Religion:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Religion;

                case GDataWebContentCategory.Shopping:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Einkaufen;

                case GDataWebContentCategory.Sports:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Sport;

                case GDataWebContentCategory.TabloidNews:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Boulevardzeitungen;

                case GDataWebContentCategory.TechnologyAndTelecom:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Technologie_und_Telekommunikation;

                case GDataWebContentCategory.TobaccoAndSmoking:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Tabak_und_Rauchen;

                case GDataWebContentCategory.Travel:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Reisen;

                // Uncategorized has its own label and is not a catch-all. Values that no case
                // names still throw.
                case GDataWebContentCategory.Uncategorized:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Nicht_kategorisiert;

                case GDataWebContentCategory.Vehicles:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Fahrzeuge;

                case GDataWebContentCategory.Weapons:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Waffen;

                // As in the description converter, cases from AdultContent onward are not
                // alphabetical. Order has no effect on the result, because two labels with the
                // same constant value would not compile.
                case GDataWebContentCategory.AdultContent:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Inhalte_für_Erwachsene;

                case GDataWebContentCategory.GameWebsites:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Computerspiele;

                case GDataWebContentCategory.EducationalInstitutions:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Erziehungseinrichtungen;

                case GDataWebContentCategory.FileSharing:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Tauschbörsen;

                case GDataWebContentCategory.GovernmentPolitics:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Regierung_und_Politik;

                case GDataWebContentCategory.MediaStreams:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Medien__Streams_;

                case GDataWebContentCategory.OnlineBillingAndPayments:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Online_Bezahldienste;

                case GDataWebContentCategory.Photos:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Fotos;

                case GDataWebContentCategory.RealEstate:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Immobilien;

                case GDataWebContentCategory.SearchEngines:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Suchmaschinen;

                case GDataWebContentCategory.SelfHarm:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Selbstverletzung;

                case GDataWebContentCategory.SexEducation:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Sexualkunde;

                case GDataWebContentCategory.SocialNetworks:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Soziale_Netzwerke;

                case GDataWebContentCategory.TimeWasters:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Zeitfresser;

                case GDataWebContentCategory.GraphicVideosFound:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Brutale_Cartoons;

                case GDataWebContentCategory.WebMail:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_WebMail;

                // This is the last listed member. This switch and the description converter's
                // switch list the same members in the same order, so extend both when the enum
                // grows.
                case GDataWebContentCategory.CriminalSkills:
                    return LocalizedStrings.GDataWebContentCategoryToStringConverter_Convert_Kriminelle_Fachkenntnisse;
            }

            // Execution reaches this line only for an enum value that no case names, such as a
            // later-added member or a cast number. The exception has no message, so it does not
            // identify the value.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Any reverse conversion attempt throws here, so a binding that uses this converter cannot
        /// write a label back to a category.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
