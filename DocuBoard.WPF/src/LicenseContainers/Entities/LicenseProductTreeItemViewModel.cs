/*
 * Tree node for one license product, with its licensed software below it. Initialize stores the
 * product and resolves one software node per entry from IoC, inserting each in order of software
 * name. It then raises a change for DisplayText and sets the folder icon. The node's text combines
 * the product name, the number of software children and the product's own license count.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.LicenseContainers.Entities
{
    public class LicenseProductTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementLicenseProductDTO _product;

        public LicenseProductTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
        }

        public void Initialize(AssetManagementLicenseProductDTO product, List<AssetManagementLicenseSoftwareDTO> software)
        {
            Product = product;

            foreach (var beSoftware in software)
            {
                var licenseSoftwareTreeItem = IoC.Get<LicenseSoftwareTreeItemViewModel>();

                licenseSoftwareTreeItem.Initialize(beSoftware);

                Children.AddSorted(licenseSoftwareTreeItem, x => ((LicenseSoftwareTreeItemViewModel)x).Software.Name);
            }

            // DisplayText depends on Children.Count, which the loop changed without notification,
            // so without this the view would keep the old count.
            NotifyOfPropertyChange(() => DisplayText);
            Image = new BitmapImage(ResourceLinks.FolderWithFile);
        }

        public AssetManagementLicenseProductDTO Product
        {
            get => _product;
            set
            {
                if (Equals(value, _product)) return;
                _product = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Example: a product with three software children and an OwnLicenseCount of 5 fills the
        /// format with its name, 3 and 5.
        /// </summary>
        public override string DisplayText => string.Format(Resources.LocalizedStrings.LicenseProductTreeItemViewModel_DisplayText_ProductName_LizenziertVon_LizenziertAnzahl_Lizenziert, Product?.Name, Children?.Count, Product?.OwnLicenseCount);
    }
}
