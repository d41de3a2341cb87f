namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory InetOrgPersons ähnelt.
        /// </summary>
        public static string AllActiveDirectoryInetOrgPersons {
            get {
                return ResourceManager.GetString("AllActiveDirectoryInetOrgPersons", resourceCulture);
            }
        }
    }
}
