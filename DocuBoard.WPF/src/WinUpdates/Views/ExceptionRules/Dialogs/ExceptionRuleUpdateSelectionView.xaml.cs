/*
 * Code-behind for the update selection dialog; the constructor only builds the layout defined in
 * the XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules.Dialogs
{
    /// <summary>
    /// Interaktionslogik für ExceptionRuleUpdateSelectionView.xaml
    /// </summary>
    public partial class ExceptionRuleUpdateSelectionView : UserControl
    {
        public ExceptionRuleUpdateSelectionView()
        {
            InitializeComponent();
        }
    }
}
