/*
 * Code-behind for a WPF user control; the constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.PleasantPasswordServer
{
    public partial class PleasantPasswordServerView : UserControl
    {
        public PleasantPasswordServerView()
        {
            this.InitializeComponent();
        }
    }
}
