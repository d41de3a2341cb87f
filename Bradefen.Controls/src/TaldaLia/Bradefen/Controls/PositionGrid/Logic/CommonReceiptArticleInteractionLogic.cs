/*
 * Implements IReceiptArticleInteractionLogic for the position grid by delegating to shared receipt
 * helpers. InsertArticles wraps each receipt article in a private InsertWrapper so that
 * ReceiptItemPositionHelper.InsertItemsAt can work on the receipt item interfaces, then unwraps
 * the result. Every wrapper property that is implemented reads and writes straight through to its
 * article, so changes the helper makes to position, indent, group and the like land on the
 * articles themselves. The five Calculate methods pass their arguments unchanged to
 * ReceiptPriceHelper. The factory for empty articles is stored as given and is not called anywhere
 * in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;
using Bradefen.Interfaces.Customizations.CustomTables;
using Bradefen.Interfaces.Sales.Receipts;
using TaldaLia.Bradefen.WebServices.Helper;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Logic
{
    public class CommonReceiptArticleInteractionLogic : IReceiptArticleInteractionLogic
    {
        #region Constructor

        /// <summary>
        /// Stores the factory without checking it. A null factory is kept as null and only fails
        /// where a caller invokes CreateEmptyReceiptArticle.
        /// </summary>
        public CommonReceiptArticleInteractionLogic(Func<IReceiptArticle> createEmptyReceiptArticle)
        {
            CreateEmptyReceiptArticle = createEmptyReceiptArticle;
        }

        #endregion

        #region IReceiptArticleInteractionLogic Members

        /// <summary>
        /// Returns a new list holding the same article objects as articles and articlesToInsert, in
        /// the order the helper produces. Neither input list is modified here, but the articles in
        /// them may have PositionOrder, Indent and the other wrapped fields rewritten.
        /// </summary>
        public IList<IReceiptArticle> InsertArticles(IList<IReceiptArticle> articles, int position, IList<IReceiptArticle> articlesToInsert, InsertArticlesMode mode)
        {
            // Both lists are wrapped one-to-one, so the wrappers hold the original articles rather
            // than copies.
            var currentReceiptArticles = articles.Select(f => new InsertWrapper(f)).ToList();
            var receiptArticlesToInsert = articlesToInsert.Select(f => new InsertWrapper(f)).ToList();

            // A position equal to the current count means past the last article and is passed to
            // the helper as null instead of an index. For example, with 5 articles, position 5
            // gives null and position 2 gives 2. Any other value, including one larger than the
            // count, is passed on unchanged.
            var insertPosition = position != articles.Count ? position : (int?)null;
            var answer = ReceiptItemPositionHelper.InsertItemsAt(receiptArticlesToInsert, currentReceiptArticles, insertPosition, mode);
            // Unwraps the helper's result back into the receipt articles it was built from.
            return answer.Select(f => f.ReceiptArticle).ToList();
        }

        /// <summary>
        /// Also settable after construction, so it can be replaced at any time; the getter returns
        /// whatever was last assigned.
        /// </summary>
        public Func<IReceiptArticle> CreateEmptyReceiptArticle { get; set; }

        /// <summary>
        /// Each Calculate method passes its arguments in the same order to the ReceiptPriceHelper
        /// method of the same name and returns that value untouched. Rounding, currency and tax
        /// rules therefore live entirely in that helper.
        /// </summary>
        public decimal CalculateNetPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency)
            => ReceiptPriceHelper.CalculateNetPrice(basePrice, precision, discount, currencyFactor, isForeignCurrency);

        public decimal CalculateNetTotalPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal quantity, decimal quantityProcessed)
            => ReceiptPriceHelper.CalculateNetTotalPrice(basePrice, precision, discount, currencyFactor, isForeignCurrency, quantity, quantityProcessed);

        public decimal CalculateTaxPrice(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt)
            => ReceiptPriceHelper.CalculateTaxPrice(basePrice, precision, discount, currencyFactor, isForeignCurrency, taxRate, isCashReceipt);

        public decimal CalculateTaxPriceTotal(decimal basePrice, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt, decimal quantity, decimal quantityProcessed)
            => ReceiptPriceHelper.CalculateTaxPriceTotal(basePrice, precision, discount, currencyFactor, isForeignCurrency, taxRate, isCashReceipt, quantity, quantityProcessed);

        /// <summary>
        /// Unlike the other calculations, this one starts from priceFC rather than basePrice and
        /// takes no quantities.
        /// </summary>
        public decimal CalculateBasePrice(decimal priceFC, int precision, decimal discount, decimal currencyFactor, bool isForeignCurrency, decimal taxRate, bool isCashReceipt)
            => ReceiptPriceHelper.CalculateBasePrice(priceFC, precision, discount, currencyFactor, isForeignCurrency, taxRate, isCashReceipt);

        #endregion

        #region Private classes

        /// <summary>
        /// Adapter that lets a receipt article be handled through the receipt item interfaces that
        /// ReceiptItemPositionHelper expects. It keeps no state of its own besides the wrapped
        /// article, so reading a property right after writing it returns the article's value.
        /// </summary>
        private class InsertWrapper : IReceiptItemBase, IReceiptItemWithFormatting, ICustomerReceiptItemBase, IReceiptItemWithBalanceItem,
            IReceiptItemWithContract
        {
            public InsertWrapper(IReceiptArticle receiptArticle)
            {
                ReceiptArticle = receiptArticle;
            }

            /// <summary>
            /// The wrapped article; InsertArticles reads it to unwrap the helper's result.
            /// </summary>
            public IReceiptArticle ReceiptArticle { get; }

            #region IReceiptItemBase implemenation

            /// <summary>
            /// Maps the item's internal position onto the article's PositionOrder, so any
            /// renumbering done during insertion rewrites PositionOrder.
            /// </summary>
            public int InternalPosition
            {
                get => ReceiptArticle.PositionOrder;
                set => ReceiptArticle.PositionOrder = value;
            }

            public string BalanceID
            {
                get => ReceiptArticle.BalanceID;
                set => ReceiptArticle.BalanceID = value;
            }

            /// <summary>
            /// Enum casts convert by underlying numeric value, not by member name, so
            /// ReceiptItemKind and ReceiptArticleKind must keep the same number for each kind. A
            /// value with no matching member passes through as an unnamed number rather than
            /// failing.
            /// </summary>
            public ReceiptItemKind Kind
            {
                get => (ReceiptItemKind)ReceiptArticle.PositionKind;
                set => ReceiptArticle.PositionKind = (ReceiptArticleKind)value;
            }

            /// <summary>
            /// Uses the same numeric-value mapping as Kind, here between
            /// ReceiptItemArticlePositionKind and ReceiptArticlePositionKind.
            /// </summary>
            public ReceiptItemArticlePositionKind ArticlePositionKind
            {
                get => (ReceiptItemArticlePositionKind)ReceiptArticle.ArticlePositionKind;
                set => ReceiptArticle.ArticlePositionKind = (ReceiptArticlePositionKind)value;
            }

            /// <summary>
            /// Null passes through in both directions, so an article without an expansion state
            /// stays without one.
            /// </summary>
            public bool? Expanded
            {
                get => ReceiptArticle.IsExpanded;
                set => ReceiptArticle.IsExpanded = value;
            }

            public int Indent
            {
                get => ReceiptArticle.Indent;
                set => ReceiptArticle.Indent = value;
            }

            public int GroupID
            {
                get => ReceiptArticle.GroupID;
                set => ReceiptArticle.GroupID = value;
            }

            /// <summary>
            /// Uses the same numeric-value mapping as Kind, here between ReceiptItemVisibility and
            /// ReceiptArticleVisibility.
            /// </summary>
            public ReceiptItemVisibility Visible
            {
                get => (ReceiptItemVisibility)ReceiptArticle.Visibility;
                set => ReceiptArticle.Visibility = (ReceiptArticleVisibility)value;
            }

            #endregion

            #region Not Implemented

            /// <summary>
            /// Every member from here on throws NotSupportedException on read and on write.
            /// InsertArticles therefore works only while ReceiptItemPositionHelper.InsertItemsAt
            /// touches just the members above, and any access to these during insertion surfaces as
            /// that exception from InsertArticles.
            /// </summary>
            public int I3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int ReceiptI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string Text
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? FontStyle
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? FontSize
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string FontName
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? FontColor
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? ArticleI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string ArticleCode
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string EANCode
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string ManufacturerCode
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public bool ChangeStock
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public decimal? QuantityComplete
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public decimal? QuantityProcessed
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public decimal? BasePrice
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? VATI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public decimal? VATRate
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? SpecialAgreementI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? CostCenterI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? CostObjectI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public int? WarehouseI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string WEEE
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            /// <summary>
            /// The collection-typed members throw as well, so nothing can read or fill custom
            /// tables or attached data through the wrapper.
            /// </summary>
            public IList<ICustomTable> AddAdditionalInformations
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public Dictionary<string, object> AttachedData
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string RichText
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public bool IsBillingPartList
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public decimal? PurchaseBasePrice
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public decimal? OriginalPurchasePrice
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string ReasonForCustomPurchasePrice
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public string CustomerCostCenter
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            /// <summary>
            /// The members from the contract and customer interfaces follow the same rule and throw
            /// in the same way.
            /// </summary>
            public int? ContractI3D
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            public bool? IsReverseCharge
            {
                get => throw new NotSupportedException();
                set => throw new NotSupportedException();
            }

            #endregion
        }

        #endregion
    }
}
