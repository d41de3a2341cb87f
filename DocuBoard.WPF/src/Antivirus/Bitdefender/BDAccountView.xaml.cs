/*
 * Code-behind for an account view that sits in the ribbon context; its constructor only loads the
 * XAML markup.
 */
using System.Windows;
using DocuBoard.WPF.Controls.Ribbon;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    /// <summary>
    /// Interaction logic for BDAccountView.xaml
    /// </summary>
    public partial class BDAccountView : RibbonContextUserControl
    {
        public BDAccountView() => this.InitializeComponent();
    }
}
