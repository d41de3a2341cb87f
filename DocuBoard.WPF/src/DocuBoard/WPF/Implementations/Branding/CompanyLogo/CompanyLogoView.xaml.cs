using System.Windows.Controls;

namespace DocuBoard.WPF.Implementations.Branding.CompanyLogo
{
    /// <summary>
    /// Interaction logic for CompanyLogoView.xaml
    /// </summary>
    public partial class CompanyLogoView : UserControl
    {
        public CompanyLogoView()
        {
            InitializeComponent();
        }
    }
}
