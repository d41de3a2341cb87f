/*
 * Declares every property of a receipt position in the position grid. These cover identity and
 * order, kind and visibility, text, article codes, quantities, pricing inputs, tax, accounting
 * keys, font settings, links to contract, warehouse, agreement and supplier, state enums and
 * dates. Most members are settable, but TextEditable, the article codes, Precision,
 * ArticleUnitText, ArticleNotDiscountable and the currency members are get-only. Calculated prices
 * are declared separately in IReceiptArticleCalculatedProperties.
 */
using System;
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IReceiptArticle
    {
        int I3D { get; set; }
        /// <summary>
        /// Nullable, so a position can have no article I3D, while I3D itself is a plain int.
        /// </summary>
        int? ArticleI3D { get; set; }
        int PositionOrder { get; set; }
        /// <summary>
        /// PositionKind uses ReceiptArticleKind, while ArticlePositionKind uses the separate
        /// ReceiptArticlePositionKind enum.
        /// </summary>
        ReceiptArticleKind PositionKind { get; set; }
        ReceiptArticlePositionKind ArticlePositionKind { get; set; }
        ReceiptArticleVisibility Visibility { get; set; }
        bool? IsExpanded { get; set; }
        int Indent { get; set; }
        int GroupID { get; set; }
        bool IsBillingPartList { get; set; }
        string Text { get; set; }
        bool TextEditable { get; }
        string RichText { get; set; }
        string Articlecode { get; }
        string EANCode { get; }
        string ManufacturerCode { get; }
        /// <summary>
        /// The interaction logic's total calculations take quantity and processed quantity as plain
        /// decimals, so a caller has to resolve null here first.
        /// </summary>
        decimal? Quantity { get; set; }
        decimal? QuantityProcessed { get; set; }

        bool IsDivisible { get; set; }
        /// <summary>
        /// Get-only and nullable, while the price calculations take an int precision, so null must
        /// be resolved before calling them.
        /// </summary>
        int? Precision { get; }
        string ArticleUnitText { get; }
        decimal? CalculationBasePrice { get; set; }
        decimal? CalculationPurchasePriceBase { get; set; }
        bool PurchasePriceAndSellPriceShouldBeEqual { get; set; }
        decimal? MinPrice { get; set; }
        /// <summary>
        /// Unlike most price members, Discount is a plain decimal and always holds a value.
        /// </summary>
        decimal Discount { get; set; }
        bool ArticleNotDiscountable { get; }
        decimal CurrencyFactor { get; }
        string CurrencyString { get; }
        decimal? VATRate { get; set; }
        byte[] Image { get; set; }
        ReceiptArticleImageVisibility ImageVisibility { get; set; }
        int? ProfitAndLossAccount { get; set; }
        int? VATI3D { get; set; }
        int? CostCenterI3D { get; set; }
        int? CostObjectI3D { get; set; }
        string BalanceID { get; set; }
        int? FontStyle { get; set; }
        int? FontSize { get; set; }
        string FontName { get; set; }
        int? FontColor { get; set; }
        string WEEE { get; set; }
        string PurchaseOrderNumber { get; set; }
        string PurchaseInformations { get; set; }
        string CustomerCostCenter { get; set; }
        int? ContractI3D { get; set; }
        int? WarehouseI3D { get; set; }
        int? SpecialAgreementI3D { get; set; }
        int? SupplierI3D { get; set; }
        /// <summary>
        /// BarcodeState, PickingState and OrderState each default to their 0 member,
        /// ScanBarcodeDeactivated or None.
        /// </summary>
        ReceiptArticleBarcodeState BarcodeState { get; set; }
        bool DoneState { get; set; }
        ReceiptArticlePickingState PickingState { get; set; }
        ReceiptArticleOrderState OrderState { get; set; }
        DateTime? DeliveryDate { get; set; }
        string DeliveryNumber { get; set; }
        DateTime? PreparationDate { get; set; }
        DateTime? LicenseDate { get; set; }
        bool CanChangeWarehouse { get; set; }
        bool OnlyPriceValue { get; set; }
        decimal PlannedDurationInHours { get; set; }
        string InternalNote { get; set; }
        bool? IsReverseCharge { get; set; }
        string CreditorCode { get; set; }
        DateTime? DeliveryDatePlanned { get; set; }
        decimal? QuantityDelivered { get; set; }
        decimal? QuantityCalculated { get; set; }
        decimal? QuantityNeeded { get; set; }
        decimal? QuantityIncoming { get; set; }
        decimal? FreightCost { get; set; }
        decimal? InsuranceCost { get; set; }
        bool? IsBooked { get; set; }
        /// <summary>
        /// Both billing dates are nullable, so either one can be unset independently.
        /// </summary>
        DateTime? BillingDateFrom { get; set; }
        DateTime? BillingDateTo { get; set; }
    }
}
