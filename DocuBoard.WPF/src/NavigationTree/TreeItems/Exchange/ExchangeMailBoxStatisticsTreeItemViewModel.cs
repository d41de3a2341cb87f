/*
 * Serves as the statistics child of a mailbox node. LoadData asks the server service for the
 * statistics of the parent mailbox's I3D and keeps only the first entry. Data shows that entry as
 * a single row of item count and total item size. The call passes CancellationToken.None, so this
 * node cannot cancel a request once it has started.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange
{
    public class ExchangeMailBoxStatisticsTreeItemViewModel: TreeItemViewModel
    {
        private readonly IAssetManagementServerService _serverService;

        public ExchangeMailBoxStatisticsTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService serverService) : base(eventAggregator)
        {
            _serverService = serverService;
            Image = new BitmapImage(ResourceLinks.Statistic);
        }

        public override async Task LoadData()
        {
            var parent = GetParent<ExchangeMailBoxTreeItemViewModel>();
            if (parent == null)
                return;

            var stats = await _serverService.GetAllAssetManagementExMailboxStatisticByExMailbox(parent.Mailbox.I3D, CancellationToken.None);
            if (stats.Data == null)
                return;

            // FirstOrDefault keeps the first of several entries and yields null for an empty list:
            // two entries give the first one, and zero entries give null.
            Statistic = stats.Data.FirstOrDefault();
        }

        public override string DisplayText => LocalizedStrings.ExchangeMailBoxStatisticsTreeItemViewModel_Statistiken;
        /// <summary>
        /// The array always has exactly one element, even when Statistic is null, so Data holds one
        /// entry rather than none.
        /// </summary>
        public override IList<object> Data => new object[] { Statistic };
        public override DisplayColumn[] Columns => new DisplayColumn[]
                {
                    new DisplayColumn(LocalizedStrings.ExchangeMailBoxStatisticsTreeItemViewModel_Objektanzahl,nameof(AssetManagementExMailboxStatisticDTO.ItemCount)),
                    new DisplayColumn(LocalizedStrings.ExchangeMailBoxStatisticsTreeItemViewModel_ObjektgrößeGesamt,nameof(AssetManagementExMailboxStatisticDTO.TotalItemSize), converter: new DoubleKBToFormattedSizeStringConverter()),
            };

        public AssetManagementExMailboxStatisticDTO Statistic { get; private set; }
    }
}
