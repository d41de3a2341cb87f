/*
 * Leaf tree node for one licensed software entry, shown with the software icon. The constructor
 * sets the icon, and Initialize only stores the entry. The node's text reads Software.Name
 * directly, so Initialize must run before the text is shown.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.LicenseContainers.Entities
{
    public class LicenseSoftwareTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementLicenseSoftwareDTO _software;

        public LicenseSoftwareTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Software);
        }

        public void Initialize(AssetManagementLicenseSoftwareDTO software)
        {
            Software = software;
        }

        public AssetManagementLicenseSoftwareDTO Software
        {
            get => _software;
            set
            {
                if (Equals(value, _software)) return;
                _software = value;
                NotifyOfPropertyChange();
            }
        }

        public override string DisplayText => Software.Name;
    }
}
