/*
 * Code-behind for the authentication step of company creation; it holds no logic of its own and
 * its constructor only loads the XAML.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Company;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for CreateCompanyAuthenticationView.xaml
    /// </summary>
    public partial class CreateCompanyAuthenticationView : UserControl
    {
        public CreateCompanyAuthenticationView()
        {
            InitializeComponent();
        }
    }
}
