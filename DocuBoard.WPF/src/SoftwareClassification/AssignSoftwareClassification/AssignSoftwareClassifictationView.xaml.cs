/*
 * Code-behind that only loads the XAML-defined content of the classification selection view and
 * holds no further logic.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SoftwareClassification.AssignSoftwareClassification
{
    /// <summary>
    /// Interaction logic for AssignSoftwareClassifictationView.xaml
    /// </summary>
    public partial class AssignSoftwareClassifictationView : UserControl
    {
        public AssignSoftwareClassifictationView()
        {
            InitializeComponent();
        }
    }
}
