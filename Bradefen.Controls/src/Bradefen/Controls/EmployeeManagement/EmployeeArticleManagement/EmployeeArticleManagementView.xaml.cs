/*
 * Code-behind for a user control whose three service-article buttons each start the same wizard on
 * the view model bound as DataContext, passing the mode for that button: copy, new or assignment.
 * The handlers keep no state of their own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement
{
    public partial class EmployeeArticleManagementView : UserControl
    {
        public EmployeeArticleManagementView()
        {
            InitializeComponent();
        }

        private void ServiceArticleCopyButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            EmployeeArticleManagementViewModel.InitializeWizard(EmployeeArticleManagementMode.Copy);
        }

        private void ServiceArticleNewButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            EmployeeArticleManagementViewModel.InitializeWizard(EmployeeArticleManagementMode.New);
        }

        private void ServiceArticleAssignmentButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            EmployeeArticleManagementViewModel.InitializeWizard(EmployeeArticleManagementMode.Assignment);
        }

        /// <summary>
        /// Looked up on every click, so a DataContext replaced after construction is used; `as`
        /// gives null when it holds any other type.
        /// </summary>
        private EmployeeArticleManagementViewModel EmployeeArticleManagementViewModel => DataContext as EmployeeArticleManagementViewModel;
    }
}
