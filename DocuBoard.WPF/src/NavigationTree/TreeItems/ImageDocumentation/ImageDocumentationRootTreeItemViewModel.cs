/*
 * Tree node for a customer's image documentation. Each read of ContentViewModel finds the
 * enclosing customer node, resolves the image documentation view model from the IoC container and
 * initializes it with that customer's I3D.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.ImageDocumentation;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.ImageDocumentation
{
    public class ImageDocumentationRootTreeItemViewModel : TreeItemViewModel
    {
        public ImageDocumentationRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.ImageDocumentation);
        }

        public override object ContentViewModel
        {
            get
            {
                var customerVm = this.GetParent<CustomerTreeItemViewModel>();
                // Outside a customer branch there is no customer I3D to pass on, so the node shows
                // no content.
                if (customerVm == null)
                    return null;

                // Nothing is cached here: every read resolves and re-initializes, so the content
                // always follows the current parent customer.
                var viewModel = IoC.Get<ImageDocumentationViewModel>();
                viewModel.Initialize(customerVm.Customer.I3D);

                return viewModel;
            }
        }

        public override string DisplayText
        {
            get
            {
                return LocalizedStrings.ImageEditWindowView_BildDokumentation;
            }
        }
    }
}
