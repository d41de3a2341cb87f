/*
 * Leaf node of the report tree. It wraps one report DTO, shows the report's name with the report
 * icon, and loads nothing because it has no children.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities.Reports;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.Webservices.ReportEngine;

namespace DocuBoard.WPF.Views.ReportSelection
{
    public class ReportTreeViewItem : TreeItemViewModel
    {
        public ReportTreeViewItem(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Report);
        }
        public ReportInfoV2DTO Report { get; set; }
        /// <summary>
        /// Report must be assigned through Initilze before this text is read, or the access throws.
        /// </summary>
        public override string DisplayText => Report.Name;

        public void Initilze(ReportInfoV2DTO report)
        {
            Report = report;
        }


        public override Task LoadData()
        {
            return Task.CompletedTask;
        }
    }
}
