using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview.CheckOverview
{
    /// <summary>
    /// Interaction logic for CheckResultView.xaml
    /// </summary>
    public partial class CheckResultView : UserControl
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public CheckResultView()
        {
            // Loads the XAML-defined layout; bindings come from the view model.
            InitializeComponent();
        }
    }
}
