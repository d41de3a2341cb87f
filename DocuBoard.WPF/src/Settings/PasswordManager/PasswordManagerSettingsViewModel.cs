/*
 * Settings page for managing access areas of the password manager. The constructor enables the
 * page only when the user holds the password manager access right. Initialize builds the
 * management view model once on the UI thread, and AcceptChanges saves through that view model's
 * save command. GetTags supplies search terms for the page.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.PasswordManager;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.NetworkMap;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP;

namespace DocuBoard.WPF.Views.Settings.PasswordManager;

public class PasswordManagerSettingsViewModel : SettingsPage
{
    private readonly IPasswordManagerConnector _passwordManagerConnector;

    private AccessAreaManagementView _content;
    private AccessAreaManagementViewModel _accessAreaManagementViewModel;

    public PasswordManagerSettingsViewModel(IPasswordManagerConnector passwordManagerConnector,
        IAuthenticationHandler authenticationHandler) : base(true)
    {
        _passwordManagerConnector = passwordManagerConnector;

        DisplayName = LocalizedStrings.Zugangsverwaltung;
        Image = ResourceLinks.Images.Hotline;

        // Blocks the constructing thread until the rights check completes. IsEnabled is true only
        // for a successful result.
        IsEnabled = authenticationHandler.HasRight(DocuBoardRight.PasswordmanagerAccess).WaitAndUnwrapException().IsSuccess;
    }

    public override Task Initialize()
    {
        // Invoke runs the construction synchronously on the UI thread before base initialization
        // continues.
        Application.Current.Dispatcher.Invoke(() =>
        {
            if (AccessAreaManagementViewModel == null)
            {
                // Construction errors are swallowed and the view model stays null. The next
                // Initialize call tries again, and AcceptChanges treats null as nothing to save.
                try
                {
                    AccessAreaManagementViewModel = new AccessAreaManagementViewModel(_passwordManagerConnector);
                }
                catch (Exception)
                {
                }
            }
        });

        return base.Initialize();
    }

    public AccessAreaManagementViewModel AccessAreaManagementViewModel
    {
        get => _accessAreaManagementViewModel;
        private set => Set(ref _accessAreaManagementViewModel, value);
    }

    public AccessAreaManagementView Content
    {
        get => _content;
        set
        {
            _content = value;
            NotifyOfPropertyChange(() => Content);
        }
    }

    public override Task<Result> AcceptChanges()
    {
        if (AccessAreaManagementViewModel == null)
        {
            return Task.FromResult(Result.AsSuccess());
        }

        // The save runs only when the command allows it. Success is returned whether or not it
        // ran, since Execute reports no outcome.
        if (AccessAreaManagementViewModel.SaveCommand.CanExecute(null))
        {
            AccessAreaManagementViewModel.SaveCommand.Execute(null);
        }

        return Task.FromResult(Result.AsSuccess());
    }

    protected override string[] GetTags()
    {
        // Fixed search terms are mixed with localized ones, so the page can be found by either.
        return new[] { "Passwortmanager", LocalizedStrings.Zugangsverwaltung, LocalizedStrings.MonHyperVCheckEditView_Passwort, "Remote" };
    }
}
