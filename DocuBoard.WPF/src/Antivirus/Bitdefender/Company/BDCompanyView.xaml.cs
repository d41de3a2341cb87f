/*
 * Code-behind for a company view in the ribbon context; its constructor only loads the XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using DocuBoard.WPF.Controls.Ribbon;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for BDCompanyView.xaml
    /// </summary>
    public partial class BDCompanyView : RibbonContextUserControl
    {
        public BDCompanyView() => this.InitializeComponent();
    }
}
