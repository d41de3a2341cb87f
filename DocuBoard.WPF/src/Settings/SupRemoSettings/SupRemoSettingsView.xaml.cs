using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.SupRemoSettings
{
    public partial class SupRemoSettingsView : UserControl
    {
        /// <summary>
        /// Plain view; its behaviour lives in the bound view model.
        /// </summary>
        public SupRemoSettingsView()
        {
            InitializeComponent();
        }
    }
}
