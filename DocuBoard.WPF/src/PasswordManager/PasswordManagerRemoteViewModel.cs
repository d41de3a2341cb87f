/*
 * View model that hosts the docked remote session panels of the password manager. Initialize turns
 * a remote desktop request into an active PanelRDPViewModel and passes it to AddPanel. AddPanel
 * reuses an open panel for the same host instead of adding a second one. The panels live in
 * RDPViewModels, which the view binds to, while the session's domain, user name and password are
 * kept in fields.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Controls.PasswordManager;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PasswordManager.Interfaces;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PasswordManager.DockPanelViewModels;

namespace DocuBoard.WPF.Views.PasswordManager;

public class PasswordManagerRemoteViewModel : Screen
{
    private IPasswordManagerConnector _passwordManagerConnector;
    private ObservableCollection<BasePanelViewModel> _rdpViewModels;
    private string _domain;
    private string _username;
    private char[] _password;

    public PasswordManagerRemoteViewModel(IPasswordManagerConnector passwordManagerConnector)
    {
        _passwordManagerConnector = passwordManagerConnector;

        DisplayName = LocalizedStrings.PasswordManagerRemoteViewModel_PasswordManagerRemoteViewModel_RemoteDesktopVerbindung;

        RDPViewModels = new ObservableCollection<BasePanelViewModel>();
    }
    
    public void Initialize(RDPViewModel rdpPanelViewModel)
    {
        // Requests without a host are ignored, leaving the title, the stored credentials and the
        // panels unchanged.
        if (rdpPanelViewModel != null && rdpPanelViewModel.Host != null)
        {
            DisplayName = string.Format(LocalizedStrings.PasswordManagerRemoteViewModel_Initialize_RemoteDesktopVerbindungUser0, rdpPanelViewModel.UserName);
            
            _domain = rdpPanelViewModel.Domain;
            _username = rdpPanelViewModel.UserName;
            _password = rdpPanelViewModel.Password.ToCharArray();
            
            var rdpViewModel = IoC.Get<PanelRDPViewModel>();
            rdpViewModel.Initialize(rdpPanelViewModel);
            
            // The panel is activated before AddPanel so that it is the focused one once added. If
            // a panel for this host already exists, this one is dropped and the existing panel is
            // activated instead.
            rdpViewModel.IsActive = true;
            
            AddPanel(rdpViewModel);
        }
    }

    private void AddPanel(BasePanelViewModel panelViewModel)
    {
        // Panels are matched by Host only, within their own type. Opening "srv01" twice by RDP
        // re-shows and activates the first panel, while an RDP panel and an SSH panel for the same
        // host coexist.
        if(panelViewModel is PanelRDPViewModel rdpViewModel)
        {
            var existingArea = RDPViewModels.Where(x => x is PanelRDPViewModel).Cast<PanelRDPViewModel>().FirstOrDefault(x => x.RDPViewModel.Host == rdpViewModel.RDPViewModel.Host);
            if (existingArea != null)
            {
                // A closed RDP panel for the host is reopened before it is activated; the SSH
                // branch only activates.
                existingArea.IsClosed = false;
                existingArea.IsActive = true;
                return;
            }
        }
        else if(panelViewModel is PanelSSHViewModel sshViewModel)
        {
            var existingArea = RDPViewModels.Where(x => x is PanelSSHViewModel).Cast<PanelSSHViewModel>().FirstOrDefault(x => x.SSHViewModel.Host == sshViewModel.SSHViewModel.Host);
            if (existingArea != null)
            {
                existingArea.IsActive = true;
                return;
            }
        }
        // Only panels with no match, or of other types, reach this line.
        RDPViewModels.Add(panelViewModel);
    }

    public ObservableCollection<BasePanelViewModel> RDPViewModels
    {
        get => _rdpViewModels;
        set
        {
            // Assigning the same collection instance raises no notification.
            if (Equals(value, _rdpViewModels)) return;
            _rdpViewModels = value;
            NotifyOfPropertyChange(() => RDPViewModels);
        }
    }
}
