using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.Entity
{
    /// <summary>
    /// Hosts the deployment job screens (job templates, running jobs) for the selected customer.
    /// </summary>
    public class DeploymentJobManagementViewModel : Conductor<IScreen>.Collection.OneActive
    {
        private int? _selectedCustomerI3D;

        /// <summary>
        /// Null when no customer is selected: the hosted screens then load the jobs of all customers.
        /// </summary>
        public int? SelectedCustomerI3D
        {
            get => _selectedCustomerI3D;
            set => Set(ref _selectedCustomerI3D, value);
        }

        public int? GetSelectedCustomerI3D()
        {
            return SelectedCustomerI3D;
        }
    }
}
