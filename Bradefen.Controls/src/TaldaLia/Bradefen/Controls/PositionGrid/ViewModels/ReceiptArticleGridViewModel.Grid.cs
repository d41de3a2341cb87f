using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using TaldaLia.Bradefen.Controls.PositionGrid.Classes;
using TaldaLia.Bradefen.Controls.PositionGrid.Helpers;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;
using TaldaLia.Bradefen.WebServices.Helper;

namespace TaldaLia.Bradefen.Controls.PositionGrid.ViewModels
{
    /// <summary>
    /// The position list, its settings and the update bracket the positions use. Data the grid does
    /// not hold (revenue accounts, suppliers, volume prices, the rounding fix article) is asked for
    /// through the Get* events.
    /// </summary>
    internal partial class ReceiptArticleGridViewModel
    {
        private readonly Func<int, bool, Task<int?>> _getRavenueAccount;
        private readonly Dictionary<int, ISupplier> _suppliers = new Dictionary<int, ISupplier>();
        private readonly HashSet<RefreshRegion> _pendingRegions = new HashSet<RefreshRegion>();
        private int _updateDepth;
        private int _nextId;

        public ReceiptArticleGridViewModel()
        {
            ArticlePositions = new RangeObservableCollection<ReceiptArticleViewModel>();
            _getRavenueAccount = (articleI3D, isReverseChargeActive) =>
            {
                var args = new GetRevenueAccountEventArgs(articleI3D, isReverseChargeActive);
                GetRevenueAccount?.Invoke(this, args);
                return Task.FromResult(args.RevenueAccount);
            };
        }

        public event EventHandler<GetRevenueAccountEventArgs> GetRevenueAccount;
        public event EventHandler<GetSupplierEventArgs> GetSupplier;
        public event EventHandler<GetVolumePriceEventArgs> GetVolumePrice;
        public event EventHandler<GetRoundingFixArticleEventArgs> GetRoundingFixArticleRequested;
        public event EventHandler LicenseDateChanged;

        public RangeObservableCollection<ReceiptArticleViewModel> ArticlePositions { get; }

        public IReceiptArticleInteractionLogic InteractionLogic { get; set; }

        public IList<IValueAddedTax> TaxRates { get; set; }

        public IList<ISpecialAgreement> SpecialAgreements { get; set; } = new List<ISpecialAgreement>();

        public bool IsEditable { get; set; }

        public bool UseTotalQuantity { get; set; }

        public bool AllowVolumePrices { get; set; }

        /// <summary>
        /// Reverse-charge positions switch to the deactivated VAT rate once their sum reaches this amount; 0 turns the check off.
        /// </summary>
        public double ReverseChargeAmount { get; set; }

        public string BalanceArticleCode { get; set; }

        public decimal? BalancePositionPurchasePrice { get; set; }

        public FontFamily DefaultFontFamily { get; set; }

        public FrameworkElement Container { get; set; }

        public void BeginUpdate()
        {
            _updateDepth++;
        }

        /// <summary>
        /// Marks a region for refresh; it runs when the outermost update ends, or at once outside an update.
        /// </summary>
        public void DoUpdate(RefreshRegion region)
        {
            _pendingRegions.Add(region);
            if (_updateDepth == 0)
            {
                RunPendingRegions();
            }
        }

        public void EndUpdate()
        {
            if (--_updateDepth == 0)
            {
                RunPendingRegions();
            }
        }

        /// <summary>
        /// Ends an update without refreshing; the outermost cancel drops the marked regions.
        /// </summary>
        public void CancelUpdate()
        {
            if (--_updateDepth == 0)
            {
                _pendingRegions.Clear();
            }
        }

        public async Task<int> GetStandardAccount(int articleI3D)
        {
            return (await _getRavenueAccount(articleI3D, false)).GetValueOrDefault();
        }

        public Task<IReceiptArticle> GetRoundingFixArticle()
        {
            var args = new GetRoundingFixArticleEventArgs();
            GetRoundingFixArticleRequested?.Invoke(this, args);
            return Task.FromResult(args.RoundingFixArticle);
        }

        public async Task<string> GetRoundingFixArticleCode()
        {
            return (await GetRoundingFixArticle())?.Articlecode;
        }

        public void EnsureSupplierIsLoaded(int? supplierI3D)
        {
            if (!supplierI3D.HasValue || _suppliers.ContainsKey(supplierI3D.Value))
            {
                return;
            }

            var args = new GetSupplierEventArgs(supplierI3D.Value);
            GetSupplier?.Invoke(this, args);
            if (args.Handled)
            {
                _suppliers[supplierI3D.Value] = args.Supplier;
            }
        }

