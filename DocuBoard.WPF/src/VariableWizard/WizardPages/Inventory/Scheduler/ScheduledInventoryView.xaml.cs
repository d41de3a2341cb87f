/*
 * Code-behind for the scheduled inventory view; it only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Scheduler
{
    
    public partial class ScheduledInventoryView : UserControl
    {
        public ScheduledInventoryView()
        {
            this.InitializeComponent();
        }
    }
}
