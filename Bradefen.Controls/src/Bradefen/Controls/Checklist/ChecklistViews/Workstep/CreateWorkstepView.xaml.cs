/*
 * Code-behind for the workstep editing view. The constructor applies the DevExpress theme when no
 * WPF Application exists and focuses the name box. A text input handler keeps a box limited to
 * digits.
 */
using System.Windows;
using System.Windows.Controls;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.Checklist.ChecklistViews.Workstep
{
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for CreateWorkstepView.xaml
    /// </summary>
    public partial class CreateWorkstepView : UserControl
    {
        public CreateWorkstepView()
        {
            InitializeComponent();

            if (Application.Current == null)
            {
                DevExpress.Xpf.Core.ThemeManager.SetThemeName(this, DevExpress.Xpf.Core.ThemeManager.ActualApplicationThemeName);
            }
            NameText.Focus();
        }

        /// <summary>
        /// Marks the input as handled, which drops it, when the typed text contains any character
        /// outside 0 to 9; "12" passes and "1a" is dropped.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
