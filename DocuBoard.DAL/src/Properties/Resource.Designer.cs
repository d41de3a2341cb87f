namespace DocuBoard.DAL.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der Option "/str" erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Gibt die momentan zugeordnete ResourceManager-Instanz zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DocuBoard.DAL.Properties.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die aktuelle Threadeigenschaft CurrentUICulture für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authentication failed! ähnelt.
        /// </summary>
        public static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error: {0} ähnelt.
        /// </summary>
        public static string Error1 {
            get {
                return ResourceManager.GetString("Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importiert ähnelt.
        /// </summary>
        public static string Importiert {
            get {
                return ResourceManager.GetString("Importiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ohne Standort ähnelt.
        /// </summary>
        public static string OhneStandort {
            get {
                return ResourceManager.GetString("OhneStandort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please sign in or provide a header token! ähnelt.
        /// </summary>
        public static string SignInFirst {
            get {
                return ResourceManager.GetString("SignInFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while {0}. (Details: {1}) ähnelt.
        /// </summary>
        public static string UnexpectedError {
            get {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while adding. (Details: {0}) ähnelt.
        /// </summary>
        public static string UnexpectedErrorAdd {
            get {
                return ResourceManager.GetString("UnexpectedErrorAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while deleting. (Details: {0}) ähnelt.
        /// </summary>
        public static string UnexpectedErrorDelete {
            get {
                return ResourceManager.GetString("UnexpectedErrorDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while getting all items. (Details: {0}) ähnelt.
        /// </summary>
        public static string UnexpectedErrorGetAll {
            get {
                return ResourceManager.GetString("UnexpectedErrorGetAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while getting the item with the specific attribute(s). (Details: {0}) ähnelt.
        /// </summary>
        public static string UnexpectedErrorGetByAttribute {
            get {
                return ResourceManager.GetString("UnexpectedErrorGetByAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while getting the item with ID: {0}. (Details: {1}) ähnelt.
        /// </summary>
        public static string UnexpectedErrorGetByID {
            get {
                return ResourceManager.GetString("UnexpectedErrorGetByID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An unexpected exception occurred while updating an item. (Details: {0}) ähnelt.
        /// </summary>
        public static string UnexpectedErrorUpdate {
            get {
                return ResourceManager.GetString("UnexpectedErrorUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} can not be null or empty. ähnelt.
        /// </summary>
        public static string WCFClientValidation {
            get {
                return ResourceManager.GetString("WCFClientValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The {0} has to be greater than zero. ähnelt.
        /// </summary>
        public static string WCFClientValidation1 {
            get {
                return ResourceManager.GetString("WCFClientValidation1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Construction of &apos;{0}&apos; has been failed! (Details: {1}) ähnelt.
        /// </summary>
        public static string WCFServiceInstanceError {
            get {
                return ResourceManager.GetString("WCFServiceInstanceError", resourceCulture);
            }
        }
    }
}
