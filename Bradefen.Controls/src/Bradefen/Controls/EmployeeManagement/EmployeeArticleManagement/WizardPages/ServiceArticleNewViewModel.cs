/*
 * Wizard page view model for EmployeeArticleManagementViewModel; its constructor only stores the
 * given image and name on the base page.
 */
using System.Windows.Media;
using Bradefen.Controls.Wizard;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement.WizardPages
{
    public class ServiceArticleNewViewModel : WizardPageViewModel<EmployeeArticleManagementViewModel>
    {

        public ServiceArticleNewViewModel(ImageSource bitmapImage, string name)
        {
            Image = bitmapImage;
            Name = name;
        }

    }
}
