/*
 * WPF user control whose content comes from its XAML markup; the code adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.MyDay
{
    /// <summary>
    /// Interaction logic for MyDayNotificationLogOverviewView.xaml
    /// </summary>
    public partial class MyDayNotificationLogOverviewView : UserControl
    {
        public MyDayNotificationLogOverviewView()
        {
            // Loads the XAML-defined content; without this call the control would show nothing.
            this.InitializeComponent();
        }
    }
}
