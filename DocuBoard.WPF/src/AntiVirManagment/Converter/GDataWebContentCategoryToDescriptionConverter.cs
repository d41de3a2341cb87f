/*
 * Turns a web content category enum value into a long localized description for display through
 * WPF data binding. Convert first checks the input type and then picks one LocalizedStrings
 * property per category in a single switch. The class has no fields and keeps no state between
 * calls. GDataWebContentCategoryToStringConverter, which produces the short labels, handles the
 * same 52 members in the same order, so a member added to the enum needs a case in both switches.
 * Conversion works in one direction only, because ConvertBack always throws.
 */
namespace DocuBoard.WPF.Views.AntiVirManagment.Converter
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
    using DocuBoard.WPF.Resources;

    /// <summary>
    /// Description for GDataWebContentCategoryToDescriptionConverter.
    /// </summary>
    public class GDataWebContentCategoryToDescriptionConverter : IValueConverter
    {
        /// <summary>
        /// The result depends only on value, because targetType, parameter and culture are never
        /// read. The result is an empty string, the text of one LocalizedStrings property, or a
        /// NotSupportedException. The culture argument plays no part in choosing the text, so the
        /// displayed language depends only on what LocalizedStrings returns for the chosen
        /// property.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern test filters and unboxes in one step. Null, a string such as "Chat", or
            // any other object that is not this enum returns an empty string instead of throwing,
            // so an unset or mismatched binding source shows blank text.
            if (!(value is GDataWebContentCategory gDataWebContentCategory))
            {
                return string.Empty;
            }

            // Every case returns directly, so no case falls through and no break is needed. There
            // is no default branch, so a value that matches none of the 52 labels leaves the
            // switch and reaches the throw below. For example, Chat returns the text behind the
            // Chat_Seiten key, while a number cast to the enum that no label names skips every
            // case.
            switch (gDataWebContentCategory)
            {
                // Each line maps exactly one enum member to one resource property. If two enum
                // members share the same numeric value, listing both here fails to compile,
                // because C# rejects two case labels with equal constant values.
                case GDataWebContentCategory.Advertisements: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Internet_Werbedienste__z_B__Pay_per_click__Suchmaschinenmarketing__Werbe_pop_Ups;
                case GDataWebContentCategory.Alcohol: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Herstellung_von_und_Handel_mit_alkoholischen_Produkten__Gaststätten__Trinkspiele;
                case GDataWebContentCategory.Anonymizers: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_anonymen_Zugriff_über_PHP_oder_CGI_Proxys_auf_sonst_gesperrte_Inhalte_ermöglichen;
                case GDataWebContentCategory.Blogs: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Blog_Seiten__Web_Tagebücher_;
                case GDataWebContentCategory.Business: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Firmenseiten__die_keiner_speziellen_Kategorie_zugeordnet_sind__z_B__Luftfahrt__Militär__Textil_;
                case GDataWebContentCategory.Chat: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Chat_Seiten;
                case GDataWebContentCategory.ChildProtected: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Sichere_und_interessante_Angebote_für_Kinder_unter_12_Jahren;
                case GDataWebContentCategory.Dating: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Partnerbörse_und_Datingseiten;
                case GDataWebContentCategory.DrugsAndPharmaceuticals: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Verkauf__Anbau_und_Herstellung_von_Drogen__berauschenden_Pflanzen_oder_Medikamenten;
                case GDataWebContentCategory.Entertainment: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Filmseiten__Filmstudios__Fernsehsender_und_Fernsehprogramme__Theater_Vorstellungen;
                case GDataWebContentCategory.Finance: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Planung_und_Verwaltung_von_privaten_Geldanlagen;
                case GDataWebContentCategory.FoodAndDining: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Rezepte__Catering__Lebensmittelgeschäfte__Restaurants__Bars;
                case GDataWebContentCategory.Forums: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Online_Diskussionsforen;
                case GDataWebContentCategory.Gambling: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Kasinos___Sport__Wetten__Lotterien__Spielportale;
                case GDataWebContentCategory.Glamour: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Schönheit__Mode__Lifestyle;
                case GDataWebContentCategory.Hacking: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Computerkriminalität__illegaler_oder_unautorisierter_Computerzugriff;
                case GDataWebContentCategory.Hate: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Rassismus__Antisemitismus__Diskriminierung;
                case GDataWebContentCategory.Health: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Gesundehit__medizinischen_Diensten_und_Krankenversicherungen;
                case GDataWebContentCategory.Hobby: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Privater_Zeitvertreib__z_B__Haustiere__Ahnenforschung__Kunsthandwerk;
                case GDataWebContentCategory.Hosting: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Angebote_zur_Online_Speicherung_von_Inhalten__z_B__Web_Seiten__Bildern__Videos_;
                case GDataWebContentCategory.JobSearch: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Job_suchmaschinen__Arbeitsagenturen;
                case GDataWebContentCategory.News: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Überregionale_und_lokale_Nachrichten__Sport__Wetter;
                case GDataWebContentCategory.Music: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Musikindustrie__beispielsweise_Radio_Seiten__Bands__Künstler__Fan_Seiten;
                case GDataWebContentCategory.Pornography: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Eindeutig_sexuelle_Inhalte__z_B__Sex_Portale__Chats__Bilder__Videos_;
                case GDataWebContentCategory.Portals: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten_mit_einer_großen_bandbreite_an_Diensten__beispielsweise_E_Mail__Foren__Suchmaschinen__Einkaufen;
                case GDataWebContentCategory.Religion: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Religion__Glaube__Kirche__elementare_Glaubens__und_Ethikfrage;
                case GDataWebContentCategory.Shopping: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Einkaufsportale__Warenhäuser__Internet_Shops;
                case GDataWebContentCategory.Sports: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Sportinformationen__Förderung;
                case GDataWebContentCategory.TabloidNews: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Boulevardzeitungen__nicht_wirklich_Nachrichten_;
                case GDataWebContentCategory.TechnologyAndTelecom: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Computern__dem_Internet_und_Telekommunikation;
                case GDataWebContentCategory.TobaccoAndSmoking: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Tabakindustrie__Verkäufer__Pro_Rauchen_Seiten;
                case GDataWebContentCategory.Travel: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Reisebüros__Veranstalter__Reiseplanung;
                // Uncategorized is an ordinary member with its own text. It does not act as a
                // fallback, because unknown values throw instead of landing here.
                case GDataWebContentCategory.Uncategorized: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_nicht_kategorisiert_werden_konnten;
                case GDataWebContentCategory.Vehicles: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Herstellung_und_Verkauf_von_motorisierten_Fahrzeugen__Autos__Lastwagen__Motorräder___Automobilclubs;
                case GDataWebContentCategory.Weapons: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten_auf_denen_Waffen_und_Munition_gehandelt_werden;
                // From AdultContent onward the cases no longer follow alphabetical order. Order
                // does not change the result, because each value matches at most one label.
                case GDataWebContentCategory.AdultContent: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Sexuelle_Informationen__nicht_medizinisch_oder_wissenschaftlich_;
                case GDataWebContentCategory.GameWebsites: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Spiele_Hersteller__Multi_Player_Spiele__Spiele_Informationsseiten__Anbieter_von_Online_Spielen;
                case GDataWebContentCategory.EducationalInstitutions: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Schulen__Universitäten_und_andere_Erziehungseinrichtungen;
                case GDataWebContentCategory.FileSharing: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Filesharing_Seiten;
                case GDataWebContentCategory.GovernmentPolitics: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Regierungsseiten__Wahlen__Parteien__politische_Vereinigungen__Botschaften__Konsulate;
                case GDataWebContentCategory.MediaStreams: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Internet_Fernsehen__Internet_Radio__Filme;
                case GDataWebContentCategory.OnlineBillingAndPayments: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_Online_Bezahlungen_getätigt_werden;
                case GDataWebContentCategory.Photos: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_Fotos_geteilt_oder_verkauft_werden;
                case GDataWebContentCategory.RealEstate: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Kommerzielle_Immobilienseiten__Makler__Firmen__Immobiliensuche_;
                case GDataWebContentCategory.SearchEngines: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Suchen_im_Internet__in_News_Gruppen_und_Verzeichnissen;
                case GDataWebContentCategory.SelfHarm: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Beschreibung_und_Disskussionen_zu_Selbstverletzung__Selbstverstümmelung_und_Selbstmord;
                case GDataWebContentCategory.SexEducation: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Sexualerziehung__Safer_Sex__Empfängnisverhütung__Geschlechtskrankheiten;
                case GDataWebContentCategory.SocialNetworks: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Virtuelle_Gemeinschaften__z_B__Facebook;
                case GDataWebContentCategory.TimeWasters: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_ausschließlich_der_Zerstreuung_dienen;
                case GDataWebContentCategory.GraphicVideosFound: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_brutale_Cartoons_oder_Mangas_diskutiert__geteilt_oder_angeboten_werden;
                case GDataWebContentCategory.WebMail: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_E_Mail_Dienste__z_B__Hotmail__GMX__Freenet_;
                // This is the last mapped member. A member added to the enum needs a case here and
                // in GDataWebContentCategoryToStringConverter; otherwise Convert throws for that
                // value.
                case GDataWebContentCategory.CriminalSkills: return LocalizedStrings.GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Diebstahl__Betrug__Fälschung__Gesetzesüberschreitungen;
            }

            // Execution reaches this line only when value is of the enum type but equals none of
            // the listed members. Examples are a member added to the enum later or an undefined
            // number cast to it. The exception carries no message, so it does not report which
            // value caused it.
            throw new NotSupportedException();
        }

        /// <summary>
        /// This converter works one way only. Any binding that tries to push text back to the
        /// source gets NotSupportedException, so a TwoWay or OneWayToSource binding with this
        /// converter fails when it writes back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
