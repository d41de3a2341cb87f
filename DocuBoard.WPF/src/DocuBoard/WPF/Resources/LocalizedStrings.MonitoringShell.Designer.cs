namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Benutzer mit Leserechten darf keine Checks anlegen oder ändern. ähnelt.
        /// </summary>
        public static string ReadonlyUserIsNotAllowedToCreateOrUpdateCheck {
            get {
                return ResourceManager.GetString("ReadonlyUserIsNotAllowedToCreateOrUpdateCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Benutzer mit Leserechten darf keine Vorlagen anlegen oder ändern. ähnelt.
        /// </summary>
        public static string ReadonlyUserIsNotAllowedToCreateOrUpdateCheckTemplates {
            get {
                return ResourceManager.GetString("ReadonlyUserIsNotAllowedToCreateOrUpdateCheckTemplates", resourceCulture);
            }
        }
    }
}
