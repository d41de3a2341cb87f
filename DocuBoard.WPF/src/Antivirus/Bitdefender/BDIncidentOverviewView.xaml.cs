/*
 * Code-behind for the incident overview; it derives from the ribbon context control instead of a
 * plain UserControl and only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DocuBoard.WPF.Controls.Ribbon;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    /// <summary>
    /// Interaction logic for BDIncidentOverviewView.xaml
    /// </summary>
    public partial class BDIncidentOverviewView : RibbonContextUserControl
    {
        public BDIncidentOverviewView()
        {
            InitializeComponent();
        }
    }
}
