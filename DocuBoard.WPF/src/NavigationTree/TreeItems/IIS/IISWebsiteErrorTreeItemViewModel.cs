/*
 * Wraps one website error record as a tree leaf. The errors root node creates it through the
 * container and hands it the record with Initilize, and the node then shows the record's HTTP
 * error code as its label.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteErrorTreeItemViewModel : TreeItemViewModel
    {
        public IISWebsiteErrorTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }   

        /// <summary>
        /// Dereferences Error directly, so Initilize must have run before the tree reads the label,
        /// or this throws a NullReferenceException.
        /// </summary>
        public override string DisplayText => Error.HttpErrorCode;
        
        public AssetManagementIISWebsiteErrorDTO Error { get; set; }

        /// <summary>
        /// Same five columns as the errors root node, so selecting one error keeps the grid layout
        /// of the list.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(T._ZnY(-46256), T._ZnY(-46256)),
            new DisplayColumn(beltetra.iid.CZO(), beltetra.iid.CZO()),
            new DisplayColumn(beltetra.iid.CZo(), beltetra.iid.CZo()),
            new DisplayColumn(beltetra.iid.CZP(), beltetra.iid.CZP()),
            new DisplayColumn(beltetra.iid.CZp(), beltetra.iid.CZp())
        };

        public void Initilize(AssetManagementIISWebsiteErrorDTO err)
        {
            Error = err;
        }
    }
}
