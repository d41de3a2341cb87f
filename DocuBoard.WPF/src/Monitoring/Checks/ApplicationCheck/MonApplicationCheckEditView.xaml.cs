/*
 * Builds the application-check edit form and puts keyboard focus on its check-name field.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ApplicationCheck;

public partial class MonApplicationCheckEditView : UserControl
{
    public MonApplicationCheckEditView()
    {
        InitializeComponent();
        CheckNameEdit.Focus();
    }
}
