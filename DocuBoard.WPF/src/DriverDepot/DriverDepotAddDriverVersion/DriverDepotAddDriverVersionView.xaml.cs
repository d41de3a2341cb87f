/*
 * Code-behind for the add-driver-version view: after the XAML content is built, keyboard focus
 * moves to the version text field.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriverVersion
{
    /// <summary>
    /// Interaktionslogik für DriverDepotAddDriverVersionView.xaml
    /// </summary>
    public partial class DriverDepotAddDriverVersionView : UserControl
    {
        public DriverDepotAddDriverVersionView()
        {
            InitializeComponent();
            
            VersionTextEdit.Focus();
        }
  }
}
