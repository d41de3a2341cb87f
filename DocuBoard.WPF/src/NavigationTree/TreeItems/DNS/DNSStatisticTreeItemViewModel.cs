/*
 * Shows a single DNS statistics record as a leaf node in the navigation tree, with a fixed DNS
 * image and a localized title. `Initialize` stores the record in `Statistic`. `Data` wraps it as
 * the only grid row, and `Columns` picks which of its counters the grid shows. The class does not
 * override `LoadData`, so it adds no children of its own.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS
{
    public class DNSStatisticTreeItemViewModel : TreeItemViewModel
    {
        public DNSStatisticTreeItemViewModel(IEventAggregator eventAggregator) :
            base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.DNS);
        }

        public override string DisplayText => LocalizedStrings.DNSStatisticTreeItemViewModel_Statistik;

        /// <summary>
        /// Column keys are string literals naming the statistic's counters rather than column-name
        /// constants, so they must be kept in step with the DTO's member names by hand.
        /// </summary>
        public override DisplayColumn[] Columns => [
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_AnfragenErhaltenGesamt, "TotalQueriesReceived"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_AntwortenGesendetGesamt, "TotalResponsesSent"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_TCPVerbindungen, "TcpConnections"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_TCPAnfragenErhalten, "TcpQueriesReceived"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_TCPAntwortenGesendet, "TcpResponsesSent"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_TCPAnfragenGesendet, "TcpQueriesSent"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_TCPAntwortenErhalten, "TcpResponsesReceived"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_UDPAnfragenErhalten, "UdpQueriesReceived"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_UDPAntwortenGesendet, "UdpResponsesSent"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_UDPAnfragenGesendet, "UdpQueriesSent"),
            new DisplayColumn(LocalizedStrings.DNSStatisticTreeItemViewModel_UDPAntwortenErhalten, "UdpResponsesReceived")
        ];

        /// <summary>
        /// A new one-element list is built on each read; if `Statistic` was never set, the single
        /// row is null.
        /// </summary>
        public override IList<object> Data => new List<object>() {Statistic};

        public AssetManagementDNSStatisticDTO Statistic { get; set; }

        public void Initialize(AssetManagementDNSStatisticDTO statistic)
        {
            Statistic = statistic;
        }
    }
}
