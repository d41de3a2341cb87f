/*
 * Code-behind for the company details view; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for CreateCompanyDetailsView.xaml
    /// </summary>
    public partial class CreateCompanyDetailsView : UserControl
    {
        public CreateCompanyDetailsView()
        {
            InitializeComponent();
        }
    }
}
