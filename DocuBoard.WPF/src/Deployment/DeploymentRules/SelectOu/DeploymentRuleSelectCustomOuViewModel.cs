/*
 * Dialog model for choosing one custom organisational unit, mirroring the AD picker with a
 * different DTO type. Initialize stores the candidates and the callback. Select hands the chosen
 * unit to the callback and closes with true, and Cancel closes with false and leaves the caller
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.SelectOu;

public sealed class DeploymentRuleSelectCustomOuViewModel : Screen
{
    private ObservableCollection<AssetManagementOrgUnitDTO> _ous;
    private AssetManagementOrgUnitDTO _selectedOu;

    /// <summary>
    /// Receives the chosen unit; it stays null until Initialize runs.
    /// </summary>
    private Action<AssetManagementOrgUnitDTO> _selectOu;

    public DeploymentRuleSelectCustomOuViewModel()
    {
        DisplayName = LocalizedStrings.DeploymentRuleSelectCustomOuViewModel_DeploymentRuleSelectCustomOuViewModel_EigeneOrganisationseinheitAuswählen;
        InitCommands();
    }

    public ICommand SelectCommand { get; private set; }
    public ICommand CancelCommand { get; private set; }

    public ObservableCollection<AssetManagementOrgUnitDTO> Ous
    {
        get { return _ous; }
        set
        {
            _ous = value;
            NotifyOfPropertyChange(() => Ous);
        }
    }

    public AssetManagementOrgUnitDTO SelectedOu
    {
        get { return _selectedOu; }
        set
        {
            _selectedOu = value;
            NotifyOfPropertyChange(() => SelectedOu);
        }
    }

    /// <summary>
    /// Returns this for chaining after creation.
    /// </summary>
    public DeploymentRuleSelectCustomOuViewModel Initialize(Action<AssetManagementOrgUnitDTO> selectOu, List<AssetManagementOrgUnitDTO> ous)
    {
        // The list is copied into an ObservableCollection for binding, so the caller's list is not
        // changed.
        Ous = new ObservableCollection<AssetManagementOrgUnitDTO>(ous);
        _selectOu = selectOu;

        return this;
    }

    private void InitCommands()
    {
        SelectCommand = new DelegateCommand(Select);
        CancelCommand = new DelegateCommand(Cancel);
    }

    private void Select()
    {
        // Without a selection, Select returns and the dialog stays open.
        if (SelectedOu == null)
        {
            return;
        }

        // The caller updates its collections here, before the dialog is closed.
        _selectOu.Invoke(SelectedOu);

        TryCloseAsync(true);
    }

    private void Cancel()
    {
        TryCloseAsync(false);
    }
}
