namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Möchten Sie fortfahren? ähnelt.
        /// </summary>
        public static string Moechten_Sie_fortfahren_ {
            get {
                return ResourceManager.GetString("Moechten_Sie_fortfahren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein nicht weiter definierter Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string Es_ist_ein_nicht_weiter_definierter_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("Es_ist_ein_nicht_weiter_definierter_Fehler_aufgetreten", resourceCulture);
            }
        }
    }
}
