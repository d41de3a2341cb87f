/*
 * Code-behind for the partner details view; its constructor only loads the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for CreateCompanyDetailsPartnerView.xaml
    /// </summary>
    public partial class CreateCompanyDetailsPartnerView : UserControl
    {
        public CreateCompanyDetailsPartnerView()
        {
            InitializeComponent();
        }
    }
}
