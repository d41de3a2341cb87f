using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Data.WebServices.DocuBoard;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
    /// <summary>
    /// Dialog to add and edit the software classifications; saving stores every listed
    /// classification and closes with true, so the caller reloads.
    /// </summary>
    public class EditSoftwareClassificationViewModel : Screen
    {
        private readonly ISoftwareClassificationService _softwareClassificationService;
        private readonly IMessageManager _messageManager;
        private BindableCollection<AssetManagementApplicationClassificationsDTO> _classifications;
        private AssetManagementApplicationClassificationsDTO _selectedClassification;

        public EditSoftwareClassificationViewModel(ISoftwareClassificationService softwareClassificationService, IMessageManager messageManager)
        {
            _softwareClassificationService = softwareClassificationService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.ShellViewModel_CreateRibbon_SoftwareKlassifizierung;
            Classifications = new BindableCollection<AssetManagementApplicationClassificationsDTO>();
            AddCommand = new DelegateCommand(Add);
            SaveCommand = new AsyncCommand(Save);
        }

        public ICommand AddCommand { get; }

        public ICommand SaveCommand { get; }

        public BindableCollection<AssetManagementApplicationClassificationsDTO> Classifications
        {
            get => _classifications;
            set => Set(ref _classifications, value);
        }

        public AssetManagementApplicationClassificationsDTO SelectedClassification
        {
            get => _selectedClassification;
            set => Set(ref _selectedClassification, value);
        }

        protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            var result = await _softwareClassificationService.GetAllClassifications();
            if (result.IsError)
            {
                _messageManager.Show(result.Message, DisplayName);
                return;
            }

            Classifications = new BindableCollection<AssetManagementApplicationClassificationsDTO>(result.Data.OrderBy(f => f.SortOrder).ThenBy(f => f.I3D));
        }

        private void Add()
        {
            var classification = new AssetManagementApplicationClassificationsDTO { SortOrder = Classifications.Count };
            Classifications.Add(classification);
            SelectedClassification = classification;
        }

        private async Task Save()
        {
            foreach (var classification in Classifications.Where(f => !string.IsNullOrWhiteSpace(f.Caption)))
            {
                var result = await _softwareClassificationService.AddNewClassification(classification);
                if (result.IsError)
                {
                    _messageManager.Show(result.Message, DisplayName);
                    return;
                }
            }

            await TryCloseAsync(true);
        }
    }
}
