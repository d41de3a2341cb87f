/*
 * Wizard page view model that holds a selected service article; the constructor stores the image
 * and name on the base page.
 */
using System.Windows.Media;
using Bradefen.Controls.Wizard;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement.WizardPages
{
    public class ServiceArticleSelectionViewModel : WizardPageViewModel<EmployeeArticleManagementViewModel>
    {
        private ServiceArticleViewModel _selectedServiceArticle;

        public ServiceArticleSelectionViewModel(ImageSource bitmapImage, string name)
        {
            Image = bitmapImage;
            Name = name;
        }

        /// <summary>
        /// Setting this raises change notification through SetProperty, so bound views see the new
        /// selection.
        /// </summary>
        public ServiceArticleViewModel SelectedServiceArticle
        {
            get { return _selectedServiceArticle; }
            set { SetProperty(ref _selectedServiceArticle, value); }
        }
    }
}
