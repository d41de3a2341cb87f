/*
 * Docking panel for an SSH session. It is titled with the session host and placed in the "Main"
 * workspace by the base constructor.
 */
using Bradefen.Controls.PasswordManager.Dialogs;
using DocuBoard.WPF.Resources;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.PasswordManager.DockPanelViewModels;

public class PanelSSHViewModel : BasePanelViewModel
{
    public void Initialize(SSHViewModel sshViewModel)
    {
        // The host is also the key PasswordManagerRemoteViewModel uses to find an already open SSH
        // panel for the same server.
        DisplayName = sshViewModel.Host;
        SSHViewModel = sshViewModel;
    }
    
    public SSHViewModel SSHViewModel { get; set; }

    protected override string WorkspaceName => "Main";

    public override ImageSource Glyph
    {
        get
        {
            // Each read builds a new bitmap decoded at 16 by 16 pixels, which keeps the tab icon
            // small whatever the resource's own size.
            var bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = ResourceLinks.Linux;
            bmp.DecodePixelHeight = 16;
            bmp.DecodePixelWidth = 16;
            bmp.EndInit();
            return bmp;
        }
    }
}
