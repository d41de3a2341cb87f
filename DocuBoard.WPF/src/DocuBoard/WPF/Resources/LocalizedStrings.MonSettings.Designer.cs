namespace DocuBoard.WPF.Resources {
    using System;


    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade... ähnelt.
        /// </summary>
        public static string AddAssetManagementCategoryViewModel_Lade {
            get {
                return ResourceManager.GetString("AddAssetManagementCategoryViewModel_Lade", resourceCulture);
            }
        }
    }
}