        /// <summary>
        /// Inserts the articles at the given position (at the end without one) by the interaction logic's rules.
        /// </summary>
        public void InsertArticles(IList<IReceiptArticle> articles, ReceiptArticleViewModel position, InsertArticlesMode mode)
        {
            var models = ArticlePositions.Where(f => f.HasModel).Select(f => f.Model).ToList();
            var index = position != null ? models.IndexOf(position.Model) : models.Count;
            SetPositions(InteractionLogic.InsertArticles(models, index < 0 ? models.Count : index, articles, mode));
        }

        public void RemovePosition(ReceiptArticleViewModel position)
        {
            position.RemoveFromModelPropertyChanged();
            ArticlePositions.Remove(position);
            BeginUpdate();
            DoUpdate(RefreshRegion.RefreshPositionOrder);
            DoUpdate(RefreshRegion.RecalculateSpecialPositions);
            EndUpdate();
        }

        /// <summary>
        /// Children of a collapsed or hidden head are hidden through their parent; they are shown again when it opens.
        /// </summary>
        public void SynchronizeUiPropertiesWithModel()
        {
            foreach (var position in ArticlePositions.Where(f => f.HasModel && f.Model.Visibility != ReceiptArticleVisibility.Hidden))
            {
                var parent = ArticlePositions.FirstOrDefault(f => f.ID == position.ParentID);
                var hidden = parent != null && parent.HasModel &&
                    (parent.Model.IsExpanded == false || parent.Model.Visibility != ReceiptArticleVisibility.Visible);
                position.Model.Visibility = hidden ? ReceiptArticleVisibility.HiddenThroughParent : ReceiptArticleVisibility.Visible;
            }
        }

        /// <summary>
        /// Keeps the view models of models already shown, creates the others, and links each position to the
        /// nearest position above it that is one indent higher.
        /// </summary>
        private void SetPositions(IList<IReceiptArticle> models)
        {
            var positions = models.Select(model => ArticlePositions.FirstOrDefault(f => f.Model == model)
                ?? new ReceiptArticleViewModel(++_nextId, model, this, GetVolumePrices, () => LicenseDateChanged?.Invoke(this, EventArgs.Empty))).ToList();

            for (var i = 0; i < positions.Count; i++)
            {
                var indent = positions[i].Model.Indent;
                positions[i].ParentID = indent == 0 ? null
                    : positions.Take(i).LastOrDefault(f => f.Model.Indent == indent - 1)?.ID;
            }

            foreach (var removed in ArticlePositions.Except(positions).ToList())
            {
                removed.RemoveFromModelPropertyChanged();
            }

            ArticlePositions.Clear();
            ArticlePositions.AddRange(positions);
            DoUpdate(RefreshRegion.RefreshPositionOrder);
            DoUpdate(RefreshRegion.RecalculateSpecialPositions);
        }

        private Task<IList<IVolumePrice>> GetVolumePrices(int articleI3D)
        {
            var args = new GetVolumePriceEventArgs(articleI3D);
            GetVolumePrice?.Invoke(this, args);
            return Task.FromResult(args.VolumePrices);
        }

        private void RunPendingRegions()
        {
            var regions = _pendingRegions.ToList();
            _pendingRegions.Clear();

            if (regions.Contains(RefreshRegion.RefreshPositionOrder))
            {
                var order = 0;
                foreach (var position in ArticlePositions.Where(f => f.HasModel))
                {
                    position.Model.PositionOrder = order++;
                }
            }

            if (regions.Contains(RefreshRegion.RecalculateSpecialPositions))
            {
                RecalculateSummaries();
                _ = CheckReverseChargePositions(ArticlePositions.ToList());
            }
        }

        /// <summary>
        /// A part summary totals the top-level articles since the previous part summary, the complete summary all of them.
        /// </summary>
        private void RecalculateSummaries()
        {
            decimal part = 0;
            decimal all = 0;

            foreach (var position in ArticlePositions)
            {
                if (position.IsPartSummary)
                {
                    position.TotalPrice = part;
                    part = 0;
                }
                else if (position.IsCompleteSummary)
                {
                    position.TotalPrice = all;
                }
                else if (position.ParentID == null && position.ReceiptArticleKind == ReceiptArticleKind.Article)
                {
                    part += position.TotalPrice ?? 0;
                    all += position.TotalPrice ?? 0;
                }
            }
        }
    }
}
