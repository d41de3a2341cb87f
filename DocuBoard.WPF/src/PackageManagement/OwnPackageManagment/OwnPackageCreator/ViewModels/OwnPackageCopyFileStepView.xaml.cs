/*
 * Code-behind for the copy-file step view: each radio click blanks one path on the bound view
 * model, whose setter then clears the size text and the matching file or folder object.
 */
using DocuBoard.WPF.Resources;
using System;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// Interaction logic for OwnPackageCopyFileStepView.xaml
    /// </summary>
    public partial class OwnPackageCopyFileStepView : UserControl
    {
        /// <summary>
        /// Null when the DataContext is any other type.
        /// </summary>
        public OwnPackageCopyFileStepViewModel? ViewModel => DataContext as OwnPackageCopyFileStepViewModel;

        public OwnPackageCopyFileStepView()
        {
            InitializeComponent();
        }

        private void RadioBtnFile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel.FilePath = String.Empty;
        }

        private void RadioBtnFolder_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel.FolderPath = String.Empty;
        }
    }
}
