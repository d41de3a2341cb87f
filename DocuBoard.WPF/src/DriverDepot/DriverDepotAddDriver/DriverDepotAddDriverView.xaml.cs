/*
 * Code-behind for the add-driver view: it builds the XAML content and then gives the driver name
 * field keyboard focus.
 */
using DevExpress.Xpf.Core;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriver
{
    /// <summary>
    /// Interaktionslogik für DriverDepotAddDriverView.xaml
    /// </summary>
    public partial class DriverDepotAddDriverView : UserControl
    {
        public DriverDepotAddDriverView()
        {
            InitializeComponent();
            DriverNameTextEdit.Focus();
        }
    }
}
