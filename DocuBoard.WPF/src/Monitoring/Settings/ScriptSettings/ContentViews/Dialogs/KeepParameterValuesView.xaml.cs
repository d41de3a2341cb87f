/*
 * WPF user control with no logic of its own; its layout comes entirely from the paired XAML
 * markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    /// <summary>
    /// Interaction logic for KeepParameterValuesView.xaml
    /// </summary>
    public partial class KeepParameterValuesView : UserControl
    {
        public KeepParameterValuesView()
        {
            // Loads that markup and builds the control's elements; without it the control shows
            // nothing.
            InitializeComponent();
        }
    }
}
