using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
    /// <summary>
    /// Interaction logic for AgentDeploymentRulesView.xaml
    /// </summary>
    public partial class AgentDeploymentRulesView : UserControl
    {
        #region Properties

        /// <summary>
        /// The View Model for this view
        /// </summary>
        public AgentDeploymentRulesViewModel ViewModel => DataContext as AgentDeploymentRulesViewModel;

        #endregion

        public AgentDeploymentRulesView()
        {
            InitializeComponent();
        }
    }
}
