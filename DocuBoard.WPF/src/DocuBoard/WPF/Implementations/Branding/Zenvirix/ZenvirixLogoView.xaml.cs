/*
 * Code-behind for the built-in logo view; it only loads the view's XAML content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Implementations.Branding.Zenvirix
{
    public partial class ZenvirixLogoView : UserControl
    {
        public ZenvirixLogoView()
        {
            this.InitializeComponent();
        }
    }
}
