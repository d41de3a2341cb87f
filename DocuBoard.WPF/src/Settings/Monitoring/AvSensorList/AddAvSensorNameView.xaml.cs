/*
 * Code-behind for a user control; the constructor only loads the control's XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.AvSensorList
{
    /// <summary>
    /// Interaction logic for AddAvSensorNameView.xaml
    /// </summary>
    public partial class AddAvSensorNameView : UserControl
    {
        public AddAvSensorNameView()
        {
            InitializeComponent();
        }
    }
}
