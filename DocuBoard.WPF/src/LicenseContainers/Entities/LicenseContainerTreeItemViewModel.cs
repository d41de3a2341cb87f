/*
 * Root tree node for one license container; it builds the container's product subtree. Initialize
 * stores the container. For each product it resolves a new product node from IoC and hands it the
 * software entries whose ProductI3D matches that product's I3D. It then inserts the node among the
 * children, ordered by product name. The node's text is the container name.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.LicenseContainers.Entities
{
    public class LicenseContainerTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementLicenseContainerDTO _container;

        public LicenseContainerTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Box);
        }

        public void Initialize(AssetManagementLicenseContainerDTO container, List<AssetManagementLicenseProductDTO> products, List<AssetManagementLicenseSoftwareDTO> software)
        {
            Container = container;
            foreach (var beProduct in products)
            {
                var productItem = IoC.Get<LicenseProductTreeItemViewModel>();
                // Software whose ProductI3D matches none of the given products gets no node under
                // this container.
                productItem.Initialize(beProduct, software.Where(x => x.ProductI3D == beProduct.I3D).ToList());
                Children.AddSorted(productItem, x => ((LicenseProductTreeItemViewModel)x).Product.Name);
            }
        }
        public AssetManagementLicenseContainerDTO Container
        {
            get => _container;
            set
            {
                if (Equals(value, _container)) return;
                _container = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Reads Container.Name directly, so Initialize must run before the tree shows this node.
        /// </summary>
        public override string DisplayText => Container.Name;
    }
}
