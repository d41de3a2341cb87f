namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Kontakt ähnelt.
        /// </summary>
        public static string MonitoringControlViewModel_LoadRows_Keine_Kontakt {
            get {
                return ResourceManager.GetString("MonitoringControlViewModel_LoadRows_Keine_Kontakt", resourceCulture);
            }
        }
    }
}
