/*
 * Code-behind for the patches check edit view: builds its XAML controls, then gives keyboard focus
 * to WarningEdit.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PatchesCheck
{
    /// <summary>
    /// Interaktionslogik für MonPatchesCheckEditView.xaml
    /// </summary>
    public partial class MonPatchesCheckEditView : UserControl
    {
        public MonPatchesCheckEditView()
        {
            InitializeComponent();
            WarningEdit.Focus();
        }
    }
}
