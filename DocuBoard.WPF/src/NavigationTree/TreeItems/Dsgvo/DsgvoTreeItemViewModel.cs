using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Dsgvo
{
    /// <summary>
    /// Data protection node of a customer: lists the classified products installed at the customer
    /// with their classification and the DSGVO flag.
    /// </summary>
    public class DsgvoTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _serverService;
        private readonly ISoftwareClassificationService _classificationService;
        private int _customerI3D;

        public DsgvoTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService serverService, ISoftwareClassificationService classificationService)
            : base(eventAggregator)
        {
            _serverService = serverService;
            _classificationService = classificationService;
            Image = new BitmapImage(ResourceLinks.DsgvoImage);
        }

        public override string DisplayText => LocalizedStrings.DsgvoTreeItemViewModel_Datenschutz;

        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.DsgvoTreeItemViewModel_Produktname, nameof(AssetManagementApplicationClassificationProductsDTO.Product)),
            new DisplayColumn(LocalizedStrings.DsgvoTreeItemViewModel_KlassifiziertAls, nameof(AssetManagementApplicationClassificationProductsDTO.Classification) + "." + nameof(AssetManagementApplicationClassificationsDTO.Caption)),
            new DisplayColumn(LocalizedStrings.DsgvoTreeItemViewModel_DsgvoTreeItemViewModel_AlsDSGVORelevantMarkiert, nameof(AssetManagementApplicationClassificationProductsDTO.IsDsgvoRelevant))
        };

        public DsgvoTreeItemViewModel Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
            return this;
        }

        public override async Task LoadData()
        {
            var software = await _serverService.GetAssetManagementApplicationByCustomerId(_customerI3D);
            var products = await _classificationService.GetAllClassifiedProducts();
            if (software.IsError || products.IsError)
            {
                Data = new List<object>();
                return;
            }

            // A classified product belongs to the customer when one of its installed applications
            // carries the product's name.
            var names = new HashSet<string>(software.Data.Select(x => x.DisplayName));
            Data = products.Data.Where(x => names.Contains(x.Product as string)).ToList<object>();
        }
    }
}
