/*
 * Backs a file-picker dialog. It builds a BradefenFileSystemViewModel from the injected connector
 * and dialog manager, and Initialize loads it. Accept is offered only once a document is selected.
 * Accept and Cancel close the window through the base class with true or false. The caller then
 * reads the choice with GetSelectedDocument.
 */
using Bradefen.Controls.Entities;
using Bradefen.Controls.Interfaces;
using TaldaLia.Bradefen.Controls.BradefenFileSystem;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces;
using Bradefen.Data.WebServices.Administration.FileManagement;
using DevExpress.Mvvm;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Bradefen.Controls.BradefenFileSystem.BradefenFileSystemDialog
{
    public class BradefenFileSystemDialogViewModel : Bradefen.Controls.Entities.ViewModelBase
    {
        public readonly IBradefenFileSystemConnector _connector;
        public readonly IBradefenFileSystemDialogManager _bradefenFileSystemDialogManager;
        public readonly IMessageBoxDialog _messageBoxDialog;

        private bool _showButtons;

        private TaldaLia.Bradefen.Controls.BradefenFileSystem.BradefenFileSystemViewModel _bradefenFileSystemViewModel;
        public TaldaLia.Bradefen.Controls.BradefenFileSystem.BradefenFileSystemViewModel BradefenFileSystemViewModel
        {
            get
            {
                return _bradefenFileSystemViewModel;
            }
            set
            {
                SetProperty(ref _bradefenFileSystemViewModel, value, nameof(BradefenFileSystemViewModel));
            }
        }

        public bool ShowButtons
        {
            get
            {
                return _showButtons;
            }
            set
            {
                SetProperty(ref _showButtons, value, nameof(ShowButtons));
            }
        }

        public ICommand AcceptCommand { get; }
        public ICommand CancelCommand { get; }

        public BradefenFileSystemDialogViewModel(IBradefenFileSystemConnector connector, IBradefenFileSystemDialogManager checklistConnectorDialogs, IMessageBoxDialog messageBoxDialog)
        {
            _connector = connector;
            _bradefenFileSystemDialogManager = checklistConnectorDialogs;
            _messageBoxDialog = messageBoxDialog;

            // The inner view model is created once here and reused; Initialize only loads it and
            // never replaces it.
            BradefenFileSystemViewModel = new TaldaLia.Bradefen.Controls.BradefenFileSystem.BradefenFileSystemViewModel(_connector, _bradefenFileSystemDialogManager);

            // CanAccept is this command's can-execute check, so Accept can only run while a
            // document is selected.
            AcceptCommand = new DelegateCommand(Accept, CanAccept);
            CancelCommand = new DelegateCommand(Cancel);

            ShowButtons = true;
        }

        /// <summary>
        /// A null id calls the parameterless InitializeAsync, while a value such as 42 goes to the
        /// overload that takes a root directory id. Because the method is awaitable, callers can
        /// wait for loading to finish before showing the dialog.
        /// </summary>
        public async Task Initialize(int? rootDirectoryI3D)
        {
            if (!rootDirectoryI3D.HasValue)
            {
                await BradefenFileSystemViewModel.InitializeAsync();
            }
            else
            {
                await BradefenFileSystemViewModel.InitializeAsync(rootDirectoryI3D.Value);
            }
        }

        private void Cancel()
        {
            CloseWindow(false);
        }

        public bool CanAccept()
        {
            // The null-conditional lets CanAccept be queried safely even before
            // BradefenFileSystemViewModel is assigned.
            return BradefenFileSystemViewModel?.SelectedDocument != null;
        }

        private void Accept()
        {
            CloseWindow(true);
        }

        /// <summary>
        /// Returns the inner view model's current selection, which is null while nothing is
        /// selected; read it once the dialog has been accepted.
        /// </summary>
        public DocumentDTO GetSelectedDocument()
        {
            return BradefenFileSystemViewModel.SelectedDocument;
        }
    }
}
