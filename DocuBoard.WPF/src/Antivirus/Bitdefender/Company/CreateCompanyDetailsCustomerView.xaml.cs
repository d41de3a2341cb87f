/*
 * Code-behind for the customer details view; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for CreateCompanyDetailsCustomerView.xaml
    /// </summary>
    public partial class CreateCompanyDetailsCustomerView : UserControl
    {
        public CreateCompanyDetailsCustomerView()
        {
            InitializeComponent();
        }
    }
}
