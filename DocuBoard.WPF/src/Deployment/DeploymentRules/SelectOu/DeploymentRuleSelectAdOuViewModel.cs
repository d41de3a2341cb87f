/*
 * Dialog model for choosing one Active Directory OU. Initialize supplies the candidate list and a
 * callback. Select passes the chosen OU to that callback and closes with true, while Cancel closes
 * with false without calling it. Initialize must run before Select, since the callback is only set
 * there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.SelectOu;

public sealed class DeploymentRuleSelectAdOuViewModel : Screen
{
    private BindableCollection<AssetManagementADOrganizationalUnitDTO> _ous;
    private AssetManagementADOrganizationalUnitDTO _selectedOu;

    /// <summary>
    /// Set by Initialize; Select invokes it once for each confirmed choice.
    /// </summary>
    private Action<AssetManagementADOrganizationalUnitDTO> _selectOu;

    public DeploymentRuleSelectAdOuViewModel()
    {
        DisplayName = LocalizedStrings.DeploymentRuleSelectAdOuViewModel_DeploymentRuleSelectAdOuViewModel_ActiveDirectoryOrganisationseinheitAuswählen;
        InitCommands();
    }

    public ICommand SelectCommand { get; private set; }
    public ICommand CancelCommand { get; private set; }

    public BindableCollection<AssetManagementADOrganizationalUnitDTO> Ous
    {
        get { return _ous; }
        set
        {
            _ous = value;
            NotifyOfPropertyChange(() => Ous);
        }
    }

    public AssetManagementADOrganizationalUnitDTO SelectedOu
    {
        get { return _selectedOu; }
        set
        {
            _selectedOu = value;
            NotifyOfPropertyChange(() => SelectedOu);
        }
    }

    /// <summary>
    /// Returns this so the caller can chain it onto creation.
    /// </summary>
    public DeploymentRuleSelectAdOuViewModel Initialize(Action<AssetManagementADOrganizationalUnitDTO> selectOu, List<AssetManagementADOrganizationalUnitDTO> ous)
    {
        // The given list is wrapped in a new collection for the view to bind to.
        Ous = new BindableCollection<AssetManagementADOrganizationalUnitDTO>(ous);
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
        // With nothing selected, the command does nothing and the dialog stays open.
        if (SelectedOu == null)
        {
            return;
        }

        // The callback runs before closing, so the caller's collections already hold the result
        // when the dialog closes.
        _selectOu.Invoke(SelectedOu);

        TryCloseAsync(true);
    }

    private void Cancel()
    {
        TryCloseAsync(false);
    }
}
