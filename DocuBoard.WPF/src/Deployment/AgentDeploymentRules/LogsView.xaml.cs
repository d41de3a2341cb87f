using System.Windows.Controls;

// ReSharper disable once CheckNamespace
namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
    /// <summary>
    /// Interaction logic for LogsView.xaml
    /// </summary>
    public partial class LogsView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; the grid binds to Logs on the view model.
        /// </summary>
        public LogsView()
        {
            InitializeComponent();
        }
    }
}
