/*
 * Code-behind that only loads the control's XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings
{
    public partial class ScriptParameterFillView : UserControl
    {
        public ScriptParameterFillView()
        {
            InitializeComponent();
        }
    }
}
