/*
 * Represents one mailbox in the navigation tree. It holds the mailbox DTO set by Initialize and
 * adds three fixed child nodes: statistics, folder statistics and permissions, in that order. The
 * children fetch nothing here. Each of them later reads this node as its parent to get the mailbox
 * I3D for its own query.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange
{
    public class ExchangeMailBoxTreeItemViewModel : TreeItemViewModel
    {
        public ExchangeMailBoxTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Mailbox);
        }


        public override string DisplayText => Mailbox.Name;
        public override IList<object> Data => new object[] { Mailbox };
        public override DisplayColumn[] Columns => new DisplayColumn[]
            {
                new DisplayColumn(LocalizedStrings.ExchangeMailBoxTreeItemViewModel_Datenbankname,nameof(AssetManagementExMailboxDTO.MailboxDatabase)),
                new DisplayColumn("",nameof(Image),isMinWidth: false),
                new DisplayColumn("",nameof(IsScanned),isMinWidth: false),
                new DisplayColumn("",nameof(Monitored),isMinWidth: false),
            };
        public AssetManagementExMailboxDTO Mailbox { get; private set; }
        /// <summary>
        /// IsScanned and Monitored are shown as unnamed columns, and this class does not set either
        /// of them.
        /// </summary>
        public bool IsScanned { get; set; }
        public bool Monitored { get; set; }

        public void Initialize(AssetManagementExMailboxDTO mailbox)
        {
            Mailbox = mailbox;
        }

        /// <summary>
        /// No data is fetched here, so the method finishes synchronously and returns
        /// Task.CompletedTask. Each child is created through IoC and is not initialized, because it
        /// finds the mailbox through its parent.
        /// </summary>
        public override Task LoadData()
        {
            var statistics = IoC.Get<ExchangeMailBoxStatisticsTreeItemViewModel>();
            Children.Add(statistics);

            var folderStatistic = IoC.Get<ExchangeMailBoxFolderStatisticTreeItemViewModel>();
            Children.Add(folderStatistic);

            var permission = IoC.Get<ExchangeMailBoxPermissionTreeItemViewModel>();
            Children.Add(permission);

            return Task.CompletedTask;
        }
    }
}
