/*
 * Presents one IReceiptArticle as a bindable row of a position grid and keeps the two in step in
 * both directions. DoLoadFromModel copies the model into backing fields under a loading flag.
 * Afterwards the setters write user edits back to the model and start side effects: price
 * recalculation through the owner's InteractionLogic, mirroring to a paired balance line, scaling
 * of part-list children, volume price tiers and a rounding fix line. Changes raised by the model
 * come back through a weak PropertyChanged subscription and go into the same setters, where
 * equality checks stop the echo. The owning ReceiptArticleGridViewModel supplies the shared
 * positions list, tax rates, editing flags and the BeginUpdate/EndUpdate batching around these
 * recalculations, while BeginPriceUpdate and EndPriceUpdate let several price inputs change before
 * one recalculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using TaldaLia.Bradefen.Controls.PositionGrid.Helpers;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;
using TaldaLia.Bradefen.WebServices.Helper;
using Bradefen.Core;
using Bradefen.Core.Utils;

namespace TaldaLia.Bradefen.Controls.PositionGrid.ViewModels
{
    /// <summary>
    /// BindableBase from DevExpress.Mvvm supplies SetProperty, which stores the value, raises
    /// PropertyChanged only when it differs from the old one and returns whether it did. Several
    /// setters below write to the model whatever that result is, so a repeated value still reaches
    /// the model.
    /// </summary>
    internal class ReceiptArticleViewModel : BindableBase
    {
        /// <summary>
        /// Fetches the volume price tiers for an article id. The Quantity setter calls it while no
        /// tiers have been applied yet, and the result is applied on the dispatcher through
        /// SetVolumePrice.
        /// </summary>
        private readonly Func<int, Task<IList<IVolumePrice>>> _getVolumePrices;
        /// <summary>
        /// Called from OnPropertyChanged when LicenseDate changes outside the initial load. What it
        /// does is decided by the code that created this view model.
        /// </summary>
        private readonly Action _licenseDateChanged;

        /// <summary>
        /// One slot only, so at most one InsertFixRoundingArticle run per row is past the lookup of
        /// the fix line at any time.
        /// </summary>
        private readonly SemaphoreSlim _insertFixRoundingArticleLock = new SemaphoreSlim(1, 1);

        #region Fields

        /// <summary>
        /// Set once in the constructor and may be null. HasModel guards most of the write-backs
        /// below.
        /// </summary>
        private readonly IReceiptArticle _model;

        /// <summary>
        /// Null means the row has no expand state and so is not a part-list head (see
        /// IsPartListHead).
        /// </summary>
        private bool? _isExpanded;
        private ReceiptArticleKind _receiptArticleKind;
        private ReceiptArticlePositionKind _articlePositionKind;
        private int _groupID;
        private string _displayPosition;
        private string _articlecode;
        private string _eanCode;
        /// <summary>
        /// Holds the full quantity including the processed part. _quantityProcessed holds the
        /// processed part, and DisplayQuantity is the difference of the two.
        /// </summary>
        private decimal? _quantity;
        private decimal? _quantityProcessed;
        private bool _onlyPriceValue;
        private bool _purchasePriceAndSellPriceShouldBeEqual;
        private decimal? _price;
        private decimal? _taxPrice;
        private decimal? _grossPrice;
        private decimal? _totalPrice;
        private decimal? _totalTaxPrice;
        private decimal? _totalGrossPrice;
        private decimal? _purchasePrice;
        private ReceiptArticleBarcodeState _barcodeState;
        private bool _doneState;
        private ReceiptArticlePickingState _pickingState;
        private ReceiptArticleOrderState _orderState;
        private decimal? _totalPurchasePrice;
        private int _positionOrder;
        private int? _parentID;
        private ReceiptArticleImageVisibility _imageVisibility;
        private decimal? _discountInPercent;
        private string _manufacturerCode;
        private int? _costCenterI3D;
        private int? _costObjectI3D;
        private string _weee;
        private DateTime? _deliveryDate;
        private string _deliveryNumber;
        private DateTime? _preparationDate;
        private DateTime? _licenseDate;
        private string _purchaseInformations;
        private string _customerCostCenter;
        private int? _contractI3D;
        private int? _warehouseI3D;
        private int? _specialAgreementI3D;
        private bool _specialAgreementIsOutdated;
        private FontStyle _fontStyle;
        private int _fontSize;
        private FontFamily _fontFamily;
        private Color _fontColor;
        private FontWeight _fontWeight;
        private TextDecorationCollection _textDecoration;
        private int? _vati3D;
        private decimal? _vatRate;
        private int? _profitAndLossAccount;
        private string _plainText;
        private string _rtfText;
        private string _internalNote;
        private bool _isBillingPartList;
        private bool? _isReverseCharge;

        /// <summary>
        /// True while a listener added through AttachToPropertyChanged is registered.
        /// </summary>
        private bool _attachToPropertyChangedCalled;
        /// <summary>
        /// The display quantity from before the latest Quantity or QuantityProcessed change.
        /// SynchronizeQuantityToChildren divides by it to scale the children.
        /// </summary>
        private decimal? _oldDisplayQuantity;
        /// <summary>
        /// Set and Reset around DoLoadFromModel. Setters and helpers call Check() to skip the side
        /// effects that must not run while the model is being copied.
        /// </summary>
        private IsLoadingHelper _isLoadingFromModel;
        private bool _isVisible;
        private bool _canChangeWarehouse;
        private string _purchaseOrderNumber;
        private int? _supplierI3D;
        private decimal? _plannedDurationInHours;
        private string _creditorCode;
        private DateTime? _deliveryDatePlanned;
        private decimal? _quantityDelivered;
        private decimal? _quantityCalculated;
        private decimal? _quantityNeeded;
        private decimal? _quantityIncoming;
        private decimal? _freightCost;
        private decimal? _insuranceCost;
        private bool? _isBooked;
        /// <summary>
        /// Tiers from _getVolumePrices. _volumePricesLoaded becomes true only when a fetched result
        /// has been applied, and after that later quantity changes pick a tier directly.
        /// </summary>
        private IList<IVolumePrice> _volumePrices;
        private bool _volumePricesLoaded;
        private DateTime? _billingDateFrom;
        private DateTime? _billingDateTo;

        #endregion

        /// <summary>
        /// Supplies the positions list, tax rates, editability flags and update batching that most
        /// side effects in this class go through.
        /// </summary>
        public ReceiptArticleGridViewModel Owner { get; }

        /// <summary>
        /// The id is this grid's own key for the row. Child rows point to it through ParentID,
        /// which SynchronizeQuantityToChildren and InsertFixRoundingArticle use. It is separate
        /// from the model's I3D, which IsNew reads.
        /// </summary>
        public ReceiptArticleViewModel(int id, IReceiptArticle model, ReceiptArticleGridViewModel owner,
            Func<int, Task<IList<IVolumePrice>>> getVolumePrices, Action licenseDateChanged)
        {
            // Owner has to be set before DoLoadFromModel, which reads UseTotalQuantity,
            // DefaultFontFamily and other owner values.
            Owner = owner;
            ID = id;
            _getVolumePrices = getVolumePrices;
            _licenseDateChanged = licenseDateChanged;
            _model = model;

            // A weak subscription, so a longer-lived model does not keep this view model alive.
            // RemoveFromModelPropertyChanged detaches it.
            if (_model is INotifyPropertyChanged notifyPropertyChanged)
            {
                WeakEventManager<INotifyPropertyChanged, PropertyChangedEventArgs>.AddHandler(notifyPropertyChanged,
                    nameof(INotifyPropertyChanged.PropertyChanged), OnModelPropertyChanged);
            }

            // Must exist before DoLoadFromModel runs, because loading calls Set and Reset on it.
            _isLoadingFromModel = new IsLoadingHelper();

            // The model is loaded before OnPropertyChanged is attached, so the initial values do
            // not start its side effects.
            DoLoadFromModel(model);

            // Runs before OnPropertyChanged is attached, so it starts no local side effect.
            IsVisible = true;

            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Detaches the weak handler added in the constructor. Without this call the model keeps
        /// routing its changes here until the view model is collected.
        /// </summary>
        public void RemoveFromModelPropertyChanged()
        {
            if (_model is INotifyPropertyChanged notifyPropertyChanged)
            {
                WeakEventManager<INotifyPropertyChanged, PropertyChangedEventArgs>.RemoveHandler(
                    notifyPropertyChanged,
                    nameof(INotifyPropertyChanged.PropertyChanged), OnModelPropertyChanged);
            }
        }

        /// <summary>
        /// Reacts to this view model's own changes: keeps the VAT rate in step with the selected
        /// tax, pushes a head's quantity to its children, and passes on license date and
        /// reverse-charge edits.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This handler is attached only after the constructor's load. So the VAT rate loaded
            // at construction comes from the model's VATRate and not from the owner's lookup
            // below.
            if (e.PropertyName == nameof(VATI3D))
            {
                if (VATI3D.HasValue)
                {
                    // A VAT id that is not in the owner's list leaves the rate null.
                    VATRate = Owner.TaxRates
                        ?.FirstOrDefault(f => f.I3D == VATI3D.Value)
                        ?.TaxRate;
                }
                else
                {
                    // Clearing the VAT id also clears the rate. The VATRate setter passes null on
                    // to the model and to the balance partner.
                    VATRate = null;
                }
            }

            // The children are only scaled on ordinary part lists, and only inside an owner
            // update, so the special positions are refreshed once.
            if (e.PropertyName == nameof(DisplayQuantity) && IsPartListHead && !IsBillingPartList)
            {
                // The special-position refresh is requested before the children change, and the
                // owner's update batch brackets the child writes. EndUpdate sits in finally, so
                // the batch is closed even when a child setter throws.
                Owner.BeginUpdate();
                Owner.DoUpdate(RefreshRegion.RecalculateSpecialPositions);

                try
                {
                    SynchronizeQuantityToChildren();
                }
                finally
                {
                    Owner.EndUpdate();
                }
            }

            if (e.PropertyName == nameof(LicenseDate) && !_isLoadingFromModel.Check())
            {
                _licenseDateChanged();
            }

            if (e.PropertyName == nameof(IsReverseCharge))
            {
                // The IsReverseCharge setter does not write to the model, so this is where a
                // changed flag reaches Model.IsReverseCharge.
                Model.IsReverseCharge = IsReverseCharge;
            }
        }

        /// <summary>
        /// Mirrors changes from the model back into the view model. Each setter skips writing back
        /// when the model already holds the value.
        /// </summary>
        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Image is read straight from the model, so a change notification is all the view
            // needs.
            if (e.PropertyName == nameof(IReceiptArticle.Image))
            {
                RaisePropertyChanged(() => Image);
            }

            if (e.PropertyName == nameof(IReceiptArticle.CalculationPurchasePriceBase))
            {
                // A new purchase base rederives the unit prices from the model's bases (false)
                // before the totals are recomputed.
                RecalculatePrices(false);
            }

            if (e.PropertyName == nameof(IReceiptArticle.Discount))
            {
                // The DiscountInPercent setter writes back only when the model differs, so the
                // echo ends there.
                DiscountInPercent = Model.Discount;
            }

            if (e.PropertyName == nameof(IReceiptArticle.CalculationBasePrice))
            {
                RecalculatePrices(false);
            }

            if (e.PropertyName == nameof(IReceiptArticle.RichText))
            {
                // Writing RtfText also sets Model.RichText to the value it already holds.
                RtfText = Model.RichText;
                // Plain text is derived from the new rich text, so both stay consistent on the
                // model.
                Model.Text = TextHelper.RtfToPlain(Model.RichText);
            }

            // The VAT id from the model goes through the full setter, so the rate lookup in
            // OnPropertyChanged and the part-list propagation run as they do for a user edit.
            if (e.PropertyName == nameof(IReceiptArticle.VATI3D))
            {
                VATI3D = Model.VATI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.CostCenterI3D))
            {
                CostCenterI3D = Model.CostCenterI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.CostObjectI3D))
            {
                CostObjectI3D = Model.CostObjectI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.ProfitAndLossAccount))
            {
                ProfitAndLossAccount = Model.ProfitAndLossAccount;
            }

            if (e.PropertyName == nameof(IReceiptArticle.ContractI3D))
            {
                ContractI3D = Model.ContractI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.WarehouseI3D))
            {
                WarehouseI3D = Model.WarehouseI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.SupplierI3D))
            {
                SupplierI3D = Model.SupplierI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.SpecialAgreementI3D))
            {
                SpecialAgreementI3D = Model.SpecialAgreementI3D;
            }

            if (e.PropertyName == nameof(IReceiptArticle.CurrencyString))
            {
                RaisePropertyChanged(() => CurrencyString);
            }

            if (e.PropertyName == nameof(IReceiptArticle.CurrencyFactor))
            {
                // A currency factor change rederives every unit price and total from the model's
                // bases.
                RecalculatePrices(false);
            }

            if (e.PropertyName == nameof(IReceiptArticle.BarcodeState))
            {
                BarcodeState = Model.BarcodeState;
            }

            if (e.PropertyName == nameof(IReceiptArticle.DoneState))
            {
                DoneState = Model.DoneState;
            }

            if (e.PropertyName == nameof(IReceiptArticle.PickingState))
            {
                PickingState = Model.PickingState;
            }

            if (e.PropertyName == nameof(IReceiptArticle.OrderState))
            {
                OrderState = Model.OrderState;
            }

            if (e.PropertyName == nameof(IReceiptArticle.Quantity))
            {
                // The Quantity setter returns at once on an equal value, so the model's echo of a
                // view-model edit stops there.
                Quantity = Model.Quantity;
            }

            if (e.PropertyName == nameof(IReceiptArticle.QuantityProcessed))
            {
                // With total quantities in use, the processed amount shows as 0 whatever the model
                // holds.
                QuantityProcessed = Owner.UseTotalQuantity ? 0 : Model.QuantityProcessed;
            }

            if (e.PropertyName == nameof(IReceiptArticle.DeliveryDate))
            {
                DeliveryDate = Model.DeliveryDate;
            }

            if (e.PropertyName == nameof(IReceiptArticle.DeliveryNumber))
            {
                DeliveryNumber = Model.DeliveryNumber;
            }

            if (e.PropertyName == nameof(IReceiptArticle.PreparationDate))
            {
                PreparationDate = Model.PreparationDate;
            }

            if (e.PropertyName == nameof(IReceiptArticle.PurchaseOrderNumber))
            {
                PurchaseOrderNumber = Model.PurchaseOrderNumber;
            }

            if (e.PropertyName == nameof(IReceiptArticle.LicenseDate))
            {
                // A license date from the model reaches OnPropertyChanged, which calls the license
                // callback because loading is over by then.
                LicenseDate = Model.LicenseDate;
            }

            if (e.PropertyName == nameof(IReceiptArticle.InternalNote))
            {
                InternalNote = Model.InternalNote;
            }

            if (e.PropertyName == nameof(IReceiptArticle.PlannedDurationInHours))
            {
                PlannedDurationInHours = Model.PlannedDurationInHours;
            }

            if (e.PropertyName == nameof(IReceiptArticle.CreditorCode))
            {
                CreditorCode = Model.CreditorCode;
            }

            if (e.PropertyName == nameof(IReceiptArticle.DeliveryDatePlanned))
            {
                DeliveryDatePlanned = Model.DeliveryDatePlanned;
            }

            if (e.PropertyName == nameof(IReceiptArticle.QuantityDelivered))
            {
                QuantityDelivered = Model.QuantityDelivered;
            }

            if (e.PropertyName == nameof(IReceiptArticle.QuantityCalculated))
            {
                QuantityCalculated = Model.QuantityCalculated;
            }

            if (e.PropertyName == nameof(IReceiptArticle.QuantityNeeded))
            {
                QuantityNeeded = Model.QuantityNeeded;
            }

            if (e.PropertyName == nameof(IReceiptArticle.QuantityIncoming))
            {
                QuantityIncoming = Model.QuantityIncoming;
            }

            if (e.PropertyName == nameof(IReceiptArticle.FreightCost))
            {
                FreightCost = Model.FreightCost;
            }

            if (e.PropertyName == nameof(IReceiptArticle.InsuranceCost))
            {
                InsuranceCost = Model.InsuranceCost;
            }

            if (e.PropertyName == nameof(IReceiptArticle.IsBooked))
            {
                IsBooked = Model.IsBooked;
            }

            if (e.PropertyName == nameof(IReceiptArticle.OnlyPriceValue))
            {
                OnlyPriceValue = Model.OnlyPriceValue;
            }

            if (e.PropertyName == nameof(IReceiptArticle.IsReverseCharge))
            {
                IsReverseCharge = Model.IsReverseCharge;
            }
        }

        /// <summary>
        /// The same instance for the whole lifetime of this view model, set by the constructor.
        /// </summary>
        public IReceiptArticle Model
        {
            get { return _model; }
        }

        public bool HasModel
        {
            get { return Model != null; }
        }

        public bool IsNew
        {
            // True without a model, or when the model's I3D is not greater than 0 (for example 0).
            get { return !HasModel || !(Model.I3D > 0); }
        }

        public int ID { get; private set; }

        /// <summary>
        /// Links a row to its part-list head's ID. SynchronizeQuantityToChildren and
        /// InsertFixRoundingArticle find children this way, while the Price and VATI3D setters find
        /// them by Indent instead.
        /// </summary>
        public int? ParentID
        {
            get { return _parentID; }
            set { SetProperty(ref _parentID, value, () => ParentID); }
        }

        /// <summary>
        /// Raises no change notification. The value is written through to the model whenever a
        /// model is present.
        /// </summary>
        public int PositionOrder
        {
            get { return _positionOrder; }
            set
            {
                _positionOrder = value;
                if (HasModel)
                {
                    Model.PositionOrder = value;
                }
            }
        }

        /// <summary>
        /// The model is written even when the kind is unchanged. Only IsPriceVisible and
        /// IsPageBreak are raised again here, not the other kind-based properties such as
        /// IsArticlePosition.
        /// </summary>
        public ReceiptArticleKind ReceiptArticleKind
        {
            get { return _receiptArticleKind; }
            set
            {
                SetProperty(ref _receiptArticleKind, value, () => ReceiptArticleKind);
                if (HasModel)
                {
                    Model.PositionKind = value;
                }

                RaisePropertyChanged(() => IsPriceVisible);
                RaisePropertyChanged(() => IsPageBreak);
            }
        }

        /// <summary>
        /// Recalculating with true keeps the unit prices and recomputes the totals. The raise of
        /// PrintTotalPrice at the end of RecalculatePrices refreshes the label chosen by this kind.
        /// </summary>
        public ReceiptArticlePositionKind ArticlePositionKind
        {
            get { return _articlePositionKind; }
            set
            {
                SetProperty(ref _articlePositionKind, value, () => ArticlePositionKind);
                if (HasModel)
                {
                    Model.ArticlePositionKind = value;
                    RecalculatePrices(true);
                }
            }
        }

        public bool? IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // The model and the owner are touched only on a real change. The three raises
                // follow because head status and both printed prices depend on IsExpanded.
                if (SetProperty(ref _isExpanded, value, () => IsExpanded))
                {
                    if (HasModel)
                    {
                        Model.IsExpanded = value;

                        Owner.SynchronizeUiPropertiesWithModel();
                    }

                    RaisePropertyChanged(() => IsPartListHead);
                    RaisePropertyChanged(() => PrintPrice);
                    RaisePropertyChanged(() => PrintTotalPrice);
                }
            }
        }

        /// <summary>
        /// Held in the view model only. OnPropertyChanged skips the child quantity sync for billing
        /// part lists.
        /// </summary>
        public bool IsBillingPartList
        {
            get { return _isBillingPartList; }
            set
            {
                SetProperty(ref _isBillingPartList, value, () => IsBillingPartList);
            }
        }

        public bool? IsReverseCharge
        {
            get { return _isReverseCharge; }
            set
            {
                // Computed before SetProperty, because afterwards the field already equals the new
                // value.
                var changed = value != _isReverseCharge;
                SetProperty(ref _isReverseCharge, value, () => IsReverseCharge);

                if (!changed)
                {
                    return;
                }

                // Only an edit made by the user in an editable document changes tax. Turning
                // reverse charge off restores the default VAT and account. Turning it on just
                // recalculates.
                if (!Owner.IsEditable || value == null)
                {
                    return;
                }

                if (_isLoadingFromModel.Check())
                {
                    return;
                }

                // Only an explicit true or false gets this far, since null returned above.
                if (value == false)
                {
                    // Not awaited. The account and VAT are applied when the lookup completes.
                    SetDefaultVat();
                }
                else
                {
                    RecalculatePrices(true);
                }
            }
        }

        /// <summary>
        /// Runs when reverse charge is switched off. The owner's standard account is looked up for
        /// the article, using 0 when the model has no ArticleI3D, and then the first default tax in
        /// the owner's list is applied. Without a default tax only the account changes.
        /// </summary>
        private async Task SetDefaultVat()
        {
            // GetStandardAccount is awaited, so the account and VAT change after the setter that
            // started this has returned.
            int standardAccount = await Owner.GetStandardAccount(Model.ArticleI3D ?? 0);
            ProfitAndLossAccount = standardAccount;

            IValueAddedTax taxRate = Owner.TaxRates?.Where(f => f.Default)
                .FirstOrDefault();
            if (taxRate != null)
            {
                // Setting VATI3D already runs the rate lookup in OnPropertyChanged. The next line
                // then sets the rate from this same entry, and RecalculatePrices updates the
                // totals.
                VATI3D = taxRate.I3D;
                VATRate = taxRate.TaxRate;
                RecalculatePrices(true);
            }
        }

        /// <summary>
        /// GroupID decides whether PrintPrice and PrintTotalPrice are hidden, so both are raised
        /// again. The model receives the value even when it is unchanged.
        /// </summary>
        public int GroupID
        {
            get { return _groupID; }
            set
            {
                SetProperty(ref _groupID, value, () => GroupID);
                if (HasModel)
                {
                    Model.GroupID = value;
                }

                RaisePropertyChanged(() => PrintPrice);
                RaisePropertyChanged(() => PrintTotalPrice);
            }
        }

        public string DisplayPosition
        {
            get { return _displayPosition; }
            set { SetProperty(ref _displayPosition, value, () => DisplayPosition); }
        }

        /// <summary>
        /// The getter filters by kind: text kinds return the stored text, group summaries a fixed
        /// label and other rows an empty string. The setter always raises PlainText again, even
        /// when SetProperty saw no change, and writes the raw value to Model.Text.
        /// </summary>
        public string PlainText
        {
            get
            {
                if (ReceiptArticleKind == ReceiptArticleKind.Article ||
                    ReceiptArticleKind == ReceiptArticleKind.CustomerDiscount ||
                    ReceiptArticleKind == ReceiptArticleKind.SupplierFreightNoSplitArticle ||
                    ReceiptArticleKind == ReceiptArticleKind.SupplierInsuranceNoSplitArticle ||
                    ReceiptArticleKind == ReceiptArticleKind.Freetext ||
                    ReceiptArticleKind == ReceiptArticleKind.Titleposition ||
                    ReceiptArticleKind == ReceiptArticleKind.MasterDataList)
                {
                    return _plainText;
                }

                if (IsGroupSummary)
                {
                    return "Summe: ";
                }

                return string.Empty;
            }
            set
            {
                SetProperty(ref _plainText, value, () => PlainText);
                if (HasModel)
                {
                    Model.Text = value;
                }

                RaisePropertyChanged(() => PlainText);
                RaisePropertyChanged(() => IsPageBreak);
            }
        }

        /// <summary>
        /// Same filter as PlainText, but part and total summaries also return their stored rich
        /// text. The setter writes Model.RichText, which the model may echo back through
        /// OnModelPropertyChanged.
        /// </summary>
        public string RtfText
        {
            get
            {
                if (ReceiptArticleKind == ReceiptArticleKind.Article ||
                    ReceiptArticleKind == ReceiptArticleKind.CustomerDiscount ||
                    ReceiptArticleKind == ReceiptArticleKind.SupplierFreightNoSplitArticle ||
                    ReceiptArticleKind == ReceiptArticleKind.SupplierInsuranceNoSplitArticle ||
                    ReceiptArticleKind == ReceiptArticleKind.Freetext ||
                    ReceiptArticleKind == ReceiptArticleKind.Titleposition ||
                    ReceiptArticleKind == ReceiptArticleKind.PartSummery ||
                    ReceiptArticleKind == ReceiptArticleKind.TotalSummery||
                    ReceiptArticleKind == ReceiptArticleKind.MasterDataList)
                {
                    return _rtfText;
                }

                if (IsGroupSummary)
                {
                    if (!string.IsNullOrWhiteSpace(PlainText))
                    {
                        return _rtfText;
                    }

                    return "Summe:";
                }

                return string.Empty;
            }
            set
            {
                SetProperty(ref _rtfText, value, () => RtfText);
                if (HasModel)
                {
                    Model.RichText = value;
                }

                RaisePropertyChanged(() => RtfText);
                RaisePropertyChanged(() => IsPageBreak);
            }
        }

        /// <summary>
        /// Only a real change is written to the model.
        /// </summary>
        public string InternalNote
        {
            get { return _internalNote; }
            set
            {
                if (SetProperty(ref _internalNote, value, nameof(InternalNote)))
                {
                    if (HasModel)
                    {
                        Model.InternalNote = value;
                    }
                }
            }
        }

        public decimal? PlannedDurationInHours
        {
            get { return _plannedDurationInHours; }
            set
            {
                if (SetProperty(ref _plannedDurationInHours, value, nameof(PlannedDurationInHours)))
                {
                    if (HasModel)
                    {
                        // A null duration is stored on the model as 0, while the view model keeps
                        // null.
                        Model.PlannedDurationInHours = value ?? 0;
                    }
                }
            }
        }

        /// <summary>
        /// These codes stay in the view model only. Articlecode is compared with the owner's
        /// balance and rounding-fix codes elsewhere in this class.
        /// </summary>
        public string Articlecode
        {
            get { return _articlecode; }
            set { SetProperty(ref _articlecode, value, () => Articlecode); }
        }

        public string EANCode
        {
            get { return _eanCode; }
            set { SetProperty(ref _eanCode, value, () => EANCode); }
        }

        public string ManufacturerCode
        {
            get { return _manufacturerCode; }
            set { SetProperty(ref _manufacturerCode, value, () => ManufacturerCode); }
        }

        /// <summary>
        /// Shows the quantity still open, which is Quantity minus QuantityProcessed. Example: 10
        /// ordered and 4 processed shows 6. Setting it adds the processed amount back.
        /// </summary>
        public decimal? DisplayQuantity
        {
            get
            {
                if (Quantity != null)
                {
                    return (Quantity ?? 0) - (QuantityProcessed ?? 0);
                }

                return null;
            }
            set
            {
                // Zero on a part-list head cannot be undone for the children, because their ratio
                // is lost. The user must confirm with Yes, and any other answer leaves the value
                // unchanged.
                if (IsPartListHead && (value ?? 0) == 0)
                {
                    // The dialog is modal, owned by the owner's container, and has No as its
                    // default button.
                    if (DXMessageBox.Show(Owner.Container,
                            $"Achtung: Wenn Sie die Stückzahl im Stücklistenkopf auf 0 setzen, kann die Stückzahl in den Stücklistenpositionen nicht wiederhergestellt werden." +
                            $"{Environment.NewLine}" +
                            $"Das heißt, die Stückzahl der Positionen kann nicht mehr auf einen Wert > 0 erhöht werden." +
                            $"{Environment.NewLine}" +
                            $"Wollen Sie die Stückzahl der Stückliste dennoch auf 0 setzen?", "Bestätigen",
                            MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No,
                            MessageBoxOptions.None) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }

                // A null display quantity clears the full Quantity, whatever amount was processed.
                if (!value.HasValue)
                {
                    Quantity = null;
                    return;
                }

                // Non-divisible articles are rounded to whole units, with halves going away from
                // zero. Example: 2.5 becomes 3.
                var newQuantity = Model.IsDivisible
                    ? value.Value
                    : Math.Round(value.Value, MidpointRounding.AwayFromZero);
                // The processed amount is added back to get the stored total. Example: display 6
                // with 4 processed stores 10.
                Quantity = newQuantity + (QuantityProcessed ?? 0);
            }
        }

        /// <summary>
        /// Quantity stores the full amount, including the part already processed.
        /// </summary>
        public decimal? Quantity
        {
            get { return _quantity; }
            set
            {
                // The early return on equal values also ends the echo from the model and from a
                // balance partner.
                if (_quantity == value)
                {
                    return;
                }

                // The display quantity before the change is kept, so SynchronizeQuantityToChildren
                // can scale the children by the old/new ratio.
                var oldDisplayQuantity = DisplayQuantity;

                if (!SetProperty(ref _quantity, value, () => Quantity))
                {
                    return;
                }

                // The linked balance line mirrors this quantity. The guard stops the mirroring
                // while loading, when each line reads its own model.
                if (HasBalanceItem() && !_isLoadingFromModel.Check())
                {
                    ReceiptArticleViewModel article = GetOtherBalanceItem();
                    // The partner's setter looks up its own partner, finds this row with an equal
                    // quantity and returns. So when the pair has two rows the mirroring does not
                    // loop.
                    article.Quantity = Quantity;
                }

                // Stored after the partner update but before DisplayQuantity is raised below. That
                // raise is when OnPropertyChanged reads the value to scale part-list children.
                _oldDisplayQuantity = oldDisplayQuantity;

                if (HasModel)
                {
                    if (Model.Quantity != value)
                    {
                        // A null quantity is stored on the model as 0. SetVolumePrice reads
                        // Model.Quantity, so this write has to come before it.
                        Model.Quantity = value ?? 0;
                    }
                }

                // Volume prices are fetched once per article. Until they arrive, the normal price
                // recalculation runs with the current prices.
                if (!_volumePricesLoaded && Model?.ArticleI3D > 0)
                {
                    // When volume prices cannot be used, neither branch picks a tier and the
                    // current prices stay.
                    if (CanUseVolumePrices())
                    {
                        _getVolumePrices(Model.ArticleI3D.Value)
                            .ContinueWith(task =>
                            {
                                // The continuation runs off the UI thread, so the result is
                                // applied on the application dispatcher. task.Result rethrows if
                                // the fetch failed.
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    _volumePrices = task.Result;
                                    _volumePricesLoaded = true;
                                    if (SetVolumePrice())
                                    {
                                        // Only an applied tier raises DisplayQuantity again and
                                        // refreshes the totals.
                                        RaisePropertyChanged(() => DisplayQuantity);
                                        RecalculatePrices(true);
                                    }
                                });
                            });
                    }
                }
                else
                {
                    SetVolumePrice();
                }

                // This raise makes OnPropertyChanged push the new quantity to a part-list head's
                // children. RecalculatePrices(true) then keeps the unit price and recomputes the
                // totals for the new quantity.
                RaisePropertyChanged(() => DisplayQuantity);

                RecalculatePrices(true);
            }
        }

        public decimal? QuantityProcessed
        {
            get { return _quantityProcessed; }
            set
            {
                // Same pattern as Quantity: the old display quantity is recorded before the
                // change, so children can be scaled by the ratio.
                if (value == _quantityProcessed)
                {
                    return;
                }

                var oldDisplayQuantity = DisplayQuantity;

                if (!SetProperty(ref _quantityProcessed, value, () => QuantityProcessed))
                {
                    return;
                }

                if (HasBalanceItem())
                {
                    ReceiptArticleViewModel article = GetOtherBalanceItem();
                    // The partner's setter meets an equal value on the way back and stops.
                    article.QuantityProcessed = QuantityProcessed;
                }

                _oldDisplayQuantity = oldDisplayQuantity;

                // When the owner uses total quantities the processed amount is not written to the
                // model, which matches the 0 used when loading.
                if (HasModel && !Owner.UseTotalQuantity)
                {
                    Model.QuantityProcessed = value ?? 0;
                }

                // As in Quantity, raising DisplayQuantity drives the child sync, and the totals
                // follow from the new open quantity.
                RaisePropertyChanged(() => DisplayQuantity);

                RecalculatePrices(true);
            }
        }

        /// <summary>
        /// Decimals used for unit prices and rounding. Taken from the model, with 2 when the model
        /// has none.
        /// </summary>
        public int Precision => HasModel && Model.Precision.HasValue ? Model.Precision.Value : 2;

        /// <summary>
        /// Written to the model only when it differs, which ends the echo from
        /// OnModelPropertyChanged.
        /// </summary>
        public bool OnlyPriceValue
        {
            get { return _onlyPriceValue; }
            set
            {
                SetProperty(ref _onlyPriceValue, value, nameof(OnlyPriceValue));
                if (HasModel)
                {
                    if (Model.OnlyPriceValue != OnlyPriceValue)
                    {
                        Model.OnlyPriceValue = OnlyPriceValue;
                    }
                }
            }
        }

        /// <summary>
        /// When true, the Price setter copies each new sale price into PurchasePrice.
        /// </summary>
        public bool PurchasePriceAndSellPriceShouldBeEqual
        {
            get { return _purchasePriceAndSellPriceShouldBeEqual; }
            set
            {
                SetProperty(ref _purchasePriceAndSellPriceShouldBeEqual, value,
                    nameof(PurchasePriceAndSellPriceShouldBeEqual));
            }
        }

        /// <summary>
        /// When true, the Price setter on a part-list head leaves the children's prices alone.
        /// </summary>
        public bool DontUpdateChildPriceItems { get; set; }

        /// <summary>
        /// Setting the unit price rederives the model's base price from it, scales part-list
        /// children, mirrors the negated price to a linked balance line, and recalculates the
        /// totals.
        /// </summary>
        public decimal? Price
        {
            get { return _price; }
            set
            {
                // A null incoming value is compared as 0, so setting null over a stored 0 does
                // nothing.
                if (_price.HasValue && (_price.Value == (value ?? 0)))
                {
                    return;
                }

                // The old price is kept for the children's ratio, because after SetProperty the
                // field holds the new one.
                var oldPrice = Price;

                if (!SetProperty(ref _price, value, () => Price))
                {
                    return;
                }

                if (HasModel)
                {
                    // Balance lines carry the opposite sign. Example: a price of 50 here sets -50
                    // on the linked line.
                    int direction = -1;
                    // Only part-list heads pass price changes on to their children.
                    if (IsPartListHead && !DontUpdateChildPriceItems)
                    {
                        // The direct children are the lines right after this head that are
                        // indented exactly one level deeper. The run ends at the first line
                        // outside that level.
                        var children = Owner.ArticlePositions.SkipWhile(f => f != this).Skip(1)
                            .TakeWhile(f => f.Model != null && f.Model.Indent == Model.Indent + 1)
                            .ToList();
                        // Children keep their share of the old head price. Example: child 30 of
                        // old 100 gets 60 when the head becomes 200. With an old price of 0 the
                        // new price is split evenly.
                        if ((oldPrice ?? 0) != 0)
                        {
                            foreach (var item in children)
                            {
                                // Each child is held in price-update mode, so its own
                                // recalculation waits until every sibling is set.
                                item.BeginPriceUpdate();
                                var aspect = (item.Price ?? 0) / (oldPrice ?? 0);
                                item.Price = aspect * (Price ?? 0);
                            }
                        }
                        else
                        {
                            foreach (var item in children)
                            {
                                item.BeginPriceUpdate();
                                // Example: a head price of 90 over three children gives each child
                                // 30.
                                item.Price = (Price ?? 0) / children.Count;
                            }
                        }

                        // EndPriceUpdate with its default argument rederives each child's unit
                        // price from the base price that its Price setter just stored, then
                        // recomputes its totals.
                        foreach (var item in children)
                        {
                            item.EndPriceUpdate();
                        }
                    }

                    // At a 100 % discount the base price cannot be derived back from a net price
                    // of 0, so the base is left as it is.
                    if (DiscountInPercent != new decimal(100))
                    {
                        Model.CalculationBasePrice = Owner.InteractionLogic.CalculateBasePrice(Price ?? 0, Precision,
                            Model.Discount, Model.CurrencyFactor, true, Model.VATRate ?? 0);
                    }

                    // Models that also carry calculated values receive the new price and both
                    // profit figures.
                    if (Model is IReceiptArticleCalculatedProperties calculated)
                    {
                        calculated.Price = Price;
                        calculated.RawIncome = RawIncome;
                        calculated.RawIncomePercent = RawIncomePercent;
                    }

                    // PurchasePrice runs its own recalculation, so only the other branch
                    // recalculates here.
                    if (PurchasePriceAndSellPriceShouldBeEqual)
                    {
                        PurchasePrice = Price;
                    }
                    else
                    {
                        RecalculatePrices(true);
                    }

                    if (HasBalanceItem())
                    {
                        ReceiptArticleViewModel article = GetOtherBalanceItem();
                        // A null price stays null on the partner.
                        article.Price = direction * Price;
                    }
                }

                // These derived values are raised on each change, including on rows without a
                // model.
                RaisePropertyChanged(() => RawIncome);
                RaisePropertyChanged(() => RawIncomePercent);
                RaisePropertyChanged(() => MargePercent);
                RaisePropertyChanged(() => TotalPriceOriginal);
            }
        }

        public decimal? TempPrice { get; set; }

        public decimal? TempPurchasePrice { get; set; }

        public decimal? TempQuantity { get; set; }

        /// <summary>
        /// TaxPrice and the totals below share one pattern: on a real change the value is copied to
        /// a model that implements IReceiptArticleCalculatedProperties, and nothing is
        /// recalculated.
        /// </summary>
        public decimal? TaxPrice
        {
            get { return _taxPrice; }
            set
            {
                if (!SetProperty(ref _taxPrice, value, () => TaxPrice))
                {
                    return;
                }

                if (HasModel && Model is IReceiptArticleCalculatedProperties calculated)
                {
                    calculated.TaxPrice = TaxPrice;
                }
            }
        }

        public decimal? GrossPrice
        {
            get { return _grossPrice; }
            set
            {
                if (!SetProperty(ref _grossPrice, value, () => GrossPrice))
                {
                    return;
                }

                if (HasModel && Model is IReceiptArticleCalculatedProperties calculated)
                {
                    calculated.GrossPrice = GrossPrice;
                }
            }
        }

        public decimal? TotalPrice
        {
            get { return _totalPrice; }
            set
            {
                if (!SetProperty(ref _totalPrice, value, () => TotalPrice))
                {
                    return;
                }

                if (HasModel && Model is IReceiptArticleCalculatedProperties calculated)
                {
                    calculated.TotalPrice = TotalPrice;
                }
            }
        }

        public decimal? TotalTaxPrice
        {
            get { return _totalTaxPrice; }
            set
            {
                if (!SetProperty(ref _totalTaxPrice, value, () => TotalTaxPrice))
                {
                    return;
                }

                if (HasModel && Model is IReceiptArticleCalculatedProperties calculated)
                {
                    calculated.TotalTaxPrice = TotalTaxPrice;
                }
            }
        }

        public decimal? TotalGrossPrice
        {
            get { return _totalGrossPrice; }
            set
            {
                if (!SetProperty(ref _totalGrossPrice, value, () => TotalGrossPrice))
                {
                    return;
                }

                if (HasModel && Model is IReceiptArticleCalculatedProperties calculated)
                {
                    calculated.TotalGrossPrice = TotalGrossPrice;
                }
            }
        }

        /// <summary>
        /// Example: 1234.5 with Precision 2 formats as 1,234.50 under an English culture, followed
        /// by the model's currency text. The number format follows the current culture.
        /// </summary>
        public string PrintPrice
        {
            get
            {
                // Hidden for expanded part-list heads, for group members other than the summary,
                // and for non-article rows.
                if (Price == null || (IsExpanded == true || (GroupID > 0 && !IsGroupSummary)) || !IsArticlePosition)
                {
                    return string.Empty;
                }
                
                return $"{Price.Value.ToString($"N{Precision}")} {CurrencyString}";
            }
        }

        public string PrintTotalPrice
        {
            get
            {
                // Title rows still show their total when expanded. Special position kinds show a
                // label in place of the amount.
                if (!TotalPrice.HasValue || (((IsExpanded == true) && !IsTitleRow) || ((GroupID > 0) && !IsGroupSummary)))
                {
                    return string.Empty;
                }

                // Special position kinds replace the amount with a fixed label for that kind.
                switch (ArticlePositionKind)
                {
                    case ReceiptArticlePositionKind.Alternative: return "Alternativ";
                    case ReceiptArticlePositionKind.Optional: return "Optional";
                    case ReceiptArticlePositionKind.Informative: return "Informativ";
                    case ReceiptArticlePositionKind.OnDemand: return "Nach Bedarf";
                    case ReceiptArticlePositionKind.OnEffort: return "Nach Aufwand";
                    case ReceiptArticlePositionKind.NoService: return "Kein Service";
                    case ReceiptArticlePositionKind.NoServiceOptional: return "Kein Service Optional";

                    default:
                        // The total always uses two decimals, while the unit price uses the line's
                        // Precision.
                        return $"{TotalPrice:N2} {CurrencyString}";
                }
            }
        }

        public decimal? PurchasePrice
        {
            get { return _purchasePrice; }
            set
            {
                // The linked balance line receives the owner's fixed purchase price when one is
                // set, and otherwise the negated purchase price.
                var direction = -1;
                // A null value compares as 0, as in the Price setter.
                if (_purchasePrice.HasValue && (_purchasePrice.Value == (value ?? 0)))
                {
                    return;
                }

                if (!SetProperty(ref _purchasePrice, value, () => PurchasePrice))
                {
                    return;
                }

                if (HasModel)
                {
                    // The purchase base is derived with no discount, unlike the sale base.
                    Model.CalculationPurchasePriceBase = Owner.InteractionLogic.CalculateBasePrice(PurchasePrice ?? 0,
                        Precision, 0, Model.CurrencyFactor, true, Model.VATRate ?? 0);

                    if (Model is IReceiptArticleCalculatedProperties calculated)
                    {
                        calculated.PurchasePrice = PurchasePrice;
                        calculated.RawIncome = RawIncome;
                        calculated.RawIncomePercent = RawIncomePercent;
                    }

                    RecalculatePrices(true);

                    if (HasBalanceItem())
                    {
                        ReceiptArticleViewModel article = GetOtherBalanceItem();
                        // Only a linked line that carries the owner's balance article code is
                        // updated.
                        if (article.Articlecode == Owner.BalanceArticleCode)
                        {
                            // The owner's fixed balance purchase price wins when it is set.
                            // Example: with none set, a purchase price of 40 here writes -40 on
                            // the partner.
                            article.PurchasePrice = Owner.BalancePositionPurchasePrice ?? direction * PurchasePrice;
                        }
                    }
                }

                RaisePropertyChanged(() => RawIncome);
                RaisePropertyChanged(() => RawIncomePercent);
                RaisePropertyChanged(() => MargePercent);
            }
        }

        public decimal? TotalPurchasePrice
        {
            get { return _totalPurchasePrice; }
            set
            {
                if (!SetProperty(ref _totalPurchasePrice, value, () => TotalPurchasePrice))
                {
                    return;
                }

                if (HasModel && Model is IReceiptArticleCalculatedProperties calculated)
                {
                    calculated.TotalPurchasePrice = TotalPurchasePrice;
                }
            }
        }

        public decimal? TotalPriceOriginal
        {
            get
            {
                if (Model == null || Model.CalculationBasePrice == null || Model.Quantity == null)
                {
                    return null;
                }

                // Uses the model's quantity and passes 0 as processed, so this total covers the
                // whole quantity with the discount applied.
                return Owner.InteractionLogic.CalculateNetTotalPrice(Model.CalculationBasePrice.Value, Precision,
                    Model.Discount, Model.CurrencyFactor, true, Model.Quantity.Value, 0);
            }
        }

        public string CurrencyString
        {
            get
            {
                if (Model != null)
                {
                    return Model.CurrencyString;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Unit profit is the sale price minus the purchase price, with a missing purchase price
        /// taken as 0.
        /// </summary>
        public decimal? RawIncome
        {
            get
            {
                if (Price == null)
                {
                    return null;
                }

                decimal purchasePrice = PurchasePrice ?? 0;
                decimal price = Price ?? 0;

                return price - purchasePrice;
            }
            set
            {
                // Without a price there is no profit to move, so the assignment is ignored.
                if (RawIncome == null)
                {
                    return;
                }

                // Setting a profit amount moves the sale price. Example: a purchase price of 80
                // and a profit of 20 give a price of 100.
                Price = Math.Round((PurchasePrice ?? 0) + (value ?? 0), Precision, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Markup on the purchase price. Example: price 120 over purchase 100 gives 20. Zero prices
        /// give fixed results instead of a division: both 0 gives 0, price 0 gives -100, purchase 0
        /// gives 100.
        /// </summary>
        public decimal? RawIncomePercent
        {
            get
            {
                var minusOneHundred = -100;
                var oneHundred = 100;
                var one = 1;

                if (RawIncome == null)
                {
                    return null;
                }

                // The zero cases are checked in order, so both prices at 0 return 0 before the
                // single-zero cases are reached.
                if ((Price ?? 0) == 0 && (PurchasePrice ?? 0) == 0)
                {
                    return 0;
                }
                if ((Price ?? 0) == 0)
                {
                    return minusOneHundred;
                }
                if ((PurchasePrice ?? 0) == 0)
                {
                    return oneHundred;
                }

                var raw = (Price / PurchasePrice);
                var diff = raw - one;

                if (diff == null)
                {
                    return null;
                }

                return diff * oneHundred;
            }
            set
            {
                // Same guard as RawIncome: a row without a price ignores the assignment.
                if (RawIncomePercent == null)
                {
                    return;
                }

                // The inverse of the markup. Example: purchase 100 at 25 % gives a price of
                // 125.00.
                Price = Math.Round((PurchasePrice ?? 0) * (decimal.One + (value ?? 0) / 100), Precision,
                    MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Example: a total of 500 and a total purchase of 420 give 80. Null when either total is
        /// null.
        /// </summary>
        public decimal? TotalRawIncome
        {
            get
            {
                if (TotalPrice == null || TotalPurchasePrice == null)
                {
                    return default(decimal?);
                }

                return (TotalPrice ?? 0) - (TotalPurchasePrice ?? 0);
            }
        }

        /// <summary>
        /// Margin on the sale price. Example: price 125 and purchase 100 give 20. A price of 0
        /// gives 0, which avoids a division.
        /// </summary>
        public decimal? MargePercent
        {
            get
            {
                var one = 1;
                var oneHundred = 100;

                if (Price == null)
                {
                    return null;
                }

                if ((Price ?? 0) == 0)
                {
                    return 0;
                }

                // A missing purchase price makes the division null, so the margin is null,
                // although RawIncome counts that case as 0.
                var raw = (PurchasePrice / Price);
                var diff = (one - raw);
                if (diff == null)
                {
                    return null;
                }

                return diff * oneHundred;
            }
            set
            {
                // A 100 % margin would need a division by zero in the formula below. It can only
                // be reached by setting the purchase price to 0, and only after the user confirms.
                if (value == 100)
                {
                    var answer = DXMessageBox.Show("Soll die Marge wirklich auf 100 % gesetzt werden?" +
                                                   Environment.NewLine +
                                                   "Das ist nur möglich indem der EK auf 0 gesetzt wird." +
                                                   Environment.NewLine + Environment.NewLine +
                                                   "Soll der EK auf 0 gesetzt werden?", "EK auf 0 setzen?",
                        MessageBoxButton.YesNo);
                    if (answer == MessageBoxResult.No)
                    {
                        return;
                    }

                    const decimal purchasePrice = 0;
                    // Only the purchase price changes. With a price other than 0 the getter then
                    // yields 100, because 1 minus 0 divided by the price is 1.
                    PurchasePrice = purchasePrice;
                    return;
                }

                // Null when the price is null, so a row without a price ignores the assignment.
                if (MargePercent != null)
                {
                    decimal oneHundred = new decimal(100);
                    // Unlike the RawIncome setters, the resulting price is not rounded to
                    // Precision. A null purchase price passes null on to Price.
                    decimal purchaseShare = 1 - (value ?? 0) / oneHundred;
                    // Price = purchase / (1 - margin/100). Example: purchase 100 at a 20 % margin
                    // gives 125.
                    Price = (PurchasePrice / purchaseShare);
                }
            }
        }

        /// <summary>
        /// BarcodeState, DoneState, PickingState and OrderState are filled from the model and are
        /// not written back to it.
        /// </summary>
        public ReceiptArticleBarcodeState BarcodeState
        {
            get { return _barcodeState; }
            set { SetProperty(ref _barcodeState, value, () => BarcodeState); }
        }

        public bool DoneState
        {
            get { return _doneState; }
            set { SetProperty(ref _doneState, value, nameof(DoneState)); }
        }

        public ReceiptArticlePickingState PickingState
        {
            get { return _pickingState; }
            set { SetProperty(ref _pickingState, value, nameof(PickingState)); }
        }

        public ReceiptArticleOrderState OrderState
        {
            get { return _orderState; }
            set { SetProperty(ref _orderState, value, nameof(OrderState)); }
        }

        /// <summary>
        /// False for summary, title and freetext rows.
        /// </summary>
        public bool IsPriceVisible => 
            !IsPartSummary && !IsCompleteSummary && !IsGroupSummary && !IsTitleRow && !IsFreeText;

        /// <summary>
        /// Read from the model on each access. Null without a model.
        /// </summary>
        public byte[] Image => Model?.Image;

        public ReceiptArticleImageVisibility ImageVisibility
        {
            get { return _imageVisibility; }
            set
            {
                SetProperty(ref _imageVisibility, value, () => ImageVisibility);
                RaisePropertyChanged(() => IsImageVisible);
            }
        }

        /// <summary>
        /// Only article and customer-discount rows with a model can show an image, and only in the
        /// two visible states.
        /// </summary>
        public bool IsImageVisible
        {
            get
            {
                if (HasModel && (ReceiptArticleKind == ReceiptArticleKind.Article || ReceiptArticleKind == ReceiptArticleKind.CustomerDiscount))
                {
                    return (ImageVisibility == ReceiptArticleImageVisibility.ImageAvailableAndVisible) || 
                           (ImageVisibility == ReceiptArticleImageVisibility.DistributorAvailableAndVisible);
                }

                return false;
            }
        }

        /// <summary>
        /// The discount is an amount: the undiscounted net price minus the current price. Setting
        /// it turns the amount into a percent of that net price. Example: 10 off a net price of 200
        /// is 5 %.
        /// </summary>
        public decimal? Discount
        {
            get
            {
                if (!IsArticlePosition)
                {
                    return null;
                }

                var discountInPercent = DiscountInPercent;
                if (discountInPercent == null)
                {
                    return 0;
                }

                // The undiscounted net price: the base price with the currency factor and a
                // discount of 0. Example: a net price of 200 and a price of 190 give a discount of
                // 10.
                var netPrice = Owner.InteractionLogic.CalculateNetPrice(Model.CalculationBasePrice ?? 0, Precision,
                    0, Model.CurrencyFactor, true);
                if (Price == null)
                {
                    return null;
                }

                return netPrice - Price;
            }
            set
            {
                if (!IsArticlePosition)
                {
                    return;
                }

                var netPrice = Owner.InteractionLogic.CalculateNetPrice(Model.CalculationBasePrice ?? 0, Precision,
                    0, Model.CurrencyFactor, true);
                // A net price of 0 would divide by zero, so the assignment is ignored.
                if (netPrice == 0)
                {
                    return;
                }

                DiscountInPercent = (new decimal(100) / netPrice) * (value ?? 0);
            }
        }

        public decimal? DiscountInPercent
        {
            // Article rows read null as 0. Other rows always return null.
            get { return IsArticlePosition ? _discountInPercent ?? 0 : default(decimal?); }
            set
            {
                if (!IsArticlePosition)
                {
                    // Non-article rows drop any percent without raising a change or touching the
                    // model.
                    _discountInPercent = null;
                    return;
                }

                // A null percent is stored as 0, so the model always receives a number.
                value = value ?? 0;

                if (!SetProperty(ref _discountInPercent, value, () => DiscountInPercent))
                {
                    return;
                }

                if (HasModel)
                {
                    if (Model.Discount != value)
                    {
                        Model.Discount = value ?? 0;
                    }
                }

                if (HasBalanceItem())
                {
                    ReceiptArticleViewModel article = GetOtherBalanceItem();
                    article.DiscountInPercent = DiscountInPercent;
                }

                // False rederives the unit prices from the model's base with the new discount,
                // then recomputes the totals.
                RecalculatePrices(false);
            }
        }

        /// <summary>
        /// Copied from the model during loading only.
        /// </summary>
        public bool ArticleNotDiscountable { get; private set; }

        public int? VATI3D
        {
            get { return _vati3D; }
            set
            {
                if (!SetProperty(ref _vati3D, value, () => VATI3D))
                {
                    return;
                }

                if (HasModel)
                {
                    // Written only when the model differs, which ends the model's echo.
                    if (Model.VATI3D != VATI3D)
                    {
                        Model.VATI3D = VATI3D;
                    }
                }

                if (HasBalanceItem())
                {
                    ReceiptArticleViewModel article = GetOtherBalanceItem();
                    article.VATI3D = VATI3D;
                }

                // Part-list children follow the head's VAT, using the same child selection as in
                // the Price setter.
                if (IsPartListHead)
                {
                    var children = Owner.ArticlePositions.SkipWhile(f => f != this).Skip(1)
                        .TakeWhile(f => f.Model != null && f.Model.Indent == Model.Indent + 1)
                        .ToList();
                    foreach (var child in children)
                    {
                        // Each child's setter repeats these steps, so a child that is itself a
                        // head passes the VAT on to its own children.
                        child.VATI3D = VATI3D;
                    }
                }
            }
        }

        public int? VATI3D_ReverseCharge { get; set; }

        /// <summary>
        /// The model's minimum price, converted like a base price with the currency factor and no
        /// discount.
        /// </summary>
        public decimal? MinPrice
        {
            get
            {
                if (!HasModel)
                {
                    return null;
                }

                if (Model.MinPrice == null)
                {
                    return null;
                }

                return Owner.InteractionLogic.CalculateNetPrice(Model.MinPrice.Value, Precision, 0,
                    Model.CurrencyFactor, true);
            }
        }

        public decimal? VATRate
        {
            get { return _vatRate; }
            set
            {
                if (!SetProperty(ref _vatRate, value, () => VATRate))
                {
                    return;
                }

                if (HasModel)
                {
                    // Written only when it differs. OnModelPropertyChanged has no VATRate branch,
                    // so the model does not echo it back.
                    if (Model.VATRate != VATRate)
                    {
                        Model.VATRate = VATRate;
                    }
                }

                if (HasBalanceItem())
                {
                    ReceiptArticleViewModel article = GetOtherBalanceItem();
                    article.VATRate = VATRate;
                }

                // The model's prices already match while loading, so no recalculation is needed
                // then.
                if (!_isLoadingFromModel.Check())
                {
                    RecalculatePrices(false);
                }
            }
        }

        /// <summary>
        /// CostCenterI3D and CostObjectI3D write the model on each assignment when a model is
        /// present, changed or not.
        /// </summary>
        public int? CostCenterI3D
        {
            get { return _costCenterI3D; }
            set
            {
                SetProperty(ref _costCenterI3D, value, () => CostCenterI3D);
                if (HasModel)
                {
                    Model.CostCenterI3D = CostCenterI3D;
                }
            }
        }

        public int? CostObjectI3D
        {
            get { return _costObjectI3D; }
            set
            {
                SetProperty(ref _costObjectI3D, value, () => CostObjectI3D);
                if (HasModel)
                {
                    Model.CostObjectI3D = CostObjectI3D;
                }
            }
        }

        public FontStyle FontStyle
        {
            get { return _fontStyle; }
            set
            {
                SetProperty(ref _fontStyle, value, () => FontStyle);
                if (HasModel)
                {
                    // Only Italic counts. Any other style, Oblique included, clears the model's
                    // italic flag.
                    Model.FontStyle = Model.FontStyle.SetItalic(value == FontStyles.Italic);
                }
            }
        }

        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                SetProperty(ref _fontWeight, value, () => FontWeight);
                if (HasModel)
                {
                    // Only Bold counts. SemiBold, ExtraBold and other weights clear the model's
                    // bold flag.
                    Model.FontStyle = Model.FontStyle.SetBold((value == FontWeights.Bold));
                }
            }
        }

        public int FontSize
        {
            get { return _fontSize; }
            set
            {
                SetProperty(ref _fontSize, value, () => FontSize);
                if (HasModel)
                {
                    Model.FontSize = FontSize;
                }
            }
        }

        public FontFamily FontFamily
        {
            get { return _fontFamily; }
            set
            {
                SetProperty(ref _fontFamily, value, () => FontFamily);
                if (HasModel)
                {
                    // The family's Source string is what the model stores as its font name.
                    Model.FontName = FontFamily.Source;
                }
            }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set
            {
                SetProperty(ref _fontColor, value, () => FontColor);

                // The WPF color is converted to the model's color format and written only when it
                // changes.
                var fontColor = WpfColorHelper.ColorToDelphiColor(FontColor);

                if (HasModel)
                {
                    if (fontColor != Model.FontColor)
                    {
                        Model.FontColor = fontColor;
                    }
                }
            }
        }

        public TextDecorationCollection TextDecoration
        {
            get { return _textDecoration; }
            set
            {
                SetProperty(ref _textDecoration, value, () => TextDecoration);
                if (HasModel)
                {
                    // Each decoration flag is set only when the collection holds every entry of
                    // that standard decoration. A null collection clears both flags.
                    Model.FontStyle = Model.FontStyle.SetStrikethrough(TextDecorations.Strikethrough.All(f => value?.Contains(f) ?? false));
                    Model.FontStyle = Model.FontStyle.SetUnderlined(TextDecorations.Underline.All(f => value?.Contains(f) ?? false));
                }
            }
        }

        /// <summary>
        /// WEEE and the date and number fields below reach the model only on a real change.
        /// </summary>
        public string WEEE
        {
            get { return _weee; }
            set
            {
                if (SetProperty(ref _weee, value, () => WEEE) && HasModel)
                {
                    Model.WEEE = WEEE;
                }
            }
        }

        public DateTime? DeliveryDate
        {
            get { return _deliveryDate; }
            set
            {
                if (SetProperty(ref _deliveryDate, value, nameof(DeliveryDate)) && HasModel)
                {
                    Model.DeliveryDate = DeliveryDate;
                }
            }
        }
        
        public DateTime? BillingDateFrom
        {
            get => _billingDateFrom;
            set
            {
                if (SetProperty(ref _billingDateFrom, value, nameof(BillingDateFrom)) && HasModel)
                {
                    Model.BillingDateFrom = BillingDateFrom;
                }
            }
        }

        public DateTime? BillingDateTo
        {
            get => _billingDateTo;
            set
            {
                if (SetProperty(ref _billingDateTo, value, nameof(BillingDateTo)) && HasModel)
                {
                    Model.BillingDateTo = BillingDateTo;
                }
            }
        }

        public string DeliveryNumber
        {
            get { return _deliveryNumber; }
            set
            {
                if (SetProperty(ref _deliveryNumber, value, nameof(DeliveryNumber)) && HasModel)
                {
                    Model.DeliveryNumber = DeliveryNumber;
                }
            }
        }

        public DateTime? PreparationDate
        {
            get { return _preparationDate; }
            set
            {
                if (SetProperty(ref _preparationDate, value, nameof(PreparationDate)) && HasModel)
                {
                    Model.PreparationDate = PreparationDate;
                }
            }
        }

        public DateTime? LicenseDate
        {
            get { return _licenseDate; }
            set
            {
                if (SetProperty(ref _licenseDate, value, nameof(LicenseDate)) && HasModel)
                {
                    Model.LicenseDate = LicenseDate;
                }
            }
        }

        public string PurchaseOrderNumber
        {
            get { return _purchaseOrderNumber; }
            set
            {
                if (SetProperty(ref _purchaseOrderNumber, value, nameof(PurchaseOrderNumber)) && HasModel)
                {
                    Model.PurchaseOrderNumber = PurchaseOrderNumber;
                }
            }
        }

        /// <summary>
        /// Written only when the model differs.
        /// </summary>
        public string PurchaseInformations
        {
            get { return _purchaseInformations; }
            set
            {
                SetProperty(ref _purchaseInformations, value, () => PurchaseInformations);
                if (HasModel)
                {
                    if (Model.PurchaseInformations != PurchaseInformations)
                    {
                        Model.PurchaseInformations = PurchaseInformations;
                    }
                }
            }
        }

        public string CustomerCostCenter
        {
            get { return _customerCostCenter; }
            set
            {
                SetProperty(ref _customerCostCenter, value, () => CustomerCostCenter);
                if (HasModel)
                {
                    if (Model.CustomerCostCenter != CustomerCostCenter)
                    {
                        Model.CustomerCostCenter = CustomerCostCenter;
                    }
                }
            }
        }

        public int? ContractI3D
        {
            get { return _contractI3D; }
            set
            {
                SetProperty(ref _contractI3D, value, () => ContractI3D);
                if (HasModel)
                {
                    // The partner is updated only when this model changed. The partner's own model
                    // comparison then ends the round trip.
                    if (Model.ContractI3D != ContractI3D)
                    {
                        Model.ContractI3D = ContractI3D;

                        if (HasBalanceItem())
                        {
                            ReceiptArticleViewModel article = GetOtherBalanceItem();
                            article.ContractI3D = ContractI3D;
                        }
                    }
                }
            }
        }

        public int? WarehouseI3D
        {
            get { return _warehouseI3D; }
            set
            {
                SetProperty(ref _warehouseI3D, value, () => WarehouseI3D);
                if (HasModel)
                {
                    if (Model.WarehouseI3D != WarehouseI3D)
                    {
                        Model.WarehouseI3D = WarehouseI3D;
                    }
                }
            }
        }

        public int? SpecialAgreementI3D
        {
            get { return _specialAgreementI3D; }
            set
            {
                if (SetProperty(ref _specialAgreementI3D, value, nameof(SpecialAgreementI3D)))
                {
                    // An id that is null or not in the owner's list counts as not outdated. This
                    // check runs only on a change, while the model write below runs whenever the
                    // model differs.
                    var specialAgreement = Owner.SpecialAgreements.FirstOrDefault(f => f.I3D == SpecialAgreementI3D);
                    SpecialAgreementIsOutdated = specialAgreement?.IsOutdated ?? false;
                }

                if (HasModel)
                {
                    if (Model.SpecialAgreementI3D != SpecialAgreementI3D)
                    {
                        Model.SpecialAgreementI3D = SpecialAgreementI3D;
                    }
                }
            }
        }

        public int? SupplierI3D
        {
            get { return _supplierI3D; }
            set
            {
                // The supplier is requested from the owner before the value is stored, so bindings
                // that read it find it loaded.
                Owner.EnsureSupplierIsLoaded(value);
                SetProperty(ref _supplierI3D, value, nameof(SupplierI3D));
                if (HasModel)
                {
                    if (Model.SupplierI3D != SupplierI3D)
                    {
                        Model.SupplierI3D = SupplierI3D;
                    }
                }
            }
        }

        public bool SpecialAgreementIsOutdated
        {
            get { return _specialAgreementIsOutdated; }
            set { SetProperty(ref _specialAgreementIsOutdated, value, nameof(SpecialAgreementIsOutdated)); }
        }

        /// <summary>
        /// Written when the model differs. SetDefaultVat sets it from the owner's standard account.
        /// </summary>
        public int? ProfitAndLossAccount
        {
            get { return _profitAndLossAccount; }
            set
            {
                SetProperty(ref _profitAndLossAccount, value, () => ProfitAndLossAccount);
                if (HasModel)
                {
                    if (Model.ProfitAndLossAccount != ProfitAndLossAccount)
                    {
                        Model.ProfitAndLossAccount = ProfitAndLossAccount;
                    }
                }
            }
        }

        /// <summary>
        /// Set to true by the constructor.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value, () => IsVisible); }
        }

        public bool IsPageBreak
        {
            get
            {
                if (ReceiptArticleKind == ReceiptArticleKind.Freetext)
                {
                    // A freetext line whose text is exactly "<FF>" marks a page break.
                    return Model?.Text == "<FF>";
                }

                return false;
            }
        }

        /// <summary>
        /// Read from the model during loading and not written back.
        /// </summary>
        public bool CanChangeWarehouse
        {
            get { return _canChangeWarehouse; }
            set { SetProperty(ref _canChangeWarehouse, value, nameof(CanChangeWarehouse)); }
        }

        /// <summary>
        /// CreditorCode and the quantity, cost and booking fields below write the model on each
        /// assignment when a model is present, passing null through as it is.
        /// </summary>
        public string CreditorCode
        {
            get { return _creditorCode; }
            set
            {
                SetProperty(ref _creditorCode, value, nameof(CreditorCode));
                if (HasModel)
                {
                    Model.CreditorCode = value;
                }
            }
        }

        public DateTime? DeliveryDatePlanned
        {
            get { return _deliveryDatePlanned; }
            set
            {
                SetProperty(ref _deliveryDatePlanned, value, nameof(DeliveryDatePlanned));
                if (HasModel)
                {
                    Model.DeliveryDatePlanned = value;
                }
            }
        }

        public decimal? QuantityDelivered
        {
            get { return _quantityDelivered; }
            set
            {
                SetProperty(ref _quantityDelivered, value, nameof(QuantityDelivered));
                if (HasModel)
                {
                    Model.QuantityDelivered = value;
                }
            }
        }

        public decimal? QuantityCalculated
        {
            get { return _quantityCalculated; }
            set
            {
                SetProperty(ref _quantityCalculated, value, nameof(QuantityCalculated));
                if (HasModel)
                {
                    Model.QuantityCalculated = value;
                }
            }
        }

        public decimal? QuantityNeeded
        {
            get { return _quantityNeeded; }
            set
            {
                SetProperty(ref _quantityNeeded, value, nameof(QuantityNeeded));
                if (HasModel)
                {
                    Model.QuantityNeeded = value;
                }
            }
        }

        public decimal? QuantityIncoming
        {
            get { return _quantityIncoming; }
            set
            {
                SetProperty(ref _quantityIncoming, value, nameof(QuantityIncoming));
                if (HasModel)
                {
                    Model.QuantityIncoming = value;
                }
            }
        }

        public decimal? FreightCost
        {
            get { return _freightCost; }
            set
            {
                SetProperty(ref _freightCost, value, nameof(FreightCost));
                if (HasModel)
                {
                    Model.FreightCost = value;
                }
            }
        }

        public decimal? InsuranceCost
        {
            get { return _insuranceCost; }
            set
            {
                SetProperty(ref _insuranceCost, value, nameof(InsuranceCost));
                if (HasModel)
                {
                    Model.InsuranceCost = value;
                }
            }
        }

        /// <summary>
        /// True between BeginPriceUpdate and EndPriceUpdate, and while it is set RecalculatePrices
        /// returns at once. It is a flag, not a counter, so one EndPriceUpdate ends any number of
        /// begins.
        /// </summary>
        public bool IsPriceUpdating { get; private set; }

        public bool? IsBooked
        {
            get { return _isBooked; }
            set
            {
                SetProperty(ref _isBooked, value, nameof(IsBooked));
                if (HasModel)
                {
                    Model.IsBooked = value;
                }
            }
        }

        #region Gui helper properties (regions)

        /// <summary>
        /// Decides which rows get discounts, loaded prices and the open-quantity check in HasCount.
        /// </summary>
        public bool IsArticlePosition => ReceiptArticleKind == ReceiptArticleKind.Article ||
                                         ReceiptArticleKind == ReceiptArticleKind.CustomerDiscount ||
                                         ReceiptArticleKind == ReceiptArticleKind.SupplierFreightNoSplitArticle ||
                                         ReceiptArticleKind == ReceiptArticleKind.SupplierInsuranceNoSplitArticle;

        /// <summary>
        /// The article kinds plus master-data lists.
        /// </summary>
        public bool HasDisplayPosition => ReceiptArticleKind == ReceiptArticleKind.Article ||
                                          ReceiptArticleKind == ReceiptArticleKind.CustomerDiscount ||
                                          ReceiptArticleKind == ReceiptArticleKind.SupplierFreightNoSplitArticle ||
                                          ReceiptArticleKind == ReceiptArticleKind.SupplierInsuranceNoSplitArticle ||
                                          ReceiptArticleKind == ReceiptArticleKind.MasterDataList;

        /// <summary>
        /// Group summaries are the rows in a group whose kind is Unknown.
        /// </summary>
        public bool IsGroupSummary => GroupID > 0 && ReceiptArticleKind == ReceiptArticleKind.Unknown;

        public bool IsTitleRow => ReceiptArticleKind == ReceiptArticleKind.Titleposition;

        public bool IsPartSummary => ReceiptArticleKind == ReceiptArticleKind.PartSummery;

        public bool IsCompleteSummary => ReceiptArticleKind == ReceiptArticleKind.TotalSummery;

        /// <summary>
        /// Any line with an expand state is a part-list head, except title rows.
        /// </summary>
        public bool IsPartListHead => IsExpanded != null && ReceiptArticleKind != ReceiptArticleKind.Titleposition;

        /// <summary>
        /// Any row indented below the top level counts as a part-list item.
        /// </summary>
        public bool IsPartListItem => Model != null && Model.Indent > 0;

        /// <summary>
        /// Also true for a row without a model.
        /// </summary>
        public bool IsArticlePositionWithSpecials => IsArticlePosition || IsGroupSummary || IsTitleRow ||
                                                     IsPartSummary || IsCompleteSummary || !HasModel;

        public bool IsFreeText => ReceiptArticleKind == ReceiptArticleKind.Freetext;

        /// <summary>
        /// Non-article rows always count. Article rows need an open quantity above 0. Example: 10
        /// ordered and 10 processed gives false.
        /// </summary>
        public bool HasCount
        {
            get
            {
                if (!IsArticlePosition)
                {
                    return true;
                }

                return DisplayQuantity.GetValueOrDefault() > 0.0m;
            }
        }

        #endregion

        /// <summary>
        /// Re-reads only the position order, and the setter writes it straight back to the model.
        /// </summary>
        public void Refresh()
        {
            PositionOrder = Model.PositionOrder;
        }

        /// <summary>
        /// Copies the model fields into the view model through the public setters. So write-backs
        /// to the model still happen, but the side effects behind Check() do not. Called from the
        /// constructor.
        /// </summary>
        private void DoLoadFromModel(IReceiptArticle model)
        {
            if (model == null)
            {
                return;
            }

            // The loading flag suppresses side effects during the copy below: balance propagation,
            // volume prices, license notifications, VAT defaults and child quantity sync.
            _isLoadingFromModel.Set();

            try
            {
                // The setter also writes the same value back to the model.
                PositionOrder = Model.PositionOrder;
                ArticlePositionKind = Model.ArticlePositionKind;
                IsExpanded = Model.IsExpanded;
                IsBillingPartList = Model.IsBillingPartList;
                GroupID = Model.GroupID;
                Articlecode = Model.Articlecode;
                EANCode = Model.EANCode;
                ManufacturerCode = Model.ManufacturerCode;
                // Quantity is loaded here for every kind. With the loading flag set, no volume
                // tier is fetched or applied and no balance partner is updated.
                Quantity = Model.Quantity;
                // With total quantities in use the processed part is loaded as 0, which matches
                // OnModelPropertyChanged.
                QuantityProcessed = Owner.UseTotalQuantity ? 0 : Model.QuantityProcessed;
                ImageVisibility = Model.ImageVisibility;
                // VATRate comes from the model and not from the owner's tax list, and its setter
                // skips the recalculation while loading.
                VATI3D = Model.VATI3D;
                VATRate = Model.VATRate;
                CostCenterI3D = Model.CostCenterI3D;
                CostObjectI3D = Model.CostObjectI3D;
                InternalNote = Model.InternalNote;
                // A reverse-charge flag of null on a real article is written back as false on the
                // model only. The view-model field is left at its default until the model raises a
                // change.
                if (Model.IsReverseCharge == null && (Model.ArticleI3D ?? 0) > 0)
                {
                    // If the model raises a change here, OnModelPropertyChanged sets
                    // IsReverseCharge while the loading flag is still set, so no VAT change
                    // follows.
                    Model.IsReverseCharge = false;
                }
                else
                {
                    IsReverseCharge = Model.IsReverseCharge;
                }
                FontStyle = Model.FontStyle.IsItalic() ? FontStyles.Italic : FontStyles.Normal;
                FontWeight = Model.FontStyle.IsBold() ? FontWeights.Bold : FontWeights.Normal;
                if (Model.FontStyle.IsUnderlined() && Model.FontStyle.IsStrikethrough())
                {
                    // With both flags, one collection is built that holds the underline and the
                    // strikethrough entries.
                    TextDecoration = new TextDecorationCollection(TextDecorations.Underline.Union(TextDecorations.Strikethrough));
                }
                else if (Model.FontStyle.IsUnderlined())
                {
                    TextDecoration = TextDecorations.Underline;
                }
                else if (Model.FontStyle.IsStrikethrough())
                {
                    TextDecoration = TextDecorations.Strikethrough;
                }
                else
                {
                    TextDecoration = null;
                }

                // 11 is the font size used when the model has none.
                FontSize = Model.FontSize ?? 11;
                if (!string.IsNullOrWhiteSpace(Model.FontName))
                {
                    FontFamily = new FontFamily(Model.FontName);
                }
                else
                {
                    // The owner's default family is used first, then a fixed family name.
                    FontFamily = Owner.DefaultFontFamily ?? new FontFamily("Calibri");
                }

                // The font fields, this color included, are set before the rich-text rebuild
                // starts below, because RefreshText reads FontFamily and FontSize.
                FontColor = Model.FontColor != null
                    ? WpfColorHelper.DelphiColorToColor(Model.FontColor.Value)
                    : Colors.Black;

                // The rich text is built off the UI thread. RefreshText dispatches the final
                // assignment back to the dispatcher.
                System.Threading.Tasks.Task.Run(RefreshText);

                WEEE = Model.WEEE;
                DeliveryDate = Model.DeliveryDate;
                DeliveryNumber = Model.DeliveryNumber;
                PreparationDate = Model.PreparationDate;
                LicenseDate = Model.LicenseDate;
                PurchaseOrderNumber = Model.PurchaseOrderNumber;
                PurchaseInformations = Model.PurchaseInformations;
                CustomerCostCenter = Model.CustomerCostCenter;
                ContractI3D = Model.ContractI3D;
                WarehouseI3D = Model.WarehouseI3D;
                SupplierI3D = Model.SupplierI3D;
                SpecialAgreementI3D = Model.SpecialAgreementI3D;
                ProfitAndLossAccount = Model.ProfitAndLossAccount;
                BarcodeState = Model.BarcodeState;
                DoneState = Model.DoneState;
                PickingState = Model.PickingState;
                OrderState = Model.OrderState;
                CanChangeWarehouse = Model.CanChangeWarehouse;
                OnlyPriceValue = Model.OnlyPriceValue;

                // The kind is set after the other fields but before the price branch, because
                // IsArticlePosition and DiscountInPercent depend on it.
                ReceiptArticleKind = model.PositionKind;
                // The same four kinds as IsArticlePosition.
                if (ReceiptArticleKind == ReceiptArticleKind.Article ||
                    ReceiptArticleKind == ReceiptArticleKind.CustomerDiscount ||
                    ReceiptArticleKind == ReceiptArticleKind.SupplierFreightNoSplitArticle ||
                    ReceiptArticleKind == ReceiptArticleKind.SupplierInsuranceNoSplitArticle)
                {
                    PlannedDurationInHours = Model.PlannedDurationInHours;

                    // The quantity and discount changes are batched so the prices are recalculated
                    // once, on EndPriceUpdate, and not for each field.
                    BeginPriceUpdate();

                    // Loaded before the price block, because EndPriceUpdate below sets Price, and
                    // that setter reads this flag.
                    PurchasePriceAndSellPriceShouldBeEqual = model.PurchasePriceAndSellPriceShouldBeEqual;
                    Quantity = model.Quantity;
                    QuantityProcessed = Owner.UseTotalQuantity ? 0 : model.QuantityProcessed;
                    
                    DiscountInPercent = Model.Discount;
                    ArticleNotDiscountable = Model.ArticleNotDiscountable;

                    // This is where an article row first gets its prices. The load never copies
                    // Price, so EndPriceUpdate() rederives the unit and total prices from the
                    // model's base prices.
                    EndPriceUpdate();
                }
                else
                {
                    // Non-article rows hold no prices or quantities.
                    Quantity = null;
                    Price = null;
                    TaxPrice = null;
                    GrossPrice = null;
                    PurchasePrice = null;
                    TotalPrice = null;
                    TotalTaxPrice = null;
                    TotalGrossPrice = null;
                    TotalPurchasePrice = null;
                    QuantityProcessed = null;
                }

                // Summary and title rows show their unit values as totals. After the else branch
                // these are null.
                if ((IsGroupSummary || IsTitleRow || IsPartSummary || IsCompleteSummary))
                {
                    TotalPrice = Price;
                    TotalPurchasePrice = PurchasePrice;
                }

                CreditorCode = Model.CreditorCode;
                DeliveryDatePlanned = Model.DeliveryDatePlanned;
                QuantityDelivered = Model.QuantityDelivered;
                QuantityCalculated = Model.QuantityCalculated;
                QuantityNeeded = Model.QuantityNeeded;
                QuantityIncoming = Model.QuantityIncoming;
                FreightCost = Model.FreightCost;
                InsuranceCost = Model.InsuranceCost;
                IsBooked = Model.IsBooked;
                // The billing period is written back to the model only on a real change, like the
                // dates above.
                BillingDateFrom = model.BillingDateFrom;
                BillingDateTo = model.BillingDateTo;
            }
            finally
            {
                // The reset is in finally, so an exception while loading cannot leave side effects
                // suppressed for good.
                _isLoadingFromModel.Reset();
            }
        }

        /// <summary>
        /// Builds the rich text for the row and assigns it to RtfText on the container's
        /// dispatcher. Called on a pool thread during loading, and directly from SetText.
        /// </summary>
        public void RefreshText()
        {
            if (!HasModel)
            {
                return;
            }

            string richText;
            // Rich text that is empty or has no visible text is rebuilt from the plain text with
            // the current font settings.
            if (string.IsNullOrWhiteSpace(Model.RichText) || string.IsNullOrWhiteSpace(TextHelper.RtfToPlain(Model.RichText)))
            {
                // The plain text is wrapped with the row's font family, size, style flags and
                // color.
                richText = TextHelper.PlainToRtf(Model.Text, FontFamily.ToString(),
                    FontSize, Model.FontStyle, Model.FontColor);
            }
            else
            {
                richText = Model.RichText;
            }

            // This may be called from a pool thread (see DoLoadFromModel), so RtfText is only set
            // on the container's dispatcher.
            if (Owner.Container.Dispatcher.CheckAccess())
            {
                RtfText = richText;
            }
            else
            {
                // BeginInvoke queues the assignment and returns without waiting for it.
                Owner.Container.Dispatcher.BeginInvoke((Action)(() =>
                {
                    RtfText = richText;
                }));
            }
        }

        /// <summary>
        /// Recomputes the unit and total prices from the model's base prices. With
        /// updateThroughPriceField true, the unit prices already set are kept and only the totals
        /// are recomputed. The special positions are refreshed only in that case. Freetext lines
        /// and price-update blocks are skipped.
        /// </summary>
        public void RecalculatePrices(bool updateThroughPriceField)
        {
            // IsPriceUpdating stops the recursion while Begin/EndPriceUpdate is batching several
            // price changes.
            if (!HasModel || ReceiptArticleKind == ReceiptArticleKind.Freetext || IsPriceUpdating)
            {
                return;
            }

            Owner.BeginUpdate();

            try
            {
                if (!updateThroughPriceField)
                {
                    // Unit net price from the base price, the discount and the currency factor.
                    Price = Owner.InteractionLogic.CalculateNetPrice(Model.CalculationBasePrice ?? 0, Precision,
                        Model.Discount, Model.CurrencyFactor, true);
                    // Tax per unit from the same inputs and the model's VAT rate.
                    TaxPrice = Owner.InteractionLogic.CalculateTaxPrice(Model.CalculationBasePrice ?? 0, Precision,
                        Model.Discount, Model.CurrencyFactor, true, Model.VATRate ?? 0);
                    decimal? price = Price;
                    decimal? taxPrice = TaxPrice;
                    decimal? grossPrice;
                    // A non-short-circuit OR, so the gross price is null whenever either part is
                    // null.
                    if (!(price == null | taxPrice == null))
                    {
                        var priceValue = price ?? 0;
                        decimal taxPriceValue = taxPrice ?? 0;
                        grossPrice = priceValue + taxPriceValue;
                    }
                    else
                    {
                        grossPrice = null;
                    }

                    GrossPrice = grossPrice;
                    // The purchase price uses the same conversion with a discount of 0.
                    PurchasePrice = Owner.InteractionLogic.CalculateNetPrice(
                        Model.CalculationPurchasePriceBase ?? 0, Precision, 0, Model.CurrencyFactor, true);
                }

                // Summary and title rows copy their unit values as totals and carry no tax totals.
                if (IsCompleteSummary || IsGroupSummary || IsPartSummary || IsTitleRow)
                {
                    TotalPrice = Price;
                    TotalTaxPrice = default(decimal?);
                    TotalGrossPrice = default(decimal?);
                    TotalPurchasePrice = PurchasePrice;
                }
                else
                {
                    // The totals come from the base prices, with the full and the processed
                    // quantity passed to the owner's logic.
                    TotalPrice = Owner.InteractionLogic.CalculateNetTotalPrice(Model.CalculationBasePrice ?? 0,
                        Precision, Model.Discount, Model.CurrencyFactor, true, Quantity ?? 0, QuantityProcessed ?? 0);
                    TotalTaxPrice = Owner.InteractionLogic.CalculateTaxPriceTotal(Model.CalculationBasePrice ?? 0,
                        Precision, Model.Discount, Model.CurrencyFactor, true, Model.VATRate ?? 0, false, Quantity ?? 0,
                        QuantityProcessed ?? 0);
                    // A lifted addition, null when either part is null.
                    TotalGrossPrice = TotalPrice + TotalTaxPrice;
                    TotalPurchasePrice = Owner.InteractionLogic.CalculateNetTotalPrice(
                        Model.CalculationPurchasePriceBase ?? 0, Precision, 0, Model.CurrencyFactor, true,
                        Quantity ?? 0, QuantityProcessed ?? 0);

                    // Started without await. It returns at once for a row that is not an editable,
                    // loaded part-list head, and otherwise may go on after this recalculation has
                    // returned.
                    InsertFixRoundingArticle();
                }

                if (updateThroughPriceField)
                {
                    // Only updates that come through a price field ask the owner to refresh the
                    // special positions.
                    Owner.DoUpdate(RefreshRegion.RecalculateSpecialPositions);
                }

                // EndUpdate runs only on success. On failure the catch cancels the update instead,
                // so BeginUpdate is always paired with exactly one of the two.
                Owner.EndUpdate();

                RaisePropertyChanged(() => PrintPrice);
                RaisePropertyChanged(() => PrintTotalPrice);
            }
            catch
            {
                Owner.CancelUpdate();
                throw;
            }
        }

        /// <summary>
        /// Adds or updates one child line at quantity 1 whose price absorbs the rounding gap
        /// between this part-list head's unit price and its two-decimal rounding. Callers do not
        /// await it.
        /// </summary>
        private async Task InsertFixRoundingArticle()
        {
            if (!IsPartListHead)
            {
                return;
            }

            if (!Owner.IsEditable)
            {
                return;
            }

            if (_isLoadingFromModel.Check())
            {
                return;
            }

            // The fix-line code comes from the owner. When no code is configured, rounding
            // correction is turned off.
            var articleCode = await Owner.GetRoundingFixArticleCode();
            if (string.IsNullOrWhiteSpace(articleCode))
            {
                return;
            }

            const int quantity = 1;

            // The lock makes overlapping recalculations run one at a time, so they cannot each
            // insert a fix line for the same head.
            await _insertFixRoundingArticleLock.WaitAsync();

            try
            {
                // The fix line is a child article of this head that carries the configured code,
                // compared without regard to case.
                var fixArticle = Owner.ArticlePositions.FirstOrDefault(f =>
                    f.ParentID == ID && f.ReceiptArticleKind == ReceiptArticleKind.Article &&
                    string.Equals(f.Articlecode, articleCode, StringComparison.InvariantCultureIgnoreCase));

                decimal anzahl;
                // Quantity 0 or null falls back to 1, which prevents a division by zero below.
                if ((Quantity ?? 1) != 0)
                {
                    anzahl = (Quantity ?? 1);
                }
                else
                {
                    anzahl = 1;
                }

                var backwardsCalculated = Price ?? 0;
                // The fix line's unit price is its total divided by this head's quantity, so the
                // difference below is per head unit. Example: TotalPrice 0.30 and Quantity 3 give
                // 0.10 per unit.
                decimal price = (fixArticle?.TotalPrice ?? 0) / anzahl;
                // Difference between the head's own unit price and the share already carried by
                // the fix line.
                var difference = backwardsCalculated - price;
                var roundedPositionPrice = Math.Round(difference, 2);
                // The remainder is what rounding to two decimals adds or drops per unit. Example:
                // a difference of 12.3456 rounds to 12.35, which leaves a remainder of 0.0044.
                var remainder = roundedPositionPrice - difference;
                // Scaling by the quantity turns the per-unit remainder into the amount the fix
                // line carries at quantity 1. Example: 0.0044 × 3 = 0.0132.
                var fixLineAmount = remainder * anzahl;

                // A zero correction means no fix line is needed, so any existing fix line is
                // removed instead of being left at price 0.
                if (fixLineAmount == 0)
                {
                    if (fixArticle != null)
                    {
                        Owner.RemovePosition(fixArticle);
                    }

                    return;
                }

                // Skipping an update that is already current keeps the fix line's own Price setter
                // from starting a further recalculation.
                if (IsRoundingPositionUpToDate(fixArticle, fixLineAmount))
                {
                    return;
                }

                if (fixArticle == null)
                {
                    // The model for a new fix line comes from the owner.
                    var art = await Owner.GetRoundingFixArticle();
                    IReceiptArticle roundingFixArticle = art;
                    // The new line is inserted relative to an existing child of this head. With no
                    // child to anchor to, nothing is inserted.
                    fixArticle = Owner.ArticlePositions.FirstOrDefault(f => f.ParentID == ID);
                    if (fixArticle == null)
                    {
                        return;
                    }

                    // The new line is inserted through the owner, with the found child as anchor
                    // and Parent mode.
                    Owner.InsertArticles(new IReceiptArticle[] { roundingFixArticle }, fixArticle,
                        InsertArticlesMode.Parent);

                    // The inserted line is found again through its model, because InsertArticles
                    // creates its own view model.
                    fixArticle = Owner.ArticlePositions.FirstOrDefault(f => f.Model == roundingFixArticle);
                    if (fixArticle == null)
                    {
                        return;
                    }
                }

                // The quantity is set before the price, and the fix line's own setters recalculate
                // its totals.
                fixArticle.Quantity = quantity;
                fixArticle.Price = fixLineAmount;

                // Yielding lets the fix line's own price changes settle before the owner
                // recalculates the special positions.
                await System.Threading.Tasks.Task.Yield();

                // A separate owner batch refreshes the special positions after the fix line has
                // changed.
                Owner.BeginUpdate();
                Owner.DoUpdate(RefreshRegion.RecalculateSpecialPositions);
                Owner.EndUpdate();
            }
            finally
            {
                // Released in finally, so a failed insert does not block later runs.
                _insertFixRoundingArticleLock.Release();
            }
        }

        /// <summary>
        /// Also counts the line as up to date when its price equals the correction rounded first to
        /// one extra decimal and then to the line's precision. This covers double rounding, for
        /// example 0.0149 → 0.015 → 0.02 against a direct 0.01.
        /// </summary>
        internal static bool IsRoundingPositionUpToDate(ReceiptArticleViewModel existingRoundingPosition, decimal difference)
        {
            // Fix lines are kept at quantity 1, which InsertFixRoundingArticle sets.
            var fixQuantity = 1;

            if (existingRoundingPosition == null)
            {
                return false;
            }

            // A fix line whose quantity is not 1 is never treated as current, so it gets reset.
            if (existingRoundingPosition.Quantity != fixQuantity)
            {
                return false;
            }

            // Direct rounding to the fix line's precision. Example: 0.0132 at precision 2 gives
            // 0.01.
            if (existingRoundingPosition.Price == Math.Round(difference, existingRoundingPosition.Precision))
            {
                return true;
            }

            if (existingRoundingPosition.Price ==
                Math.Round(Math.Round(difference, existingRoundingPosition.Precision + 1),
                    existingRoundingPosition.Precision))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes straight to the model without notifications. Indent is what the Price and VATI3D
        /// setters use to find a head's children.
        /// </summary>
        public void UpdateSpecialUiModelProperties(ReceiptArticleVisibility visibility, int indent)
        {
            Model.Visibility = visibility;
            Model.Indent = indent;
        }

        /// <summary>
        /// Scales each child's displayed quantity by the same ratio as the head's. Example: old
        /// head 2 → new 6 turns a child 4 into 12. With an old value of 0 the child is multiplied
        /// by the new value, which keeps a zero child at 0. This is why the setter warns about
        /// setting the head to 0.
        /// </summary>
        private void SynchronizeQuantityToChildren()
        {
            if (_isLoadingFromModel.Check())
            {
                return;
            }

            // Children are found by ParentID here, unlike the indent-based selection in the Price
            // and VATI3D setters.
            var children = Owner.ArticlePositions.Where(f => f.ParentID == ID);
            // The children are copied into a list first, because setting a child's quantity can
            // insert or remove positions in ArticlePositions during the loop.
            foreach (var item in new List<ReceiptArticleViewModel>(children))
            {
                if ((_oldDisplayQuantity ?? 0) != 0)
                {
                    var factor = item.DisplayQuantity / _oldDisplayQuantity;
                    // A child without a quantity stays without one, because the factor is then
                    // null.
                    item.DisplayQuantity = factor * DisplayQuantity;
                }
                else
                {
                    item.DisplayQuantity = item.DisplayQuantity * DisplayQuantity;
                }
            }
        }

        /// <summary>
        /// Blocks RecalculatePrices until EndPriceUpdate, while several price inputs change.
        /// </summary>
        public void BeginPriceUpdate()
        {
            IsPriceUpdating = true;
        }

        /// <summary>
        /// Clears the block and recalculates at once. When updatePriceProperties is true the unit
        /// prices are also rederived from the base prices.
        /// </summary>
        public void EndPriceUpdate(bool updatePriceProperties = true)
        {
            IsPriceUpdating = false;
            // The argument is inverted, because RecalculatePrices(false) is the mode that
            // rederives unit prices.
            RecalculatePrices(!updatePriceProperties);
        }

        /// <summary>
        /// Attaches at most one listener. A second attach returns false until it is detached.
        /// </summary>
        public bool AttachToPropertyChanged(PropertyChangedEventHandler changeListener)
        {
            if (_attachToPropertyChangedCalled)
            {
                return false;
            }

            PropertyChanged += changeListener;
            _attachToPropertyChangedCalled = true;
            return true;
        }

        /// <summary>
        /// Removes the given handler and clears the flag, so a new listener can be attached.
        /// </summary>
        public void DeAttachToPropertyChanged(PropertyChangedEventHandler changeListener)
        {
            if (!_attachToPropertyChangedCalled)
            {
                return;
            }

            PropertyChanged -= changeListener;
            _attachToPropertyChangedCalled = false;
        }

        /// <summary>
        /// Clearing the rich text first matters: if the model echoes the RichText change,
        /// OnModelPropertyChanged rewrites Model.Text from it, and setting PlainText afterwards
        /// puts the new text in place. RefreshText then finds no rich text and rebuilds it from the
        /// plain text.
        /// </summary>
        public void SetText(string text)
        {
            RtfText = null;
            PlainText = text;
            RefreshText();
        }

        /// <summary>
        /// Scans the owner's positions on each call, as GetOtherBalanceItem does.
        /// </summary>
        private bool HasBalanceItem()
        {
            return GetOtherBalanceItem() != null;
        }

        private ReceiptArticleViewModel GetOtherBalanceItem()
        {
            if (!HasModel || string.IsNullOrWhiteSpace(Model.BalanceID))
            {
                return null;
            }

            // Balance lines are paired by a shared non-blank BalanceID. The first other line with
            // that id counts as the partner.
            return Owner.ArticlePositions.FirstOrDefault(f => f.HasModel && f.Model.BalanceID == Model.BalanceID && f != this);
        }

        /// <summary>
        /// Volume prices apply only after loading, in editable documents, and when the owner allows
        /// them.
        /// </summary>
        private bool CanUseVolumePrices()
        {
            if (_isLoadingFromModel.Check())
            {
                return false;
            }

            if (!Owner.IsEditable)
            {
                return false;
            }

            if (!Owner.AllowVolumePrices)
            {
                return false;
            }

            return true;
        }

        private bool SetVolumePrice()
        {
            if (!CanUseVolumePrices())
            {
                return false;
            }

            // No tier list, or an empty one, leaves the prices unchanged and returns false.
            if (_volumePrices == null || !_volumePrices.Any())
            {
                return false;
            }

            // Picks the tier with the highest threshold that the quantity reaches. Example: tiers
            // at 1, 10 and 50 with quantity 12 pick 10.
            var volumePrice = _volumePrices.OrderByDescending(f => f.FromAmount)
                .FirstOrDefault(f => f.FromAmount <= Model.Quantity);
            // Also null when Model.Quantity is null or below every threshold.
            if (volumePrice == null)
            {
                return false;
            }

            // Example: a discount of 10 % multiplies the tier price by 0.9.
            var discount = DiscountInPercent.GetValueOrDefault();
            // The tier's price list chooses one of VK1–VK4, reduced by the line discount, with
            // unknown values falling back to VK1. Example: 100 at 10 % gives 90.
            switch (volumePrice.PriceList)
            {
                case 0:
                    Price = (volumePrice.VK1 * (decimal.One - discount / 100));
                    break;
                case 1:
                    Price = (volumePrice.VK2 * (decimal.One - discount / 100));
                    break;
                case 2:
                    Price = (volumePrice.VK3 * (decimal.One - discount / 100));
                    break;
                case 3:
                    Price = (volumePrice.VK4 * (decimal.One - discount / 100));
                    break;
                default:
                    Price = (volumePrice.VK1 * (decimal.One - discount / 100));
                    break;
            }

            // The Price assignment above already rederived the base price and totals. The tier's
            // purchase price then runs its own recalculation.
            PurchasePrice = volumePrice.EK;
            return true;
        }
    }
}
