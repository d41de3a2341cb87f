/*
 * Parent view model for the Windows Update policy window, holding a templates child and a
 * categories child taken from the Caliburn.Micro IoC container. On initialization it first awaits
 * the service's decision setting and stores whether a policy assignment kind was chosen in
 * HasSettingDecided. Only then does it start both children's initialization, without waiting for
 * them. Save throws NotSupportedException.
 */
using Zenvirix.MVVM.Util.Interfaces;
using System;
using Zenvirix.MVVM.Util.Implementations.Manager;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;
using System.Threading.Tasks;
using System.Windows;
using DocuBoard.Logging;
using DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Templates;
using DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Categories;
using DocuBoard.Contracts.Bradefen;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using DocuBoard.Common.Helper;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy;

public class WindowsUpdatePolicyManagementViewModel : RiverViewModel
{
    private WindowsUpdatePolicyTemplateManagementViewModel _windowsUpdatePolicyTemplateManagementViewModel;
    private WindowsUpdateCategoryManagementViewModel _windowsUpdateCategoryManagementViewModel;
    private readonly IWindowsUpdateService _updateService;
    /// <summary>
    /// Stays false until a decision setting loads successfully with its flag set.
    /// </summary>
    private bool _hasSettingDecided;

    public WindowsUpdatePolicyManagementViewModel(IMessageManager messageManager, IWindowsUpdateService updateService) : base(messageManager, LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement, WindowSettings.WithSize(1500, 806, 1000, 603), false)
    {
        _updateService = updateService;
        // Both children are resolved here and assigned through the properties, so Set raises
        // change notifications for bindings.
        WindowsUpdatePolicyTemplateManagementViewModel = Caliburn.Micro.IoC.Get<WindowsUpdatePolicyTemplateManagementViewModel>();
        WindowsUpdateCategoryManagementViewModel = Caliburn.Micro.IoC.Get<WindowsUpdateCategoryManagementViewModel>();
    }

    public WindowsUpdatePolicyTemplateManagementViewModel WindowsUpdatePolicyTemplateManagementViewModel
    {
        get => _windowsUpdatePolicyTemplateManagementViewModel;
        set => Set(ref _windowsUpdatePolicyTemplateManagementViewModel, value);
    }

    public WindowsUpdateCategoryManagementViewModel WindowsUpdateCategoryManagementViewModel
    {
        get => _windowsUpdateCategoryManagementViewModel;
        set => Set(ref _windowsUpdateCategoryManagementViewModel, value);
    }
        
    public bool HasSettingDecided
    {
        get => _hasSettingDecided;
        set => Set(ref _hasSettingDecided, value);
    }

    protected override async Task DoInitialize()
    {
        // Awaited first so HasSettingDecided is set before either child starts loading.
        await LoadDecisionSetting();

        // Forget() lets both children load concurrently; DoInitialize returns without waiting for
        // them to finish.
        WindowsUpdatePolicyTemplateManagementViewModel.Initialize().Forget();
        WindowsUpdateCategoryManagementViewModel.Initialize().Forget();
    }        

    private async Task LoadDecisionSetting()
    {
        Result<WindowsUpdatePolicyDecisionSettingDTO> policyDecisionSettingDTO = await _updateService.GetWinUpdatePolicyDecisionSetting();

        // On an error result the user sees an error box, the message and exception are logged, and
        // the flag is forced to false, so a failed load reads the same as no decision.
        if (policyDecisionSettingDTO.IsError)
        {
            MessageManager.ShowError(LocalizedStrings
                .MicrosoftPatchManagementSettingsViewModel_LoadDecisionSetting_Es_ist_ein_Fehler_beim_Laden_der_Einstellungen_aufgetreten,
                LocalizedStrings
                    .MicrosoftPatchManagementSettingsViewModel_Es_ist_ein_Fehler_beim_Laden_der_Microsoft_Updatequellen_aufgetreten,
                MessageBoxButton.OK, MessageBoxImage.Hand);
            DocuBoardLogging.DocuBoardUiLogger.Error(policyDecisionSettingDTO.Message, policyDecisionSettingDTO.Exception);
            HasSettingDecided = false;
            return;
        }

        // On success the flag copies CustomerHasDecidedOnPolicyAssignmentKind from the returned
        // data.
        HasSettingDecided = policyDecisionSettingDTO.Data.CustomerHasDecidedOnPolicyAssignmentKind;
    }

    protected override Task Save()
    {
        throw new NotSupportedException();
    }
}
