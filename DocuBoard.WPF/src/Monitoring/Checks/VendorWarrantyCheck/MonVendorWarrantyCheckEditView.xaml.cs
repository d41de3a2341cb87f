/*
 * Code-behind that loads the XAML layout and then gives keyboard focus to WarningEdit, so the
 * warning field takes input as soon as the view opens.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.VendorWarrantyCheck
{
    /// <summary>
    ///     Interaktionslogik für MonVendorWarrantyCheckEditView.xaml
    /// </summary>
    public partial class MonVendorWarrantyCheckEditView : UserControl
    {
        public MonVendorWarrantyCheckEditView()
        {
            InitializeComponent();
            WarningEdit.Focus();
        }
    }
}
