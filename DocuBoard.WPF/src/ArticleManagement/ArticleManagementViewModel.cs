/*
 * Loads the article assignment list from the assignment service when the screen is built, and
 * sends the edited list back through SaveCommand. The constructor starts LoadData without awaiting
 * it, so ArticleAssignments stays null until the load succeeds. CanSave depends on that null:
 * saving is not possible before a successful load, and not after a failed one either.
 * IsLoadingData is true while the load runs, so the view can show a busy indicator. Errors from
 * either service call are shown in a message box with the service message appended.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.ArticleManagement
{
    /// <summary>
    /// ViewModel for article management.
    /// </summary>
    public sealed class ArticleManagementViewModel : Screen
    {
        #region  Fields

        private readonly IAssetManagementArticleAssignmentService _articleAssignmentService;
        private readonly IMessageManager _messageManager;
        private List<AssetManagementArticleAssignmentDTO> _articleAssignments;
        private bool _isLoadingData;

        #endregion 

        /// <summary>
        /// Constructor for <see cref="ArticleManagementViewModel" />
        /// </summary>
        public ArticleManagementViewModel(IAssetManagementArticleAssignmentService articleAssignmentService, IMessageManager messageManager)
        {
            _articleAssignmentService = articleAssignmentService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.ArticleManagementViewModel_ArticleManagementViewModel_Artikelverwaltung;
            InitializeCommands();
            // LoadData is not awaited, so the constructor returns at once and the view fills in
            // later, when ArticleAssignments is set.
            LoadData().Forget();

        }
        /// <summary>
        /// Busy indicator visibility.
        /// </summary>
        public bool IsLoadingData
        {
            get => _isLoadingData;
            set
            {
                _isLoadingData = value;
                NotifyOfPropertyChange(nameof(IsLoadingData));
            }
        }

        /// <summary>
        /// Command to save the <see cref="ArticleAssignments" />.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Current assignments for bradefen articles.
        /// </summary>
        public List<AssetManagementArticleAssignmentDTO> ArticleAssignments
        {
            get => _articleAssignments;
            set
            {
                _articleAssignments = value;
                NotifyOfPropertyChange(nameof(ArticleAssignments));
            }
        }

        /// <summary>
        /// Initializes the control commands.
        /// </summary>
        private void InitializeCommands()
        {
            // AsyncCommand uses CanSave to decide whether Save may run, so the command stays
            // disabled while ArticleAssignments is null.
            SaveCommand = new AsyncCommand(Save, CanSave);
        }

        /// <summary>
        /// Validates if the <see cref="SaveCommand" /> can be executed.
        /// </summary>
        /// <returns><c>true</c> if <see cref="SaveCommand" /> can be executed; otherwise <c>false</c></returns>
        private bool CanSave()
        {
            // A null list means no load has succeeded yet. An empty list counts as loaded and can
            // be saved.
            if (ArticleAssignments == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the <see cref="ArticleAssignments" />
        /// </summary>
        /// <returns>The task</returns>
        private async Task Save()
        {
            // The guard is repeated so that a direct call with no loaded list returns without
            // calling the service.
            if (CanSave() == false)
            {
                return;
            }

            // Only IsError is read from the result. The list it returns does not replace
            // ArticleAssignments.
            Result<List<AssetManagementArticleAssignmentDTO>> result = await _articleAssignmentService.SaveOrUpdateAssetManagementArticleAssignment(ArticleAssignments);

            if (result.IsError)
            {
                // The format string takes the newline as argument 0 and the service message as
                // argument 1. A successful save shows no message.
                _messageManager.ShowError( string.Format( LocalizedStrings.ArticleManagementViewModel_Save_EsIstFolgenderFehlerBeimSpeichernDerArtikelcodesAufgetreten01, Environment.NewLine,result.Message), DX.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <returns>The task</returns>
        private async Task LoadData()
        {
            IsLoadingData = true;
            Result<List<AssetManagementArticleAssignmentDTO>> result = await _articleAssignmentService.GetAssetManagementArticleAssignment();

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.ArticleManagementViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerArtikelcodesAufgetreten01, Environment.NewLine, result.Message), DX.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                // The flag is cleared on the error path too, or the busy indicator would stay up.
                // ArticleAssignments remains null here, so saving stays disabled.
                IsLoadingData = false;
                return;
            }
            // The setter raises a property change, so the view rebinds before the busy flag is
            // cleared on the next line.
            ArticleAssignments = result.Data;
            IsLoadingData = false;
        }


    }
}
