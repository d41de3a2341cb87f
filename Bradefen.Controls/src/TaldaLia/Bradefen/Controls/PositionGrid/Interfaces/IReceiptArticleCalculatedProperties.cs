/*
 * Declares ten nullable decimal results for a position: the unit net, tax and gross price, their
 * totals, the purchase price and its total, and raw income as an amount and a percent.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IReceiptArticleCalculatedProperties
    {
        decimal? Price { get; set; }

        decimal? TaxPrice { get; set; }

        decimal? GrossPrice { get; set; }

        decimal? TotalPrice { get; set; }

        decimal? TotalTaxPrice { get; set; }

        decimal? TotalGrossPrice { get; set; }

        decimal? PurchasePrice { get; set; }

        decimal? TotalPurchasePrice { get; set; }

        decimal? RawIncome { get; set; }

        decimal? RawIncomePercent { get; set; }
    }
}
