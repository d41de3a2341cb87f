/*
 * Wraps a single website server binding as a tree leaf, labelled by its host name. The protocol
 * root creates it through the container and sets the binding via Initilize before adding it.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteProtocolTreeItemViewModel : TreeItemViewModel
    {
        public IISWebsiteProtocolTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        /// <summary>
        /// Throws a NullReferenceException until Protocol is set; a binding with a null host name
        /// gives a null label.
        /// </summary>
        public override string DisplayText => Protocol.HostName;

        public AssetManagementIISWebsiteServerBindingDTO Protocol { get; set; }

        /// <summary>
        /// One-row grid data built fresh on each read, holding the binding object the leaf stores.
        /// </summary>
        public override IList<object> Data => new List<object>()
        {
            Protocol
        };

        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(T._GiF(14184), T._GiF(14184)),
            new DisplayColumn(T._ZbE(-28008), T._ZbE(-28008)),
            new DisplayColumn(T._Gie(-29408), T._Gie(-29408)),
            new DisplayColumn(T._ZnJ(-31247), T._ZnJ(-31247))
        };

        public void Initilize(AssetManagementIISWebsiteServerBindingDTO filt)
        {
            Protocol = filt;
        }
    }
}
