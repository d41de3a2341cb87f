using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.AntivirusCheck
{
    /// <summary>
    /// Interaction logic for AntivirusCheckOutputResultDetailsView.xaml.
    /// </summary>
    public partial class AntivirusCheckOutputResultDetailsView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusCheckOutputResultDetailsView"/> class.
        /// </summary>
        public AntivirusCheckOutputResultDetailsView()
        {
            // Loads the XAML-defined layout; the view holds no logic of its own.
            InitializeComponent();
        }
    }
}
