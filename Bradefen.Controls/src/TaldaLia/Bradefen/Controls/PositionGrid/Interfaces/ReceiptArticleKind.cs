namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    /// <summary>
    /// Numeric values are fixed because they may be stored.
    /// </summary>
    public enum ReceiptArticleKind
    {
        /// <summary>
        /// Leere PosTable
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// normaler Artikel
        /// </summary>
        Article = 1,

        /// <summary>
        /// Freier TExt
        /// </summary>
        Freetext = 2,

        /// <summary>
        /// Rabatt
        /// </summary>
        CustomerDiscount = 3,

        /// <summary>
        /// Zwischensumme
        /// </summary>
        Summery = 0,

        /// <summary>
        /// Gesamtsumme
        /// </summary>
        TotalSummery = 4,

        /// <summary>
        /// Zwischensumme
        /// </summary>
        PartSummery = 5,

        //Titelposition
        Titleposition = 6,

        //Stücklistenartikel
        MasterDataList = 7,

        /// <summary>
        /// Values 8 to 10 are not used here.
        /// </summary>
        SupplierFreightNoSplitArticle = 11,
        SupplierInsuranceNoSplitArticle = 12
    }
}
