/*
 * Code-behind for the review step of company creation; its constructor only loads the XAML markup.
 */
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using DevExpress.Mvvm;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for CreateCompanyReviewView.xaml
    /// </summary>
    public partial class CreateCompanyReviewView : UserControl
    {
        public CreateCompanyReviewView()
        {
            InitializeComponent();
        }
    }
}
