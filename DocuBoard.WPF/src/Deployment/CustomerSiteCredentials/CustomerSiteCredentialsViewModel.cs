/*
 * Lets a user manage the login credentials stored for one customer's sites. Initialize loads the
 * customer's sites and credentials, wraps each credential in a CredentialViewModel and selects the
 * first one. The New, Save, Delete and Duplicate commands then act on SelectedCredential. New and
 * duplicated entries exist only in the Credentials list until they are saved through
 * ICustomerSiteService. Each command body runs inside an IsLoadingHelper scope that drives
 * IsLoading, every CanX check requires IsLoading to be false, and service errors are reported
 * through IMessageManager. Initialize must run before New or Duplicate, because both pass on the
 * site list it fills.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using DevExpress.Mvvm;
using DocuBoard.BL;
using DocuBoard.BL.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.Deployment.CustomerSiteCredentials
{
    public class CustomerSiteCredentialsViewModel : Screen
    {
        #region Fields

        private readonly ICustomerSiteService _customerSiteService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Customer whose credentials are shown; Initialize sets it, and it is stamped onto every
        /// credential created by New.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Sites of the customer, including deleted ones, handed to each CredentialViewModel; it
        /// stays null until Initialize gets past both error checks.
        /// </summary>
        private List<CustomerSiteDTO> _allCustomerSites;
        private bool _isLoading;
        private CredentialViewModel _selectedCredential;

        #endregion

        #region Properties

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public BradefenObservableCollection<CredentialViewModel> Credentials { get; }

        public CredentialViewModel SelectedCredential
        {
            get => _selectedCredential;
            set => Set(ref _selectedCredential, value);
        }

        #endregion

        #region Commands

        public AsyncCommand NewCommand { get; }
        public AsyncCommand SaveCommand { get; }
        public AsyncCommand DeleteCommand { get; }
        public AsyncCommand DuplicateCommand { get; }
        #endregion

        public CustomerSiteCredentialsViewModel(ICustomerSiteService customerSiteService, IMessageManager messageManager)
        {
            Guard.NotNull(customerSiteService, nameof(customerSiteService));
            Guard.NotNull(messageManager, nameof(messageManager));

            _customerSiteService = customerSiteService;
            _messageManager = messageManager;

            Credentials =
                new BradefenObservableCollection<CredentialViewModel>();

            NewCommand = new AsyncCommand(New, CanNew);
            SaveCommand = new AsyncCommand(Save, CanSave);
            DeleteCommand = new AsyncCommand(Delete, CanDelete);
            DuplicateCommand = new AsyncCommand(Duplicate, CanDuplicate);
        }

        /// <summary>
        /// Starts the site and credential requests together and waits for both. If either fails,
        /// its result is returned before the site list, Credentials or the selection are touched;
        /// when both fail, only the site error comes back because it is checked first.
        /// </summary>
        public async Task<Result> Initialize(int customerI3D, string customerName)
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                _customerI3D = customerI3D;
                DisplayName = string.Format(LocalizedStrings.CustomerSiteCredentialsViewModel_Initialize_AnmeldungenVerwaltenFürKunde01, customerI3D, customerName.MakeOneLiner());

                // Deleted sites are requested as well, so the list given to the credential view
                // models holds them too.
                var customerSitesTask = _customerSiteService.GetCustomerSites(new CustomerSiteFilter { CustomerI3Ds = new List<int> { _customerI3D }, ShowDeleted = true });
                var credentialsTask = _customerSiteService.GetCustomerSiteCredentials(new AssetManagementCustomerSiteCredentialFilter { CustomerI3Ds = new List<int> { _customerI3D } });

                await Task.WhenAll(customerSitesTask, credentialsTask);

                if (customerSitesTask.Result.IsError)
                {
                    return customerSitesTask.Result;
                }
                if (credentialsTask.Result.IsError)
                {
                    return credentialsTask.Result;
                }

                _allCustomerSites = customerSitesTask.Result.Data;

                Credentials.ReplaceAllWith(credentialsTask.Result.Data.Select(f => new CredentialViewModel(f, _allCustomerSites)));

                // Null when the customer has no credentials, which leaves Save, Delete and
                // Duplicate disabled through their CanX checks.
                SelectedCredential = Credentials.FirstOrDefault();

                return Result.AsSuccess();
            }
        }

        #region New

        private bool CanNew()
            => !IsLoading;

        /// <summary>
        /// Adds an unsaved credential that takes its site and kind from the current selection. With
        /// nothing selected, the site stays null and the kind falls back to Windows. Nothing
        /// reaches the service until Save.
        /// </summary>
        private Task New()
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                var newDto = new AssetManagementCustomerSiteCredentialDTO
                {
                    CustomerI3D = _customerI3D,
                    CustomerSiteI3D = SelectedCredential?.SelectedCustomerSite?.I3D,
                    Kind = SelectedCredential?.Kind ?? AssetManagementCustomerSiteCredentialKind.Windows,
                    Name = LocalizedStrings.CustomerSiteCredentialsViewModel_New_NeueAnmeldung
                };

                var newViewModel = new CredentialViewModel(newDto, _allCustomerSites);

                Credentials.Add(newViewModel);

                SelectedCredential = newViewModel;

                return Task.CompletedTask;
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Requires a selection that reports changes, and no running load.
        /// </summary>
        private bool CanSave()
            => SelectedCredential != null && SelectedCredential.HasChanges && !IsLoading;

        /// <summary>
        /// Sends the selection's updated model to the service. On error, a message with the service
        /// text is shown and the view model is left as it was; on success, it is refreshed from the
        /// data the service returns.
        /// </summary>
        private async Task Save()
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                var updatedModel = SelectedCredential.GetUpdatedModel();
                var saveResult = await _customerSiteService.SaveCustomerSiteCredential(updatedModel);

                if (saveResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.CustomerSiteCredentialsViewModel_Save_BeimSpeichernDerAnmeldungIstEinFehlerAufgetreten01, Environment.NewLine, saveResult.Message));
                    return;
                }

                SelectedCredential.UpdateAfterSave(saveResult.Data);
            }
        }

        #endregion

        #region Delete

        private bool CanDelete()
            => SelectedCredential != null && !IsLoading;

        /// <summary>
        /// Asks for confirmation first, and answering No leaves the list and selection unchanged.
        /// </summary>
        private async Task Delete()
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                var messageText = string.Format(LocalizedStrings.CustomerSiteCredentialsViewModel_Delete_WollenSieDieAnmeldedaten1WirklichLöschen0DasKannNichtRückgängigGemachtWerden, Environment.NewLine, SelectedCredential.Name);
                var messageCaption = LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen;

                if (_messageManager.Show(messageText, messageCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                    return;

                var i3d = SelectedCredential.GetUpdatedModel().I3D;

                // An I3D of 0 marks an entry that was never stored, such as a duplicate whose I3D
                // was reset. It is only removed from the list, with no service call.
                if (i3d != 0)
                {
                    var deleteResult = await _customerSiteService.DeleteCustomerSiteCredential(i3d);

                    // A failed delete shows the error and keeps the entry in the list and
                    // selected.
                    if (deleteResult.IsError)
                    {
                        _messageManager.ShowError(string.Format(LocalizedStrings.CustomerSiteCredentialsViewModel_Delete_BeimLöschenDerAnmeldungIstEinFehlerAufgetreten01, Environment.NewLine, deleteResult.Message));
                        return;
                    }
                }

                SelectedCredential = Credentials.RemoveAndGetNextSelectedItem(SelectedCredential);
            }
        }

        #endregion

        #region Duplicate

        private bool CanDuplicate()
            => SelectedCredential != null && !IsLoading;

        private Task Duplicate()
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // The copy starts from the selection's updated model, not from the last loaded
                // data.
                var newDto = SelectedCredential.GetUpdatedModel().Clone();
                // Reset so the copy counts as not yet stored, which matches the zero check in
                // Delete.
                newDto.I3D = 0;

                var newViewModel = new CredentialViewModel(newDto, _allCustomerSites);

                Credentials.Add(newViewModel);

                SelectedCredential = newViewModel;

                return Task.CompletedTask;
            }
        }

        #endregion

        /// <summary>
        /// Closing proceeds at once when no entry has changes. Otherwise, Yes lets it close and
        /// drops the unsaved edits, and No keeps the screen open.
        /// </summary>
        public override Task<bool> CanCloseAsync(CancellationToken token)
        {
            if (Credentials.Any(f => f.HasChanges))
            {
                var message = string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_CanClose_AchtungEsGibtNochUngespeicherteÄnderungen0SollenDieseVerworfenWerden, Environment.NewLine);
                var caption = LocalizedStrings.AgentDeploymentRulesViewModel_CanClose_UngespeicherteÄnderungenVerwerfen;

                var yes = _messageManager.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;

                return yes.CompletedTask();
            }

            return true.CompletedTask();
        }
    }
}
