/*
 * WPF user control whose code-behind only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
    public partial class SetAssetConditionView : UserControl
    {
        public SetAssetConditionView()
        {
            InitializeComponent();
        }
    }
}
