/*
 * Caliburn.Micro screen for picking one software classification from a list. Initialize must be
 * awaited to fill Classifications: it fetches every classification from the IoC-resolved
 * ISoftwareClassificationService. If that call fails, it shows an error and leaves the list as it
 * was. Otherwise it stores the items sorted by SortOrder, then I3D. SelectCommand is enabled only
 * while SelectedClassification is set. Running it closes the screen with a true result, leaving
 * the pick on SelectedClassification.
 */
using Bradefen.Data.WebServices.DocuBoard;
using Caliburn.Micro;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.SoftwareClassification.AssignSoftwareClassification
{
    public class AssignSoftwareClassifictationViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private ObservableCollection<AssetManagementApplicationClassificationsDTO> _classifications;
        private AssetManagementApplicationClassificationsDTO _selectedClassification;

        public AssignSoftwareClassifictationViewModel(IMessageManager messageManager)
        {
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.AssignSoftwareClassifictationViewModel_AssignSoftwareClassifictationViewModel_KlassifizierungAuswählen;
            InitCommands();
        }

        private void InitCommands()
        {
            SelectCommand = new DelegateCommand(Select, CanSelect);
        }


        public async Task Initialize()
        {
            var getClassificationsResult = await IoC.Get<ISoftwareClassificationService>().GetAllClassifications();
            if (getClassificationsResult.IsError)
            {
                _messageManager.Show(LocalizedStrings
                    .AssignSoftwareClassifictationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerKlassifizierungenAufgetreten
                    + beltetra.iid.er() + getClassificationsResult.Message, beltetra.iid.Ba());
                // Returning here keeps the previous Classifications value, which is null if no
                // earlier load succeeded.
                return;
            }

            // I3D breaks ties on SortOrder, so items with SortOrder 1 and I3D 7 and 3 are listed
            // as 3, then 7.
            Classifications = new ObservableCollection<AssetManagementApplicationClassificationsDTO>(getClassificationsResult.Data.OrderBy(f => f.SortOrder).ThenBy(f => f.I3D));
        }

        private void Select()
        {
            // The true argument is the dialog result that marks the selection as confirmed.
            TryCloseAsync(true);
        }

        private bool CanSelect()
        {
            return SelectedClassification is not null;
        }

        public ICommand SelectCommand { get; set; }

        #region Properties

        public ObservableCollection<AssetManagementApplicationClassificationsDTO> Classifications
        {
            get => _classifications;
            set
            {
                // The comparison keeps redundant change notifications away, but any newly built
                // collection is a different instance and always notifies.
                if (Equals(value, _classifications)) return;
                _classifications = value;
                NotifyOfPropertyChange(beltetra.iid.gu());
            }
        }

        public AssetManagementApplicationClassificationsDTO SelectedClassification
        {
            get => _selectedClassification;
            set
            {
                if (Equals(value, _selectedClassification)) return;
                _selectedClassification = value;
                NotifyOfPropertyChange(beltetra.iid.gV());
            }
        }

        #endregion
    }
}
