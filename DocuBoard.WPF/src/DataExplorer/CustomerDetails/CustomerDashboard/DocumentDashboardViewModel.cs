using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Host.RestRequests;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.Entities.Administration.FileManagement;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    /// Documents load lazily on first activation, from the directory referenced by the customer
    /// object.
    /// </summary>
    public sealed class DocumentDashboardViewModel : Screen
	{
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IMessageManager _messageManager;
        private int _customerI3D;
        private BindableCollection<DocumentDTO> _documents;
        private bool _isLoaded;
        private bool _isLoading;

        public DocumentDashboardViewModel(
            IBradefenDirectoryService directoryService, 
            IMessageManager messageManager)
        {
            _directoryService = directoryService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.DocumentDashboardView_Dokumente;
        }

        public BindableCollection<DocumentDTO> Documents
        {
            get => _documents;
            set => Set(ref _documents, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public void Initialize(int customerI3D)
        {
	        _customerI3D = customerI3D;
        }

        /// <summary>
        /// _isLoaded is set before awaiting, so a reactivation during loading does not start a
        /// second load; a failed load is tried again on the next activation.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;
                await Load();
            }

            await base.OnActivateAsync(token);
        }

        private async Task Load()
        {
            IsLoading = true;
			var directoryResult = await _directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
			{
				ObjectI3D = _customerI3D,
				ObjectKind = BradefenObjectKindNumeric.CustomerObject,
				ReferenceKind = DirectoryReferenceKind.CustomerObjectDirectory
			});

            // On an error the user sees the message, Documents keeps its previous value and the
            // loading panel is hidden.
            if (directoryResult.IsError)
            {
                ShowLoadError(directoryResult.Message);
                return;
            }

            // The documents result is checked for errors like the directory result; replacing the
            // whole collection changes the grid's ItemsSource and so triggers the layout restore in
            // the view.
            var documentsResult = await _directoryService.GetDocumentsFromDirectory(directoryResult.Data.I3D);
            if (documentsResult.IsError)
            {
                ShowLoadError(documentsResult.Message);
                return;
            }
            Documents = new BindableCollection<DocumentDTO>(documentsResult.Data.ToList());
            IsLoading = false;
        }

        /// <summary>
        /// Shows a failed load's message, hides the loading panel and lets the next activation
        /// load again.
        /// </summary>
        private void ShowLoadError(string message)
        {
            _messageManager.ShowError(LocalizedStrings.DocumentDashboardViewModel_Load_BeimLadenDerDokumenteIstFolgenderFehlerAufgetreten + '\n' + message, LocalizedStrings.Error, MessageBoxButton.OK,
                MessageBoxImage.Hand);
            IsLoading = false;
            _isLoaded = false;
        }
    }
}
