/*
 * Code-behind for a user control that does nothing beyond loading its XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SystemCareCenter.Restart.PlanningRestart;

public partial class PlanningRestartView : UserControl
{
    public PlanningRestartView()
    {
        InitializeComponent();
    }
}
