/*
 * Represents one website filter as a tree leaf, filled by Initilize from the filter root's
 * LoadData. It shows that single filter as a one-row grid under a seven-column layout.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteFilterTreeItemViewModel : TreeItemViewModel
    {
        public IISWebsiteFilterTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        /// <summary>
        /// Reads Filter.Name, so it throws until Initilize has set Filter.
        /// </summary>
        public override string DisplayText => Filter.Name;

        public AssetManagementIISWebsiteFilterDTO Filter { get; set; }

        /// <summary>
        /// A fresh one-element list on each read; if Filter is still null, the list holds one null
        /// entry.
        /// </summary>
        public override IList<object> Data => new List<object>()
        {
            Filter
        };

        /// <summary>
        /// Two leading columns that the filter root's list leaves out, then the root's five in the
        /// same order.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(T._GiU(29569), T._GiU(29569)),
            new DisplayColumn(beltetra.iid.CZS(), beltetra.iid.CZS()),
            new DisplayColumn(T._ZnO(-49489), T._ZnO(-49489)),
            new DisplayColumn(T._ZnM(-31026), T._ZnM(-31026)),
            new DisplayColumn(T._ZnN(-11454), T._ZnN(-11454)),
            new DisplayColumn(T._DaJ(-20420), T._DaJ(-20420)),
            new DisplayColumn(T._ZnL(-46993), T._ZnL(-46993)),
        };

        public void Initilize(AssetManagementIISWebsiteFilterDTO filt)
        {
            Filter = filt;
        }
    }
}
