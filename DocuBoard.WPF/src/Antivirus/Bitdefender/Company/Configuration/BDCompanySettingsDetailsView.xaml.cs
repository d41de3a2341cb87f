/*
 * Code-behind for a company settings details view hosted in a ribbon context; its constructor only
 * loads the XAML.
 */
using DocuBoard.WPF.Controls.Ribbon;
using System.Windows;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company.Configuration
{
    /// <summary>
    /// Interaction logic for BDCompanySettingsDetailsView.xaml
    /// </summary>
    public partial class BDCompanySettingsDetailsView : RibbonContextUserControl
    {
        public BDCompanySettingsDetailsView()
        {
            InitializeComponent();
        }
    }
}
