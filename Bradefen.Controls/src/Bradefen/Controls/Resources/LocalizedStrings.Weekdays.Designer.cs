namespace Bradefen.Controls.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montag ähnelt.
        /// </summary>
        public static string Montag {
            get {
                return ResourceManager.GetString("Montag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittwoch ähnelt.
        /// </summary>
        public static string Mittwoch {
            get {
                return ResourceManager.GetString("Mittwoch", resourceCulture);
            }
        }
    }
}
