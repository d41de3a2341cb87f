/*
 * Code-behind for the category selection dialog; the constructor only builds the layout defined in
 * the XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules.Dialogs
{
    /// <summary>
    /// Interaktionslogik für ExceptionRuleCategorySelectionView.xaml
    /// </summary>
    public partial class ExceptionRuleCategorySelectionView : UserControl
    {
        public ExceptionRuleCategorySelectionView()
        {
            InitializeComponent();
        }
    }
}
