/*
 * Declares article insertion and price arithmetic for the position grid. Each price is computed
 * from a base price, precision, discount, currency factor and foreign-currency flag. The tax
 * variants add a tax rate and a cash-receipt flag, and the total variants add quantity and
 * processed quantity. CalculateBasePrice takes a priceFC with the tax arguments and returns a base
 * price.
 */
using TaldaLia.Bradefen.WebServices.Helper;
using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IReceiptArticleInteractionLogic
    {
        /// <summary>
        /// Returns a list rather than nothing, so the caller gets the resulting article list back.
        /// </summary>
        IList<IReceiptArticle> InsertArticles(IList<IReceiptArticle> articles, int position, IList<IReceiptArticle> articlesToInsert, InsertArticlesMode mode);

        Func<IReceiptArticle> CreateEmptyReceiptArticle { get; set; }

        decimal CalculateNetPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency);

        decimal CalculateNetTotalPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal quantity, decimal quantityProcessed);

        decimal CalculateTaxPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt = false);

        decimal CalculateTaxPriceTotal(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt, decimal quantity, decimal quantityProcessed);

        decimal CalculateBasePrice(decimal priceFC, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt = false);
    }
}
