using System.Windows;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Powershell
{
    /// <summary>
    ///     Interaktionslogik für PowershellCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class PowershellCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von PowershellCheckOutputResultDetailsView.
        /// </summary>
        public PowershellCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }
}
